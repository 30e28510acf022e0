/*
 * Draws an IMGUI image button that, when touched or clicked, wipes all saved PlayerPrefs except
 * the "music" entry. Start sizes the rectangle from screen fractions. Update hit-tests touches,
 * and the mouse on Windows, and sets scale. OnGUI draws the image enlarged by that scale around
 * its center. press is called only from Update.
 */
using System;
using UnityEngine;

[Serializable]
public class button_destroy_s : MonoBehaviour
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

    public button_destroy_s()
    {
        scale = 1;
    }

    /// <summary>
    /// On an 800x480 screen this gives x about 524.8, y 264.5, width 272 and height 120. Touches
    /// are tested against the mask copy, and the mouse is tested against x, y, width and height.
    /// </summary>
    public virtual void Start()
    {
        x = (Screen.width * 0.6559986f);
        y = (Screen.height * 0.551f);
        width = (Screen.width * 0.3400003f);
        height = (Screen.height * 0.2500001f);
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
        // Input is ignored until the fifth Update; after that, time stays at 5 and every call runs
        // the block below.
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
                // activate latches to 1 once touch 0 begins and is never cleared. With no fingers
                // down, the scale returns to 1.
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
                    // Flips y to GUI coordinates, which start at the top: on a 480-pixel-high
                    // screen a touch at 100 is tested as 380. Edges count as outside, and only a
                    // Began phase fires press, so a held finger fires it once.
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

            // Only in the Windows player and editor: hover gives scale 1.05 and a held left button
            // gives 1.1. The return keeps that scale from the reset to 1 below.
            if (((Application.platform == RuntimePlatform.WindowsPlayer) || (Application.platform == RuntimePlatform.WindowsEditor)))
            {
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
    }

    public virtual void press()
    {
        string tempvalue__;
        // The value is read before DeleteAll and written back after it, so the music choice
        // survives the wipe; reversing the order would lose it.
        tempvalue__ = PlayerPrefs.GetString("music");
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("music", tempvalue__);
    }
}
