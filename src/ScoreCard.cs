/*
 * Side board that shows the current player's thirteen categories plus an upper-section bonus row.
 * Build must run first: it fills rows with categories 0–12 in order, then the bonus row at index
 * 13. ShowScores merges the player's saved scores with potential scores for the current dice.
 * CommitScore writes the shown value back to the player and hands control to the game flow.
 * ShowCategoryInfo opens the confirmation popup made by BuildPopup, and StartTurn slides the board
 * in from offscreen.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScoreCard : FContainer
{
	private YatzyGameControllerFull game;

	public List<ScoreRowButton> rows = new List<ScoreRowButton>();

	private FLabel totalLabel;

	private FLabel leftNumberLabel;

	private FLabel rightNumberLabel;

	private FSprite playerSprite;

	private float boardWidth;

	private TweenConfig slideConfig;

	private Tween slideTween;

	public bool canSelect = true;

	public ScoreConfirmButton scorePopup;

	public FButton dismissButton;

	public ScoreCard(YatzyGameControllerFull theGame)
	{
		game = theGame;
	}

	public void SetRightNumber(int index)
	{
		// Labels show one-based numbers; index 0 shows "1".
		index++;
		rightNumberLabel.text = string.Empty + index;
	}

	public void UpdateRows()
	{
		foreach (ScoreRowButton row in rows)
		{
			row.Release();
		}
	}

	public void MoveOffscreen()
	{
		// x is the container's centre, so minus half the width places the board fully left of its
		// visible position at width/2.
		x = -(boardWidth / 2.0f);
	}

	public void StartTurn(int playerIndex, int roundIndex)
	{
		MoveOffscreen();
		playerIndex++;
		playerSprite.SetElementByName("player" + playerIndex);
		roundIndex++;
		leftNumberLabel.text = string.Empty + roundIndex;
		// Only category rows are reset; row 13, the bonus, is handled by UpdateBonus.
		for (int i = 0; i < 13; i++)
		{
			ScoreRowButton row = rows[i];
			row.ShowCrossed();
		}

		RefreshScores();

		// Destroys any earlier slide so two tweens never drive x at once when turns start quickly.
		if (slideTween != null)
		{
			slideTween.destroy();
		}
		slideConfig = new TweenConfig();
		slideConfig.floatProp("x", boardWidth / 2.0f);
		slideConfig.setEaseType(EaseType.Linear);
		// Slides from -boardWidth/2 to boardWidth/2 in 0.14 seconds.
		slideTween = Go.to(this, 0.14f, slideConfig);
	}

	public void UpdateBonus(int[] scores)
	{
		int sum = 0;
		// Sums the six upper categories, skipping -1, which marks a category not yet scored.
		for (int j = 0; j < 6; j++)
		{
			int score = scores[j];
			if (score == -1)
			{
				continue;
			}

			sum += score;
		}
		ScoreRowButton bonusRow = rows[13];
		// Below 63 the bonus row shows progress, e.g. 62 unhighlighted. At 63 or more, the
		// player's slot 13 is set to 35 on every call and the row shows 35 highlighted.
		if (sum < 63)
		{
			bonusRow.SetScore(sum);
			bonusRow.SetHighlight(false);
		}
		else
		{
			game.players.getCurrPlayer().SetRoll(13, 35);
			bonusRow.SetScore(35);
			bonusRow.SetHighlight(true);
		}
	}

	public void RefreshScores()
	{
		// All-zero potentials mean no row bounces, and open rows show 0.
		int[] array = new int[14];
		for (int i = 0; i < 14; i++)
		{
			array[i] = 0;
		}

		ShowScores(array);
	}

	public void ShowScores(int[] potentialScores)
	{
		int[] savedScores = game.players.getCurrPlayer().array;
		// Each row's look is reset before SetScore so earlier state does not linger.
		for (int i = 0; i < 13; i++)
		{
			ScoreRowButton row = rows[i];
			row.ShowCrossed();
		}

		for (int j = 0; j < 13; j++)
		{
			ScoreRowButton row2 = rows[j];
			int score = potentialScores[j];
			bool hasPoints = false;
			// hasPoints comes from the potential score, before a saved score can replace it.
			if (score > 0)
			{
				hasPoints = true;
			}
			// A saved value other than -1 overrides the potential score and marks the row used.
			if (savedScores[j] != -1)
			{
				score = savedScores[j];
				row2.used = true;
			}
			else
			{
				row2.used = false;
			}
			row2.SetScore(score);
			if (!row2.used && hasPoints)
			{
				row2.Bounce();
			}
		}
		// Passes saved scores, so the bonus counts only committed categories.
		UpdateBonus(savedScores);
		int total = game.players.getCurrPlayer().GetScore();
		totalLabel.text = string.Empty + total;
	}

	public void CommitScore(int category)
	{
		// Commits whatever the row currently shows, which the last ShowScores set from the current
		// dice.
		ScoreRowButton row = rows[category];
		game.players.getCurrPlayer().SetRoll(category, row.score);
		// yatzyCount rises whenever the dice form a Yatzy at commit, whichever category is chosen.
		if (game.hudBoxes.isYatzy())
		{
			game.players.getCurrPlayer().yatzyCount++;
		}
		// Redraws with zero potentials so the row now shows its saved value and the bonus is
		// recomputed.
		RefreshScores();
		YatzySoundSpiderMan.playSound("snd_cash");
		game.categoryLabel.showCategory(category);
		game.flowMan.MustChangeGameLogic(10650);
	}

	public void ShowCategoryInfo(int category)
	{
		if (!canSelect)
		{
			return;
		}
		YatzySoundSpiderMan.playSound("snd_button");
		ScoreRowButton row = rows[category];
		int points = row.score;
		string pointsText = points + " points";
		// For example, 25 shows "25 points", while 0 gets its own wording.
		if (points == 0)
		{
			pointsText = "ZERO POINTS";
		}
		// Names follow the row order, so only categories 0–12 have one.
		string[] categoryNames = new[]
		{
			"Ones",
			"Twos",
			"Threes",
			"Fours",
			"Fives",
			"Sixes",
			"Three of a Kind",
			"Four of a Kind",
			"Full House",
			"Small Straight",
			"Large Straight",
			"Chance",
			"Yatzy"
		};
		scorePopup.SlideIn(category, categoryNames[category], pointsText);
	}

	public void Build(float width, float height, float topMargin)
	{
		x = width / 2.0f;
		y = height / 2.0f;
		boardWidth = width;
		y += topMargin / 2.0f;
		float boardHeight = height - topMargin;
		TextureMaker painter = new TextureMaker();
		// The background texture is made at pixel size via resourceScale, for the height left
		// after topMargin.
		Texture2D image = painter.createSideBoardTexture((int)(width * Futile.resourceScale), (int)(boardHeight * Futile.resourceScale));
		string atlasName = Futilities.addTextureElement("SideBoard", image);
		FSprite background = new FSprite(atlasName);
		AddChild(background);
		// Nine row slots: category rows at slots 3 to -3, the player sprite near slot 4, and the
		// number labels at slot -4.
		float rowHeight = boardHeight / 9.0f;
		float columnWidth = width / 2.0f - 4.0f;

		playerSprite = new FSprite("player1");
		playerSprite.scale = rowHeight * 0.7f / playerSprite.height;
		playerSprite.y += rowHeight * 4.0f;
		playerSprite.y -= rowHeight * 0.05f;
		AddChild(playerSprite);

		string[] rowLabels = new[]
		{
			"1's",
			"2's",
			"3's",
			"4's",
			"5's",
			"6's",
			"BNS",
			"3X",
			"4X",
			"FullH",
			"SmStr",
			"LgStr",
			"Chnc",
			"Yatzy"
		};
		int labelIndex = 0;
		ScoreRowButton bonusRow = null;
		// Labels fill the left column top to bottom, then the right column.
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 7; j++)
			{
				ScoreRowButton row = new ScoreRowButton(game, this);

				bool isRightColumn = false;
				if (i == 1)
				{
					isRightColumn = true;
				}
				row.CreateIt(columnWidth, rowHeight, rowLabels[labelIndex], isRightColumn);
				row.x = i * columnWidth - columnWidth / 2.0f;
				row.y = -j * rowHeight + rowHeight * 3.0f;
				AddChild(row);
				// "BNS" at index 6 is held aside so rows keeps categories in order; for example,
				// "3X" at labelIndex 7 gets rowIndex 6.
				if (labelIndex == 6)
				{
					bonusRow = row;
				}
				else
				{
					rows.Add(row);
					row.rowIndex = rows.Count - 1;
				}
				labelIndex++;
			}
		}

		rows.Add(bonusRow);
		bonusRow.rowIndex = rows.Count - 1;
		// ShowScores sets used only on rows 0–12, so the bonus row keeps this flag.
		bonusRow.used = true;

		float labelOffset = 0f;
		totalLabel = new FLabel("HelveticaStroke", "99");
		totalLabel.color = new Color(1f, 1f, 0f);
		totalLabel.setTextHeight(rowHeight);
		totalLabel.SetAnchor(0.5f, 0.6f);
		totalLabel.y -= rowHeight * 4.0f + labelOffset;
		AddChild(totalLabel);
		leftNumberLabel = new FLabel("Helvetica", "00");
		leftNumberLabel.color = new Color(1f, 1f, 1f);
		leftNumberLabel.setTextHeight(rowHeight * 0.5f);
		leftNumberLabel.SetAnchor(0.5f, 0.6f);
		leftNumberLabel.y -= rowHeight * 4.0f + labelOffset;
		leftNumberLabel.x -= columnWidth * 0.7f;
		AddChild(leftNumberLabel);
		rightNumberLabel = new FLabel("Helvetica", "01");
		rightNumberLabel.color = new Color(1f, 1f, 1f);
		rightNumberLabel.setTextHeight(rowHeight * 0.5f);
		rightNumberLabel.SetAnchor(0.5f, 0.6f);
		rightNumberLabel.y -= rowHeight * 4.0f + labelOffset;
		rightNumberLabel.x += columnWidth * 0.7f;
		AddChild(rightNumberLabel);

		// Starts hidden until StartTurn slides it in.
		MoveOffscreen();
	}

	private void OnDismissPressed(FButton button)
	{
		scorePopup.SlideOut();
	}

	public void BuildPopup(float sideWidth, float screenWidth, float screenHeight)
	{
		scorePopup = new ScoreConfirmButton();
		scorePopup.controller = game;
		scorePopup.sheet = this;
		float areaWidth = screenWidth - sideWidth;
		float popupWidth = areaWidth * 0.8f;
		float popupHeight = screenHeight * 0.4f;
		scorePopup.CreateIt(popupWidth, popupHeight);
		// Positions are in this card's local space; with the card at sideWidth/2, this is the
		// centre of the screen area right of the board.
		scorePopup.x = areaWidth / 2.0f + sideWidth / 2.0f;
		scorePopup.y += screenHeight / 8.0f;
		scorePopup.isVisible = false;
		scorePopup.shownX = scorePopup.x;
		// The hidden position is half the popup's width past the right screen edge.
		scorePopup.hiddenX = screenWidth + popupWidth / 2.0f;
		AddChild(scorePopup);
		TextureMaker painter = new TextureMaker();
		// A translucent black box covers the area right of the board, so a tap outside the popup
		// slides it out.
		Texture2D texture = painter.createColorTexture(0, 0, 0, 64);
		Futile.atlasManager.LoadAtlasFromTexture("CLEARBOX", texture);
		dismissButton = new FButton("CLEARBOX");
		dismissButton.sprite.width = screenWidth - sideWidth;
		dismissButton.sprite.height = screenHeight;
		dismissButton.x = scorePopup.x;
		// Multiplying y by -1 cancels the card's own offset, centring the box vertically on
		// screen.
		dismissButton.y = y * -1.0f + screenHeight / 2.0f;
		dismissButton.isVisible = false;
		dismissButton.SignalPress += OnDismissPressed;
		AddChild(dismissButton);
		// The popup goes in front of the box, so a tap on it confirms instead of dismissing.
		scorePopup.MoveToFront();
	}
}
