/*
 * Moves this object back and forth along a local direction around its starting position, updated
 * once per frame by a coroutine.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MoveCube : MonoBehaviour
{
	public float amplitude;

	public float speed;

	public Vector3 direction;

	private Vector3 p0;

	public MoveCube()
	{
		amplitude = 5f;
		speed = 0.2f;
		direction = Vector3.forward;
	}

	public virtual IEnumerator Start()
	{
		p0 = transform.position;
		while (true)
		{
			Vector3 dir = transform.TransformDirection(direction);
			// 6.28 is close to 2π, so speed is in cycles per second. At 0.2, one full swing takes
			// five seconds.
			transform.position = p0 + amplitude * dir * Mathf.Sin(6.28f * speed * Time.time);
			yield return null;
		}
	}

	public virtual void Main()
	{
	}
}
