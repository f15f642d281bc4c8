/*
 * Builds FButtons with Helvetica labels in two ways. The first scales the "button1" sprite to a
 * target height. The second paints raised and pressed bevel textures for a colour at runtime,
 * registers them as atlas elements, and sizes the sprite in points.
 */
using UnityEngine;

public static class ButtonFactory
{
	public static FButton CreateImageButton(string text, float height, float labelScale)
	{
		FButton button = new FButton("button1");
		// Maps the sprite's height onto the requested height; for example, a 100-tall sprite and
		// height 50 give 0.5.
		float scale = height / button.sprite.height;
		button.scale = scale;
		button.AddLabel("Helvetica", text, new Color(1f, 0f, 0f));
		FLabel label = button.label;
		label.SetAnchor(new Vector2(0.5f, 0.6f));
		// The label inherits the button's scale, so dividing by it makes the text span the full
		// height before labelScale shrinks it.
		float fitScale = height / (label.textRect.height * scale);
		label.scale = fitScale * labelScale;
		label.color = new Color(0.78f, 0.34f, 0.02f);
		return button;
	}

	public static FButton CreateColorButton(string text, float width, float height, Vector3 color)
	{
		TextureMaker painter = new TextureMaker();
		// Element names embed the colour components, so different colours get distinct up and down
		// atlas entries.
		string upName = "SwitchCardUP" + color.x + color.y + color.z;
		string downName = "SwitchCardDOWN" + color.x + color.y + color.z;
		float resourceScale = Futile.resourceScale;
		float pixelWidth = width * resourceScale;
		float pixelHeight = height * resourceScale;
		// Border is 8% of the pixel height with a 4-pixel floor; for example, a 30-pixel button
		// gives 2.4, raised to 4.
		float border = pixelHeight * 0.08f;
		if (border < 4f)
		{
			border = 4f;
		}
		// The pressed state uses half of each component; components are cast straight to byte for
		// the up texture, so they are expected in 0–255.
		byte x = (byte)(color.x * 0.5f);
		byte y = (byte)(color.y * 0.5f);
		byte z = (byte)(color.z * 0.5f);
		Texture2D upTexture = painter.createRaisedBevelTexture((int)pixelWidth, (int)pixelHeight, (int)border, (byte)color.x, (byte)color.y, (byte)color.z);
		Futile.atlasManager.LoadAtlasFromTexture(upName, upTexture);
		Texture2D downTexture = painter.createPressedBevelTexture((int)pixelWidth, (int)pixelHeight, (int)border, x, y, z);
		Futile.atlasManager.LoadAtlasFromTexture(downName, downTexture);
		FButton button = new FButton(upName, downName);
		FSprite sprite = button.sprite;
		// Textures were made in pixels (times resourceScale), while the sprite is sized back in
		// points.
		sprite.width = width;
		sprite.height = height;
		button.AddLabel("Helvetica", text, new Color(1f, 0f, 0f));
		FLabel label = button.label;
		label.SetAnchor(new Vector2(0.5f, 0.6f));
		float labelScale = height / label.textRect.height;
		label.scale = labelScale * 0.3f;
		return button;
	}
}
