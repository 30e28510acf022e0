/*
 * The head's flight after gg_s hands over its speed through set_speed. Each fixed step the speed
 * decays, the head spins and hops under growing gravity, and it bounces at y -0.5 with a height
 * set by the current speed. The camera eases toward it, and a witch, ghost and skeleton each spawn
 * once at distance marks. At step 150 a brain button is spawned, and speed_up grades the head's
 * height and boosts it. When speed reaches exactly 0 the game ends: buttons spawn, the score is
 * ranked and saved, and OnGUI slides a result board down.
 */
using UnityEngine;
[System.Serializable]
public class head_s : MonoBehaviour {
	public float speed;
	private float grave;
	private float up;
	private GameObject my_camera;
	private int step;
	private float time;
	private int one_witch;
	public GameObject witch;
	public GameObject brain_exp_button;
	private GameObject my_button;
	private int i;
	private int one_end;
	private string curr_old_head;
	private int one_ghost;
	public GameObject ghost;
	public GameObject skelet;
	private int one_skelet;
	public Texture2D board_image;
	private float board_x;
	private float board_y;
	private float board_width;
	private float board_height;
	private float board_y2;
	private float board_y3;
	public GUIStyle font;
	public GUIStyle font_shadow;
	private float text_x;
	private string[] result_status;
	private int curr_m;
	private float result;
	public GameObject button_submit;
	public GameObject button_rateme;
	public GameObject button_again;
	public GameObject button_menu;
	private gui_s gui_s;
	private float sound_enabled;
	private int one_ad;
	public head_s() {
		grave = 0.1f;
		up = 0.3f;
		board_y2 = 10;
		// There are 11 ranks, indexed 0 to 10 to match curr_m.
		result_status = new string[11];
	}
	public virtual void Start() {
		sound_enabled = float.Parse(PlayerPrefs.GetString("music"));
		gui_s = GameObject.Find("gui").GetComponent("gui_s") as gui_s;
		
		text_x = Screen.width/2;
		board_width = Screen.width/2;
		board_height = Screen.height/3;
		board_x = Screen.width/2;
		// The board starts fully above the screen.
		board_y = -board_height;
		my_camera = GameObject.Find("camera");
		result_status[0] = "Epic Fail!";
		result_status[1] = "Very Bad!";
		result_status[2] = "Bad!";
		result_status[3] = "Not Bad!";
		result_status[4] = "Nice!";
		result_status[5] = "Good!";
		result_status[6] = "Excellent!";
		result_status[7] = "Fantastic!";
		result_status[8] = "F*cking Awesome!";
		result_status[9] = "Super Crazy Zombie!";
		result_status[10] = "Unbelievable! O_O ";
	}
	public virtual void FixedUpdate() {
		// The banner is requested only once, when the speed first falls below 0.1.
		if (speed < 0.1f && one_ad==0) {
			one_ad = 1;
			GameObject.Find("ad_controller").SendMessage("ShowBanner");
		}

		step++;
		// The button is spawned only if the head is still moving at step 150.
		if (step ==150 && speed >0) my_button = (GameObject)Instantiate(brain_exp_button, transform.position, transform.rotation);
		// time rises 0.1 per step up to 9, so the camera divisor 10-time shrinks from 10 to 1. The
		// camera first closes a tenth of the gap per step and after 90 steps sits on the head.
		time+=0.1f;
		// At 0.00045 per step a speed of 0.5 stops after about 1111 steps. The clamp to exactly 0
		// is what the speed==0 checks rely on.
		if (speed >0) speed -= 0.00045f;
		if (speed < 0) speed = 0;
		
		if (time>9) time = 9;
		transform.Rotate( 0,0, -speed * 100);
		Vector3 cam_pos = my_camera.transform.position;
		cam_pos.x = cam_pos.x - (cam_pos.x - transform.position.x )/(10-time);
		cam_pos.y = cam_pos.y - (cam_pos.y - transform.position.y )/(10-time);
		if (cam_pos.y <1)
		{
			cam_pos.y = 1;
		}
		my_camera.transform.position = cam_pos;
		grave += 0.01f;
		Vector3 pos = transform.position;
		pos.x += speed;
		pos.y -= grave;
		pos.y += up;
		transform.position = pos;
		// On touching the floor, gravity resets and up becomes the current speed, so the hops
		// shrink as the head slows.
		if (transform.position.y < (-0.5f)) {
			grave = 0;
			up = speed;
			pos = transform.position;
			pos.y = -0.5f;
			transform.position = pos;
			if (speed > 0.02 && sound_enabled==1) audio.Play();
		}
		//BIG ENOUGH FOR WITCH
		if (transform.position.x > 150 && one_witch == 0) {
			// Each one_ flag makes its spawn happen only once per head.
			one_witch = 1;
			Instantiate( witch, transform.position, witch.transform.rotation );
		}
		if (transform.position.x > 300 && one_ghost == 0) {
			one_ghost = 1;
			Instantiate( ghost, new Vector3( transform.position.x + 40, -1, 0 ), ghost.transform.rotation );
		}
		if (transform.position.x > 450 && one_skelet == 0) {
			one_skelet = 1;
			Instantiate( skelet, new Vector3( 0, 0.6f, 0 ), skelet.transform.rotation );
		}
		//END GAME
		if ( speed==0 && one_end==0 ) {
			// one_end makes the end-of-game block run only once.
			one_end = 1;
			if (Screen.width > 800) {
				gui_s.final_ad = 1;
			}
			Instantiate( button_submit, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
			Instantiate( button_rateme, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
			Instantiate( button_again, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
			Instantiate( button_menu, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
			// The score is the rounded x minus 100. An x of 352.6 gives 253, which is rank 6,
			// "Excellent!". A score of 20 or less leaves curr_m at 0.
			result = Mathf.Round( transform.position.x ) - 100;
			if (result > 20) curr_m = 0;
			if (result > 40) curr_m = 1;
			if (result > 80) curr_m = 2;
			if (result > 100) curr_m = 3;
			if (result > 150) curr_m = 4;
			if (result > 200) curr_m = 5;
			if (result > 250) curr_m = 6;
			if (result > 300) curr_m = 7;
			if (result > 400) curr_m = 8;
			if (result > 500) curr_m = 9;
			if (result > 600) curr_m = 10;
			if (my_button!=null) my_button.SendMessage("end");
			for (i = 0; i < 100; i++) {
				
				// Writes the rounded x, not the score, into the first empty "head0" to "head99"
				// key; setting i to 100 ends the scan. If all 100 keys are filled, nothing is
				// saved.
				curr_old_head = PlayerPrefs.GetString( "head"+i);
				if (curr_old_head == string.Empty) {
					PlayerPrefs.SetString( "head"+i, Mathf.Round( transform.position.x ).ToString() );
					i = 100;
				}
			}
		}
		// The board drops 1/10 of its remaining distance each step, so -300 becomes -270 and then
		// -243.
		if (speed == 0) board_y -= board_y/10;
	}
	public virtual void set_speed(float sp) {
		speed = sp;
	}
	public virtual void speed_up() {
		// b works out to 1-y. The boost only applies below y 1: speed rises by b tenths, so y 0
		// gives +10% and y -0.5 gives +15%. The hop then restarts from the current height.
		var a = transform.position.y + 0.5f;
		var b = 1.5f - a;
		if (transform.position.y >= 1) my_button.SendMessage( "set_bad" );
		if (transform.position.y >= 0) if (transform.position.y < 1) my_button.SendMessage( "set_good" );
		if (transform.position.y < 0) my_button.SendMessage( "set_perfect" );
		if (b > 0) {
			speed += speed/100*(10*b);
			grave = 0;
			up = speed;
		}
	}
	public virtual void OnGUI() {
		if (speed == 0) {
			GUI.DrawTexture( new Rect( board_x, board_y, board_width, board_height ), board_image);
			// The shadow label is drawn first, 2 pixels offset, so the main label sits on top of
			// it.
			GUI.Label( new Rect( board_x + 2, board_y + 2, board_width, board_height ), "\n"+result_status[curr_m]+"\n"+result.ToString()+" m", font_shadow );
			GUI.Label( new Rect( board_x, board_y, board_width, board_height ), "\n"+result_status[curr_m]+"\n"+result.ToString()+" m", font );

		}
	}
}
