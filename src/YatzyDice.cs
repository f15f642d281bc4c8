/*
 * Shows one die as a yellow highlight circle behind a pressable button whose sprite element is
 * "dice" followed by the face number. A press is passed to the HUD boxes' selectedDiceAtLocation,
 * which moves the die between the current roll and the set-aside dice. Every move goes through
 * tweenTo, which destroys the tween it stored before starting a new one, so an earlier tween does
 * not keep pulling on x, y, rotation and scale. tweenToLocation records the resting spot on the
 * board that returnToRollPosition later tweens back to.
 */
using UnityEngine;

public class YatzyDice : FContainer
{
	YatzyGameControllerFull yatzyController;
	YatzyHUDBoxes hudBoxes;
	FButton diceButton;
	FSprite highlightSprite;
	int face;
	public int diceIndex;
	public float desRotation;
	public Vector2 desPosition;
	TweenConfig tweenConfig;
	Tween tween;
	public float baseScale;
	public float heldScale;

	public YatzyDice(YatzyGameControllerFull controller, YatzyHUDBoxes boxes)
	{
		yatzyController = controller;
		hudBoxes = boxes;
	}

	public void cleanup()
	{
	}

	public void returnToRollPosition()
	{
		tweenTo(desPosition.x, desPosition.y, desRotation, baseScale, 0.2f);
	}

	public float getRandomRotation()
	{
		double rand = Futilities.GetDouble();
		float aFantasticRotation = (float)(rand*360.0);
		return aFantasticRotation;
	}

	public void tweenToLocation(float desX, float desY, float desRot)
	{
		// The random angle is applied at once and also stored, so the die spins from it to desRot.
		// returnToRollPosition later tweens back to this stored angle, not to desRot.
		desRotation = getRandomRotation();
		this.rotation = desRotation;
		desPosition = new Vector2(desX, desY);
		tweenTo(desX, desY, desRot, baseScale, 0.35f);
	}

	public void setFace(int newFace)
	{
		face = newFace;
		string elementName = "dice" + newFace;
		diceButton.SetElements(elementName, elementName, elementName);
	}

	public int getRandomFace()
	{
		uint rand = Futilities.GetUINT();
		// The remainder by 6 gives 0 to 5, so faces are zero-based and element names run from
		// "dice0" to "dice5".
		uint newRand = rand%6;
		return (int)newRand;
	}

	public void tweenTo(float desX, float desY, float desRot, float desScale, float duration)
	{
		// Brings the moving die in front of its siblings so it is drawn over the other dice.
		this.MoveToFront();
		if(tween != null) {
			tween.destroy();
		}
		tweenConfig = new TweenConfig();
		tweenConfig.floatProp("x", desX);
		tweenConfig.floatProp("y", desY);
		tweenConfig.floatProp("rotation", desRot);
		tweenConfig.floatProp("scale", desScale);
		tweenConfig.setEaseType(EaseType.CubicOut);
		tween = Go.to(this, duration, tweenConfig);
	}

	public void setupDice()
	{
		setFace(getRandomFace());
	}

	public int getFace()
	{
		return face;
	}

	public void showHighlight()
	{
		highlightSprite.alpha = 1;
	}

	public bool isHeld()
	{
		return false;
	}

	public void hideHighlight()
	{
		highlightSprite.alpha = 0;
	}

	public void createView(float rectangleWidth, float rectangleHeight)
	{
		float diceSize = 1.5f;

		highlightSprite = new FSprite("circle_yellow");
		highlightSprite.width = diceSize;
		highlightSprite.height = diceSize;
		highlightSprite.x = 0;
		highlightSprite.y = 0;
		AddChild(highlightSprite);

		diceButton = new FButton("dice0");
		diceButton.sprite.width = diceSize;
		diceButton.sprite.height = diceSize;
		// setFace writes into diceButton, so it can only run after the button exists.
		setFace(2);
		diceButton.x = 0;
		diceButton.y = 0;
		diceButton.SignalPress += OnPressDice;
		AddChild(diceButton);
	}

	void OnPressDice(FButton target)
	{
		hudBoxes.selectedDiceAtLocation(this);
	}
}
