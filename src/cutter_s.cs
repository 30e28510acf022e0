/*
 * Plays this object's audio once at start, and only when the stored "music" preference parses to
 * 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class cutter_s : MonoBehaviour
{
	public virtual void Start()
	{
		if (UnityBuiltins.parseFloat(PlayerPrefs.GetString("music")) == 1)
		{
			audio.Play();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
