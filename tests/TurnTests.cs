/*
 * Plays single-player turns and checks the dice, the rack, the score card and the confirm box.
 * Every test starts a new game from the main menu, keeps the controller in the static c and steps
 * frames until the flow reaches a state: 10400 waits for a roll, 10460 has dice in flight and
 * 10500 waits for a choice. RollWith sets faces between 10460 and 10470, which reads them. Score
 * taps a row, then the box. The last test checks scoreDice and PlayerScore with no game at all.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// A single-player turn from the main menu: roll, keep dice, score a row.
/// </summary>
public class TurnTests
{
	/// <summary>
	/// Tests run one at a time (the assembly turns off parallel runs), so each test can reset this
	/// shared field.
	/// </summary>
	static YatzyGameControllerFull c;

	static void StartTurn()
	{
		c = Game.Start();
		Game.SinglePlayer();
	}

	static void StepTo(int state)
	{
		// Single frames let the loop stop on the first frame in the state; 200 frames is about 3.3
		// seconds.
		for(int n = 0; n < 200 && c.flowMan.gameLogic != state; n++) {
			UnityPlayer.Step(1f/60f);
		}
		Assert.Equal(state, c.flowMan.gameLogic);
	}

	/// <summary>
	/// Taps the cup and gives the thrown dice these faces (0 to 5) before 10470 reads them.
	/// </summary>
	static List<YatzyDice> RollWith(params int[] faces)
	{
		Game.Tap(c.diceCup);
		StepTo(10460);
		// A copy, so that later changes to currRollDice do not change the dice returned.
		List<YatzyDice> thrown = new List<YatzyDice>(c.hudBoxes.currRollDice);
		for(int i = 0; i < faces.Length; i++) {
			// Faces 0 to 5 stand for the values 1 to 6 (Hand(0, 0, ...) scores 2 in Ones).
			thrown[i].setFace(faces[i]);
		}
		StepTo(10500);
		UnityPlayer.Step(0.3f);
		return thrown;
	}

	/// <summary>
	/// Taps the row, then the confirm box, and waits for the next turn.
	/// </summary>
	static void Score(int row)
	{
		Game.Tap(c.scoreCard.rows[row]);
		UnityPlayer.Step(0.4f);
		Game.Tap(c.scoreCard.scorePopup);
		StepTo(10400);
	}

	static string Text(object node, string label)
	{
		return Game.Field<FLabel>(node, label).text;
	}

	static string Element(object node, string button)
	{
		return Game.Field<FButton>(node, button).sprite.elementName;
	}

	[Fact]
	public void ARollThrowsFiveDiceAndTheCardShowsTheirPotential()
	{
		StartTurn();
		Game.Roll();

		Assert.Equal(10500, c.flowMan.gameLogic);
		Assert.Equal(5, c.hudBoxes.currRollDice.FindAll(d => d.alpha == 1f).Count);
		// Rows 0 to 12 must show exactly what scoreDice gives for the dice that lie on the table.
		int[] potential = new YatzyYatzyUtil().scoreDice(c.hudBoxes.theDice.ConvertAll(d => d.getFace()));
		for(int i = 0; i < 13; i++) {
			Assert.Equal(potential[i], c.scoreCard.rows[i].score);
			Assert.Equal(potential[i] > 0 ? "theBlock" : "theBlockX", Element(c.scoreCard.rows[i], "theButton"));
		}
		// rightNumberLabel counts the rolls of the turn.
		Assert.Equal("1", Text(c.scoreCard, "rightNumberLabel"));
		Game.Roll();
		Assert.Equal("2", Text(c.scoreCard, "rightNumberLabel"));
	}

	[Fact]
	public void TappedDiceGoToTheRackInFaceOrderAndBack()
	{
		StartTurn();
		// The faces are 1 and 4, so the values are 2 and 5.
		List<YatzyDice> d = RollWith(1, 4, 0, 0, 0);

		Game.Tap(d[0]);
		Game.Tap(d[1]);
		UnityPlayer.Step(0.2f);
		// The rack sorts by face, highest first: d[1] (face 4) goes in box 0 although it was
		// tapped second.
		Assert.Equal(new[] { d[1], d[0] }, c.hudBoxes.scoredDice);
		Assert.Equal(c.scoreBoxes[0].desX, d[1].x, 1);
		Assert.Equal(c.scoreBoxes[1].desX, d[0].x, 1);

		Game.Tap(d[0]);
		UnityPlayer.Step(0.3f);
		Assert.Equal(new[] { d[1] }, c.hudBoxes.scoredDice);
		// A die tapped on the rack goes back to its place on the table.
		Assert.Equal(d[0].desPosition.x, d[0].x, 1);
		Assert.Equal(d[0].desPosition.y, d[0].y, 1);

		Game.Roll();
		Assert.Equal(4, c.hudBoxes.currRollDice.Count);
		Assert.DoesNotContain(d[1], c.hudBoxes.currRollDice);
		// Kept dice are not thrown, so d[1] keeps its face and its box.
		Assert.Equal(4, d[1].getFace());
		Assert.Equal(c.scoreBoxes[0].desX, d[1].x, 1);
	}

	[Fact]
	public void TappingARowThenTheBoxStoresTheScoreAndStartsTheNextTurn()
	{
		StartTurn();
		// Three ones and two twos: Fives gives 0 and Full House gives 25.
		RollWith(0, 0, 0, 1, 1);
		ScoreConfirmButton box = c.scoreCard.scorePopup;

		Game.Tap(c.scoreCard.rows[4]);
		UnityPlayer.Step(0.4f);
		Assert.Equal(box.shownX, box.x, 1);
		Assert.Equal("Fives", Text(box, "titleLabel"));
		Assert.Equal("ZERO POINTS", Text(box, "pointsLabel"));
		Assert.Equal("TapToConfirmRed", Element(box, "theButton"));
		// With the box up, a tap on another row changes it at once, with no step in between.
		Game.Tap(c.scoreCard.rows[8]);
		Assert.Equal("Full House", Text(box, "titleLabel"));
		Assert.Equal("25 points", Text(box, "pointsLabel"));
		Assert.Equal("TapToConfirmBlack", Element(box, "theButton"));

		Game.Tap(box);
		UnityPlayer.Step(0.3f);
		Assert.Equal(25, c.players.getCurrPlayer().array[8]);
		Assert.Contains("sprite fullhouse", UnityPlayer.Describe());
		StepTo(10400);
		Assert.Equal(1, c.players.currRound);
		Assert.Equal(0, c.players.currRoll);
		// leftNumberLabel shows the round counted from 1.
		Assert.Equal("2", Text(c.scoreCard, "leftNumberLabel"));

		Game.Roll();
		Game.Tap(c.scoreCard.rows[11]);
		UnityPlayer.Step(0.4f);
		// Row 8 is already scored, so tapping it hides the box and leaves the score as it was.
		Game.Tap(c.scoreCard.rows[8]);
		UnityPlayer.Step(0.4f);
		Assert.True(box.x > c.screenWidth);
		Assert.Equal(25, c.players.getCurrPlayer().array[8]);
		Game.Tap(c.scoreCard.rows[11]);
		UnityPlayer.Step(0.4f);
		Assert.Equal(box.shownX, box.x, 1);
		// A tap away from the box at (-50, 150) closes it without storing anything.
		UnityPlayer.Tap(-50, 150);
		UnityPlayer.Step(0.4f);
		Assert.True(box.x > c.screenWidth);
		Assert.False(c.scoreCard.dismissButton.isVisible);
		Assert.Equal(-1, c.players.getCurrPlayer().array[11]);
	}

	[Fact]
	public void AYatzyPopsTheBannerAndEachOneAfterTheFirstAdds100()
	{
		StartTurn();
		// Face 5 five times is a Yatzy of sixes: 30 in Sixes (row 5).
		RollWith(5, 5, 5, 5, 5);
		Assert.Contains("sprite yatzybig", UnityPlayer.Describe());
		Score(5);
		RollWith(5, 5, 5, 5, 5);
		Score(11);

		Assert.Equal(2, c.players.getCurrPlayer().yatzyCount);
		// The second Yatzy scores 30 in Chance (row 11) plus 100 because it is not the first; the
		// Yatzy row stays empty.
		Assert.Equal(30 + 30 + 100, c.players.getCurrPlayer().GetScore());
		Assert.Equal("160", Text(c.scoreCard, "totalLabel"));
	}

	[Fact]
	public void SixtyThreeInTheUpperRowsEarnsTheBonus()
	{
		StartTurn();
		// This is the player's own array, not a copy: writes here set rows 0 to 4 to 3, 6, 9, 12
		// and 15 (45), and the bonus read later shows up through it.
		int[] saved = c.players.getCurrPlayer().array;
		for(int i = 0; i < 5; i++) {
			saved[i] = 3*(i + 1);
		}
		RollWith(5, 5, 5, 0, 1);
		Assert.Equal(-1, saved[13]);
		// Three sixes give 18 and 45 + 18 = 63, which sets the bonus in row 13 to 35.
		Score(5);

		Assert.Equal(35, saved[13]);
		Assert.Equal("35", Text(c.scoreCard.rows[13], "valueLabel"));
		Assert.Equal(63 + 35, c.players.getCurrPlayer().GetScore());
		Assert.Equal("98", Text(c.scoreCard, "totalLabel"));
	}

	[Fact]
	public void TheLastRollPopsTheMarker()
	{
		StartTurn();
		Game.Roll();
		Game.Roll();
		Assert.DoesNotContain("sprite lastroll", UnityPlayer.Describe());
		// The third tap of the cup is the last roll, and the marker is drawn 0.3 seconds later.
		Game.Tap(c.diceCup);
		UnityPlayer.Step(0.3f);
		Assert.Contains("sprite lastroll", UnityPlayer.Describe());
	}

	[Fact]
	public void NoRollsLeftNoDiceToThrowAndNoRowBeforeTheFirstRoll()
	{
		StartTurn();
		Game.Tap(c.scoreCard.rows[11]);
		UnityPlayer.Step(0.4f);
		// Before the first roll of a turn, tapping a row does not show the box.
		Assert.False(c.scoreCard.scorePopup.isVisible);

		List<YatzyDice> d = RollWith();
		foreach(YatzyDice die in d) {
			Game.Tap(die);
		}
		UnityPlayer.Step(0.2f);
		Game.Tap(c.diceCup);
		UnityPlayer.Step(0.1f);
		Assert.Contains("label \"NO DICE TO THROW\"", UnityPlayer.Describe());
		// With all five dice on the rack the cup does not roll, and the count stays at 1.
		Assert.Equal(1, c.players.currRoll);
		Game.TapButton("OK");
		// One die goes back to the table so that the next rolls have something to throw.
		Game.Tap(d[0]);
		UnityPlayer.Step(0.2f);

		Game.Roll();
		Game.Roll();
		Game.Tap(c.diceCup);
		UnityPlayer.Step(0.1f);
		Assert.Contains("label \"NO MORE ROLLS\"", UnityPlayer.Describe());
		Assert.Equal(3, c.players.currRoll);
		// A fourth tap gives the message but no roll: the count stays 3 and the flow stays in
		// 10500.
		Assert.Equal(10500, c.flowMan.gameLogic);
	}

	[Fact]
	public void DiceAreScoredPerCategoryAndUnusedSlotsAreSkipped()
	{
		YatzyYatzyUtil util = new YatzyYatzyUtil();
		int[] Hand(params int[] faces) => util.scoreDice(new List<int>(faces));
		// Slots: 0 to 5 the upper rows, 6 three alike, 7 four alike, 8 full house, 9 small
		// straight, 10 large straight, 11 chance, 12 Yatzy, 13 bonus (0 here). Example: values 1,
		// 1, 3, 4, 6 give Ones 2 and Chance 15.
		Assert.Equal(new[] { 2, 0, 3, 4, 0, 6, 0, 0, 0, 0, 0, 15, 0, 0 }, Hand(0, 0, 2, 3, 5));
		Assert.Equal(new[] { 1, 2, 0, 0, 15, 0, 18, 0, 0, 0, 0, 18, 0, 0 }, Hand(4, 4, 4, 1, 0));
		Assert.Equal(new[] { 0, 0, 12, 0, 0, 6, 18, 18, 0, 0, 0, 18, 0, 0 }, Hand(2, 2, 5, 2, 2));
		Assert.Equal(new[] { 0, 6, 0, 0, 10, 0, 16, 0, 25, 0, 0, 16, 0, 0 }, Hand(4, 1, 1, 4, 1));
		// Five alike is three and two of the same value, not a full house.
		Assert.Equal(new[] { 0, 0, 0, 20, 0, 0, 20, 20, 0, 0, 0, 20, 50, 0 }, Hand(3, 3, 3, 3, 3));
		// A run of four is a small straight only; a gap breaks the run.
		Assert.Equal(new[] { 1, 2, 3, 8, 0, 0, 0, 0, 0, 30, 0, 14, 0, 0 }, Hand(3, 0, 2, 1, 3));
		// Values 1, 2, 3, 5 and 6 have no four in a row, so neither straight scores.
		Assert.Equal(new[] { 1, 2, 3, 0, 5, 6, 0, 0, 0, 0, 0, 17, 0, 0 }, Hand(0, 1, 2, 4, 5));
		Assert.Equal(new[] { 0, 2, 3, 4, 5, 6, 0, 0, 0, 30, 40, 20, 0, 0 }, Hand(5, 4, 3, 2, 1));

		PlayerScore player = new PlayerScore();
		player.SetRoll(2, 9);
		player.SetRoll(12, 50);
		// Unset rows are -1 and do not count, so 9 + 50 = 59.
		Assert.Equal(59, player.GetScore());
	}
}
