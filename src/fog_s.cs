/*
 * Draws at render queue 0 and scrolls its texture 0.0006 UV units along x on every physics step,
 * so the image appears to drift.
 */
using System;
using UnityEngine;

[Serializable]
public class fog_s : MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 0;
	}

	public virtual void FixedUpdate()
	{
		renderer.material.mainTextureOffset = renderer.material.mainTextureOffset + new Vector2(0.0006f, (float)0);
	}

	public virtual void Main()
	{
	}
}
