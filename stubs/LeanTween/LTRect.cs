// Replacement for LeanTween's LTRect: a rectangle with an alpha that tweens move and fade.
using UnityEngine;

public class LTRect
{
	public float x;
	public float y;
	public float width;
	public float height;
	public float alpha = 1f;

	public LTRect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public Rect rect
	{
		get { return new Rect(x, y, width, height); }
	}
}
