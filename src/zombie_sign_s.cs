/*
 * Draws the sign at render queue 6 with its text at 7 so the text stays on top. It tints the text
 * dark red at 0.8 alpha and labels it with x minus 100, so x=125 shows "25".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class zombie_sign_s : MonoBehaviour
{
	public GameObject text_mesh;

	public virtual void Start()
	{
		renderer.material.renderQueue = 6;
		text_mesh.renderer.material.renderQueue = 7;
		text_mesh.renderer.material.SetColor("_Color", new Color(0.4f, 0.2f, 0.2f, 0.8f));
		(text_mesh.GetComponent(typeof(TextMesh)) as TextMesh).text = (transform.position.x - 100).ToString();
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void Main()
	{
	}
}
