/*
 * Animates a short-lived puff that starts at a random sideways offset, drifts up at a random speed
 * while spinning one way or the other, fades, and is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class dust_s : MonoBehaviour
{
	private float alpha;
	private int step;
	private float up;
	private int rot;

	public virtual void Start()
	{
		alpha = 0.8f;
		up = UnityEngine.Random.value / 5;
		float num;
		Vector3 vector;
		// With the random shift below, this places x anywhere from start-0.25 to start+0.25.
		num = (vector = transform.position).x - 0.25f;
		vector.x = num;
		transform.position = vector;
		float num2;
		num2 = transform.position.x + UnityEngine.Random.value * 0.5f;
		vector = transform.position;
		vector.x = num2;
		transform.position = vector;
		// This is a coin flip: rot stays 0 for clockwise-negative spin or becomes 1 for positive
		// spin.
		if (UnityEngine.Random.value > 0.5f)
		{
			rot = 1;
		}
	}

	public virtual void FixedUpdate()
	{
		if (rot == 1)
		{
			transform.Rotate((float)0, (float)0, (float)10);
		}
		else
		{
			transform.Rotate((float)0, (float)0, (float)(-10));
		}
		float num;
		Vector3 vector;
		num = (vector = transform.position).y + up;
		vector.y = num;
		transform.position = vector;
		// Alpha holds at 0.8 for the first six steps, then drops 0.1 per step.
		if (step > 5)
		{
			alpha -= 0.1f;
		}
		renderer.material.SetColor("_Color", new Color((float)1, (float)1, (float)1, alpha));
		step++;
		// The step count passes 20 on the 21st physics step, so that is when the object is
		// destroyed.
		if (step > 20)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
