/*
 * Drives a clickable witch. It starts 10 units left of and 5 units above the camera, then swoops
 * in to hover near it for 199 steps. After that it drifts toward 8 units right of and 5 below the
 * camera, and it is destroyed at step 600. A click switches it to a falling, spinning death arc
 * with a 30% chance of a bonus.
 */
using System;
using UnityEngine;

[Serializable]
public class witch_s : MonoBehaviour
{
	private GameObject my_camera;
	private int step;
	private float add_x;
	private float add_y;
	private int kill;
	private float up;
	private float grave;
	public GameObject bonus;
	private GameObject my_button;

	public witch_s()
	{
		// add_x is the horizontal offset from the camera; the constructor gives the starting
		// offsets (-10, 5) used by Start.
		add_x = -10;
		add_y = 5;
		up = 0.5f;
	}

	public virtual void Start()
	{
		my_camera = GameObject.Find("camera");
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
		// z is zeroed first, and then x and y are taken from the camera plus the offsets; a camera
		// at (20, 3) places the witch at (10, 8).
		num = 0;
		vector = transform.position;
		vector.z = num;
		transform.position = vector;
		num2 = my_camera.transform.position.x;
		vector2 = transform.position;
		vector2.x = num2;
		transform.position = vector2;
		num3 = my_camera.transform.position.y;
		vector3 = transform.position;
		vector3.y = num3;
		transform.position = vector3;
		num4 = transform.position.x + add_x;
		vector4 = transform.position;
		vector4.x = num4;
		transform.position = vector4;
		num5 = transform.position.y + add_y;
		vector5 = transform.position;
		vector5.y = num5;
		transform.position = vector5;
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
		float num7;
		Vector3 vector7;
		float num8;
		Vector3 vector8;
		float num9;
		Vector3 vector9;
		if (kill == 0)
		{
			step++;
			if (step < 200)
			{
				// x is rebuilt from the camera every step, so the witch keeps pace with the camera
				// horizontally.
				num = my_camera.transform.position.x;
				vector = transform.position;
				vector.x = num;
				transform.position = vector;
				num2 = (vector2 = transform.position).x + add_x;
				vector2.x = num2;
				transform.position = vector2;
				// The offset shrinks by a thirtieth each step: -10 becomes -9.667 after the first
				// step, so the witch eases in toward the camera's x.
				add_x -= add_x / 30;
				// Each step closes one fifteenth of the gap to camera y+1.
				num3 = (vector3 = transform.position).y - (transform.position.y - my_camera.transform.position.y - 1) / 15;
				vector3.y = num3;
				transform.position = vector3;
			}
			else
			{
				num4 = my_camera.transform.position.x;
				vector4 = transform.position;
				vector4.x = num4;
				transform.position = vector4;
				num5 = (vector5 = transform.position).x + add_x;
				vector5.x = num5;
				transform.position = vector5;
				// The offset now eases toward 8; starting near 0, it grows by about 0.267 on the
				// first step.
				add_x -= (add_x - 8) / 30;
				// Each step closes one sixtieth of the gap to camera y-5, a slower descent than
				// the approach.
				num6 = (vector6 = transform.position).y + (my_camera.transform.position.y - 5 - transform.position.y) / 60;
				vector6.y = num6;
				transform.position = vector6;
			}
			// This check sits outside both phases, so destruction at step 600 happens only while
			// alive; a dead witch is removed by the y=-4 check.
			if (step == 600)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
		else
		{
			// grave is still 0 here because only this branch raises it, so the arc starts at the
			// full upward speed of 0.5.
			grave += 0.03f;
			num7 = (vector7 = transform.position).y - grave;
			vector7.y = num7;
			transform.position = vector7;
			num8 = (vector8 = transform.position).y + up;
			vector8.y = num8;
			transform.position = vector8;
			num9 = (vector9 = transform.position).x + 0.1f;
			vector9.x = num9;
			transform.position = vector9;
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
