using UnityEngine;

public class ScoreConfirmButton : FContainer
{
	public YatzyGameControllerFull controller;
	public ScoreCard sheet;
	FSprite touchHere;
	FButton theButton;
	
	public float shownX;
	public float hiddenX;
	TweenConfig moveConfig;
	Tween dynTween;
	TweenConfig scaleConfig;
	Tween dynTween2;
	float touchScale;
	int markMe;
	string black;
	string red;
	bool didOnce;
	FLabel titleLabel;
	FLabel pointsLabel;

	public ScoreConfirmButton()
	{
	}

	/// <summary>
	/// The colour follows the text: "ZERO POINTS" gives the red backing.
	/// </summary>
	public void HoldMouseScore(int someScore,string howMuch,string ifsomescore)
	{
		markMe = someScore;
		titleLabel.text = howMuch;
		pointsLabel.text = ifsomescore;
		sheet.dismissButton.isVisible = true;

		if(pointsLabel.text == "ZERO POINTS")
		{
			theButton.SetElements(red,red,red);
		}
		else
		{
			theButton.SetElements(black,black,black);
		}

		// didOnce keeps the slide-in from replaying while the button is already shown; only the
		// labels update.
		if(didOnce)
		{
			return;
		}

		this.isVisible = false;
		this.x = hiddenX;
		this.isVisible = true;
		MoveToPositionScale(shownX,this.y,0f,1f,0.3f);
		TweenToPosition(0.1f,touchScale,0.7f);
		didOnce = true;
	}

	/// <summary>
	/// Returns early when the button is already hidden, so the slide-out never runs twice.
	/// </summary>
	public void HoldMouseHide()
	{
		sheet.UpdateRows();
		if(didOnce == false)
		{
			return;
		}
		this.isVisible = true;
		sheet.dismissButton.isVisible = false;
		this.x = shownX;
		MoveToPositionScale(hiddenX,this.y,0f,1f,0.25f);
		didOnce = false;
	}

	public void CreateIt(float width,float height)
	{
		TextureMaker utils = new TextureMaker();
		Texture2D tex2dBlack = utils.createBlackBoxTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		black = Futilities.addTextureElement("TapToConfirmBlack",tex2dBlack);

		Texture2D tex2dRed = utils.createRedBoxTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		red = Futilities.addTextureElement("TapToConfirmRed",tex2dRed);

		touchHere = new FSprite("taptoconfirm");
		float yetAgain = height * 0.25f;
		float adjust = yetAgain / touchHere.height;
		touchHere.scale = adjust;
		touchHere.y -= (height / 3.5f);
		touchScale = adjust;

		titleLabel = new FLabel("Helvetica","Large Straight");
		titleLabel.scale = yetAgain / titleLabel.getTextHeight();
		titleLabel.y += (height / 3.5f);

		pointsLabel = new FLabel("Helvetica","ZERO POINTS");
		pointsLabel.scale = yetAgain / pointsLabel.getTextHeight();

		theButton = new FButton(black,black);
		theButton.SignalPress += SCORE_BUTTON;
		theButton.alpha = 0.75f;
		AddChild(theButton);

		AddChild(titleLabel);
		AddChild(pointsLabel);
		AddChild(touchHere);
	}

	private void SCORE_BUTTON(FButton sender)
	{
		YatzySoundSpiderMan.playSound("snd_button");
		HoldMouseHide();
		sheet.CommitScore(markMe);
	}

	public void MoveToPositionScale(float toX,float toY,float toRotation,float toScale,float duration)
	{
		// Stops running tweens first, so a half-finished slide cannot fight this one.
		Go.killAllTweensWithTarget(this);
		if(dynTween != null){ dynTween.destroy(); }
		
		moveConfig = new TweenConfig();
		moveConfig.floatProp("x",toX,false);
		moveConfig.floatProp("y",toY,false);
		moveConfig.floatProp("rotation",toRotation,false);
		moveConfig.floatProp("scale",toScale,false);
		moveConfig.setEaseType(EaseType.CircInOut);
		dynTween = Go.to(this,duration,moveConfig);
	}
	
	/// <summary>
	/// The tap hint jumps to the start scale, then bounces to the target scale.
	/// </summary>
	public void TweenToPosition(float start,float tid,float duration)
	{
		touchHere.scale = start;
		if(dynTween2 != null){ dynTween2.destroy(); }
		scaleConfig = new TweenConfig();
		scaleConfig.floatProp("scale",tid,false);
		scaleConfig.setEaseType(EaseType.BounceOut);
		dynTween2 = Go.to(touchHere,duration,scaleConfig);
	}
}
