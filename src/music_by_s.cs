/*
 * Draws a fixed two-line credits label across the whole screen on each GUI pass, styled by the
 * font GUIStyle; Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class music_by_s : MonoBehaviour
{
    public GUIStyle font;

    public music_by_s()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "Music By: Alex Sample\nJordan Doe at tunes.example", font);
    }
}
