using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Score sheet that slides in from the left each turn. Rows 0-12 are the scoring categories in
/// sheet order; row 13 is the upper-section bonus, built seventh but appended last.
/// </summary>
public class ScoreCard : O1709
{
	private O100 game;

	public List<O418> rows = new List<O418>();

	private O1782 totalLabel;

	private O1782 leftNumberLabel;

	private O1782 rightNumberLabel;

	private O1955 playerSprite;

	private float boardWidth;

	private TweenConfig slideConfig;

	private Tween slideTween;

	public bool canSelect = true;

	public O380 scorePopup;

	public O2039 dismissButton;

	public ScoreCard(O100 theGame)
	{
		game = theGame;
	}

	public void SetRightNumber(int index)
	{
		// Index is zero-based; the label shows it one-based, so 0 displays "1".
		index++;
		rightNumberLabel.O1800 = string.Empty + index;
	}

	public void UpdateRows()
	{
		using (List<O418>.Enumerator enumerator = rows.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				O418 current = enumerator.Current;
				current.O437();
			}
		}
	}

	public void MoveOffscreen()
	{
		// Parks the sheet with its centre at the left edge, leaving half of it hidden; StartTurn
		// slides it back to x = boardWidth / 2.
		x = -(boardWidth / 2.0f);
	}

	public void StartTurn(int playerIndex, int roundIndex)
	{
		// Reset before sliding so every turn animates from the same start position.
		MoveOffscreen();
		playerIndex++;
		playerSprite.O1754("player" + playerIndex);
		roundIndex++;
		leftNumberLabel.O1800 = string.Empty + roundIndex;
		// Only the 13 category rows are reset; the bonus row at index 13 is left alone.
		for (int i = 0; i < 13; i++)
		{
			O418 row = rows[i];
			row.O434();
		}

		RefreshScores();

		// Destroying the old tween stops two slides from fighting over x when turns change
		// quickly.
		if (slideTween != null)
		{
			slideTween.destroy();
		}
		slideConfig = new TweenConfig();
		slideConfig.floatProp("x", boardWidth / 2.0f);
		slideConfig.setEaseType(EaseType.Linear);
		slideTween = Go.to(this, 0.14f, slideConfig);
	}

	/// <summary>
	/// Scores of -1 mark unfilled categories and are skipped. Only the first six (upper) categories
	/// count toward the bonus.
	/// </summary>
	public void UpdateBonus(int[] scores)
	{
		int sum = 0;
		for (int j = 0; j < 6; j++)
		{
			int score = scores[j];
			if (score == -1)
			{
				continue;
			}

			sum += score;
		}
		O418 bonusRow = rows[13];
		// Below 63 the row shows the running upper sum; at 63 or more it stores and shows the
		// 35-point bonus, e.g. 3×(1..6) = 63 earns it.
		if (sum < 63)
		{
			bonusRow.O441(sum);
			bonusRow.O439(false);
		}
		else
		{
			game.O124.O173().O319(13, 35);
			bonusRow.O441(35);
			bonusRow.O439(true);
		}
	}

	public void RefreshScores()
	{
		// All-zero potentials show only saved scores, with no category highlighted.
		int[] array = new int[14];
		for (int i = 0; i < 14; i++)
		{
			array[i] = 0;
		}

		ShowScores(array);
	}

	public void ShowScores(int[] potentialScores)
	{
		int[] savedScores = game.O124.O173().O317;
		for (int i = 0; i < 13; i++)
		{
			O418 row = rows[i];
			row.O434();
		}

		for (int j = 0; j < 13; j++)
		{
			O418 row2 = rows[j];
			int score = potentialScores[j];
			bool hasPoints = false;
			if (score > 0)
			{
				hasPoints = true;
			}
			// A saved score overrides the potential one and marks the row as filled, so a filled
			// row is never highlighted.
			if (savedScores[j] != -1)
			{
				score = savedScores[j];
				row2.O426 = true;
			}
			else
			{
				row2.O426 = false;
			}
			row2.O441(score);
			if (!row2.O426 && hasPoints)
			{
				row2.O438();
			}
		}
		// Runs after the rows so the bonus is stored before the total is read.
		UpdateBonus(savedScores);
		int total = game.O124.O173().O322();
		totalLabel.O1800 = string.Empty + total;
	}

	public void CommitScore(int category)
	{
		O418 row = rows[category];
		// Stores the score currently shown on the row, i.e. the potential value from the last
		// ShowScores call.
		game.O124.O173().O319(category, row.O424);
		if (game.O121.O75())
		{
			game.O124.O173().O318++;
		}
		RefreshScores();
		O1073.O1087("snd_cash");
		game.O126.O92(category);
		game.O122.O345(10650);
	}

	public void ShowCategoryInfo(int category)
	{
		// Ignored while selection is disabled.
		if (!canSelect)
		{
			return;
		}
		O1073.O1087("snd_button");
		O418 row = rows[category];
		int points = row.O424;
		string pointsText = string.Concat(
			new object[]
			{
				string.Empty,
				points,
				" points"
			});
		// A zero score gets its own wording rather than "0 points".
		if (points == 0)
		{
			pointsText = "ZERO POINTS";
		}
		// Indexed by category 0-12; index 13 (bonus) would be out of range here.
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
		scorePopup.O398(category, categoryNames[category], pointsText);
	}

	public void Build(float width, float height, float topMargin)
	{
		x = width / 2.0f;
		y = height / 2.0f;
		boardWidth = width;
		y += topMargin / 2.0f;
		float boardHeight = height - topMargin;
		O537 painter = new O537();
		Texture2D image = painter.O635((int)(width * Futile.resourceScale), (int)(boardHeight * Futile.resourceScale));
		string atlasName = O1011.O1018("SideBoard", image);
		O1955 background = new O1955(atlasName);
		AddChild(background);
		// Nine row-heights: seven rows plus the player icon above and the labels below.
		float rowHeight = boardHeight / 9.0f;
		float columnWidth = width / 2.0f - 4.0f;

		playerSprite = new O1955("player1");
		playerSprite.scale = rowHeight * 0.7f / playerSprite.O1972;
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
		O418 bonusRow = null;
		// Two columns of seven. The seventh label ("BNS") is the bonus, held back so category
		// indices stay contiguous 0-12.
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 7; j++)
			{
				O418 row = new O418(game, this);

				bool isRightColumn = false;
				if (i == 1)
				{
					isRightColumn = true;
				}
				row.O445(columnWidth, rowHeight, rowLabels[labelIndex], isRightColumn);
				row.x = i * columnWidth - columnWidth / 2.0f;
				// Rows run from +3 to -3 row heights, leaving the top and bottom slots free.
				row.y = -j * rowHeight + rowHeight * 3.0f;
				AddChild(row);
				if (labelIndex == 6)
				{
					bonusRow = row;
				}
				else
				{
					rows.Add(row);
					row.O425 = rows.Count - 1;
				}
				labelIndex++;
			}
		}

		// Appended last so it becomes index 13, matching UpdateBonus. It is marked filled so it
		// never takes a selection highlight.
		rows.Add(bonusRow);
		bonusRow.O425 = rows.Count - 1;
		bonusRow.O426 = true;

		float labelOffset = 0f;
		totalLabel = new O1782("HelveticaStroke", "99");
		totalLabel.O1803 = new Color(1f, 1f, 0f);
		totalLabel.O1814(rowHeight);
		totalLabel.O1823(0.5f, 0.6f);
		totalLabel.y -= rowHeight * 4.0f + labelOffset;
		AddChild(totalLabel);
		leftNumberLabel = new O1782("Helvetica", "00");
		leftNumberLabel.O1803 = new Color(1f, 1f, 1f);
		leftNumberLabel.O1814(rowHeight * 0.5f);
		leftNumberLabel.O1823(0.5f, 0.6f);
		leftNumberLabel.y -= rowHeight * 4.0f + labelOffset;
		leftNumberLabel.x -= columnWidth * 0.7f;
		AddChild(leftNumberLabel);
		rightNumberLabel = new O1782("Helvetica", "01");
		rightNumberLabel.O1803 = new Color(1f, 1f, 1f);
		rightNumberLabel.O1814(rowHeight * 0.5f);
		rightNumberLabel.O1823(0.5f, 0.6f);
		rightNumberLabel.y -= rowHeight * 4.0f + labelOffset;
		rightNumberLabel.x += columnWidth * 0.7f;
		AddChild(rightNumberLabel);

		MoveOffscreen();
	}

	private void OnDismissPressed(O2039 button)
	{
		scorePopup.O402();
	}

	public void BuildPopup(float sideWidth, float screenWidth, float screenHeight)
	{
		scorePopup = new O380();
		scorePopup.O381 = game;
		scorePopup.O382 = this;
		float areaWidth = screenWidth - sideWidth;
		float popupWidth = areaWidth * 0.8f;
		float popupHeight = screenHeight * 0.4f;
		scorePopup.O403(popupWidth, popupHeight);
		scorePopup.x = areaWidth / 2.0f + sideWidth / 2.0f;
		scorePopup.y += screenHeight / 8.0f;
		scorePopup.O1854 = false;
		scorePopup.O384 = scorePopup.x;
		// The off-screen X lies just past the right edge of the screen, by half the popup width.
		scorePopup.O385 = screenWidth + popupWidth / 2.0f;
		AddChild(scorePopup);
		O537 painter = new O537();
		Texture2D texture = painter.O549(0, 0, 0, 64);
		Futile.atlasManager.O1283("CLEARBOX", texture);
		dismissButton = new O2039("CLEARBOX");
		// A translucent box covering the play area, so a tap anywhere dismisses the popup.
		dismissButton.O2063.O1971 = screenWidth - sideWidth;
		dismissButton.O2063.O1972 = screenHeight;
		dismissButton.x = scorePopup.x;
		dismissButton.y = y * -1.0f + screenHeight / 2.0f;
		dismissButton.O1854 = false;
		dismissButton.SignalPress += OnDismissPressed;
		AddChild(dismissButton);
	}
}
