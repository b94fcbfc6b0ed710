/*
 * Start runs as a coroutine that waits 160 seconds, then loads the scene named troll-third.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SceneTimer1 : MonoBehaviour
{
	public SceneTimer1()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(160f);
		Application.LoadLevel("troll-third");
	}

	public virtual void Main()
	{
	}
}
