/*
 * Start runs as a coroutine that waits sixty seconds, then enables LowCam and disables HighCam.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Loadten : MonoBehaviour
{
	public Camera LowCam;

	public Camera HighCam;

	public Loadten()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(60f);
		LowCam.enabled = true;
		HighCam.enabled = false;
	}

	public virtual void Main()
	{
	}
}
