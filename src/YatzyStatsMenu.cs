/// <summary>
/// The current game's score and the all-time best, with the way to the high scores view.
/// </summary>
public class YatzyStatsMenu : YatzyPopupView
{
	FLabel gameScoreLabel;
	FLabel bestScoreLabel;
	float lineHeight;

	public YatzyStatsMenu(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public void show()
	{
		int gameScore = gameController.players.getCurrPlayer().GetScore();
		long bestScore = gameController.highScores.getAllTimeHighScore();
		setText(gameScoreLabel, "GAME SCORE : " + gameScore, lineHeight, panelWidth*0.9f);
		setText(bestScoreLabel, "ALL TIME BEST : " + bestScore, lineHeight, panelWidth*0.9f);
		showPopup();
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		lineHeight = createPanel(width, height, "STATS");
		gameScoreLabel = addText("", height*0.2f, lineHeight, panelWidth*0.9f);
		bestScoreLabel = addText("", height*0.1f, lineHeight, panelWidth*0.9f);
		addButton("HIGH SCORES", -height*0.15f, lineHeight*1.6f, OnPressHighScores);
		addButton("CLOSE", -height*0.4f, lineHeight*1.6f, OnPressClose);
	}

	void OnPressHighScores(FButton button)
	{
		YatzySoundSpiderMan.playClick();
		gameController.highScoreView.showScores();
	}

	/// <summary>
	/// With no game running (the flow idles in 0) the main menu comes back, unless it is showing.
	/// </summary>
	void OnPressClose(FButton button)
	{
		closeView(button);
		if(gameController.flowMan.gameLogic == 0 && !gameController.titleView.isActive) {
			gameController.flowMan.MustChangeGameLogic(500);
		}
	}
}
