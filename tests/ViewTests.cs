/*
 * Tests drive the game through Game and UnityPlayer: each starts with Game.Start, taps buttons by
 * label and steps the clock, then checks the controller's view isActive flags, the text of the
 * scene description from the front-most popup on, flowMan.gameLogic and captured console output.
 * The constructor saves Console.Out and the sound flag, and Dispose puts both back, so a test that
 * captures output or switches sound leaves neither changed for the next test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu, the OPTIONS button and the views behind it open and close.
/// </summary>
public class ViewTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test and disposes it afterwards, so these values are
	/// read just before that test runs.
	/// </summary>
	readonly TextWriter oldOut = Console.Out;
	readonly bool oldSoundOn = YatzySoundSpiderMan.soundOn;
	StringWriter log;

	public void Dispose()
	{
		Console.SetOut(oldOut);
		YatzySoundSpiderMan.soundOn = oldSoundOn;
	}

	/// <summary>
	/// From here on Console.Out (sounds, the tracker's log) goes to log.
	/// </summary>
	void Capture()
	{
		// A new writer on each call means log holds only output written after the call, not the
		// sounds of earlier taps.
		log = new StringWriter();
		Console.SetOut(log);
	}

	/// <summary>
	/// The scene from the front-most popup on: every popup's first child is its background.
	/// </summary>
	static string Front()
	{
		string scene = UnityPlayer.Describe();
		// If the scene has no popup, LastIndexOf returns -1 and Substring throws
		// ArgumentOutOfRangeException, so callers must have a popup open.
		return scene.Substring(scene.LastIndexOf("sprite PopupBackground"));
	}

	[Fact]
	public void TheThreeOtherModesSayComingSoonAndOkLeavesTheMenu()
	{
		YatzyGameControllerFull c = Game.Start();

		// OK has to bring back the title menu, because each pass taps the next mode from there.
		foreach(string mode in new[] { "YOU vs COMPUTER", "PASS n PLAY", "WORLD WIDE MULTIPLAYER" }) {
			Game.TapButton(mode);
			Assert.True(c.confirmView.isActive);
			Assert.Contains("label \"COMING SOON!\"", Front());
			Assert.Contains("WE ARE WORKING AROUND THE CLOCK TO GET YOU NEW FEATURES!", Front());
			Game.TapButton("OK");
			UnityPlayer.Step(0.1f);
			Assert.False(c.confirmView.isActive);
			Assert.DoesNotContain("COMING SOON!", UnityPlayer.Describe());
			Assert.True(c.titleView.isActive);
			Assert.Contains("button \"SINGLE PLAYER\"", Front());
			// The tests expect gameLogic to be 0 while the title menu shows and 10400 once a
			// single-player game is running.
			Assert.Equal(0, c.flowMan.gameLogic);
		}
	}

	[Fact]
	public void OptionsOpensOverTheGameAndCloseClosesIt()
	{
		YatzyGameControllerFull c = Game.Start();
		Game.SinglePlayer();

		Game.TapButton("OPTIONS");
		Assert.True(c.optionsView.isActive);
		// The description is read once, so all seven buttons are checked against the same popup.
		string front = Front();
		foreach(string b in new[] { "RULES", "HELP", "STATS", "SETTINGS", "CREDITS", "DEBUG", "CLOSE" }) {
			Assert.Contains("button \"" + b + "\"", front);
		}
		Game.TapButton("CLOSE");
		UnityPlayer.Step(0.1f);
		Assert.False(c.optionsView.isActive);
		Assert.DoesNotContain("button \"RULES\"", UnityPlayer.Describe());
		Assert.Equal(10400, c.flowMan.gameLogic);
	}

	[Fact]
	public void RulesHelpAndCreditsOpenFromOptionsWithTheirContentAndClose()
	{
		YatzyGameControllerFull c = Game.Start();
		// Options is opened from the menu with no game running, and Open leaves it in front so the
		// next call can tap the next button.
		Game.TapButton("OPTIONS");

		Open(c.rulesView, "RULES", "label \"RULES\"", "FULL HOUSE : 25", "BONUS : 35 WHEN 1's TO 6's SUM TO 63 OR MORE", "EACH FURTHER YATZY : 100");
		Open(c.helpView, "HELP", "label \"HOW TO PLAY\"", "TAP THE CUP TO ROLL THE DICE", "A GAME IS THIRTEEN ROUNDS");
		Open(c.creditsView, "CREDITS", "label \"CREDITS\"", "sprite yatzyaddictlogo");
	}

	/// <summary>
	/// Expects the options popup in front and returns with it in front again. content[0] must be
	/// text found only in this view, since its absence from the whole scene shows the view closed.
	/// Empty content throws IndexOutOfRangeException.
	/// </summary>
	static void Open(YatzyPopupView view, string button, params string[] content)
	{
		Game.TapButton(button);
		Assert.True(view.isActive);
		string front = Front();
		foreach(string s in content) {
			Assert.Contains(s, front);
		}
		Game.TapButton("CLOSE");
		Assert.False(view.isActive);
		Assert.DoesNotContain(content[0], UnityPlayer.Describe());
		Assert.Contains("button \"RULES\"", Front());
	}

	[Fact]
	public void SoundOffSilencesTheGameAndSoundOnBringsItBack()
	{
		Game.Start();
		Game.TapButton("OPTIONS");
		Game.TapButton("SETTINGS");
		// Output is captured only now, so the check below sees that CLOSE and SETTINGS made no
		// sound while sound was off.
		Capture();

		// The button shows the current state, so tapping SOUND ON turns sound off and relabels it
		// SOUND OFF.
		Game.TapButton("SOUND ON");
		Assert.Contains("button \"SOUND OFF\"", Front());
		Game.TapButton("CLOSE");
		Game.TapButton("SETTINGS");
		Assert.DoesNotContain("[sound]", log.ToString());

		Game.TapButton("SOUND OFF");
		Assert.Contains("button \"SOUND ON\"", Front());
		Game.TapButton("CLOSE");
		Assert.Contains("[sound] snd_button", log.ToString());
		Assert.Contains("[sound] snd_close", log.ToString());
	}

	[Fact]
	public void StatsShowTheScoresAndClosingThemLeavesTheMenuOrGameWhereItWas()
	{
		YatzyGameControllerFull c = Game.Start();
		Game.TapButton("OPTIONS");
		Game.TapButton("STATS");
		Game.TapButton("CLOSE");
		// Closing stats from the menu keeps gameLogic at 0 and returns to options, not to the
		// title.
		Assert.Equal(0, c.flowMan.gameLogic);
		UnityPlayer.Step(0.1f);
		Assert.Contains("button \"RULES\"", Front());
		Assert.DoesNotContain("SINGLE PLAYER", Front());
		Game.TapButton("CLOSE");
		Game.SinglePlayer();
		Assert.False(c.optionsView.isActive);
		c.highScores.addHighScore(120);
		// A known best of 120 and a roll set to 3 give fixed numbers to find in the stats labels.
		c.players.getCurrPlayer().SetRoll(0, 3);

		Game.TapButton("OPTIONS");
		Game.TapButton("STATS");
		Assert.Contains("label \"GAME SCORE : 3\"", Front());
		Assert.Contains("label \"ALL TIME BEST : 120\"", Front());
		Game.TapButton("HIGH SCORES");
		Assert.True(c.highScoreView.isActive);
		Assert.Contains("sprite hiscore", Front());
		Assert.Contains("label \"BEST : 120\"", Front());

		// Each CLOSE shuts one level: high scores, then stats, then options.
		Game.TapButton("CLOSE");
		Assert.False(c.highScoreView.isActive);
		Assert.Contains("label \"GAME SCORE : 3\"", Front());
		Game.TapButton("CLOSE");
		Assert.False(c.statsMenu.isActive);
		Game.TapButton("CLOSE");
		UnityPlayer.Step(0.1f);
		Assert.False(c.optionsView.isActive);
		Assert.False(c.titleView.isActive);
		Assert.Equal(10400, c.flowMan.gameLogic);
	}

	[Fact]
	public void DebugShowsTheDeviceIdItsDigestAndHashAndCloses()
	{
		YatzyGameControllerFull c = Game.Start();
		// The debug menu is fetched before it opens, so its isActive flag can be checked.
		DebugMenu debugMenu = Game.Field<DebugMenu>(c.optionsView, "debugMenu");
		Game.TapButton("OPTIONS");

		Game.TapButton("DEBUG");
		UnityPlayer.Step(0.1f);
		Assert.True(debugMenu.isActive);
		string front = Front();
		// "\\n" is a backslash and an n, matching how the description writes line breaks inside
		// label text.
		Assert.Contains("label \"DEBUG MENU\\n", front);
		Assert.Contains("DEVICE ID: " + DeviceId.getId() + "\\n", front);
		Assert.Contains("DIGEST: " + DeviceId.getDigest() + "\\n", front);
		Assert.Contains("HASH: " + DeviceId.getHash() + "\\n", front);

		Game.TapButton("CLOSE");
		Assert.False(debugMenu.isActive);
		Assert.DoesNotContain("DEBUG MENU", UnityPlayer.Describe());
		Assert.Contains("button \"DEBUG\"", Front());
	}

	[Fact]
	public void PauseShowsThePauseViewResumeClosesItAndTheTrackerHearsBoth()
	{
		YatzyGameControllerFull c = Game.Start();
		Capture();

		UnityPlayer.Pause();
		Assert.True(c.pauseView.isActive);
		Assert.Contains("label \"PAUSED\"", Front());
		// Contains checks that each event appears but not the order of the events.
		Assert.Contains("TRACK event=APP_FOCUS&state=EXIT", log.ToString());
		Assert.Contains("TRACK event=APP_PAUSE&state=ENTER", log.ToString());

		UnityPlayer.Resume();
		Assert.Contains("TRACK event=APP_PAUSE&state=EXIT", log.ToString());
		Assert.Contains("TRACK event=APP_FOCUS&state=ENTER", log.ToString());
		Game.TapButton("RESUME");
		Assert.False(c.pauseView.isActive);
		Assert.DoesNotContain("PAUSED", UnityPlayer.Describe());
		Assert.Contains("button \"SINGLE PLAYER\"", Front());
	}

	[Fact]
	public void AGiftFileInTheSaveFolderMakesTheMenuAnnounceAFreeGift()
	{
		Game.Start();
		Assert.DoesNotContain("FREE GIFT!", UnityPlayer.Describe());

		// The gift file is empty, so only its presence in the fresh save folder triggers the
		// announcement after the restart.
		string folder = Game.UseNewSaveFolder();
		File.WriteAllText(Path.Combine(folder, "gift.txt"), "");
		UnityPlayer.Start(new rMain());
		UnityPlayer.Step(0.5f);
		Assert.Contains("label \"FREE GIFT!\"", Front());
		Assert.Contains("LOOK IN OPTIONS!", Front());
		// The whole scene is searched because the gift popup is in front of the menu.
		Assert.Contains("button \"SINGLE PLAYER\"", UnityPlayer.Describe());
	}
}
