/*
 * Draws one row of the score card as a background button with a name label and a value label.
 * Tapping an unused row calls Press, which turns the row white at scale 1.1, and asks the sheet to
 * show that category's info. Tapping a used row just slides the sheet's score popup out. Release
 * picks between the normal and crossed blocks and tweens the scale back to 1, and SetScore updates
 * the value text and highlight. CreateIt must run first, since it builds the four block textures
 * and both labels.
 */
using System;
using UnityEngine;

public class ScoreRowButton : FContainer
{
	private YatzyGameControllerFull controller;
	private ScoreCard sheet;
	private FButton theButton;
	private FLabel nameLabel;
	private FLabel valueLabel;
	public int score;
	public int rowIndex;
	public bool used;
	private Tween scaleTween;
	private string normalBlock;
	private string whiteBlock;
	private string redBlock;
	private string crossedBlock;

	public ScoreRowButton(YatzyGameControllerFull theController, ScoreCard theSheet)
	{
		controller = theController;
		sheet = theSheet;
	}

	public void ShowCrossed()
	{
		theButton.SetElements(crossedBlock,crossedBlock,crossedBlock);
		theButton.alpha = 0.4f;
	}

	public void ShowNormal()
	{
		theButton.SetElements(normalBlock,normalBlock,normalBlock);
		theButton.alpha = 1f;
	}

	public void Press()
	{
		// Tweens are killed and the sheet's rows refreshed before this row turns white, so the row
		// keeps the pressed look.
		Go.killAllTweensWithTarget(this);
		sheet.UpdateRows();
		theButton.SetElements(whiteBlock,whiteBlock,whiteBlock);
		scale = 1.1f;
	}

	public void Release()
	{
		// A score of 0 always shows crossed. A nonzero score shows normal if the row is unused and
		// crossed if it is used.
		if(score != 0)
		{
			if(used == false)
			{
				theButton.SetElements(normalBlock,normalBlock,normalBlock);
			}
			else
			{
				theButton.SetElements(crossedBlock,crossedBlock,crossedBlock);
			}
		}
		else
		{
			theButton.SetElements(crossedBlock,crossedBlock,crossedBlock);
		}

		float normalScale = 1f;
		// The tween back to 1 over 0.2 s runs only if the scale has changed, for example from the
		// 1.1 set by Press.
		if(scale != 1f)
		{
			TweenConfig tc = new TweenConfig();
			tc.floatProp("scale",normalScale,false);
			tc.setEaseType(EaseType.QuadOut);
			// The previous scale tween is destroyed so that only one scale tween acts on the row.
			if(scaleTween != null){ scaleTween.destroy(); }
			scaleTween = Go.to(this,0.2f,tc);
		}
	}

	public void Bounce()
	{
		float normalScale = 1f;
		Go.killAllTweensWithTarget(this);
		ShowNormal();
		// The bounce starts at 1.1 and settles to 1 over 0.5 s, always on the normal block.
		scale = normalScale * 1.1f;
		TweenConfig tc = new TweenConfig();
		tc.floatProp("scale",normalScale,false);
		tc.setEaseType(EaseType.BounceOut);
		if(scaleTween != null){ scaleTween.destroy(); }
		scaleTween = Go.to(this,0.5f,tc);
	}

	public void SetHighlight(bool lit)
	{
		if(lit)
		{
			nameLabel.color = new Color(1f,1f,1f,1f);
			valueLabel.color = new Color(1f,1f,0f,1f);
		}
		else
		{
			nameLabel.color = new Color(0f,0.8f,0f,0.5f);
			// When unlit, the value's alpha is 0, so it disappears, except on the BNS row, where
			// it stays at half alpha.
			if(nameLabel.text.Equals("BNS"))
			{
				valueLabel.color = new Color(0f,0.5f,0f,0.5f);
			}
			else
			{
				valueLabel.color = new Color(0f,0.5f,0f,0f);
			}
		}

		// A used row overrides the colours above to white and yellow. The BNS row instead follows
		// lit: bright when lit, half-alpha green otherwise.
		if(used)
		{
			nameLabel.color = new Color(1f,1f,1f);
			valueLabel.color = new Color(1f,1f,0f);
			if(nameLabel.text.Equals("BNS"))
			{
				if(lit)
				{
					valueLabel.color = new Color(1f,1f,0f,1f);
					nameLabel.color = new Color(1f,1f,1f,1f);
				}
				else
				{
					valueLabel.color = new Color(0f,0.8f,0f,0.5f);
					nameLabel.color = new Color(0f,0.8f,0f,0.5f);
				}
			}
		}
	}

	public void SetScore(int value)
	{
		valueLabel.text = string.Empty + value;
		score = value;
		// A zero value leaves the row unlit, so zeros are hidden on every row except BNS.
		if(value == 0)
		{
			SetHighlight(false);
		}
		else
		{
			SetHighlight(true);
		}
	}

	private void OnRowPressed(FButton sender)
	{
		if(used)
		{
			sheet.scorePopup.SlideOut();
			return;
		}
		Press();
		sheet.ShowCategoryInfo(rowIndex);
	}

	public void CreateIt(float width,float height,string title,bool titleOnLeft)
	{
		TextureMaker textureMaker = new TextureMaker();
		// The block is built two units smaller than the given width and height, and those reduced
		// sizes also place the labels.
		width -= 2f;
		height -= 2f;

		Texture2D block = textureMaker.createBlockTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		normalBlock = Futilities.addTextureElement("theBlock",block);
		Texture2D white = textureMaker.createWhiteBlockTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		whiteBlock = Futilities.addTextureElement("theBlockWhite",white);
		Texture2D redTexture = textureMaker.createRedBlockTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		redBlock = Futilities.addTextureElement("theBlockRed",redTexture);
		Texture2D crossed = textureMaker.createCrossedBlockTexture((int)(width*Futile.resourceScale),(int)(height*Futile.resourceScale));
		crossedBlock = Futilities.addTextureElement("theBlockX",crossed);

		// The row starts on the crossed block until something shows it as normal.
		theButton = new FButton(crossedBlock,crossedBlock);
		theButton.SignalPress += OnRowPressed;
		AddChild(theButton);

		float margin = 4f;
		// When titleOnLeft is false, the name is right-aligned at the right edge and the value
		// left-aligned at the left edge, 4 units in from each edge. When it is true, the layout is
		// mirrored.
		if(titleOnLeft == false)
		{
			nameLabel = new FLabel("HelveticaStroke",title);
			nameLabel.SetAnchor(1f,0.6f);
			// Both labels are half the row's height.
			nameLabel.setTextHeight(height * 0.5f);
			nameLabel.x = width / 2f - margin;
			nameLabel.color = new Color(1f,1f,0f);
			AddChild(nameLabel);

			valueLabel = new FLabel("HelveticaStroke","99");
			valueLabel.SetAnchor(0f,0.6f);
			valueLabel.setTextHeight(height * 0.5f);
			valueLabel.x = -width / 2f + margin;
			valueLabel.color = new Color(1f,1f,0f);
			AddChild(valueLabel);
		}
		else
		{
			nameLabel = new FLabel("HelveticaStroke",title);
			nameLabel.SetAnchor(0f,0.6f);
			nameLabel.setTextHeight(height * 0.5f);
			nameLabel.x = -width / 2f + margin;
			nameLabel.color = new Color(1f,1f,0f);
			AddChild(nameLabel);

			valueLabel = new FLabel("HelveticaStroke","99");
			valueLabel.SetAnchor(1f,0.6f);
			valueLabel.setTextHeight(height * 0.5f);
			valueLabel.x = width / 2f - margin;
			valueLabel.color = new Color(1f,1f,0f);
			AddChild(valueLabel);
		}
	}
}
