/*
 * Shows a music on/off toggle in the top-left corner, plays the assigned clip and keeps the choice
 * in the "music" PlayerPrefs string as "1" or "0". Start reads or seeds that preference. Update
 * flips value, the preference and playback together on a new touch or a mouse click. OnGUI picks
 * image_on or image_off from value, and pause and play turn the whole component off and on.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class button_sound_s : MonoBehaviour
{
    public Texture2D image_on;

    public Texture2D image_off;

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

    int value;

    int step;

    public AudioClip mus1;

    public button_sound_s()
    {
        scale = 1;
        value = 1;
    }

    public virtual void Start()
    {
        // Screen.width is an int, so this divides as integers: 800 / 7 gives 114, not 114.3.
        // Height uses float division, so 480 / 4.8 gives 100.
        width = (Screen.width / 7);
        height = (Screen.height / 4.8f);
        x = 0;
        y = 0;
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

        // A missing key reads back as an empty string, and it is then stored as "1" so music
        // starts on by default. Any other stored text is parsed and truncated to an int.
        if ((PlayerPrefs.GetString("music") == string.Empty))
        {
            print("none");
            PlayerPrefs.SetString("music", "1");
            value = 1;
        }
        else
        {
            value = (int)(UnityBuiltins.parseFloat(PlayerPrefs.GetString("music")));
        }

        audio.clip = mus1;
        // Playback depends on the stored string, which is re-read after the possible write above,
        // so music plays on a first run.
        if ((UnityBuiltins.parseFloat(PlayerPrefs.GetString("music")) == 1))
        {
            audio.Play();
        }

    }

    public virtual void Update()
    {
        // Touches are ignored until step passes 10, that is, from the eleventh Update on. The
        // mouse block below is not gated by step.
        step++;
        if ((step > 10))
        {
            float mouse_x = Input.mousePosition.x;
            float mouse_y = (Screen.height - Input.mousePosition.y);
            int i;
            i = 0;
            // scale is reset every frame, so it stays at 1.1 only while a finger is inside.
            scale = 1;
            i = 0;
            while ((i < Input.touchCount))
            {
                touch_x = Input.GetTouch(i).position.x;
                touch_y = (Screen.height - Input.GetTouch(i).position.y);
                if ((((!(touch_x <= mask_x) && !(touch_x >= (mask_x + mask_width))) && !(touch_y <= mask_y)) && !(touch_y >= (mask_y + mask_height))))
                {
                    scale = 1.1f;
                    // Only the frame a touch begins toggles. value, the stored string and the
                    // audio source change together, so they do not disagree. A value other than 0,
                    // such as 2 parsed from storage, falls to the else branch and becomes 0.
                    if ((Input.GetTouch(i).phase == TouchPhase.Began))
                    {
                        if ((value == 0))
                        {
                            value = 1;
                            PlayerPrefs.SetString("music", "1");
                            audio.Play();
                        }
                        else
                        {
                            value = 0;
                            PlayerPrefs.SetString("music", "0");
                            audio.Stop();
                        }

                    }

                }

                i++;
            }

        }

        // Unlike the other buttons, mouse input is read on every platform except Android,
        // but not while touches are down, so a touch reported as a click toggles only once.
        if ((Application.platform != RuntimePlatform.Android) && (Input.touchCount == 0))
        {
            if ((((!((Screen.height - Input.mousePosition.y) <= y) && !((Screen.height - Input.mousePosition.y) >= (y + height))) && !(Input.mousePosition.x <= x)) && !(Input.mousePosition.x >= (x + width))))
            {
                scale = 1.1f;
                if (Input.GetMouseButtonDown(0))
                {
                    scale = 1.1f;
                    if ((value == 0))
                    {
                        value = 1;
                        PlayerPrefs.SetString("music", "1");
                        audio.Play();
                    }
                    else
                    {
                        value = 0;
                        PlayerPrefs.SetString("music", "0");
                        audio.Stop();
                    }

                }

                return;
            }

            scale = 1;
        }

    }

    public virtual void OnGUI()
    {
        // A depth of -1 is lower than the 0 used by the other buttons, so this toggle is drawn
        // above them.
        GUI.depth = -1;
        GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2((x + (width / 2)), (y + (height / 2))));
        if ((value == 1))
        {
            GUI.DrawTexture(new Rect(x, y, width, height), image_on);
        }
        else
        {
            GUI.DrawTexture(new Rect(x, y, width, height), image_off);
        }

    }

    public virtual void pause()
    {
        // A disabled behaviour gets no Update or OnGUI calls, so the toggle vanishes and stops
        // reading input. Audio that is already playing is not stopped here.
        enabled = false;
    }

    public virtual void play()
    {
        enabled = true;
    }
}
