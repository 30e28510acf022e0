/*
 * Sets this object's material to render queue 4 at start, so it draws after queues 0 to 3.
 */
using System;
using UnityEngine;

[Serializable]
public class ground_s : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 4;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
