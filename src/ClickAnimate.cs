/*
 * Plays this object's default animation each time the Fire1 button is pressed down.
 */
using System;
using UnityEngine;

[Serializable]
public class ClickAnimate : MonoBehaviour
{
	public ClickAnimate()
	{
	}

	public virtual void Update()
	{
		if (Input.GetButtonDown("Fire1"))
		{
			transform.animation.Play();
		}
	}

	public virtual void Main()
	{
	}
}
