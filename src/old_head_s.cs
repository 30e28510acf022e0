/*
 * Labels a marker's text mesh with its head number and its distance in meters, taken as x minus
 * 100 and rounded.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class old_head_s : MonoBehaviour
{
	public GameObject text_mesh;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// start_s sends a zero-based slot index, so slot 0 shows as "Head №: 1". An x of 350.4 shows
	/// "250 m".
	/// </summary>
	public virtual void head_number(int numb)
	{
		numb++;
		(text_mesh.GetComponent(typeof(TextMesh)) as TextMesh).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Head №: ", numb.ToString()), "\n"), Mathf.Round(transform.position.x - 100).ToString()), " m");
	}

	public virtual void Main()
	{
	}
}
