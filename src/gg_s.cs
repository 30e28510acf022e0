/*
 * The runner, active once gui_s.start is 1, with the camera following at an offset. For the first
 * 100 steps it only plays a wind-up pose. After that it moves right by speed/600 while a lean
 * angle eases toward a random target. Device tilt and the gui lever push that angle, and a more
 * upright posture gains more speed. At x 100 it destroys itself and spawns the head, passing on
 * speed/300, along with the body-part pieces.
 */
using UnityEngine;
[System.Serializable]
public class gg_s : MonoBehaviour {
	public GameObject legs;
	private int leg_anim;
	public GameObject body;
	private int q;
	public float target_angle;
	public float curr_angle;
	private int rel;
	public GameObject arm1;
	public GameObject arm2;
	public GameObject head;
	public GameObject eye1;
	public GameObject eye2;
	private float add_angle;
	public GameObject add;
	private gui_s gui_s;
	public float speed;
	public int time;
	private int leg_speed;
	private GameObject my_camera;
	public GameObject head_obj;
	public GameObject dust;
	private int dust_rel;
	public GameObject brain_exp_button;
	private int start_time;
	public GameObject sound_bones;
	private float sound_enabled;
	public GameObject sound_dust;
	public GameObject part_body;
	public GameObject part_legs;
	public GameObject part_arm;
	public gg_s() {
	}
	public virtual void Start() {
		// Objects named "gui" and "camera" must exist in the scene before Start runs.
		gui_s = GameObject.Find("gui").GetComponent("gui_s") as gui_s;
		my_camera = GameObject.Find("camera");
		sound_enabled = float.Parse(PlayerPrefs.GetString("music"));
	}
	public virtual void FixedUpdate() {
		if (gui_s.start==1) {
			Vector3 cam_pos = my_camera.transform.position;
			cam_pos.x = transform.position.x - 1;
			cam_pos.y = transform.position.y + 2;
			// The camera is kept at y 1 or above.
			if (cam_pos.y <1)
			{
				cam_pos.y = 1;
			}
			my_camera.transform.position = cam_pos;
			start_time++;
			if (start_time>100) {
				Vector3 pos = transform.position;
				pos.x += speed/600;
				transform.position = pos;
				rel++;
				if (rel==60) {
					rel = 0;
					// Every 60 steps a new target is picked: 50 to 110, or -50 to -110.
					if (Random.value > 0.5f) target_angle = 50 + Random.value * 60;
					else target_angle = -50 +  - Random.value * 60;
					if (sound_enabled==1) {
						// The lever position is mapped onto the same scale as target_angle+110.
						// With the lever at 0, curr_rotate is about 109.9, so a target of 80 (190)
						// differs by more than 30 and plays the bones sound.
						var curr_rotate = (gui_s.lever_angle+67) * 1.64f;
						var target_rotate = target_angle + 110;
						if ( target_rotate > curr_rotate && target_rotate - curr_rotate > 30 ) {
							Instantiate( sound_bones, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
						}
						if ( target_rotate < curr_rotate && curr_rotate - target_rotate > 30 ) {
							Instantiate( sound_bones, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
						}
					}
				}
				// The angle closes 1/20 of the gap each step, so going from 0 toward a target of
				// 80 moves it to 4.
				curr_angle -= ( curr_angle - target_angle ) / 20;
				body.transform.rotation = Quaternion.Euler( 0, 0, curr_angle );
				// Rotate is incremental, so the arms and eyes keep spinning at a rate that follows
				// the lean.
				arm1.transform.Rotate( 0, 0, - curr_angle / 3 );
				arm2.transform.Rotate( 0, 0, - curr_angle / 3 );
				eye1.transform.Rotate( 0, 0, curr_angle / 4 );
				eye2.transform.Rotate( 0, 0, curr_angle / 4 );
				if (curr_angle > 20) head.transform.localRotation = Quaternion.Lerp( head.transform.localRotation, Quaternion.Euler( 0,0,-45 ),0.05f );
				else head.transform.localRotation = Quaternion.Lerp( head.transform.localRotation, Quaternion.Euler( 0,0,0 ),0.05f );
				// The sign of the y tilt picks the direction and the size of the x tilt sets the
				// strength; the lever then subtracts a tenth of its angle.
				if (Input.acceleration.y < 0)  curr_angle += Mathf.Abs( Input.acceleration.x*2 );
				if (Input.acceleration.y > 0)  curr_angle -= Mathf.Abs( Input.acceleration.x*2 );
				curr_angle -= gui_s.lever_angle/10;
				// The lean is pinned at ±110. While pinned, dust appears every third step on the
				// side opposite the lean, with a 60% chance of sound.
				if (curr_angle < -110) {
					curr_angle = -110;
					
					dust_rel++;
					if ( dust_rel > 2 ) {
						dust_rel = 0;
						Instantiate( dust, transform.position + new Vector3( 1,0,0 ), dust.transform.rotation ); 
						if ( sound_enabled == 1 && Random.value > 0.4 ) Instantiate( sound_dust, Vector3.zero, Quaternion.Euler( 0,0,0 ) );

					}
					
				}
				if (curr_angle > 110) {
					curr_angle = 110;
					dust_rel++;
					if ( dust_rel > 2 ) {
						dust_rel = 0;
						Instantiate( dust, transform.position + new Vector3( -1,0,0 ), dust.transform.rotation ); 
						if ( sound_enabled == 1 && Random.value > 0.4 ) Instantiate( sound_dust, Vector3.zero, Quaternion.Euler( 0,0,0 ) );
					}
				}
				if (transform.position.x < 100) {
					// The speed gain is (100-|angle|)/400 per step: +0.25 when upright and +0.1 at
					// 60. Past ±100 speed drops by 1, but not below 30; exactly ±100 changes
					// nothing.
					if (curr_angle > -100 && curr_angle < 100 ) speed += (100 - Mathf.Abs(curr_angle))/400;
					else {
						if (curr_angle > 100) {
							speed -= 1;
							if (speed < 30) speed = 30;
						}
						if (curr_angle < -100) {
							speed -= 1;
							if (speed < 30) speed = 30;
						}
					}
					time++;
				}
				else {
					// Destroy takes effect only after this frame, so the rest of the step still
					// runs. Speed gets up to a 7% random boost, so 150 can become 160.5, which
					// reaches the head as 0.535.
					Destroy(GameObject.Find("info_text"));
					Destroy(gameObject);
					speed += speed/100*Random.value*7;
					((GameObject)Instantiate(head_obj, head.transform.position, head.transform.rotation)).SendMessage("set_speed", speed/300);
					GameObject.Find("gui").SendMessage("hide_lever_function");
					Instantiate(part_arm, transform.position, part_arm.transform.rotation);
					Instantiate(part_legs, transform.position, part_legs.transform.rotation);
					Instantiate(part_legs, transform.position, part_legs.transform.rotation);
					Instantiate(part_body, transform.position, part_body.transform.rotation);
				}
				// Faster running means fewer steps between leg frames: speed 75 advances one frame
				// every 3 steps.
				if (speed <= 30) leg_speed = 5;
				if (speed > 30 && speed <= 60) leg_speed = 4;
				if (speed > 60 && speed <= 90) leg_speed = 3;
				if (speed > 90 && speed <= 120) leg_speed = 2;
				if (speed > 120) leg_speed = 1;
				leg_anim++;
				if (leg_anim >= leg_speed) {
					leg_anim = 0;
					// Each advance shifts the legs texture by a quarter of its width.
					legs.renderer.material.mainTextureOffset = legs.renderer.material.mainTextureOffset + new Vector2( 0.25f, 0 );
				}
			}
			else {
				// The wind-up holds the legs on one frame and swings the arms and head one way for
				// 50 steps, then back the other way.
				legs.renderer.material.mainTextureOffset = new Vector2( 0.25f, 0 );
				if ( start_time < 50 ) {
					arm1.transform.Rotate( 0, 0, 5 );
					arm2.transform.Rotate( 0, 0, -5 );
					head.transform.localRotation = Quaternion.Lerp( head.transform.localRotation, Quaternion.Euler( 0,0,-45 ),0.02f );
				}
				else {
					arm1.transform.Rotate( 0,0, -5 );
					arm2.transform.Rotate( 0,0, 5 );
					head.transform.localRotation = Quaternion.Lerp( head.transform.localRotation, Quaternion.Euler( 0,0,45 ),0.02f );
				}
			}
		}
	}
	public virtual void OnGUI() {}
}
