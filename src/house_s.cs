/*
 * Sets this object's material to render queue 2 at start, between queues 1 and 3.
 */
using System;
using UnityEngine;

[Serializable]
public class house_s : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 2;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
