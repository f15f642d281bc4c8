using UnityEngine;


/// <summary>
/// Pop-in banner shown when the top combination is rolled: it bounces in, holds, then fades and
/// hides.
/// </summary>
public class YatzyBanner : O1709
{
	public O100 game;

	private float imageScale;

	private Tween bannerTween;

	public YatzyBanner(O100 theGame)
	{
		game = theGame;
	}

	public void OnFadeComplete(O1829 node)
	{
		node.O1854 = false;
		if (bannerTween != null)
		{
			bannerTween.destroy();
		}
		bannerTween = null;
	}

	public void FadeOut(O1829 node)
	{
		O1829 theObject = node;
		TweenConfig tweenConfig = new TweenConfig();
		// Tweening alpha toward -2 over one second brings it to visible zero within the first
		// third, so the fade is fast.
		tweenConfig.floatProp("alpha", -2f);
		tweenConfig.setEaseType(EaseType.Linear);
		tweenConfig.onComplete(delegate(AbstractTween thisTween)
		{
			OnFadeComplete(theObject);
		});
		// The one-second delay keeps the banner fully visible before the fade starts.
		tweenConfig.setDelay(1f);
		if (bannerTween != null)
		{
			bannerTween.destroy();
		}
		bannerTween = Go.to(theObject, 1f, tweenConfig);
	}

	public void PopIn(O1829 node, float targetScale)
	{
		O1829 theObject = node;
		theObject.O1854 = true;
		theObject.alpha = 1f;
		// Starts at 1.5× and bounces down to the target scale.
		theObject.scale = targetScale * 1.5f;
		TweenConfig tweenConfig = new TweenConfig();
		tweenConfig.floatProp("scale", targetScale);
		tweenConfig.setEaseType(EaseType.BounceOut);
		tweenConfig.onComplete(delegate(AbstractTween thisTween)
		{
			FadeOut(theObject);
		});
		if (bannerTween != null)
		{
			bannerTween.destroy();
		}
		bannerTween = Go.to(theObject, 0.5f, tweenConfig);
	}

	public void Clear()
	{
	}

	public void Show()
	{
		O1073.O1087("snd_yatzy");
		PopIn(this, 1f);
	}

	public void Build(float width, float height, float sideWidth)
	{
		float freeWidth = width - sideWidth;
		x = sideWidth + freeWidth / 2f;
		y = height / 2f;
		O1955 image = new O1955("yatzybig");
		float imageHeight = height / 5f;
		// Scaled to two fifths of the screen height.
		imageScale = imageHeight / image.O1972 * 2f;
		image.scale = imageScale;
		image.x = 0f;
		image.y = 0f;
		O1854 = false;
		AddChild(image);
	}
}
