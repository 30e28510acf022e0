/*
 * Draws an IMGUI image button in the bottom-left corner that opens an app-store link through
 * Application.OpenURL when touched or clicked. Update waits five frames and latches touch handling
 * on after the first touch that begins. It then hit-tests fingers against the mask rectangle and,
 * in the Windows player or editor, the mouse against x, y, width and height. OnGUI draws the image
 * scaled around its center by the resulting scale.
 */
using System;
using UnityEngine;

[Serializable]
public class cubes_ad_s : MonoBehaviour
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

    public cubes_ad_s()
    {
        scale = 1;
    }

    /// <summary>
    /// On an 800x480 screen this is x 0, y about 323.5, width 152 and height 157.4, so the
    /// rectangle ends near 481, one pixel past the bottom.
    /// </summary>
    public virtual void Start()
    {
        x = 0;
        y = (Screen.height * 0.6739984f);
        width = (Screen.width * 0.19f);
        height = (Screen.height * 0.3280003f);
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
        if ((time < 5))
        {
            time++;
        }

        if ((time == 5))
        {
            mouse_x = Input.mousePosition.x;
            mouse_y = (Screen.height - Input.mousePosition.y);
            // With no fingers down the scale falls back to 1; activate, once set, stays 1.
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
                    // Touch y is flipped because touches count from the bottom and GUI rectangles
                    // from the top. A finger strictly inside enlarges the button, and press runs
                    // only on the frame a touch begins, so one tap opens the link once.
                    touch_y = (Screen.height - Input.GetTouch(i).position.y);
                    if ((((!(touch_x <= mask_x) && !(touch_x >= (mask_x + mask_width))) && !(touch_y <= mask_y)) && !(touch_y >= (mask_y + mask_height))))
                    {
                        scale = 1.1f;
                        print("pressed");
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
                // Mouse hover sets 1.05, a held left button 1.1, and a new press calls press.
                // Returning here keeps that scale from the reset below.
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

    public virtual void OnGUI()
    {
        GUI.depth = 0;
        // Pivoting on the center means a scale of 1.1 adds 5 percent on every side without moving
        // the button's middle.
        GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2((x + (width / 2)), (y + (height / 2))));
        GUI.DrawTexture(new Rect(x, y, width, height), button_image);
    }

    public virtual void press()
    {
        Application.OpenURL("market://details?id=com.example.shiningcubes");
    }
}
