/*
 * Draws two on-screen buttons that switch between two cameras. Cam1 enables LowCam and Cam2
 * enables HighCam, and each button disables the other camera.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLevel : MonoBehaviour
{
	public Camera LowCam;

	public Camera HighCam;

	public LoadLevel()
	{
	}

	public virtual void OnGUI()
	{
		if (GUI.Button(new Rect(400f, 48f, 48f, 24f), "Cam1"))
		{
			LowCam.enabled = true;
			HighCam.enabled = false;
		}
		if (GUI.Button(new Rect(400f, 24f, 48f, 24f), "Cam2"))
		{
			LowCam.enabled = false;
			HighCam.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
