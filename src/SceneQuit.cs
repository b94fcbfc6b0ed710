/*
 * Start runs as a coroutine that waits 120 seconds, then quits the application.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SceneQuit : MonoBehaviour
{
	public SceneQuit()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(120f);
		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
