/*
 * Runs a countdown once gui_s.start is 1. At physics steps 25, 50, 75 and 100 it swaps in image3,
 * image2, image1 and then image_go, resets scale and alpha, and plays a sound if music is enabled.
 * Between swaps the image grows and fades. The object is destroyed at step 140.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class start_text_s : MonoBehaviour
{
	public Texture2D curr_image;
	public Texture2D image1;
	public Texture2D image2;
	public Texture2D image3;
	public Texture2D image_go;
	[HideInInspector]
	public float width;
	[HideInInspector]
	public float height;
	[HideInInspector]
	public float x;
	[HideInInspector]
	public float y;
	private int time;
	private float scale = (float)1;
	private float alpha = (float)1;
	private gui_s gui_s;
	private float sound_enabled;
	public AudioClip sound2;

	public virtual void Start()
	{
		// The rectangle is taken as fractions of the screen size, once, at start.
		x = (float)Screen.width * 0.3180003f;
		y = (float)Screen.height * 0.054f;
		width = (float)Screen.width * 0.4000005f;
		height = (float)Screen.height * 0.4520006f;
		gui_s = (GameObject.Find("gui").GetComponent("gui_s") as gui_s);
		sound_enabled = UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"));
	}

	public virtual void FixedUpdate()
	{
		if (gui_s.start == 1)
		{
			time++;
			// Scale grows 0.01 and alpha falls 0.05 per step. After 20 steps alpha reaches 0 and
			// the image is 20% larger, until the next swap resets both.
			scale += 0.01f;
			alpha -= 0.05f;
			if (time == 25)
			{
				scale = (float)1;
				alpha = (float)1;
				curr_image = image3;
				if (sound_enabled == 1)
				{
					audio.Play();
				}
			}
			if (time == 50)
			{
				scale = (float)1;
				alpha = (float)1;
				curr_image = image2;
				if (sound_enabled == 1)
				{
					audio.Play();
				}
			}
			if (time == 75)
			{
				scale = (float)1;
				alpha = (float)1;
				curr_image = image1;
				if (sound_enabled == 1)
				{
					audio.Play();
				}
			}
			if (time == 100)
			{
				scale = (float)1;
				alpha = (float)1;
				curr_image = image_go;
				if (sound_enabled == 1)
				{
					// Only the final cue switches to sound2; the first three replay whatever clip
					// the audio source already holds.
					audio.clip = sound2;
					audio.Play();
				}
			}
			if (time == 140)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void OnGUI()
	{
		// Nothing is drawn before step 25, even though scale and alpha already change from step 1.
		if (time >= 25)
		{
			GUI.color = new Color((float)1, (float)1, (float)1, alpha);
			// Scaling about the rectangle's center makes the image grow in place rather than
			// toward a corner.
			GUIUtility.ScaleAroundPivot(new Vector2(scale, scale), new Vector2(x + width / (float)2, y + height / (float)2));
			GUI.DrawTexture(new Rect(x, y, width, height), curr_image);
		}
	}

	public virtual void Main()
	{
	}
}
