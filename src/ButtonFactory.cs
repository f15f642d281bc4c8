using UnityEngine;

public static class ButtonFactory
{
	/// <summary>
	/// The label is scaled to the button height, then multiplied by labelScale.
	/// </summary>
	public static O2039 CreateImageButton(string text, float height, float labelScale)
	{
		O2039 button = new O2039("button1");
		float scale = height / button.O2063.O1972;
		button.scale = scale;
		button.AddLabel("Helvetica", text, new Color(1f, 0f, 0f));
		O1782 label = button.O2061;
		label.O1826(new Vector2(0.5f, 0.6f));
		float fitScale = height / (label.O1804.height * scale);
		label.scale = fitScale * labelScale;
		label.O1803 = new Color(0.78f, 0.34f, 0.02f);
		return button;
	}

	public static O2039 CreateColorButton(string text, float width, float height, Vector3 color)
	{
		O537 painter = new O537();
		// Atlas names include the colour, so each colour gets its own registered textures.
		string upName = string.Concat(
			new object[]
			{
				"SwitchCardUP",
				color.x,
				color.y,
				color.z
			});
		string downName = string.Concat(
			new object[]
			{
				"SwitchCardDOWN",
				color.x,
				color.y,
				color.z
			});
		float resourceScale = Futile.resourceScale;
		float pixelWidth = width * resourceScale;
		float pixelHeight = height * resourceScale;
		// The border is 8% of the pixel height, never less than 4 pixels.
		float border = pixelHeight * 0.08f;
		if (border < 4f)
		{
			border = 4f;
		}
		// The pressed state uses half of each colour channel, e.g. 200 becomes 100.
		byte x = (byte)(color.x * 0.5f);
		byte y = (byte)(color.y * 0.5f);
		byte z = (byte)(color.z * 0.5f);
		Texture2D texture2D = painter.O578((int)pixelWidth, (int)pixelHeight, (int)border, (byte)color.x, (byte)color.y, (byte)color.z);
		Futile.atlasManager.O1283(upName, texture2D);
		Texture2D texture2D2 = painter.O585((int)pixelWidth, (int)pixelHeight, (int)border, x, y, z);
		Futile.atlasManager.O1283(downName, texture2D2);
		O2039 button = new O2039(upName, downName);
		O1955 sprite = button.O2063;
		// The sprite is sized in points, while the texture was drawn at resourceScale pixels.
		sprite.O1971 = width;
		sprite.O1972 = height;
		button.AddLabel("Helvetica", text, new Color(1f, 0f, 0f));
		O1782 label = button.O2061;
		label.O1826(new Vector2(0.5f, 0.6f));
		float labelScale = height / label.O1804.height;
		label.scale = labelScale * 0.3f;
		return button;
	}
}
