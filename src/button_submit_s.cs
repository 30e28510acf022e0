/*
 * Draws a fixed-size button that, on a touch beginning inside it, sends the head's rounded x
 * position minus 100 as a score to the plugin_controller object and asks it to show the
 * leaderboard. After that touch a banner is drawn beside the button for as long as the component
 * stays enabled. Start finds the plugin controller and the head by name. Other code can call pause
 * and play to stop or resume all of this.
 */
using System;
using UnityEngine;

[Serializable]
public class button_submit_s : MonoBehaviour
{

	public Texture2D image;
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
	private float scale = 1f;
	private start_s start_s;
	public Texture2D leaderboard_text;
	/// <summary>
	/// Set to 1 on the first submit and never lowered here, so the banner stays up.
	/// </summary>
	private float leaderboard_alpha;
	private GameObject plugin_controller;
	private GameObject my_head;



	void Start()
	{
		x=Screen.width*0.625999F;
		y=Screen.height*0.3320003F;
		width=Screen.width*0.2440001F;
		height=Screen.height*0.3900004F;
		mask_width=width;
		mask_height=height;
		mask_x=x;
		mask_y=y;
		if(mask_width!=width)
		{
			float a=mask_width-width;
			mask_x-=(a/2);
		}
		if(mask_height!=height)
		{
			float a=mask_height-height;
			mask_y-=(a/2);
		}
		// Both objects must exist at Start; a touch on the button uses them without a null check.
		plugin_controller=GameObject.Find("plugin_controller");
		my_head=GameObject.Find("head_base(Clone)");

	}





	void Update ()
	{
		float mouse_x=Input.mousePosition.x;
		float mouse_y=Screen.height-Input.mousePosition.y;

		int i;
		
		scale=1;
		// Each touch beginning inside the rectangle sends all three messages again, so repeated
		// taps submit repeatedly.
		for(i=0;i<Input.touchCount;i++)
		{
			touch_x=Input.GetTouch(i).position.x;
			touch_y=Screen.height-Input.GetTouch(i).position.y;
			if(!(touch_x<=mask_x)&&!(touch_x>=mask_x+mask_width)&&!(touch_y<=mask_y)&&!(touch_y>=mask_y+mask_height))
			{
				scale=1.1F;
				if(Input.GetTouch(i).phase==TouchPhase.Began)
				{
					plugin_controller.SendMessage("plugin_connect");
					// Example: head x of 523.4 rounds to 523, and 423 is sent.
					plugin_controller.SendMessage("submit",Mathf.Round(my_head.transform.position.x)-100);
					plugin_controller.SendMessage("show_leaderboard");
					leaderboard_alpha=1;
				}
		
			}
		
						
		
		}




	}





	void OnGUI()
	{
		GUI.color=new Color(1,1,1,1);
		// A fixed 0.9 scale around the centre draws the button slightly smaller than its
		// rectangle.
		GUIUtility.ScaleAroundPivot(new Vector2( 0.9F,0.9F ), new Vector2( x+width/2, y+height/2) );
		GUI.DrawTexture(new Rect(x,y,width,height),image);


		//плашка о том, что рекорд отправился
		if(leaderboard_alpha==1)
			GUI.DrawTexture(new Rect(x+width*0.85F,y+height*0.05F,width*0.8F,height/4),leaderboard_text);

	}




	public virtual void pause()
	{
		// A disabled component gets no Update or OnGUI calls, so the button neither reacts nor
		// draws.
		enabled=false;
	}




	public virtual void play()
	{
		enabled=true;
	}


}
