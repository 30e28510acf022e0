/*
 * A clickable and touchable screen button whose drawn rectangle can be tuned while running. Start
 * centres a hit box; from the fifth frame on, Update tests touches against the mask_ box and, on
 * the Windows player or editor, tests the mouse against the x/y box, calling press on a new press.
 * OnGUI draws button_image at the screen fractions test_x, test_y, test_width and test_height,
 * which the arrow keys adjust and space prints.
 */
using UnityEngine;
[System.Serializable]
public class base_button : MonoBehaviour {
	public Texture2D button_image;
	[HideInInspector()]
	public float touch_x;
	[HideInInspector()]
	public float touch_y;
	[HideInInspector()]
	public float width;
	[HideInInspector()]
	public float height;
	[HideInInspector()]
	public float mask_width;
	[HideInInspector()]
	public float mask_height;
	[HideInInspector()]
	public float x;
	[HideInInspector()]
	public float y;
	[HideInInspector()]
	public float mask_x;
	[HideInInspector()]
	public float mask_y;
	private float scale;
	private float test_x;
	private float test_y;
	private float test_width;
	private float test_height;
	private int time;
	private int i;
	private float mouse_x;
	private float mouse_y;
	private int activate;
	public base_button() {
		scale = 1;
	}
	public virtual void Start() {
		
		// These use integer screen division, so a 1024x768 screen gives width 204, height 96, x
		// 410 and y 336.
		width = Screen.width/5;
		height = Screen.height/8;
		x = Screen.width/2 - width/2;
		y = Screen.height/2 - height/2;
		mask_width = width;
		mask_height = height;
		mask_x = x;
		mask_y = y;
		if (mask_width != width) {
			var a = mask_width - width;
			mask_x -= a/2;
		}
		if (mask_height != height) {
			var b = mask_height - height;
			mask_y -= b/2;
		}
	}
	public virtual void Update() {
		// time stops at 5, so input is ignored for the first five frames and then handled every
		// frame.
		if (time < 5) time++;
		if (time == 5) {
			mouse_x = Input.mousePosition.x;
			mouse_y = Screen.height - Input.mousePosition.y;
			if (Input.touchCount > 0) {
				if (Input.GetTouch(0).phase == TouchPhase.Began) activate = 1;
			}
			else scale = 1;
			if (activate == 1) {
				for ( i = 0; i < Input.touchCount; i++ ) {
					touch_x = Input.GetTouch(i).position.x;
					// Touch y is flipped from bottom-origin screen space into the top-origin GUI
					// space that the mask box uses.
					touch_y = Screen.height - Input.GetTouch(i).position.y;
					if (touch_x > mask_x && touch_x < mask_x + mask_width && touch_y > mask_y && touch_y < mask_y + mask_height) {
						scale = 1.1f;
						print("pressed");
						// scale is set on every frame that a touch stays inside the box, but press
						// fires only on the frame that touch begins.
						if (Input.GetTouch(i).phase == TouchPhase.Began) press();
					}
				}
			}

			if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor ) {
				if ( Screen.height - Input.mousePosition.y > y && Screen.height - Input.mousePosition.y < y + height && Input.mousePosition.x > x && Input.mousePosition.x < x + width ) {
					scale = 1.05f;
					if (Input.GetMouseButton(0)) scale = 1.1f;
					if (Input.GetMouseButtonDown(0)) press();
				}
				else scale = 1;
			}
			// Shift with the arrows resizes and plain arrows move, by 0.002 of the screen per
			// frame while a key is held.
			if ( Input.GetKey( KeyCode.LeftShift ) ) {
				if ( Input.GetKey( "left" ) ) test_width -= 0.002f;
				if ( Input.GetKey( "right" ) ) test_width += 0.002f;
				if ( Input.GetKey( "up" ) ) test_height -= 0.002f;
				if ( Input.GetKey( "down" ) ) test_height += 0.002f;
			}
			else {
				if ( Input.GetKey( "left" ) ) test_x -= 0.002f;
				if ( Input.GetKey( "right" ) ) test_x += 0.002f;
				if ( Input.GetKey( "up" ) ) test_y -= 0.002f;
				if ( Input.GetKey( "down" ) ) test_y += 0.002f;
			}
			if ( Input.GetKeyDown( "space" ) ) {
				string info;
				info = null;
				// Prints the current fractions as assignment lines ready to paste into code.
				info += "x=Screen.width*" + test_x + ";\n";
				info += "y=Screen.height*" + test_y + ";\n";
				info += "width=Screen.width*" +test_width + ";\n";
				info += "height=Screen.height*" + test_height + ";\n";
				print(info);
			}
		}
	}
	public virtual void OnGUI() {
		GUI.DrawTexture(new Rect( Screen.width*test_x,Screen.height*test_y, Screen.width*test_width, Screen.height*test_height), button_image);
	}
	public virtual void press() {
		print("!!!!!!!!!!!!!!!!!!");
	}
}
