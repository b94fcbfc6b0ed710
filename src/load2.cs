/*
 * Start waits a random 40 to 59 whole seconds, because integer Range excludes its maximum, then
 * quits the application.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class load2 : MonoBehaviour
{
	public load2()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(UnityEngine.Random.Range(40, 60));
		Application.Quit();
	}

	public virtual void Main()
	{
	}
}
