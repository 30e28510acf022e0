/*
 * On start, places a sign every 25 units from x=125 to x=1225 (i from 5 to 49). It then respawns
 * one marker for each stored "head0" to "head99" preference, at the x that preference holds, and
 * sends each marker its slot index through head_number.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class start_s : MonoBehaviour
{
	public GameObject zombie_sign;
	private int i;
	public GameObject old_head;
	private string curr_head;

	public virtual void Start()
	{
		i = 0;
		while (i < 50)
		{
			// i*25 must exceed 100, so indices 0 to 4 are skipped.
			if (i * 25 > 100)
			{
				UnityEngine.Object.Instantiate(zombie_sign, new Vector3((float)(i * 25), -0.22f, (float)0), Quaternion.Euler((float)0, (float)180, (float)0));
			}
			i++;
		}
		i = 0;
		while (i < 100)
		{
			curr_head = PlayerPrefs.GetString(RuntimeServices.op_Addition("head", i.ToString()));
			// An unset key returns an empty string, so only saved slots produce markers.
			if (curr_head != string.Empty)
			{
				(UnityEngine.Object.Instantiate(old_head, new Vector3(UnityBuiltins.parseFloat(curr_head), -0.5f, -0.17f), Quaternion.Euler((float)0, (float)0, (float)0)) as GameObject).SendMessage("head_number", i);
			}
			i++;
		}
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void Main()
	{
	}
}
