/*
 * Shows a per-turn card with the player's name sprite, a roll label, and either "round N" or a
 * last-round sprite. CreateTheInterior must run first because it creates every sprite.
 * SetScoreSheet then swaps the sprite elements, recentres the round label, and adds the card to
 * the controller's container with a tween. TweenItOut simply removes the card from its container.
 */
using UnityEngine;

public class PersonalScoreSheet : FContainer
{
	YatzyGameControllerFull controller;

	FSprite playerName;
	FSprite rollLabel;
	FSprite roundCounter;
	FSprite roundNumber;
	FSprite lastRound;

	public PersonalScoreSheet(YatzyGameControllerFull theController)
	{
		controller = theController;
	}

	public void SetScoreSheet(int player, int round)
	{
		// The player and round arrive zero-based and are bumped to one-based to match element
		// names such as "player1" and "1".
		player++;
		round++;

		float gapFactor = 0.07f;
		playerName.SetElementByName("player" + player);
		// Resetting x to 0 keeps the centring shift below from piling up across calls.
		roundCounter.x = 0f;
		roundNumber.SetElementByName(string.Empty + round);
		// The number sits after the counter, separated by a gap of 7% of the counter's width.
		roundNumber.x = roundCounter.width + roundCounter.width*gapFactor;

		float counterWidth = roundCounter.width;
		float numberWidth = roundNumber.width;
		float gap = roundCounter.width*gapFactor;
		float totalLabelWidth = counterWidth + numberWidth + gap;
		
		//FIX THE WIDTH, SHIFT LEFT!
		roundCounter.x -= totalLabelWidth / 2f;
		// For example, a counter width of 100 and a number width of 30 give a gap of 7 and a total
		// of 137. The counter moves to -68.5 and the number to 107 - 68.5 = 38.5.
		roundNumber.x -= totalLabelWidth / 2f;
		
		// Round 13, which is zero-based round 12, hides the counter and number and shows the
		// last-round sprite instead.
		if(round == 13)
		{
			lastRound.alpha = 1f;
			roundCounter.alpha = 0f;
			roundNumber.alpha = 0f;
		}
		else
		{
			lastRound.alpha = 0f;
			roundCounter.alpha = 1f;
			roundNumber.alpha = 1f;
		}

		controller.container.AddChild(this);
		Futilities.InstantiateTween(this,1f);
	}
	
	public void TweenItOut()
	{
		RemoveFromContainer();
	}

	public void CreateTheInterior(float width,float height,float buffer)
	{
		float realwidth = width - buffer;
		x = buffer + (realwidth / 2f);
		y = height / 2f;

		// Each row of the card is one seventh of the given height tall.
		float levelHeight = height / 7f;

		playerName = new FSprite("player1");
		playerName.scale = levelHeight / playerName.height;
		playerName.y += (playerName.height + playerName.height*0.1f);
		AddChild(playerName);
		
		rollLabel = new FSprite("roll");
		rollLabel.scale = levelHeight / rollLabel.height;
		AddChild(rollLabel);
		
		float gapFactor = 0.07f;

		roundCounter = new FSprite("round");
		// With an x anchor of 0, each sprite extends rightward from its x, which the width-based
		// placement relies on.
		roundCounter.SetAnchor(0f,0.6f);
		roundCounter.scale = levelHeight / roundCounter.height * 0.6f;
		roundCounter.y -= roundCounter.height*1.8f;
		AddChild(roundCounter);

		// The number starts on the "13" element, so the first centring uses that width until
		// SetScoreSheet swaps it.
		roundNumber = new FSprite("13");
		roundNumber.SetAnchor(0f,0.6f);
		roundNumber.scale = levelHeight / roundNumber.height * 0.6f;
		roundNumber.x += roundCounter.width + roundCounter.width * gapFactor;
		roundNumber.y = roundCounter.y;
		AddChild(roundNumber);

		float counterWidth = roundCounter.width;
		float numberWidth = roundNumber.width;
		float gap = roundCounter.width * gapFactor;
		float totalLabelWidth = counterWidth + numberWidth + gap;
		
		roundCounter.x -= totalLabelWidth / 2f;
		roundNumber.x -= totalLabelWidth / 2f;

		lastRound = new FSprite("lastround");
		lastRound.SetAnchor(0.5f,0.6f);
		lastRound.y = roundCounter.y;
		lastRound.scale = levelHeight / lastRound.height * 0.6f;
		lastRound.alpha = 0f;
		AddChild(lastRound);
	}
}
