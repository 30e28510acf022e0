/*
 * Drives a clickable skeleton that hops under a simple gravity while pacing back and forth at an
 * offset from the camera. After 200 steps it runs left on its own and is destroyed at step 500. A
 * click switches it to a falling, spinning death arc with a 30% chance of a bonus.
 */
using System;
using UnityEngine;

[Serializable]
public class skelet_s : MonoBehaviour
{
	private float up;
	private float grave;
	private float my_x;
	private GameObject my_camera;
	private int rel;
	private int step;
	private int kill;
	public GameObject bonus;
	private GameObject my_button;

	public skelet_s()
	{
		up = 0.6f;
		// The starting horizontal offset from the camera's x, changed by the pacing cycle.
		my_x = -5;
	}

	public virtual void Start()
	{
		my_camera = GameObject.Find("camera");
	}

	public virtual void FixedUpdate()
	{
		float num;
		Vector3 vector;
		float num2;
		Vector3 vector2;
		Vector3 vector3;
		Vector3 vector5;
		Vector3 vector6;
		float num7;
		Vector3 vector7;
		float num9;
		Vector3 vector9;
		float num10;
		Vector3 vector10;
		float num11;
		Vector3 vector11;
		if (kill == 0)
		{
			// Each step y changes by 0.6-grave, with grave growing 0.03 per step. This gives hops
			// of roughly 40 steps, which end when the floor check below resets grave.
			grave += 0.03f;
			num = (vector = transform.position).y - grave;
			vector.y = num;
			transform.position = vector;
			num2 = (vector2 = transform.position).y + up;
			vector2.y = num2;
			transform.position = vector2;
			// The y=0.6 floor stops the fall and restarts the hop.
			if (!(transform.position.y >= 0.6f))
			{
				vector3 = transform.position;
				vector3.y = 0.6f;
				transform.position = vector3;
				grave = 0;
			}
			step++;
			if (step < 200)
			{
				rel++;
				// Counts 1 to 59 face right and add 0.07, for 4.13 in all. Counts 60 to 120 face
				// left and subtract 0.07, for 4.27. Each 120-step cycle therefore drifts 0.14
				// left.
				if (rel < 60)
				{
					vector5 = transform.localScale;
					vector5.x = (float)10;
					transform.localScale = vector5;
					my_x += 0.07f;
				}
				else
				{
					vector6 = transform.localScale;
					vector6.x = (float)(-10);
					transform.localScale = vector6;
					my_x -= 0.07f;
				}
				if (rel == 120)
				{
					rel = 0;
				}
				// x is rebuilt from the camera every step, so the skeleton keeps pace with the
				// camera.
				num7 = my_camera.transform.position.x + my_x;
				vector7 = transform.position;
				vector7.x = num7;
				transform.position = vector7;
			}
			else
			{
				// After step 200 the skeleton no longer follows the camera and moves 0.3 left per
				// step.
				num9 = (vector9 = transform.position).x - 0.3f;
				vector9.x = num9;
				transform.position = vector9;
				if (step == 500)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
		else
		{
			grave += 0.03f;
			num10 = (vector10 = transform.position).y - grave;
			vector10.y = num10;
			transform.position = vector10;
			num11 = (vector11 = transform.position).y + up;
			vector11.y = num11;
			transform.position = vector11;
			float num13 = (vector11 = transform.position).x + 0.1f;
			vector11.x = num13;
			transform.position = vector11;
			transform.Rotate((float)0, (float)0, (float)20);
			if (!(transform.position.y >= -4))
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void OnMouseDown()
	{
		if (kill == 0)
		{
			kill = 1;
			// Resetting grave starts the death arc from the full upward speed of 0.6, whatever
			// point of a hop it was clicked at.
			grave = 0;
			// Random.value above 0.7 gives about a 30% bonus chance, and only if the button
			// exists.
			if (UnityEngine.Random.value > 0.7f)
			{
				my_button = GameObject.Find("brain_exp_button(Clone)");
				if (my_button != null)
				{
					UnityEngine.Object.Instantiate(bonus, transform.position, bonus.transform.rotation);
					my_button.SendMessage("add_brain");
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
