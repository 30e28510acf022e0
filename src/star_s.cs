/*
 * Sets this object's material to render queue 0 at start, among the earliest drawn.
 */
using System;
using UnityEngine;

[Serializable]
public class star_s : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 0;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
