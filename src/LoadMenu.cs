/*
 * Draws a Menu button that loads the scene at build index 0 when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadMenu : MonoBehaviour
{
	public LoadMenu()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(256f, 150f, 128f, 48f), "Menu"))
		{
			Application.LoadLevel(0);
		}
	}

	public virtual void Main()
	{
	}
}
