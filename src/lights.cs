/*
 * Flickers the required Light's intensity between minIntensity and maxIntensity by sampling Perlin
 * noise along time.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(Light))]
public class lights : MonoBehaviour
{
	public float minIntensity;

	public float maxIntensity;

	private float random;

	public lights()
	{
		minIntensity = 0.25f;
		maxIntensity = 0.5f;
	}

	public virtual void Update()
	{
		float noise = Mathf.PerlinNoise(random, Time.time);
		light.intensity = Mathf.Lerp(minIntensity, maxIntensity, noise);
	}

	public virtual void Main()
	{
		// Picks a random noise row so that separate instances sample different noise.
		random = UnityEngine.Random.Range(0f, 65535f);
	}
}
