/// <summary>
/// A state machine keyed on gameLogic codes, advanced each frame. currentTime resets on every
/// change, so milis is the seconds spent in the current state.
/// </summary>
public class PreGame
{
	private GameController controller;
	public double currentTime;
	public int gameLogic;

	public PreGame (GameController theController)
	{
		controller = theController;
		// Lower codes outside 10000 to 11200 start and end the flow; 500 shows the menu.
		MustChangeGameLogic(0);
	}

	public void MustChangeGameLogic(int game)
	{
		gameLogic = game;
		currentTime = GameUtils.GetTime();
	}

	public void SelectSinglePlayer()
	{
		controller.rules.PlayerMode(1);
		MustChangeGameLogic(10000);
	}

	public void SelectVersusAI()
	{
		controller.rules.PlayerMode(2);
		controller.rules.SetupControlTypes();
		MustChangeGameLogic(10000);
	}

	public void SelectVersusOtherHuman()
	{
		controller.rules.PlayerMode(2);
		MustChangeGameLogic(10000);
	}

	public void SelectWorldGame()
	{
		controller.rules.PlayerMode(2);
		MustChangeGameLogic(10000);
	}

	public void UpdateGameLogic()
	{
		double milis = (GameUtils.GetTime() - currentTime);

		if(gameLogic == 500)
		{
			controller.mainMenu.TweenItIn();
			if(controller.saveData.FileCanOpen())
			{
				controller.positive.DisplayNiceMessage("FREE GIFT!","YOUR FREE GIFT\nIS READY!\n\nLOOK IN OPTIONS!");
			}
			MustChangeGameLogic(0);
		}
		// Codes 10000 to 10300 start a game, then every turn. The game waits in 10400 until the
		// cup sets 10410.
		if(gameLogic == 10000)
		{
			controller.cup.SetOkayFlag(false);
			controller.rules.InitScoreSheet();
			controller.soupMan.isOk = false;
			controller.soupMan.HideIt();
			Sfx.PlaySound("snd_cash");
			MustChangeGameLogic(10100);
			return;
		}
		if(gameLogic == 10100)
		{
			MustChangeGameLogic(10200);
			return;
		}
		if(gameLogic == 10200)
		{
			controller.cup.SetOkayFlag(false);
			int p = controller.rules.currentPlayer;
			int r = controller.rules.currentRound;
			controller.soupMan.CreateRoundLabel(p,r);
			MustChangeGameLogic(10300);
			return;
		}
		if(gameLogic == 10300)
		{
			int r = controller.rules.currentRollNumber;
			controller.soupMan.SetRollNoMore(r);
			controller.cup.SetOkayFlag(true);
			controller.dice.ResetRound();
			controller.soupMan.isOk = false;
			int l = controller.rules.currentPlayer;
			int i = controller.rules.currentRound;
			controller.canvas.SetScoreSheet(l,i);
			MustChangeGameLogic(10400);
			return;
		}
		if(gameLogic == 10400)
		{
			//WAIT HERE FOR A CLICK...
		}
		if(gameLogic == 10410)
		{
			// 10410 to 10470 run one roll: the dice fly up, 0.4 s pass, they fly down, 0.6 s pass,
			// then results are read.
			controller.canvas.TweenItOut();
			controller.dice.FlyUp();
			controller.cup.ShakerLock();

			Sfx.PlaySound("snd_shake");
			controller.soupMan.isOk = false;
			int i = controller.rules.currentRollNumber;
			controller.soupMan.SetRollNoMore(i);
			controller.rules.currentRollNumber++;
			// On the last allowed roll the yatzy button is hidden.
			if(i >= controller.rules.rollCount - 1)
			{
				controller.yatzyButton.Hide();
			}
			MustChangeGameLogic(10420);
			return;
		}
		if(gameLogic == 10420)
		{
			float timeAllowed = 0.4f;
			if(milis > timeAllowed)
			{
				MustChangeGameLogic(10450);
			}
			return;
		}
		if(gameLogic == 10450)
		{
			controller.cup.SetOkayFlag(false);
			controller.dice.FlyDown(5);
			MustChangeGameLogic(10460);
			return;
		}
		if(gameLogic == 10460)
		{
			float timeAllowed = 0.6f;
			if(milis > timeAllowed)
			{
				MustChangeGameLogic(10470);
			}
			return;
		}
		if(gameLogic == 10470)
		{
			int[] arr = controller.dice.ArrayOfStarts();
			controller.soupMan.SetDice(arr);
			int i = controller.rules.currentRollNumber;
			// The cup is re-enabled only while rolls remain.
			if(i < controller.rules.rollCount)
			{
				controller.cup.SetOkayFlag(true);
			}
			else
			{
				controller.cup.SetOkayFlag(false);
			}
			controller.soupMan.isOk = true;
			// If every die is locked, scoring is triggered automatically.
			if(controller.dice.IsLocked())
			{
				controller.difference.TryToOnlyFire();
			}
			
			MustChangeGameLogic(10480);
		}
		if(gameLogic == 10480)
		{
			MustChangeGameLogic(10500);
		}
		if(gameLogic == 10500)
		{
			float timeAllowed = 1.5f;
			if(milis > timeAllowed)
			{
				MustChangeGameLogic(10550);
			}
		}
		// 10550 and 10600 hold until outside code moves the state on.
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
			if(milis > 0.2f)
			{
				MustChangeGameLogic(10700);
			}
			return;
		}
		// After scoring, a new round begins or play goes on in the same round.
		if(gameLogic == 10700)
		{
			controller.cup.SetOkayFlag(false);
			bool isRoundComplete = controller.rules.IsRoundComplete();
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
			bool hnw = controller.rules.IfLastRoundStartLastRound();
			if(hnw == true)
			{
				MustChangeGameLogic(11000);
				return;
			}
			MustChangeGameLogic(10200);
			return;
		}
		// Falls through with state 0; 11100 and 11200 are entered only from outside.
		if(gameLogic == 11000)
		{
			int f = controller.rules.GetPlayerScore().GetScore();
			controller.highscore.SetScore(f);
			ServerLink.SendPost("GAME_OVER&type=solo&score=" + f);
			controller.fade.MakeBlackAndAlpha();
			MustChangeGameLogic(0);
		}
		if(gameLogic == 11100 && milis > 10d)
		{
			MustChangeGameLogic(11200);
			return;
		}
		if(gameLogic == 11200)
		{
			controller.finalScreen.RealScore();
			controller.foundationController.ShowMask();
			MustChangeGameLogic(0);
			controller.fade.MakeClearAndAlpha();
		}
	}
}
