/// <summary>
/// A state machine keyed on gameLogic codes, advanced each frame. currentTime resets on every
/// change, so elapsed is the seconds spent in the current state.
/// </summary>
public class PreGame
{
	private YatzyGameControllerFull controller;
	public double currentTime;
	public int gameLogic;

	public PreGame (YatzyGameControllerFull theController)
	{
		controller = theController;
		// State 0 has no branch in UpdateGameLogic, so nothing happens until another state is set.
		MustChangeGameLogic(0);
	}

	public void MustChangeGameLogic(int state)
	{
		gameLogic = state;
		currentTime = Futilities.getTimeSeconds();
	}

	public void SelectSinglePlayer()
	{
		controller.players.setupPlayers(1);
		// Each select method sets the player count and then jumps to 10000, which begins a fresh
		// game.
		MustChangeGameLogic(10000);
	}

	public void SelectVersusAI()
	{
		controller.players.setupPlayers(2);
		controller.players.setComputerOpponent();
		MustChangeGameLogic(10000);
	}

	public void SelectVersusOtherHuman()
	{
		controller.players.setupPlayers(2);
		MustChangeGameLogic(10000);
	}

	public void SelectWorldGame()
	{
		controller.players.setupPlayers(2);
		MustChangeGameLogic(10000);
	}

	public void UpdateGameLogic()
	{
		// Elapsed is measured from the last MustChangeGameLogic call, so each timed state counts
		// from its own entry.
		double elapsed = (Futilities.getTimeSeconds() - currentTime);

		if(gameLogic == 500)
		{
			controller.titleView.TweenItIn();
			// If a gift file exists, a message is shown over the title. The machine then returns
			// to 0.
			if(Futilities.fileExists(Futilities.getFilePath("gift.txt")))
			{
				controller.confirmView.showMessage("FREE GIFT!","YOUR FREE GIFT\nIS READY!\n\nLOOK IN OPTIONS!");
			}
			MustChangeGameLogic(0);
		}
		if(gameLogic == 10000)
		{
			controller.diceCup.SetOkayFlag(false);
			controller.players.reset();
			controller.scoreCard.canSelect = false;
			controller.scoreCard.MoveOffscreen();
			YatzySoundSpiderMan.playSound("snd_cash");
			// State 10100 only forwards to 10200 on the next call, which spaces the reset one step
			// away from the first turn.
			MustChangeGameLogic(10100);
			return;
		}
		if(gameLogic == 10100)
		{
			MustChangeGameLogic(10200);
			return;
		}
		// State 10200 starts the current player's turn on the score card. Both 10700 and 10800
		// come back here for the next player or round.
		if(gameLogic == 10200)
		{
			controller.diceCup.SetOkayFlag(false);
			int p = controller.players.currPlayer;
			int r = controller.players.currRound;
			controller.scoreCard.StartTurn(p,r);
			MustChangeGameLogic(10300);
			return;
		}
		// Once the cup is enabled, the dice boxes are reset and the personal sheet is shown, the
		// machine parks at 10400.
		if(gameLogic == 10300)
		{
			int r = controller.players.currRoll;
			controller.scoreCard.SetRightNumber(r);
			controller.diceCup.SetOkayFlag(true);
			controller.hudBoxes.resetManual();
			controller.scoreCard.canSelect = false;
			int l = controller.players.currPlayer;
			int i = controller.players.currRound;
			controller.rollButton.SetScoreSheet(l,i);
			MustChangeGameLogic(10400);
			return;
		}
		if(gameLogic == 10400)
		{
			//WAIT HERE FOR A CLICK...
		}
		if(gameLogic == 10410)
		{
			controller.rollButton.TweenItOut();
			controller.hudBoxes.cleanCurrRoll();
			controller.diceCup.ShakerLock();

			YatzySoundSpiderMan.playSound("snd_shake");
			controller.scoreCard.canSelect = false;
			int i = controller.players.currRoll;
			controller.scoreCard.SetRightNumber(i);
			// The variable i holds the roll count before the increment, that is, the zero-based
			// index of the roll now being made.
			controller.players.currRoll++;
			// On the last allowed roll the last-roll marker pops in.
			if(i >= controller.players.maxRolls - 1)
			{
				controller.lastRollMarker.show();
			}
			MustChangeGameLogic(10420);
			return;
		}
		if(gameLogic == 10420)
		{
			// The shake lasts 0.4 s. State 10450 then rolls five dice, and state 10460 waits 0.6 s
			// before the scores appear.
			float timeAllowed = 0.4f;
			if(elapsed > timeAllowed)
			{
				MustChangeGameLogic(10450);
			}
			return;
		}
		if(gameLogic == 10450)
		{
			controller.diceCup.SetOkayFlag(false);
			controller.hudBoxes.rollDice(5);
			MustChangeGameLogic(10460);
			return;
		}
		if(gameLogic == 10460)
		{
			float timeAllowed = 0.6f;
			if(elapsed > timeAllowed)
			{
				MustChangeGameLogic(10470);
			}
			return;
		}
		if(gameLogic == 10470)
		{
			int[] arr = controller.hudBoxes.getScoreArray();
			controller.scoreCard.ShowScores(arr);
			int i = controller.players.currRoll;
			// The cup is re-enabled only while rolls remain, and scoring slots become selectable
			// either way.
			if(i < controller.players.maxRolls)
			{
				controller.diceCup.SetOkayFlag(true);
			}
			else
			{
				controller.diceCup.SetOkayFlag(false);
			}
			controller.scoreCard.canSelect = true;
			// Five alike pop the yatzy banner.
			if(controller.hudBoxes.isYatzy())
			{
				controller.scoreFloats.Show();
			}
			
			// Without a return, this frame falls through 10480 into 10500. The 1.5 s wait then
			// runs on later calls, because elapsed has just reset.
			MustChangeGameLogic(10480);
		}
		if(gameLogic == 10480)
		{
			MustChangeGameLogic(10500);
		}
		if(gameLogic == 10500)
		{
			float timeAllowed = 1.5f;
			if(elapsed > timeAllowed)
			{
				MustChangeGameLogic(10550);
			}
		}
		// No branch in this method moves on from 10550 or 10600.
		if(gameLogic == 10550)
		{
			return;
		}
		if(gameLogic == 10600)
		{
			return;
		}
		if(gameLogic == 10650)
		{
			if(elapsed > 0.2f)
			{
				MustChangeGameLogic(10700);
			}
			return;
		}
		if(gameLogic == 10700)
		{
			controller.diceCup.SetOkayFlag(false);
			// nextPlayer returning true means every player has had the round, so the machine
			// advances the round at 10800. Otherwise the next player's turn starts.
			bool isRoundComplete = controller.players.nextPlayer();
			if(isRoundComplete == true)
			{
				MustChangeGameLogic(10800);
				return;
			}
			MustChangeGameLogic(10200);
			return;
		}
		if(gameLogic == 10800)
		{
			// nextRound returning true ends the game.
			bool isGameOver = controller.players.nextRound();
			if(isGameOver == true)
			{
				MustChangeGameLogic(11000);
				return;
			}
			MustChangeGameLogic(10200);
			return;
		}
		// Shows the game-over menu and waits in 11100; its tap or ten seconds lead to 11200.
		if(gameLogic == 11000)
		{
			// The score recorded and logged is the current player's only.
			int score = controller.players.getCurrPlayer().GetScore();
			controller.highScores.addHighScore(score);
			YatzyTracker.logEvent("GAME_OVER&type=solo&score=" + score);
			controller.overlay.MakeBlackAndAlpha();
			controller.gameOverMenu.show();
			MustChangeGameLogic(11100);
		}
		// This is checked in the same call that enters 11100, but elapsed is then near zero, so
		// the ten-second wait holds.
		if(gameLogic == 11100 && elapsed > 10d)
		{
			MustChangeGameLogic(11200);
			return;
		}
		if(gameLogic == 11200)
		{
			controller.gameOverMenu.hide();
			controller.statsMenu.show();
			controller.highScoreView.showScores();
			MustChangeGameLogic(0);
			controller.overlay.MakeClearAndAlpha();
		}
	}
}
