/*
 * Sets this object's material to render queue 1 at start; lower queues draw earlier.
 */
using System;
using UnityEngine;

[Serializable]
public class back_s : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 1;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
