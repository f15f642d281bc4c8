// Stand-in for Futile (2D scene graph): a line or lines of text in a bitmap font with placeholder metrics.
using System;
using UnityEngine;

public class FLabel : FNode
{
	float lineHeight;

	public FLabel(string fontName, string text)
	{
		lineHeight = Futile.atlasManager.GetFontLineHeight(fontName);
		this.text = text;
	}

	public string text { get; set; }
	public Color color { get; set; } = Color.white;
	public float anchorX { get; set; } = 0.5f;
	public float anchorY { get; set; } = 0.5f;

	// Local and unscaled: every glyph is half the line height wide.
	public Rect textRect
	{
		get
		{
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines)
			{
				longest = Math.Max(longest, line.Length);
			}
			float w = longest * lineHeight / 2f;
			float h = lines.Length * lineHeight;
			return new Rect(-anchorX * w, -anchorY * h, w, h);
		}
	}

	public void SetAnchor(float x, float y)
	{
		anchorX = x;
		anchorY = y;
	}

	public void SetAnchor(Vector2 v)
	{
		SetAnchor(v.x, v.y);
	}
}
