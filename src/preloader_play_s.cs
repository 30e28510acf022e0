/*
 * Draws a pulsing IMGUI image button. When it is touched or clicked, it sets start to 1 on the
 * gui_s component of the "gui" object and destroys its own GameObject. FixedUpdate fades alpha
 * down and back up in a 20-step cycle, and OnGUI tints the image with it and scales it around its
 * center. Update's touch test and Windows-only mouse test decide scale and call press.
 */
using System;
using UnityEngine;

[Serializable]
public class preloader_play_s : MonoBehaviour
{
    public Texture2D button_image;

    [HideInInspector]
    public float touch_x;

    [HideInInspector]
    public float touch_y;

    [HideInInspector]
    public float width;

    [HideInInspector]
    public float height;

    [HideInInspector]
    public float mask_width;

    [HideInInspector]
    public float mask_height;

    [HideInInspector]
    public float x;

    [HideInInspector]
    public float y;

    [HideInInspector]
    public float mask_x;

    [HideInInspector]
    public float mask_y;

    float scale;

    float test_x;

    float test_y;

    float test_width;

    float test_height;

    int time;

    int i;

    float mouse_x;

    float mouse_y;

    int activate;

    float alpha;

    int alpha_rel;

    gui_s gui_s;

    public preloader_play_s()
    {
        scale = 1;
        alpha = 1;
    }

    public virtual void Start()
    {
        // The "gui" object must exist when Start runs, because press later writes through this
        // reference. On an 800x480 screen the rectangle is about x 558.4, y 244.8, width 235.2 and
        // height 231.4.
        this.gui_s = GameObject.Find("gui").GetComponent("gui_s") as gui_s;
        x = (Screen.width * 0.6979981f);
        y = (Screen.height * 0.5100005f);
        width = (Screen.width * 0.2940002f);
        height = (Screen.height * 0.4820006f);
        mask_width = width;
        mask_height = height;
        mask_x = x;
        mask_y = y;
        if ((mask_width != width))
        {
            float tempvalue__;
            tempvalue__ = (mask_width - width);
            mask_x -= (tempvalue__ / 2);
        }

        if ((mask_height != height))
        {
            float tempvalue___;
            tempvalue___ = (mask_height - height);
            mask_y -= (tempvalue___ / 2);
        }

    }

    public virtual void Update()
    {
        // Input handling starts on the fifth Update and runs on every frame after that.
        if ((time < 5))
        {
            time++;
        }

        if ((time == 5))
        {
            mouse_x = Input.mousePosition.x;
            mouse_y = (Screen.height - Input.mousePosition.y);
            if ((Input.touchCount > 0))
            {
                if ((Input.GetTouch(0).phase == TouchPhase.Began))
                {
                    activate = 1;
                }

            }
            else
            {
                scale = 1;
            }

            if ((activate == 1))
            {
                i = 0;
                while ((i < Input.touchCount))
                {
                    touch_x = Input.GetTouch(i).position.x;
                    // Touch y is flipped to the GUI's top-left origin. Edges count as outside, and
                    // only a Began touch calls press.
                    touch_y = (Screen.height - Input.GetTouch(i).position.y);
                    if ((((!(touch_x <= mask_x) && !(touch_x >= (mask_x + mask_width))) && !(touch_y <= mask_y)) && !(touch_y >= (mask_y + mask_height))))
                    {
                        scale = 1.1f;
                        if ((Input.GetTouch(i).phase == TouchPhase.Began))
                        {
                            press();
                        }

                    }

                    i++;
                }

            }

            if (((Application.platform == RuntimePlatform.WindowsPlayer) || (Application.platform == RuntimePlatform.WindowsEditor)))
            {
                // Windows player and editor only: hover gives 1.05 and a held left button 1.1, and
                // the return keeps that scale.
                if ((((!((Screen.height - Input.mousePosition.y) <= y) && !((Screen.height - Input.mousePosition.y) >= (y + height))) && !(Input.mousePosition.x <= x)) && !(Input.mousePosition.x >= (x + width))))
                {
                    scale = 1.05f;
                    if (Input.GetMouseButton(0))
                    {
                        scale = 1.1f;
                    }

                    if (Input.GetMouseButtonDown(0))
                    {
                        press();
                    }

                    return;
                }

                scale = 1;
            }

        }

    }

    public virtual void FixedUpdate()
    {
        // Starting from 1, alpha drops by 0.1 on steps 1 to 9, reaching about 0.1, then rises on
        // steps 10 to 19 to about 1.1. On step 20 it is set back to 1 and the counter to 0, so
        // each pulse lasts 20 fixed steps.
        alpha_rel++;
        if ((alpha_rel < 10))
        {
            alpha -= 0.1f;
        }
        else
        {
            alpha += 0.1f;
        }

        if ((alpha_rel == 20))
        {
            alpha_rel = 0;
            alpha = 1;
        }

    }

    public virtual void OnGUI()
    {
        // GUI.color tints every later GUI draw in this pass, so alpha controls the button's
        // transparency.
        GUI.color = new Color(1, 1, 1, alpha);
        GUI.depth = 0;
        GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2((x + (width / 2)), (y + (height / 2))));
        GUI.DrawTexture(new Rect(x, y, width, height), button_image);
    }

    public virtual void press()
    {
        // start is set before the object is destroyed. Destroy takes effect after the current
        // frame, so the rest of this Update still runs.
        gui_s.start = 1;
        UnityEngine.Object.Destroy(gameObject);
    }
}
