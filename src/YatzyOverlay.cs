using UnityEngine;

/// <summary>
/// A full-screen black sprite that fades toward a target alpha a step each frame, to darken the
/// board at the end of a game.
/// </summary>
public class YatzyOverlay : FContainer
{
	FSprite blackSprite;
	float targetAlpha;
	float fadeStep = 0.05f;
	float darkAlpha = 0.7f;

	public void create(float width, float height)
	{
		TextureMaker textureMaker = new TextureMaker();
		string elementName = Futilities.addTextureElement("OverlayBlack", textureMaker.createColorTexture(0, 0, 0, 255));
		blackSprite = new FSprite(elementName);
		blackSprite.width = width;
		blackSprite.height = height;
		blackSprite.x = width/2.0f;
		blackSprite.y = height/2.0f;
		blackSprite.alpha = 0;
		targetAlpha = 0;
		AddChild(blackSprite);
	}

	public void MakeBlackAndAlpha()
	{
		targetAlpha = darkAlpha;
	}

	public void MakeClearAndAlpha()
	{
		targetAlpha = 0;
	}

	public void update()
	{
		float alpha = blackSprite.alpha;
		if(alpha < targetAlpha) {
			blackSprite.alpha = System.Math.Min(targetAlpha, alpha + fadeStep);
		} else if(alpha > targetAlpha) {
			blackSprite.alpha = System.Math.Max(targetAlpha, alpha - fadeStep);
		}
	}
}
