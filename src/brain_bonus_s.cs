/*
 * Slides the object 0.5 units right every physics step and destroys it on the 60th step, 30 units
 * from where it started.
 */
using System;
using UnityEngine;

[Serializable]
public class brain_bonus_s : MonoBehaviour
{
	private int step;

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		step++;
		float num;
		Vector3 vector;
		num = (vector = transform.position).x + 0.5f;
		vector.x = num;
		transform.position = vector;
		if (step == 60)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
