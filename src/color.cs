/*
 * Moves this object's light colour back and forth between aa and color2. With duration 1, t rises
 * from 0 to 1 over one second, then falls back.
 */
using System;
using UnityEngine;

[Serializable]
public class color : MonoBehaviour
{
	public float duration;

	public Color aa;

	public Color color2;

	public color()
	{
		duration = 1f;
		aa = new Color(0.1f, 0.3f, 0.4f);
		color2 = new Color(0.7f, 0.5f, 0.8f);
	}

	public virtual void Update()
	{
		float t = Mathf.PingPong(Time.time, duration) / duration;
		light.color = Color.Lerp(aa, color2, t);
	}

	public virtual void Main()
	{
	}
}
