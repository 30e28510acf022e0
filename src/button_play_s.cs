/*
 * Draws an IMGUI play button. When it is touched or clicked, it destroys the "button_sound"
 * object, requests the "scene1" level and covers the screen with a loading image. The same
 * five-frame delay, touch latch and Windows-only mouse test as the other buttons drive press and
 * the hover scale. press sets loading, which switches OnGUI to drawing the backdrop and loading
 * text on top.
 */
using System;
using UnityEngine;

[Serializable]
public class button_play_s : MonoBehaviour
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

    int loading;

    public Texture2D back;

    public Texture2D loading_text;

    public button_play_s()
    {
        scale = 1;
    }

    GameObject ad_controller;

    /// <summary>
    /// On an 800x480 screen the button sits at about x 524.8, y 152.6 with a size of 272 by 122.9,
    /// above the destroy and exit buttons that use the same column.
    /// </summary>
    public virtual void Start()
    {
        ad_controller = GameObject.Find("ad_controller");
        x = (Screen.width * 0.6559986f);
        y = (Screen.height * 0.3180003f);
        width = (Screen.width * 0.3400003f);
        height = (Screen.height * 0.2560002f);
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

    public virtual void FixedUpdate()
    {
    }

    public virtual void Update()
    {
        // time counts the first frames up to 5 and stops there; input is read only once it reaches
        // 5.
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

            if ((activate == 1))
            {
                i = 0;
                while ((i < Input.touchCount))
                {
                    touch_x = Input.GetTouch(i).position.x;
                    // Flips touch y to the GUI's top-down axis. A finger strictly inside enlarges
                    // the button, and a Began phase calls press.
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
                // Windows player and editor only: hover gives 1.05 and a held left button 1.1. The
                // return keeps that value instead of resetting it to 1.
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
        GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2((x + (width / 2)), (y + (height / 2))));
        GUI.DrawTexture(new Rect(x, y, width, height), button_image);
        if ((loading == 1))
        {
            // Resets the matrix that ScaleAroundPivot changed, so the overlay is drawn at full
            // screen size and is not enlarged with the button. On 800x480 the loading text fills
            // the rectangle 560, 432, 240, 48 in the lower right corner.
            GUI.matrix = Matrix4x4.identity;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), back);
            GUI.DrawTexture(new Rect((Screen.width * 0.7f), (Screen.height * 0.9f), (Screen.width * 0.3f), (Screen.height * 0.1f)), loading_text);
        }

    }

    public virtual void press()
    {
        // The sound object is removed before the level request. loading is set last and affects
        // only drawing, for as long as this component is still alive.
        Destroy(GameObject.Find("button_sound"));
        Application.LoadLevel("scene1");
        loading = 1;
    }
}
