// Stand-in for Futile (2D scene graph): a button, a sprite and an optional label, signalling touches.
using System;
using UnityEngine;

public class FButton : FContainer
{
	string upElementName, downElementName;
	string clickSoundName;
	Color upColor, downColor;
	bool useCustomColors;

	public FButton(string upElementName, string downElementName = null, string overElementName = null, string clickSoundName = null)
	{
		this.upElementName = upElementName;
		this.downElementName = downElementName ?? upElementName;
		this.clickSoundName = clickSoundName;
		sprite = new FSprite(upElementName);
		AddChild(sprite);
	}

	public FSprite sprite { get; private set; }
	public FLabel label { get; private set; }

	public event Action<FButton> SignalPress;
	public event Action<FButton> SignalRelease;

	public FLabel AddLabel(string fontName, string text, Color color)
	{
		label = new FLabel(fontName, text);
		label.color = color;
		AddChild(label);
		return label;
	}

	public void SetColors(Color up, Color down)
	{
		upColor = up;
		downColor = down;
		useCustomColors = true;
		sprite.color = up;
	}

	public void SetElements(string up, string down, string over)
	{
		upElementName = up;
		downElementName = down;
		sprite.SetElementByName(up);
	}

	// A touch that begins and ends on the button: down look and SignalPress, then up look and SignalRelease.
	internal void Touch()
	{
		sprite.SetElementByName(downElementName);
		if (useCustomColors)
		{
			sprite.color = downColor;
		}
		if (clickSoundName != null)
		{
			FSoundManager.PlaySound(clickSoundName);
		}
		SignalPress?.Invoke(this);
		sprite.SetElementByName(upElementName);
		if (useCustomColors)
		{
			sprite.color = upColor;
		}
		SignalRelease?.Invoke(this);
	}
}
