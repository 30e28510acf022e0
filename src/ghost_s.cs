/*
 * Drives a clickable ghost. While alive, for its first 99 steps it eases toward a point one unit
 * above and right of the camera. After step 200 it sinks, and it is destroyed at step 300. A click
 * switches it to a falling, spinning death arc and may spawn a bonus and message a brain button.
 */
using System;
using UnityEngine;

[Serializable]
public class ghost_s : MonoBehaviour
{
	private float[] smooth_move_vars;
	private float start_x;
	private int dir;
	public Material mat2;
	private int step;
	public GameObject my_camera;
	private int moving_mode;
	/// <summary>
	/// kill is 0 while alive; OnMouseDown sets it to 1, which moves FixedUpdate into the death
	/// branch.
	/// </summary>
	private int kill;
	/// <summary>
	/// In the death arc the ghost rises by up each step and falls by grave, which grows 0.03 per
	/// step. The net climb 0.5-0.03n turns negative on the 17th step.
	/// </summary>
	private float up;
	private float grave;
	public GameObject bonus;
	private GameObject my_button;

	public ghost_s()
	{
		smooth_move_vars = new float[10];
		up = 0.5f;
	}

	public virtual void Start()
	{
		start_x = transform.position.x;
		if (UnityEngine.Random.value > 0.5f)
		{
			renderer.material = mat2;
		}
		// This replaces any camera assigned in the inspector with the object named "camera".
		my_camera = GameObject.Find("camera");
		moving_mode = 1;
	}

	public virtual void FixedUpdate()
	{
		float num;
		Vector3 vector;
		float num2;
		Vector3 vector2;
		float num3;
		Vector3 vector3;
		float num4;
		Vector3 vector4;
		float num5;
		Vector3 vector5;
		float num6;
		Vector3 vector6;
		if (kill == 0)
		{
			step++;
			if (moving_mode == 1)
			{
				if (step < 100)
				{
					// Each step covers one sixth of the gap to camera y+1; for example, y=7 with
					// the camera at 0 moves to 6.
					num = (vector = transform.position).y - (transform.position.y - my_camera.transform.position.y - 1) / 6;
					vector.y = num;
					transform.position = vector;
					num2 = (vector2 = transform.position).x - (transform.position.x - my_camera.transform.position.x - 1) / 6;
					vector2.x = num2;
					transform.position = vector2;
				}
				if (step > 200)
				{
					num3 = (vector3 = transform.position).y - 0.1f;
					vector3.y = num3;
					transform.position = vector3;
				}
				if (step == 300)
				{
					UnityEngine.Object.Destroy(gameObject);
				}
			}
		}
		else
		{
			grave += 0.03f;
			num4 = (vector4 = transform.position).y - grave;
			vector4.y = num4;
			transform.position = vector4;
			num5 = (vector5 = transform.position).y + up;
			vector5.y = num5;
			transform.position = vector5;
			num6 = (vector6 = transform.position).x + 0.1f;
			vector6.x = num6;
			transform.position = vector6;
			transform.Rotate((float)0, (float)0, (float)20);
			// The dead ghost is only removed once it has fallen below y=-4.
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
			// kill is set before the bonus roll, so each ghost counts only one click.
			kill = 1;
			// Random.value above 0.7 gives about a 30% chance of a bonus.
			if (UnityEngine.Random.value > 0.7f)
			{
				my_button = GameObject.Find("brain_exp_button(Clone)");
				// The bonus is spawned and add_brain sent only when the button object exists.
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
