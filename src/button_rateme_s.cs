/*
 * Draws a button on the lower right that opens a link when tapped or clicked. It uses the same
 * pop-in and hit-test scheme as the other menu buttons. FixedUpdate grows scale from 0.01 and
 * counts first_eff to 11. Update ignores input until first_eff passes 10 and five more frames
 * pass. Touches are then checked against the drawn rectangle, and on Windows player or editor the
 * mouse too.
 */
using System;
using UnityEngine;

[Serializable]
public class button_rateme_s : MonoBehaviour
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
	/// <summary>
	/// Begins nearly invisible and reaches full size in about ten fixed steps.
	/// </summary>
	private float scale = 0.01F;
	private float test_x;
	private float test_y;
	private float test_width;
	private float test_height;
	private int time;
	private int i;
	private float mouse_x;
	private float mouse_y;
	private int activate;
	private int first_eff;



	void Start()
	{
		x=Screen.width*0.6779984F;
		y=Screen.height*0.7459975F;
		width=Screen.width*0.1499999F;
		height=Screen.height*0.2380001F;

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
	}





	void Update ()
	{
		if(first_eff>10)
		{
			if(time<5)
				time++;
			// Five Update calls pass after the pop-in before any hit test.
			if(time==5)
			{
				mouse_x=Input.mousePosition.x;
				mouse_y=Screen.height-Input.mousePosition.y;
				if(Input.touchCount>0)
				{
					// The first began touch arms touch hit testing for the rest of the scene.
					if(Input.GetTouch(0).phase==TouchPhase.Began)
					activate=1;
				}
				else
				{
					scale=1;
				}






				if(activate==1)
				{
					for(i=0;i<Input.touchCount;i++)
					{
						touch_x=Input.GetTouch(i).position.x;
						touch_y=Screen.height-Input.GetTouch(i).position.y;
						// A touch on the rectangle's border is not a hit.
						if(!(touch_x<=mask_x)&&!(touch_x>=mask_x+mask_width)&&!(touch_y<=mask_y)&&!(touch_y>=mask_y+mask_height))
						{
							scale=1.1F;
							print("pressed");
							if(Input.GetTouch(i).phase==TouchPhase.Began)
								press();
		
						}
		
						
		
					}
				}









				//на мобильной платформе нижние скобочки прячем
				if(Application.platform==RuntimePlatform.WindowsPlayer||Application.platform==RuntimePlatform.WindowsEditor)
				{
		
					if(Screen.height-Input.mousePosition.y>y)
					if(Screen.height-Input.mousePosition.y<y+height)
					if(Input.mousePosition.x>x)
					if(Input.mousePosition.x<x+width)
					{
						scale=1.05F;
						if(Input.GetMouseButton(0))
							scale=1.1F;
							// Each new left click inside the rectangle opens the link again.
							if(Input.GetMouseButtonDown(0))
								press();
		
					 
						return;
					}
					scale=1;
				}
			}
		}
	}




	void FixedUpdate()
	{
		if(first_eff<11)
			first_eff++;
		// Starting from 0.01: 0.11 after one step, 1.01 after ten.
		if(scale<1)
			scale+=0.1F;
	}





	void OnGUI()
	{
		GUIUtility.ScaleAroundPivot(new Vector2( scale,scale ), new Vector2( x+width/2, y+height/2) );
		GUI.DrawTexture(new Rect(x,y,width,height),button_image);
	}





	public virtual void press()
	{
		// Hands the link to the platform; the game keeps running.
		Application.OpenURL("market://details?id=com.velvenix.zombieheadthrower");
	}


}
