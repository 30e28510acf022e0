/*
 * A burst effect that gets a random spin at start and plays its sound if the "music" pref parses
 * to 1. Alpha falls 0.02 per step from 0.5, so the tint fades over 25 steps and the object is
 * destroyed after about 50.
 */
using UnityEngine;
[System.Serializable]
public class exp_s : MonoBehaviour {
	private float alpha;
	public exp_s() {
		this.alpha = 0.5f;
	}
	public virtual void Start() {
		transform.Rotate( 0, 0, Random.value * 360 );
		if ( float.Parse(PlayerPrefs.GetString("music")) == 1 ) audio.Play();
	}
	public virtual void FixedUpdate() {
		this.transform.Rotate( 0,0, 30);
		transform.localScale += new Vector3( 0.5f, 0.5f, 0.5f );
		alpha -= 0.02f;
		if ( alpha < -0.5f ) Destroy( gameObject );
		if ( alpha > 0 ) renderer.material.SetColor( "_TintColor", new Color( 1,1,1,alpha) );
	}
}
