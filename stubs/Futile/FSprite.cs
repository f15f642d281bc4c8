// Stand-in for Futile (2D scene graph): a sprite showing one atlas element.
using UnityEngine;

public class FSprite : FNode
{
	internal Vector2 elementSize;

	public FSprite(string elementName)
	{
		SetElementByName(elementName);
	}

	public string elementName { get; private set; }
	public Color color { get; set; } = Color.white;
	public float anchorX { get; set; } = 0.5f;
	public float anchorY { get; set; } = 0.5f;

	// The element's size times the scale; setting it sets the scale.
	public float width
	{
		get { return elementSize.x * System.Math.Abs(scaleX); }
		set { scaleX = value / elementSize.x; }
	}

	public float height
	{
		get { return elementSize.y * System.Math.Abs(scaleY); }
		set { scaleY = value / elementSize.y; }
	}

	public void SetElementByName(string name)
	{
		elementSize = Futile.atlasManager.GetElementSize(name);
		elementName = name;
	}

	public void SetAnchor(float x, float y)
	{
		anchorX = x;
		anchorY = y;
	}
}
