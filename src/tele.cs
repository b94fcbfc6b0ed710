/*
 * Moves anything that collides with this object to teleportTo's position, leaving its rotation and
 * velocity unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class tele : MonoBehaviour
{
	public Transform teleportTo;

	public tele()
	{
	}

	public virtual void OnCollisionEnter(Collision col)
	{
		col.transform.position = teleportTo.position;
	}

	public virtual void Main()
	{
	}
}
