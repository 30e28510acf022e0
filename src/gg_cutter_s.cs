/*
 * A thrown fragment that rises by 0.5–0.83 per step and drifts right by 0–1. Gravity grows 0.03
 * each step, and the fragment spins and is destroyed below y -4.
 */
using UnityEngine;
[System.Serializable]
public class gg_cutter_s : MonoBehaviour {
	private float up;
	private float grave;
	private float sp;
	public gg_cutter_s() {
		this.up = 0.5f;
	}
	public virtual void Start() {
		up += Random.value / 3;
		sp = Random.value;
	}
	public virtual void FixedUpdate() {
		grave += 0.03f;
		Vector3 pos = transform.position;
		pos.y -= grave;
		pos.y += up;
		pos.x += sp;
		transform.position = pos;
		transform.Rotate( 0, 0, 20);
		if ( transform.position.y < -4 ) Destroy( gameObject );
	}
}
