/*
 * When the stored "music" preference parses to 1, checks on every physics step whether the audio
 * source has stopped, and if so starts one of three clips picked at random.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class music_controller_s : MonoBehaviour
{
	public AudioClip mus1;
	public AudioClip mus2;
	public AudioClip mus3;
	private AudioClip curr_mus;
	private float mus_enabled;
	private float random_mus;

	public virtual void Start()
	{
		mus_enabled = UnityBuiltins.parseFloat(PlayerPrefs.GetString("music"));
	}

	public virtual void FixedUpdate()
	{
		if ((mus_enabled == 1) && (!audio.isPlaying))
		{
			// Ceil of value*3 gives 1, 2 or 3. A value of exactly 0 gives 0, which leaves
			// audio.clip unchanged.
			random_mus = Mathf.Ceil(UnityEngine.Random.value * 3);
			if (random_mus == 1)
			{
				audio.clip = mus1;
			}
			if (random_mus == 2)
			{
				audio.clip = mus2;
			}
			if (random_mus == 3)
			{
				audio.clip = mus3;
			}
			audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
