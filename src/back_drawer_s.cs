/*
 * Each GUI pass stretches the back texture over the whole screen at GUI depth 1; Start caps the
 * frame rate at 60.
 */
using UnityEngine;
[System.Serializable]
public class back_drawer_s : MonoBehaviour {
	public Texture2D back;
	public back_drawer_s() {
	}
	public virtual void Start() {
		Application.targetFrameRate = 60;
	}
	public virtual void FixedUpdate() {}
	public virtual void OnGUI() {
		GUI.depth = 1;
		GUI.DrawTexture( new Rect( 0,0,Screen.width,Screen.height ), back );
	}
}
