/*
 * Draws a Connect button and, on click, sends a message to this object's components; two handlers
 * log connection events.
 */
using System;
using UnityEngine;

[Serializable]
public class JSUseExample : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect((float)10, (float)70, (float)200, (float)70), "Connect"))
		{
			// SendMessage reaches only methods on this object whose name matches this string
			// exactly.
			gameObject.SendMessage("ConnectToPlaySertivce");
		}
	}

	public virtual void PlayerConnectd()
	{
		Debug.Log("Player Connected Event received");
	}

	public virtual void PlayerDisconected()
	{
		Debug.Log("Player Disconected Event received");
	}

	public virtual void Main()
	{
	}
}
