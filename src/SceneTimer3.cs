/*
 * Start runs as a coroutine that waits 20 seconds, then loads the scene named fish3.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SceneTimer3 : MonoBehaviour
{
	public SceneTimer3()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(20f);
		Application.LoadLevel("fish3");
	}

	public virtual void Main()
	{
	}
}
