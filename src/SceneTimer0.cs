/*
 * Start runs as a coroutine that waits 120 seconds, then loads the scene named troll-double.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SceneTimer0 : MonoBehaviour
{
	public SceneTimer0()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(120f);
		Application.LoadLevel("troll-double");
	}

	public virtual void Main()
	{
	}
}
