/*
 * Draws a full-screen texture whose alpha moves toward 0 or 1 on every GUI call, at fadeSpeed per
 * second, in the direction set by fadeDir. Start begins fully opaque and fades in, taking about
 * 3.3 seconds at the default speed, and fadeOut reverses the fade.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeAgain : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public float fadeSpeed;

	public int drawDepth;

	private float alpha;

	private int fadeDir;

	public fadeAgain()
	{
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1f;
		fadeDir = -1;
	}

	public virtual void OnGUI()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;
		// A lower depth is drawn on top, so -1000 keeps this overlay above other GUI.
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), fadeOutTexture);
	}

	public virtual void fadeIn()
	{
		fadeDir = -1;
	}

	public virtual void fadeOut()
	{
		fadeDir = 1;
	}

	public virtual void Start()
	{
		alpha = 1f;
		fadeIn();
	}

	public virtual void Main()
	{
	}
}
