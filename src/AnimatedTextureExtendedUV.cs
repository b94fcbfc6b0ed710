/*
 * Plays a sprite-sheet animation by moving and scaling the main texture on this object's material
 * every frame. Update passes the public grid settings to SetSpriteAnimation, which picks the
 * current cell from elapsed time and stores the resulting offset in a field.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimatedTextureExtendedUV : MonoBehaviour
{
	public int colCount;

	public int rowCount;

	public int rowNumber;

	public int colNumber;

	public int totalCells;

	public int fps;

	public Vector2 offset;

	public AnimatedTextureExtendedUV()
	{
		colCount = 4;
		rowCount = 4;
		totalCells = 4;
		fps = 10;
	}

	public virtual void Update()
	{
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
	}

	public virtual void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
	{
		int index = (int)(Time.time * fps);
		index %= totalCells;
		Vector2 size = new Vector2(1f / colCount, 1f / rowCount);
		int uIndex = index % colCount;
		int vIndex = index / colCount;
		// Row 0 is at the top of the sheet, so V is counted down from 1. For example, in a 4x4
		// grid, index 5 gives column 1, row 1 and offset (0.25, 0.5).
		offset = new Vector2((uIndex + colNumber) * size.x, 1f - size.y - (vIndex + rowNumber) * size.y);
		renderer.material.SetTextureOffset("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex", size);
	}

	public virtual void Main()
	{
	}
}
