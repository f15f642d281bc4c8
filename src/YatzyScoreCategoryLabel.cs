using UnityEngine;

/// <summary>
/// Shows the name of a scoring category as a sprite one slot width above the middle score slot; it
/// starts hidden, and showCategory swaps the image and pops it in.
/// </summary>
public class YatzyScoreCategoryLabel : FContainer
{
	YatzyGameControllerFull yatzyController;
	FSprite categorySprite;
	float baseScale;

	public YatzyScoreCategoryLabel(YatzyGameControllerFull controller)
	{
		yatzyController = controller;
	}

	public void showCategory(int category)
	{
		string[] categoryNames = new string[] {
			"ones", "twos", "threes", "fours", "fives", "sixes",
			"threekind", "fourkind", "fullhouse", "smallstraight", "largestraight",
			"chance", "yatzy", "bonus"
		};
		// category must be 0 to 13; any other value throws. Index 12 is "yatzy".
		string elementName = categoryNames[category];
		categorySprite.SetElementByName(elementName);
		Futilities.popInSprite(categorySprite, baseScale);
	}

	public void createView(float rectangleWidth, float rectangleHeight)
	{
		this.x = rectangleWidth/2.0f;
		this.y = rectangleHeight/2.0f;

		float labelHeight = rectangleHeight/20.0f;
		categorySprite = new FSprite("fours");
		categorySprite.SetAnchor(0.5f, 0.6f);
		// The base scale makes the sprite one twentieth of the screen height tall.
		baseScale = labelHeight/categorySprite.height;
		categorySprite.scale = baseScale;
		categorySprite.isVisible = false;
		AddChild(categorySprite);
	}
}
