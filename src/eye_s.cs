/*
 * Every fixed step forces the world rotation back to 180 degrees about Y.
 */
using UnityEngine;
[System.Serializable]
public class eye_s : MonoBehaviour {
	public eye_s() {
	}
	public virtual void Start() {}
	public virtual void FixedUpdate() {
		transform.rotation = Quaternion.Euler( 0, 180, 0 );
	}
}
