/*
 * Starts a coroutine that lowers the alpha of the attached GUIText material by 0.2 per second.
 * Once alpha reaches zero it destroys the whole game object, so a fully opaque text vanishes after
 * five seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class fade : MonoBehaviour
{
	public Color color;

	public fade()
	{
	}

	public virtual void Start()
	{
		color = Color.white;
		StartCoroutine(Fade());
	}

	public virtual IEnumerator Fade()
	{
		while (guiText.material.color.a > 0f)
		{
			Color textColor = guiText.material.color;
			textColor.a -= 0.1f * Time.deltaTime * 2f;
			guiText.material.color = textColor;
			yield return null;
		}
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
