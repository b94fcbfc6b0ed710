/*
 * Writes a log message when this object first collides with an object named exactly Wall.
 */
using System;
using UnityEngine;

[Serializable]
public class ColLvl : MonoBehaviour
{
	public ColLvl()
	{
	}

	public virtual void OnCollisionEnter(Collision theCollision)
	{
		if (theCollision.gameObject.name == "Wall")
		{
			Debug.Log("Hit the floor");
		}
	}

	public virtual void Main()
	{
	}
}
