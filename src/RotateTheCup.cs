/*
 * Draws the dice cup with two rotating glow sprites behind it and an invisible button over it. A
 * valid touch refreshes the score card and sets the flow state to 10410. PulseShit advances the
 * glow angles on each call, wobbles the cup while ok is set, and fades the glow in while glowing
 * is set and not all five dice are scored. SetOkayFlag switches touch and glow together but always
 * clears ok, so ShakerLock, which disables touch and then sets ok, is what keeps the cup wobbling
 * during a roll.
 */
using System;
using UnityEngine;

public class RotateTheCup : FContainer
{
	private YatzyGameControllerFull controller;
	bool ok = false;
	bool glowing = false;
	double wobbleAngle;
	FSprite cupSprite;
	FSprite glow2;
	FSprite glow1;
	float glow2StartAngle;
	float glow1StartAngle;
	float negF1;
	float negF2;
	float glowAlpha;
	float radiusFloat;
	float glow1Angle;
	float glow2Angle;
	bool youMayCheck = true;

	public RotateTheCup(YatzyGameControllerFull theController)
	{
		glow2StartAngle = 0f;
		glow1StartAngle = 10f;
		controller = theController;
		ok = true;
		glowing = true;
	}

	public void SetOkayFlag(bool f)
	{
		// Every call stops the wobble, whichever way the flag is set.
		ok = false;
		if(f == true)
		{
			youMayCheck = true;
			glowing = true;
		}
		else
		{
			youMayCheck = false;
			glowing = false;
		}
	}

	public void ShakerLock()
	{
		SetOkayFlag(false);
		ok = true;
	}

	public void CreateIt(float width,float height,float buffer)
	{
		float realwidth = width - buffer;
		// The cup sits 90% of the way across the usable width to the right of the buffer, and 13%
		// of the height up.
		float midwidth = buffer + (realwidth * 0.9f); 
		x = midwidth;

		float theheight = height * 0.13f;
		y = theheight;

		float cupHeight = height * 0.25f;

		glow2 = new FSprite("glow");
		glow2.x = 0f;
		glow2.y = 0f;
		glow2.alpha = 0.5f;
		glow2.rotation = glow2StartAngle;
		// Both glows are scaled to 1.75 times the cup height so that they show around it.
		glow2.scale = cupHeight / glow2.height * 1.75f;
		AddChild(glow2);
		
		radiusFloat = cupHeight / glow2.height;
		
		glow1 = new FSprite("glow");
		glow1.x = 0f;
		glow1.y = 0f;
		glow1.alpha = 0.5f;
		glow1.rotation = glow1StartAngle;
		glow1.scale = cupHeight / glow1.height * 1.75f;
		AddChild(glow1);

		cupSprite = new FSprite("cup");
		cupSprite.x = 0f;
		cupSprite.y = 0f;
		cupSprite.scale = cupHeight / cupSprite.height;
		cupSprite.rotation = -30f;
		AddChild(cupSprite);

		FButton touchArea = new FButton("purple");
		touchArea.x = 0f;
		touchArea.y = 0f;
		touchArea.sprite.width = cupSprite.width;
		touchArea.sprite.height = cupSprite.height;
		touchArea.SignalPress += TheCupTouched;
		// With alpha 0 the button is hidden, leaving only the cup sprite visible over the press
		// area.
		touchArea.alpha = 0f;
		AddChild(touchArea);
	}

	public void TheCupTouched(FButton button)
	{
		// The checks run in this order. The two feedback messages still appear when touch is
		// disabled, because youMayCheck is tested last.
		if(controller.players.currRoll >= controller.players.maxRolls)
		{
			UnityEngine.Debug.Log("NO MORE ROLLS!");
			YatzySoundSpiderMan.playErrorSound();
			controller.confirmView.showMessage("NO MORE ROLLS","NO MORE ROLLS THIS ROUND\nYOU ONLY GET 3 ROLLS PER ROUND\nCHOOSE A SCORE SLOT");
			return;
		}
		if(controller.hudBoxes.getNumScored() == 5)
		{
			UnityEngine.Debug.Log("NO DICE TO THROW!");
			YatzySoundSpiderMan.playErrorSound();
			controller.confirmView.showMessage("NO DICE TO THROW","ALL DICE ARE IN THE RACK\nPLACE UNWANTED DICE ON THE FLOOR");
			return;
		}
		if(youMayCheck == false)
		{
			UnityEngine.Debug.Log("SHAKER CUP : TOUCH IS DISABLED!");
			return;
		}
		controller.scoreCard.RefreshScores();
		controller.flowMan.MustChangeGameLogic(10410);
	}
	
	public void PulseShit()
	{
		glow2Angle += 0.10f;
		glow1Angle -= 0.3f;

		if(ok == true)
		{
			// The rotation is sin × 30 - 30, so the cup swings between -60 and 0 degrees around
			// its resting -30. At 0.1 radians per call, one full swing takes about 63 calls.
			double wobble = Math.Sin(wobbleAngle)*30.0;
			cupSprite.rotation = (float)(wobble - 30d);
			wobbleAngle += 0.1f;
		}
		else
		{
			cupSprite.rotation = -30f;
		}

		bool showGlow = glowing;
		
		if(controller.hudBoxes.getNumScored() == 5)
		{
			showGlow = false;
		}

		if(showGlow == true)
		{
			negF1 += 0.01f;
			negF2 += 0.013f;

			glow2.rotation = glow2Angle;
			glow1.rotation = glow1Angle;
			glow2.alpha = glowAlpha;
			glow1.alpha = glowAlpha;
			// The glow gains 0.01 alpha per call and reaches full after 100 calls. Because hiding
			// it resets the alpha to 0, each show fades in again from nothing.
			glowAlpha += 0.01f;
			if(glowAlpha > 1.0f)
			{
				glowAlpha = 1f;
			}

			cupSprite.SetElementByName("cup_glow");
		}
		else
		{
			cupSprite.SetElementByName("cup");
			glow2.alpha = 0f;
			glow1.alpha = 0f;
			glowAlpha = 0f;
		}
	}
}
