/*
 * Runs the loading screen and then the on-screen lever. Before start becomes 1 it draws a
 * full-screen background with a loading caption for the first ten fixed steps. At the tenth step
 * it spawns preloader_play. Once started it draws the lever rotated by lever_angle, which Update
 * takes from the mouse x relative to the lever centre. That angle is clamped to plus or minus 67
 * degrees. Other scripts read start, which this class only reads.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_s : MonoBehaviour
{

	public Texture2D back_lever;
	public Texture2D lever;
	private float lever_x;
	private float lever_y;
	private float lever_width;
	private float lever_height;
	private float back_lever_x;
	private float back_lever_y;
	private float back_lever_width;
	private float back_lever_height;
	public float lever_angle;
	private int hide_lever;
	public Texture2D back;
	public Texture2D loading_text;
	private int time;
	public int start;
	public GameObject preloader_play;
	private int max_time = 10;
	private GameObject ad_controller;
	private int hide_rel;
	public int final_ad;


	void Start()
	{
		// At 1280x720: back plate 512x240 at (38.4, 480), lever 128x312 at (230.4, 439.2).
		back_lever_width=Screen.width/2.5F;
		back_lever_height=Screen.height/3;
		back_lever_x=Screen.width*0.03F;
		back_lever_y=Screen.height-back_lever_height;
		lever_width=back_lever_width/4;
		lever_height=back_lever_height*1.3F;
		lever_x=back_lever_x+back_lever_width/2-lever_width/2;
		lever_y=Screen.height-lever_height*0.9F;
		ad_controller=GameObject.Find("ad_controller");
	}






	void Update()
	{
		if(hide_lever==0)
		{
			// Only the lower-left quarter of the screen, in input coordinates, steers the lever.
			if(Input.mousePosition.y<Screen.height/2)
			if(Input.mousePosition.x<Screen.width/2)
				lever_angle=(Input.mousePosition.x-(lever_x+lever_width/2))/2;
				// These clamps run on every frame the lever is shown, whether or not the pointer
				// is in that quarter.
				if(lever_angle<-67)
					lever_angle=-67;
				if(lever_angle>67)
					lever_angle=67;
		}
	}




	void FixedUpdate()
	{
		time++;
		// Equality fires once, since time only grows.
		if(time==max_time)
			Instantiate(preloader_play,Vector3.zero,Quaternion.Euler(0,0,0));
		if(Application.platform==RuntimePlatform.Android)
		{
			if(start==0) return;

			if(final_ad==0)
			{
				// hide_rel counts 1, 2, 3 and then wraps to 0.
				hide_rel++;
				if(hide_rel>3)
				{
					hide_rel=0;
				}
			}
			else
			{
				hide_rel++;
				if(hide_rel>3)
				{
					hide_rel=0;
				}
			}



		}
		
		
		
	}





	void OnGUI()
	{
		if(start==1)
		{
			if(hide_lever==0)
			{
				GUI.DrawTexture(new Rect(back_lever_x,back_lever_y,back_lever_width,back_lever_height),back_lever);
				// The pivot is the lever's bottom centre, so it swings like a stick from its base.
				GUIUtility.RotateAroundPivot(lever_angle, new Vector2( lever_x+lever_width/2, lever_y+lever_height ));	
				GUI.DrawTexture(new Rect(lever_x,lever_y,lever_width,lever_height),lever);
				// Clears the rotation so later GUI drawing is upright.
				GUI.matrix = Matrix4x4.identity;
			}
		}
		else
		{
		GUI.matrix = Matrix4x4.identity;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),back);
		// The caption is shown until the preloader is spawned.
		if(time<max_time)
			GUI.DrawTexture(new Rect(Screen.width*0.7F,Screen.height*0.9F,Screen.width*0.3F,Screen.height*0.1F),loading_text);
			
		}
	}




	public virtual void hide_lever_function()
	{
		// Nothing here sets it back to 0, so the lever stays hidden and Update stops steering.
		hide_lever=1;
	}


}
