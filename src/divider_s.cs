/*
 * Spins the object about its Y axis by speed degrees on every physics step.
 */
using System;
using UnityEngine;

[Serializable]
public class divider_s : MonoBehaviour
{
	public float speed;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		transform.Rotate((float)0, speed, (float)0);
	}

	public virtual void Main()
	{
	}
}
