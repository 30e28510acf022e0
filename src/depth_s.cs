/*
 * At start, sets the attached renderer's material render queue to depth.
 */
using UnityEngine;
[System.Serializable]
public class depth_s : MonoBehaviour {
	public int depth;
	public depth_s() {
	}
	public virtual void Start() {
		renderer.material.renderQueue = depth;
	}
	public virtual void FixedUpdate() {}
}
