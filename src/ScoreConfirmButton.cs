/*
 * Shows a panel that slides in horizontally to confirm scoring one category. SlideIn sets the
 * labels and the background colour and tweens the panel from hiddenX to shownX. SlideOut tweens it
 * back and refreshes the sheet's rows. Pressing the panel slides it out and then passes the stored
 * category to sheet.CommitScore. sheet, shownX and hiddenX are public and must be set, and
 * CreateIt must run, before SlideIn uses them. Both slide methods toggle the sheet's
 * dismissButton.
 */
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
	Tween moveTween;
	TweenConfig scaleConfig;
	Tween scaleTween;
	float touchScale;
	int category;
	string black;
	string red;
	bool isShown;
	FLabel titleLabel;
	FLabel pointsLabel;

	public ScoreConfirmButton()
	{
	}

	public void SlideIn(int category,string categoryName,string pointsText)
	{
		this.category = category;
		titleLabel.text = categoryName;
		pointsLabel.text = pointsText;
		sheet.dismissButton.isVisible = true;

		// Red is chosen only when the points text exactly equals "ZERO POINTS", the same string
		// CreateIt uses.
		if(pointsLabel.text == "ZERO POINTS")
		{
			theButton.SetElements(red,red,red);
		}
		else
		{
			theButton.SetElements(black,black,black);
		}

		// isShown keeps the slide-in from replaying while the button is already shown; only the
		// labels update.
		if(isShown)
		{
			return;
		}

		// Jumping to hiddenX first makes every slide start from the hidden position. The panel
		// then tweens to shownX at scale 1 over 0.3 s, and the hint bounces from 0.1 up to its
		// fitted scale.
		this.isVisible = false;
		this.x = hiddenX;
		this.isVisible = true;
		MoveToPositionScale(shownX,this.y,0f,1f,0.3f);
		BounceTouchHint(0.1f,touchScale,0.7f);
		isShown = true;
	}

	public void SlideOut()
	{
		// The sheet's rows refresh even when the panel is already hidden.
		sheet.UpdateRows();
		if(isShown == false)
		{
			return;
		}
		this.isVisible = true;
		sheet.dismissButton.isVisible = false;
		this.x = shownX;
		MoveToPositionScale(hiddenX,this.y,0f,1f,0.25f);
		isShown = false;
	}

	public void CreateIt(float width,float height)
	{
		TextureMaker textureMaker = new TextureMaker();
		// The textures are sized at resourceScale pixels. The names returned by addTextureElement
		// serve as the black and red element names for the button.
		Texture2D tex2dBlack = textureMaker.createBlackBoxTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		black = Futilities.addTextureElement("TapToConfirmBlack",tex2dBlack);

		Texture2D tex2dRed = textureMaker.createRedBoxTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		red = Futilities.addTextureElement("TapToConfirmRed",tex2dRed);

		touchHere = new FSprite("taptoconfirm");
		float textHeight = height * 0.25f;
		float adjust = textHeight / touchHere.height;
		touchHere.scale = adjust;
		// The title is moved up and the hint down by height / 3.5, while the points label stays
		// centred. All three are scaled to a quarter of the panel height.
		touchHere.y -= (height / 3.5f);
		touchScale = adjust;

		titleLabel = new FLabel("Helvetica","Large Straight");
		titleLabel.scale = textHeight / titleLabel.getTextHeight();
		titleLabel.y += (height / 3.5f);

		pointsLabel = new FLabel("Helvetica","ZERO POINTS");
		pointsLabel.scale = textHeight / pointsLabel.getTextHeight();

		theButton = new FButton(black,black);
		theButton.SignalPress += OnPressScore;
		theButton.alpha = 0.75f;
		AddChild(theButton);

		AddChild(titleLabel);
		AddChild(pointsLabel);
		AddChild(touchHere);
	}

	private void OnPressScore(FButton sender)
	{
		YatzySoundSpiderMan.playSound("snd_button");
		// The panel slides out before the score is committed, so the sheet's rows update first.
		SlideOut();
		sheet.CommitScore(category);
	}

	public void MoveToPositionScale(float toX,float toY,float toRotation,float toScale,float duration)
	{
		// Only tweens on the panel itself are killed. The hint's scale tween is replaced
		// separately in BounceTouchHint.
		Go.killAllTweensWithTarget(this);
		if(moveTween != null){ moveTween.destroy(); }
		
		moveConfig = new TweenConfig();
		moveConfig.floatProp("x",toX,false);
		moveConfig.floatProp("y",toY,false);
		moveConfig.floatProp("rotation",toRotation,false);
		moveConfig.floatProp("scale",toScale,false);
		moveConfig.setEaseType(EaseType.CircInOut);
		moveTween = Go.to(this,duration,moveConfig);
	}
	
	public void BounceTouchHint(float start,float toScale,float duration)
	{
		touchHere.scale = start;
		if(scaleTween != null){ scaleTween.destroy(); }
		scaleConfig = new TweenConfig();
		scaleConfig.floatProp("scale",toScale,false);
		scaleConfig.setEaseType(EaseType.BounceOut);
		scaleTween = Go.to(touchHere,duration,scaleConfig);
	}
}
