/*
 * Keeps this object at a fixed offset from the target. The offset is measured once in Start and
 * applied again every frame in Update.
 */
using System;
using UnityEngine;

[Serializable]
public class FreezeCam : MonoBehaviour
{
	public Transform target;

	public Vector3 relativePosition;

	public FreezeCam()
	{
	}

	public virtual void Start()
	{
		relativePosition = target.transform.position - transform.position;
	}

	public virtual void Update()
	{
		transform.position = target.transform.position - relativePosition;
	}

	public virtual void Main()
	{
	}
}
