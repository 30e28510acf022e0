/*
 * Sets this object's material to render queue 3 at start, between houses (2) and ground (4).
 */
using System;
using UnityEngine;

[Serializable]
public class tree_s : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 3;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
