/*
 * Start runs as a coroutine that waits 60 seconds, then loads the scene named hobit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SceneTimer2 : MonoBehaviour
{
	public SceneTimer2()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(60f);
		Application.LoadLevel("hobit");
	}

	public virtual void Main()
	{
	}
}
