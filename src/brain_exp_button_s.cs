/*
 * Shows a button that counts stored charges and, when pressed, spends one to spawn an effect on
 * the head object and tell it to speed up. Other code adds charges through add_brain and picks the
 * result banner through set_bad, set_good or set_perfect. Those setters and press set alpha to 2,
 * which shows the banner; FixedUpdate then fades it out. Start lays out every rectangle as a
 * fraction of the screen size, Update runs the touch and mouse hit tests, and OnGUI draws the
 * button, count and banner. The button and count appear only while at least one charge remains.
 */
using System;
using UnityEngine;

[Serializable]
public class brain_exp_button_s : MonoBehaviour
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
	public float width2;
	[HideInInspector]
	public float height2;
	[HideInInspector]
	public float mask_width;
	[HideInInspector]
	public float mask_height;
	[HideInInspector]
	public float x;
	[HideInInspector]
	public float y;
	[HideInInspector]
	public float x2;
	[HideInInspector]
	public float y2;
	[HideInInspector]
	public float mask_x;
	[HideInInspector]
	public float mask_y;
	/// <summary>
	/// Draw scale around the button centre: 1 at rest, 1.05 under the mouse, 1.1 while held or
	/// touched.
	/// </summary>
	private float scale = 1f;
	private float test_x;
	private float test_y;
	private float test_width;
	private float test_height;
	/// <summary>
	/// Counts the first five Update calls; input is ignored until it reaches 5, where it then
	/// stays.
	/// </summary>
	private int time;
	private int i;
	private float mouse_x;
	private float mouse_y;
	/// <summary>
	/// Becomes 1 on the first touch that begins and is never cleared here, so touch hit tests start
	/// only after a first touch.
	/// </summary>
	private int activate;

	public GUIStyle font;
	public GUIStyle font_shadow;
	public int brain_exp_count;
	private GameObject my_head;
	public GameObject exp;
	public Texture2D image_bad;
	public Texture2D image_good;
	public Texture2D image_perfect;
	public Texture2D curr_image;
	/// <summary>
	/// Banner opacity; values above 0 make OnGUI draw curr_image.
	/// </summary>
	private float alpha;

	private float text_width;
	public AudioClip sound_laugh;
	private float sound_enabled;


	void Start()
	{
		
		// The "music" preference is stored as a string, and only a parsed value of exactly 1 lets
		// add_brain play the laugh.
		sound_enabled=UnityScript.Lang.UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"));
		// Screen.width/100 is integer division, so at 1366 wide this gives 1366 - 13*5 = 1301.
		text_width=Screen.width-Screen.width/100*5;
		x=Screen.width*0.6779984F;
		y=Screen.height*0.6039993F;
		width=Screen.width*0.3060003F;
		height=Screen.height*0.3800004F;
		x2=Screen.width*0.3660004F;
		y2=Screen.height*0.162F;
		width2=Screen.width*0.3440003F;
		height2=Screen.height*0.3300003F;

		// The touch hit area is the drawn rectangle itself.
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

		// An object with this exact name must exist when Start runs, or press fails on my_head.
		my_head=GameObject.Find("head_base(Clone)");
	}





	void Update ()
	{
		if(time<5)
			time++;
		if(time==5)
		{
			mouse_x=Input.mousePosition.x;
			mouse_y=Screen.height-Input.mousePosition.y;
			if(Input.touchCount>0)
			{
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
					// Y is flipped because input uses a bottom-left origin and GUI rectangles a
					// top-left one; points on the edge do not count as hits.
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
		
				// On Windows a mouse outside the rectangle sets scale back to 1, overriding any
				// touch highlight set above in the same frame.
				if(Screen.height-Input.mousePosition.y>y)
				if(Screen.height-Input.mousePosition.y<y+height)
				if(Input.mousePosition.x>x)
				if(Input.mousePosition.x<x+width)
				{
					scale=1.05F;
					if(Input.GetMouseButton(0))
						scale=1.1F;
							// This check sits outside the held check, so press fires once, on the
							// frame the button goes down inside the rectangle.
							if(Input.GetMouseButtonDown(0))
								press();
		
					 
					return;
				}
				scale=1;
			}
		}
	}



	void FixedUpdate()
	{
		if(alpha>0)
		{
			// From 2 at 0.1 per fixed step the banner lasts about twenty steps.
			alpha-=0.1F;
		}
	}




	void OnGUI()
	{
		if(brain_exp_count>0)
		{
			GUI.color=new Color(1,1,1,1);
			// The scale matrix stays in force for the labels below, so the count grows with the
			// button.
			GUIUtility.ScaleAroundPivot(new Vector2( scale,scale ), new Vector2( x+width/2, y+height/2) );
			GUI.DrawTexture(new Rect(x,y,width,height),button_image);
			// Drawn first and 2 pixels larger so the main label sits on top of its shadow.
			GUI.Label(new Rect(0,0,text_width+2,Screen.height+2),brain_exp_count+"",font_shadow);
			GUI.Label(new Rect(0,0,text_width,Screen.height),brain_exp_count+"",font);
		}


		//плашка результата анализа времени
		if(alpha>0)
		{
			GUI.color=new Color(1,1,1,alpha);
			// Resets the button's scale so the banner is drawn at its laid-out size.
			GUI.matrix = Matrix4x4.identity;
			GUI.DrawTexture(new Rect(x2,y2,width2,height2),curr_image);
		}




	}




	public virtual void press()
	{
		if(brain_exp_count>0)
		{
			GameObject g=(GameObject) UnityEngine.Object.Instantiate(exp,my_head.transform.position,exp.transform.rotation);
			// Parenting makes the effect follow the head as it moves.
			g.transform.parent=my_head.transform;
			my_head.SendMessage("speed_up");
			brain_exp_count--;
			alpha=2;
		}
	}



	public virtual void set_bad()
	{
		alpha=2;
		curr_image=image_bad;
	}




	public virtual void set_good()
	{
		alpha=2;
		curr_image=image_good;
	}




	public virtual void set_perfect()
	{
		alpha=2;
		curr_image=image_perfect;
	}



	public virtual void add_brain()
	{
		brain_exp_count++;
		// Needs an AudioSource on this object.
		if(sound_enabled==1)
		{
			audio.clip=sound_laugh;
			audio.Play();
		}
	}



	public virtual void end()
	{
		Destroy(gameObject);
	}


}
