/*
 * A Yatzy banner sits centred over the screen area right of the side board. Show plays a sound and
 * bounces the banner from 1.5 times scale to full size. After a one-second delay it fades out and
 * is hidden. One bannerTween field tracks the current step, and each step destroys the previous
 * one, so a new Show restarts the sequence.
 */
using UnityEngine;


public class YatzyBanner : FContainer
{
	public YatzyGameControllerFull game;

	private float imageScale;

	private Tween bannerTween;

	public YatzyBanner(YatzyGameControllerFull theGame)
	{
		game = theGame;
	}

	public void OnFadeComplete(FNode node)
	{
		node.isVisible = false;
		if (bannerTween != null)
		{
			bannerTween.destroy();
		}
		bannerTween = null;
	}

	public void FadeOut(FNode node)
	{
		FNode theObject = node;
		TweenConfig tweenConfig = new TweenConfig();
		// Alpha runs linearly from 1 to -2 over one second, so the banner is invisible after about
		// a third of a second.
		tweenConfig.floatProp("alpha", -2f);
		tweenConfig.setEaseType(EaseType.Linear);
		tweenConfig.onComplete(delegate(AbstractTween thisTween)
		{
			OnFadeComplete(theObject);
		});
		tweenConfig.setDelay(1f);
		if (bannerTween != null)
		{
			bannerTween.destroy();
		}
		bannerTween = Go.to(theObject, 1f, tweenConfig);
	}

	public void PopIn(FNode node, float targetScale)
	{
		FNode theObject = node;
		theObject.isVisible = true;
		theObject.alpha = 1f;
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
		YatzySoundSpiderMan.playSound("snd_yatzy");
		PopIn(this, 1f);
	}

	public void Build(float width, float height, float sideWidth)
	{
		float freeWidth = width - sideWidth;
		x = sideWidth + freeWidth / 2f;
		y = height / 2f;
		FSprite image = new FSprite("yatzybig");
		float imageHeight = height / 5f;
		// The image is twice a fifth of the screen height; for example, height 600 gives 240.
		imageScale = imageHeight / image.height * 2f;
		image.scale = imageScale;
		image.x = 0f;
		image.y = 0f;
		isVisible = false;
		AddChild(image);
	}
}
