/*
 * Shows a rating image once gui_s.start is 1 and 150 more physics steps have passed. Each step it
 * reads the absolute angle from gg_s and picks the perfect image up to 5, the good image above 5
 * up to 60, or the bad image above 60. The chosen image is drawn with a pulsing alpha.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class info_text_s : MonoBehaviour
{
	public Texture2D image_bad;
	public Texture2D image_good;
	public Texture2D image_perfect;
	private Texture2D curr_image;
	[HideInInspector]
	public float width;
	[HideInInspector]
	public float height;
	[HideInInspector]
	public float x;
	[HideInInspector]
	public float y;
	public float alpha;
	private int alpha_rel;
	/// <summary>
	/// The field has the same name as its type, so gg_s.curr_angle reads from this cached
	/// component.
	/// </summary>
	private gg_s gg_s;
	private Texture2D pre_info;
	private float abs_angle;
	private int show_me = 1;
	private int start_time;
	private gui_s gui_s;

	public virtual void Start()
	{
		gui_s = (GameObject.Find("gui").GetComponent("gui_s") as gui_s);
		curr_image = image_bad;
		// The rectangle is computed as fractions of the screen size once at start, so later
		// resolution changes are not applied.
		x = (float)Screen.width * 0.3660004f;
		y = (float)Screen.height * 0.162f;
		width = (float)Screen.width * 0.3440003f;
		height = (float)Screen.height * 0.3300003f;
		gg_s = (GameObject.Find("gg").GetComponent("gg_s") as gg_s);
	}

	public virtual void FixedUpdate()
	{
		if (gui_s.start == 1)
		{
			start_time++;
			if (start_time > 150)
			{
				// For example, a curr_angle of -30 gives 30, which selects image_good.
				abs_angle = Mathf.Abs(gg_s.curr_angle);
				if (!(abs_angle > (float)5))
				{
					curr_image = image_perfect;
				}
				if ((!(abs_angle <= (float)5)) && (!(abs_angle > (float)60)))
				{
					curr_image = image_good;
				}
				if (!(abs_angle <= (float)60))
				{
					curr_image = image_bad;
				}
				// Counts 1 to 9 lower alpha by 0.1 each and counts 10 to 19 raise it. At count 20
				// alpha snaps back to 1, so the pulse repeats every 20 steps.
				alpha_rel++;
				if (alpha_rel < 10)
				{
					alpha -= 0.1f;
				}
				else
				{
					alpha += 0.1f;
				}
				if (alpha_rel == 20)
				{
					alpha_rel = 0;
					alpha = (float)1;
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		GUI.color = new Color((float)1, (float)1, (float)1, alpha);
		GUI.DrawTexture(new Rect(x, y, width, height), curr_image);
	}

	public virtual void Main()
	{
	}
}
