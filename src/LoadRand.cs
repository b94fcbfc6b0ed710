/*
 * Draws a Start Again button that loads build index 0, and below it a Quit button that exits the
 * application.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadRand : MonoBehaviour
{
	public LoadRand()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(256f, 150f, 128f, 48f), "Start Again"))
		{
			Application.LoadLevel(0);
		}
		if (GUI.Button(new Rect(256f, 200f, 128f, 48f), "Quit"))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
