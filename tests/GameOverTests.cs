/*
 * Plays a game from the main menu to its end, then checks the screens shown after it and the score
 * file the game writes. Each test begins with a new empty save folder, set up by Game.Start or
 * Game.UseNewSaveFolder. PlayLastTurn is the shared setup: it puts the game straight into the last
 * round so that one roll and one scored row end it. The tests check the game through the
 * controller's fields and through the text scene from UnityPlayer.Describe, where draw order is
 * line order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The end of a game: the game-over menu, the stats and high scores views, the way back to the
/// main menu, and the high scores kept in the save folder.
/// </summary>
public class GameOverTests
{
	/// <summary>
	/// Starts a game, jumps to the last round, rolls, scores Chance and waits in 11100.
	/// Returns the game's score.
	/// </summary>
	static int PlayLastTurn()
	{
		YatzyGameControllerFull controller = Game.Start();
		Game.SinglePlayer();
		// Round 12 is the last of the thirteen scoring rows (rounds count from 0), so this turn
		// ends the game.
		controller.players.currRound = 12;
		Game.Roll();
		// Row 11 is Chance, which scores the sum of the dice, so the score is at least 5 whatever
		// the roll.
		Game.Tap(controller.scoreCard.rows[11]);
		UnityPlayer.Step(0.4f);
		// Tapping the confirm box stores the score, and the half-second step gives the flow time
		// to reach 11100.
		Game.Tap(controller.scoreCard.scorePopup);
		UnityPlayer.Step(0.5f);
		Assert.Equal(11100, controller.flowMan.gameLogic);
		return controller.players.getCurrPlayer().GetScore();
	}

	[Fact]
	public void TheLastRowScoredEndsTheGameAndATapShowsTheScores()
	{
		int score = PlayLastTurn();
		YatzyGameControllerFull controller = Game.controller;

		Assert.True(score > 0);
		// The save folder is new, so this game's score must also be the all-time best.
		Assert.Equal(score, controller.highScores.getAllTimeHighScore());
		string scene = UnityPlayer.Describe();
		Assert.Contains("sprite OverlayBlack", scene);
		Assert.Contains("sprite gameover", scene);

		// A tap at the stage origin moves on from the game-over screen to the stats view.
		UnityPlayer.Tap(0, 0);
		UnityPlayer.Step(0.5f);

		Assert.Equal(0, controller.flowMan.gameLogic);
		Assert.False(controller.gameOverMenu.isVisible);
		Assert.True(controller.statsMenu.isActive);
		scene = UnityPlayer.Describe();
		Assert.DoesNotContain("sprite gameover", scene);
		// Order matters: the game's own line is drawn before the 24-hour header, and the line
		// right after that header must be the day's best.
		int stats = scene.IndexOf("label \"GAME SCORE : " + score + "\"");
		Assert.True(stats >= 0, scene);
		Assert.Contains("label \"ALL TIME BEST : " + score + "\"", scene);
		int day = scene.IndexOf("label \"LAST 24 HOUR SCORES\"");
		Assert.True(day > stats, scene);
		// IndexOf('\n', day) + 1 is where the line after the header starts.
		Assert.StartsWith("label \"BEST : " + score + "\"", scene.Substring(scene.IndexOf('\n', day) + 1));
	}

	[Fact]
	public void TenSecondsThenCloseLeadBackToTheMainMenuAndANewGame()
	{
		int score = PlayLastTurn();
		YatzyGameControllerFull controller = Game.controller;
		// Taking 10 off the flow's currentTime replaces ten seconds of waiting, and half a second
		// later the high scores view must be up.
		controller.flowMan.currentTime -= 10;
		UnityPlayer.Step(0.5f);
		Assert.True(controller.highScoreView.isActive);

		// The first CLOSE shuts only the high scores view and leaves the stats underneath; the
		// second CLOSE, below, goes back to the title.
		Game.TapButton("CLOSE");
		UnityPlayer.Step(0.1f);
		Assert.False(controller.highScoreView.isActive);
		string scene = UnityPlayer.Describe();
		Assert.DoesNotContain("LAST 24 HOUR SCORES", scene);
		Assert.Contains("label \"GAME SCORE : " + score + "\"", scene);

		Game.TapButton("CLOSE");
		UnityPlayer.Step(0.5f);
		Assert.False(controller.statsMenu.isActive);
		Assert.True(controller.titleView.isActive);
		Assert.Equal(0, controller.flowMan.gameLogic);

		Game.SinglePlayer();
		Assert.Equal(0, controller.players.currRound);
		// An unscored row holds -1, so every row of the new game must be unscored.
		Assert.All(controller.players.getCurrPlayer().array, s => Assert.Equal(-1, s));
		Assert.DoesNotContain("sprite OverlayBlack", UnityPlayer.Describe());
	}

	[Fact]
	public void AScoreIsReadBackInTheNextRun()
	{
		int score = PlayLastTurn();
		string folder = Application.persistentDataPath;

		// Starting a new rMain without Game.Start keeps persistentDataPath, so this run reads the
		// file the last run wrote.
		UnityPlayer.Start(new rMain());
		YatzyMain main = Game.Field<YatzyMain>(UnityPlayer.script, "mc");
		YatzyHighScores highScores = Game.Field<YatzyGameControllerFull>(main, "yatzyController").highScores;

		Assert.True(File.Exists(Path.Combine(folder, "highscore.txt")));
		Assert.Equal(score, highScores.getAllTimeHighScore());
		// getBestScore(1) counts the score just stamped, so it equals the all-time best.
		Assert.Equal(score, highScores.getBestScore(1));
	}

	[Fact]
	public void HighScoresCountByUtcDayAndDropScoresPast32Days()
	{
		string folder = Game.UseNewSaveFolder();
		// With no file yet, the average is 0.
		Assert.Equal(0, new YatzyHighScores().getAverageScore(30));

		// Integer division drops the seconds past midnight: today is the start of the current UTC
		// day as a count of seconds.
		long today = (long)Futilities.getTimeSeconds()/86400*86400;
		long day = 86400;
		// Each key is a day stamp in seconds, except ALLTIME. The stamps one second before a
		// boundary test where each window ends.
		Dictionary<string,object> stamped = new Dictionary<string,object> {
			{ "ALLTIME", 900L },
			{ "" + today, 100L },
			{ "" + (today - day), 200L },
			{ "" + (today - day - 1), 330L },
			{ "" + (today - 7*day), 50L },
			{ "" + (today - 7*day - 1), 370L },
			{ "" + (today - 30*day), 20L },
			{ "" + (today - 30*day - 1), 800L },
			{ "" + (today - 32*day), 5L },
			{ "" + (today - 32*day - 1), 700L },
		};
		Futilities.saveDictionary(stamped, Path.Combine(folder, "highscore.txt"));
		YatzyHighScores highScores = new YatzyHighScores();

		// The 1-day window takes today (100) and today - day (200) but not 330 one second earlier:
		// best 200, average (100 + 200) / 2 = 150.
		Assert.Equal(200, highScores.getBestScore(1));
		Assert.Equal(150, highScores.getAverageScore(1));
		// The 7-day window takes 100, 200, 330 and 50: best 330, average 680 / 4 = 170.
		Assert.Equal(330, highScores.getBestScore(7));
		Assert.Equal(170, highScores.getAverageScore(7));
		Assert.Equal(370, highScores.getBestScore(30));
		// The 30-day window also takes 370 and 20: 1070 over 6 scores. 800, one second past the
		// window, is left out.
		Assert.Equal(1070/6.0, highScores.getAverageScore(30));
		Assert.Equal(900, highScores.getAllTimeHighScore());
		// A score equal to the all-time best counts as one.
		Assert.True(highScores.isAllTimeHighScore(900));
		Assert.False(highScores.isAllTimeHighScore(899));

		highScores.addHighScore(1);

		Assert.Equal(900, highScores.getAllTimeHighScore());
		Dictionary<string,object> kept = Futilities.loadDictionary(new Dictionary<string,object>(), Path.Combine(folder, "highscore.txt"));
		Assert.True(kept.ContainsKey("" + (today - 32*day)));
		Assert.False(kept.ContainsKey("" + (today - 32*day - 1)));
		// Ten keys are expected: the ten written, less the one dropped, plus a new one for the
		// score of 1.
		Assert.Equal(10, kept.Count);
	}
}
