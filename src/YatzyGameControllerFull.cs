/*
 * Lays out the game screen and owns the five dice. YatzyHUDBoxes keeps each die in at most one of
 * two lists, the current roll or the set-aside (scored) dice. Rolled dice fly from the cup to a
 * jittered ellipse over the board, and set-aside dice are sorted into the five score-box slots.
 * YatzyGameControllerFull splits the width into a grid column on the left and a board, and builds
 * the slots, HUD, cup, score card, buttons and popups. Order matters: init stores the screen size
 * before createView, scoreBoxes are filled before any sort reads them, and the cup exists before
 * its position is copied into the HUD. Each frame, update advances the cup, flow, state manager
 * and overlay.
 */
using UnityEngine;
using System.Collections.Generic;

public class YatzyHUDBoxes : FContainer
{
	public YatzyGameControllerFull yatzyController;

	/// <summary>
	/// All five dice, filled once by create. A die that is in neither scoredDice nor currRollDice
	/// is hidden and free for the next roll.
	/// </summary>
	public List<YatzyDice> theDice = new List<YatzyDice>();

	public List<YatzyDice> scoredDice = new List<YatzyDice>();
	public List<YatzyDice> currRollDice = new List<YatzyDice>();


	int numTimesDiceRolled;

	float areaWidth;
	float areaHeight;
	float gridWidth;

	/// <summary>
	/// Start point of every rolled die. The controller sets it after the cup has been created.
	/// </summary>
	public Vector2 theDiceCupPosition;
	
	YatzyYatzyUtil yatzyUtil = new YatzyYatzyUtil();



	public YatzyHUDBoxes(YatzyGameControllerFull controller)
	{
		yatzyController = controller;
		resetManual();
	}

	/// <summary>
	/// Empties both lists and hides every die, so all become available again. When the constructor
	/// calls this, theDice is still empty, so only the lists and the counter change.
	/// </summary>
	public void resetManual()
	{
		numTimesDiceRolled = 0;
		currRollDice.Clear();

		scoredDice.Clear();
		for(int i=0; i<theDice.Count; i++) {
			YatzyDice yd = theDice[i];
			yd.alpha = 0;
		}
	}

	/// <summary>
	/// Returns 0 to 4, the remainder of a random uint divided by 5.
	/// </summary>
	public int getRandomSpotForDice()
	{
		uint rand = Futilities.GetUINT();
		uint newRand = rand%5;
		int newRandInt = (int)newRand;
		return newRandInt;
	}

	public float getRandomRotation()
	{
		double rand = Futilities.GetDouble();
		float aFantasticRotation = (float)(rand*360.0);
		return aFantasticRotation;
	}

	/// <summary>
	/// Returns the first die that is in neither list, after giving it a new random face, removing
	/// its highlight and showing it. Returns null once all five are in use.
	/// </summary>
	public YatzyDice getAvailableDice()
	{
		for(int i=0; i<theDice.Count; i++) {
			YatzyDice aDice = theDice[i];
			bool isAvailable = false;
			if(isInScoredDice(aDice)) {
				isAvailable = true;
			}
			if(isInCurrRoll(aDice)) {
				isAvailable = true;
			}
			if(isAvailable == false) {

				aDice.hideHighlight();
				aDice.setupDice();
				aDice.alpha = 1;
				return aDice;
			}
		}
		Debug.Log("ERROR!! trying to get a new die, but none available!");
		return null;
	}
	
	/// <summary>
	/// Hides the dice of the current roll, moves them back to the origin and empties the list,
	/// which makes them available again. Set-aside dice are left where they are.
	/// </summary>
	public void cleanCurrRoll()
	{
		for(int i=0; i<currRollDice.Count; i++) {
			YatzyDice aDice = currRollDice[i];
			aDice.alpha = 0;
			aDice.x = 0;
			aDice.y = 0;
		}
		currRollDice.Clear();
	}

	/// <summary>
	/// Returns a point on the unit circle. moveBy is 2×3.14/5 ≈ 1.256 rad, so slots sit about 72°
	/// apart, starting at rotationGiven and each shifted by up to 0.6 rad of jitter. For example,
	/// dieNumber 2, rotationGiven 0 and no jitter give an angle of 2.512 and the point (−0.808,
	/// 0.589).
	/// </summary>
	public Vector2 calcDesRollAroundPos(int dieNumber, float rotationGiven)
	{
		double m = 3.14f;
		double moveBy = (2.0*m)/5.0;
		double boostSpeed = 1.0;
		
		float speedJitter = (float)(Futilities.GetDouble()*0.1f);
		boostSpeed -= speedJitter;
		
		float rotation = dieNumber*(float)moveBy;
		rotation += rotationGiven;
		float rotationJitter = (float)(Futilities.GetDouble()*0.6f);
		rotation += rotationJitter;
		
		float xx = (float)System.Math.Cos(rotation);
		float yy = (float)System.Math.Sin(rotation);
		Vector2 position = new Vector2(xx, yy);
		return position;
	}

	/// <summary>
	/// Stretches the unit point into an ellipse with half-axes of 0.3 × board width and 0.25 ×
	/// height, centred in the middle of the board at 60% of the height. For example, an area of
	/// 1000 by 600 with a grid of 300 gives a board of 700, radii of 210 and 150, and a centre at
	/// (650, 360).
	/// </summary>
	public Vector2 calcDesRollScoreForAround(int dieNumber, float rotationGiven)
	{
		float boardWidth = this.areaWidth - this.gridWidth;
		Vector2 a = calcDesRollAroundPos(dieNumber, rotationGiven);
		a.x *= (boardWidth)*0.3f;
		a.y *= this.areaHeight*0.25f;
		a.x += this.gridWidth + boardWidth*0.5f;
		a.y += this.areaHeight*0.6f;
		return a;
	}


	/// <summary>
	/// The argument is overwritten, so this always rolls 5 minus the number of set-aside dice. It
	/// expects currRollDice to be empty, as cleanCurrRoll leaves it; otherwise fewer dice are free
	/// than are needed. All dice share one random base angle.
	/// </summary>
	public void rollDice(int howManyDice)
	{
		int numScored = this.scoredDice.Count;
		howManyDice = 5 - numScored;
		
		YatzySoundSpiderMan.playSound("snd_diceroll");
		int dieNumber = 0;
		float rot = (float)(Futilities.GetDouble()*6.28f);
		for (int i = 0; i < howManyDice; ++i) {
			
			YatzyDice theDice = getAvailableDice();
			this.currRollDice.Add(theDice);
			theDice.x = theDiceCupPosition.x;
			theDice.y = theDiceCupPosition.y;
			theDice.rotation = getRandomRotation();
			
			Vector2 newPos = calcDesRollScoreForAround(dieNumber, rot);
			
			// Each die starts at the cup with a random rotation and is tweened to its slot on the
			// ellipse.
			theDice.tweenToLocation(newPos.x, newPos.y, getRandomRotation());
			++dieNumber;
		}
		// Set-aside dice are not moved. They only receive the remaining slot numbers as their
		// resting spots. For example, with 2 set aside, 3 dice land on slots 0–2 and the set-aside
		// dice get slots 3 and 4 for a later returnToRollPosition.
		for(int j=0; j<scoredDice.Count; ++j) {
			YatzyDice aDice = scoredDice[j];
			Vector2 newPos = calcDesRollScoreForAround(dieNumber, rot);
			aDice.desPosition = newPos;
			++dieNumber;
		}
	}
	
	public bool isInCurrRoll(YatzyDice theDice)
	{
		for(int i=0; i<currRollDice.Count; i++) {
			YatzyDice aDice = currRollDice[i];
			if(aDice == theDice) {
				return true;
			}
		}
		return false;
	}

	public bool isInScoredDice(YatzyDice theDice)
	{
		for(int i=0; i<scoredDice.Count; i++) {
			YatzyDice aDice = scoredDice[i];
			if(aDice == theDice) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Reads index 12 of the score array, the slot that showCategory names "yatzy". The check
	/// counts the faces of all five dice, whichever list each is in.
	/// </summary>
	public bool isYatzy()
	{
		int[] scoreArray = getScoreArray();
		if(scoreArray[12] > 0) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Collects the faces of all five dice, hidden ones included, and passes them to the scorer.
	/// </summary>
	public int[] getScoreArray()
	{
		List<int> allFaces = new List<int>();
		for(int i=0; i<theDice.Count; i++) {
			allFaces.Add(theDice[i].getFace());
		}
		int[] scoreArray = yatzyUtil.scoreDice(allFaces);
		return scoreArray;
	}
	
	public int getScore()
	{
		List<int> allFaces = new List<int>();
		for(int i=0; i<theDice.Count; i++) {
			allFaces.Add(theDice[i].getFace());
		}
		int score = yatzyController.gameManager.getScore(allFaces);
		return score;
	}

	public int getNumCurrRollDice()
	{
		return this.currRollDice.Count;
	}

	public int getNumScored()
	{
		return this.scoredDice.Count;
	}

	/// <summary>
	/// Bubble sort that orders the set-aside dice by face, highest first, because it swaps whenever
	/// the next face is larger. Each die is then tweened upright to the score box with the same
	/// index. For example, faces [2, 5, 3] become [5, 3, 2] and go to boxes 0, 1 and 2.
	/// </summary>
	public void sortTheDice()
	{
		// Sorted this bubble shizzle
		for(int m=0; m<scoredDice.Count; m++) {
			for(int i=0; i<scoredDice.Count-1; i++) {
				YatzyDice dice = scoredDice[i];
				int face = dice.getFace();
				YatzyDice diceNext = scoredDice[i+1];
				int faceNext = diceNext.getFace();

				if(faceNext > face) {
					scoredDice[i] = diceNext;
					scoredDice[i+1] = dice;
				}
			}
		}

		for(int i=0; i<scoredDice.Count; i++) {
			YatzyDice aDice = scoredDice[i];
			YatzyScoreBox aBox = yatzyController.scoreBoxes[i];
			float x = aBox.desX;
			float y = aBox.desY;
			aDice.tweenTo(x, y, 0, aBox.scale, 0.1f);
		}
	}
	/// <summary>
	/// A press on a die in neither list, which is a hidden die, is ignored. A die in the roll is
	/// set aside. A set-aside die goes back to the roll and to its resting spot. Re-sorting
	/// afterwards closes the gap in the row of set-aside dice.
	/// </summary>
	public void selectedDiceAtLocation(YatzyDice aDice)
	{
		bool inEitherCase = false;
		if(isInCurrRoll(aDice)) {
			inEitherCase = true;
		}
		if(isInScoredDice(aDice)) {
			inEitherCase = true;
		}
		if(inEitherCase == false) {
			return;
		}

		{
			YatzySoundSpiderMan.playSound("snd_got");
		}
		if(isInCurrRoll(aDice)) {
			this.currRollDice.Remove(aDice);
			this.scoredDice.Add(aDice);
		} else {
			this.scoredDice.Remove(aDice);
			this.currRollDice.Add(aDice);
			aDice.returnToRollPosition();
		}
		sortTheDice();
	}

	/// <summary>
	/// The dice size is a sixth of the smaller of the height and the board width.
	/// </summary>
	public void create(float rectangleWidth, float rectangleHeight, float widthForGrid)
	{
		this.areaWidth = rectangleWidth;
		this.areaHeight = rectangleHeight;
		this.gridWidth = widthForGrid;
		// Overrides the screen-centre position the controller sets before calling create, so HUD
		// coordinates match the game container's coordinates.
		this.x = 0;
		this.y = 0;

		float widthForBoard = rectangleWidth - widthForGrid;
		float diceSpace = widthForBoard;
		if(rectangleHeight < widthForBoard) {
			diceSpace = rectangleHeight;
		}
		// For example, an area of 1000 by 600 with a grid of 300 gives a board of 700. The smaller
		// value is 600, so diceSize is 100. A die sprite is 1.5 units wide, so on screen it
		// measures about 150.
		float diceSize = diceSpace/6.0f;

		// Each call adds five more dice, so create is meant to run once.
		for(int i=0; i<5; i++) {
			YatzyDice aDice = new YatzyDice(yatzyController, this);
			aDice.baseScale = diceSize;
			aDice.heldScale = diceSize*0.9f;
			aDice.scale = diceSize;
			aDice.diceIndex = i;
			aDice.createView(rectangleWidth, rectangleHeight);
			aDice.setupDice();
			theDice.Add(aDice);
			AddChild(aDice);
		}
	}
}

public class YatzyGameControllerFull
{
	public float screenWidth;
	public float screenHeight;
	public FContainer container;
	public int numUpdates;
	public double startTime;
	public YatzyGameStateMan gameStateMan;
	public MainMenu titleView;
	public YatzyHelpView helpView;
	public YatzyOptionsView optionsView;
	public YatzyCreditsView creditsView;
	public YatzySettingsView settingsView;
	public YatzyConfirmView confirmView;
	public YatzyPauseView pauseView;
	public int numResumes;
	public float speedFactor;
	public bool isBusy;
	public bool isGameOver;
	public RotateTheCup diceCup;
	public ScoreCard scoreCard;
	public YatzyHUDBoxes hudBoxes;
	public PreGame flowMan;
	public YatzyBanner scoreFloats;
	public YatzyPlayers players;
	public YatzyLastRollMarker lastRollMarker;
	public YatzyScoreCategoryLabel categoryLabel;
	public YatzyOverlay overlay;
	public YatzyRulesView rulesView;
	public PersonalScoreSheet rollButton;
	public YatzyMenu gameOverMenu;
	public YatzyStatsMenu statsMenu;
	public YatzyGameManager gameManager;
	public YatzyHighScoreView highScoreView;
	public YatzyHighScores highScores;
	public List<YatzyScoreBox> scoreBoxes = new List<YatzyScoreBox>();

	/// <summary>
	/// startTime is the baseline that countUpdate measures elapsed time from.
	/// </summary>
	public YatzyGameControllerFull()
	{
		numUpdates = 0;
		startTime = Futilities.getTimeSeconds();
	}

	/// <summary>
	/// Stacks 20 labels down from the top edge, each one twentieth of the screen height tall, with
	/// a die sprite at the centre.
	/// </summary>
	public void createTestLabels()
	{
		float labelY = screenHeight;
		Debug.Log("screen height = " + screenHeight);
		float labelHeight = screenHeight/20.0f;
		for(int i=0; i<20; i++) {
			FLabel aLabel = new FLabel("Helvetica", "TESTER-" + i);
			aLabel.SetAnchor(0.5f, 1.0f);
			aLabel.x = screenWidth/2.0f;
			aLabel.setTextHeight((int)labelHeight);
			aLabel.y = labelY;
			labelY -= aLabel.getTextHeight();
			container.AddChild(aLabel);
		}

		FSprite aDiceSprite = new FSprite("dice0");
		aDiceSprite.x = screenWidth/2.0f;
		aDiceSprite.y = screenHeight/2.0f;
		container.AddChild(aDiceSprite);
	}

	public void createView()
	{
		// The board gets 1.4 × height and the grid gets the rest, but the grid is never narrower
		// than five rows of height/10. For example, at 1280 by 720 the board would be 1008 and the
		// grid 272; the minimum of 360 applies, so the grid is 360 and the board 920.
		float widthForBoard = screenHeight*1.4f;
		float widthForGrid = screenWidth - widthForBoard;
		float gridRowHeight = screenHeight/10.0f;
		float minWidthForGrid = gridRowHeight*5.0f;
		if(widthForGrid < minWidthForGrid) {
			widthForGrid = minWidthForGrid;
			widthForBoard = screenWidth - widthForGrid;
		}

		FSprite aWhiteBox1 = new FSprite("yatzywhite");
		aWhiteBox1.x = widthForBoard*0.5f;
		aWhiteBox1.y = screenHeight*0.65f;
		aWhiteBox1.x += widthForGrid;
		float boardSpriteHeight = screenHeight*0.55f;
		aWhiteBox1.scale = boardSpriteHeight/aWhiteBox1.height;
		aWhiteBox1.alpha = 0.04f;
		container.AddChild(aWhiteBox1);

		float scale = 0.0f;
		// Builds five slots, each board/8 wide with a 10% gap, centred within the left 75% of the
		// board. For example, with a board of 920: scale is 115, spotWidth 126.5 and
		// remainingWidth 28.75. Slot 0 lands at x = 452 and y = 86.25, and its box scale is 103.5.
		for(int i=0; i<5; i++) {
			FSprite aWhiteBox = new FSprite("whitebox");
			aWhiteBox.alpha = 0.05f;
			scale = widthForBoard/8.0f;
			aWhiteBox.scale = scale/aWhiteBox.width;

			float bufferBetweenBoxes = scale*0.1f;
			float spotWidth = scale + bufferBetweenBoxes;
			float totalWidth = spotWidth*5;
			float remainingWidth = (widthForBoard - widthForBoard*0.25f - totalWidth)/2.0f;

			aWhiteBox.x = widthForGrid + remainingWidth + i*spotWidth + spotWidth/2;
			aWhiteBox.y = spotWidth/2 + bufferBetweenBoxes*2;
			container.AddChild(aWhiteBox);

			YatzyScoreBox aBox = new YatzyScoreBox();
			aBox.desX = aWhiteBox.x;
			aBox.desY = aWhiteBox.y;
			aBox.scale = scale*0.9f;
			scoreBoxes.Add(aBox);
		}

		hudBoxes = new YatzyHUDBoxes(this);
		hudBoxes.x = screenWidth/2.0f;
		hudBoxes.y = screenHeight/2.0f;
		// create resets the HUD position to the origin, so the centring on the two lines above
		// does not last.
		hudBoxes.create(screenWidth, screenHeight, widthForGrid);
		container.AddChild(hudBoxes);

		diceCup = new RotateTheCup(this);
		diceCup.CreateIt(screenWidth, screenHeight, widthForGrid);
		container.AddChild(diceCup);
		// The cup's position can only be copied after CreateIt has placed the cup.
		hudBoxes.theDiceCupPosition = diceCup.GetPosition();

		float optionsButtonHeight = 32.0f;
		scoreCard = new ScoreCard(this);
		scoreCard.Build(widthForGrid, screenHeight, optionsButtonHeight);
		scoreCard.BuildPopup(widthForGrid, screenWidth, screenHeight);
		container.AddChild(scoreCard);

		TextureMaker textureMaker = new TextureMaker();
		// The texture's pixel size is its size in points multiplied by resourceScale, so the
		// button keeps full detail at the higher resolution levels.
		Texture2D optionsTexture = textureMaker.createButtonTexture((int)(widthForGrid*Futile.resourceScale), (int)(optionsButtonHeight*Futile.resourceScale));
		string optionsElementName = Futilities.addTextureElement("OptionButton", optionsTexture);
		FButton optionsButton = new FButton(optionsElementName, optionsElementName);
		optionsButton.sprite.width = widthForGrid;
		optionsButton.sprite.height = optionsButtonHeight;
		optionsButton.x += widthForGrid/2.0f;
		optionsButton.y += optionsButtonHeight/2.0f;
		optionsButton.AddLabel("HelveticaStroke", "OPTIONS", new Color(1.0f, 1.0f, 0.0f));
		optionsButton.label.setTextHeight(optionsButtonHeight*0.5f);
		optionsButton.label.SetAnchor(0.5f, 0.6f);
		optionsButton.SignalPress += OnPressOptions;
		container.AddChild(optionsButton);

		scoreFloats = new YatzyBanner(this);
		scoreFloats.Build(screenWidth, screenHeight, widthForGrid);
		container.AddChild(scoreFloats);

		players = new YatzyPlayers(this);

		float markerHeight = screenHeight/7.0f;
		float widthForBoardArea = screenWidth - widthForGrid;
		lastRollMarker = new YatzyLastRollMarker();
		lastRollMarker.sprite = new FSprite("lastroll");
		lastRollMarker.scale = markerHeight/lastRollMarker.sprite.height*0.5f;
		lastRollMarker.offset = lastRollMarker.sprite.height*0.5f;
		lastRollMarker.position = new Vector2(widthForBoardArea/2.0f + widthForGrid, screenHeight/2.0f);
		lastRollMarker.sprite.isVisible = false;
		container.AddChild(lastRollMarker.sprite);

		rollButton = new PersonalScoreSheet(this);
		rollButton.CreateTheInterior(screenWidth, screenHeight, widthForGrid);
		container.AddChild(rollButton);

		gameOverMenu = new YatzyMenu(this);
		gameOverMenu.createView(screenWidth, screenHeight, widthForGrid);
		container.AddChild(gameOverMenu);

		categoryLabel = new YatzyScoreCategoryLabel(this);
		categoryLabel.createView(screenWidth, screenHeight);
		YatzyScoreBox middleBox = scoreBoxes[2];
		categoryLabel.x = middleBox.desX;
		// Puts the category label one slot width above the middle score slot; scale holds the
		// value from the last pass of the slot loop.
		categoryLabel.y = middleBox.desY + scale;
		container.AddChild(categoryLabel);

		overlay = new YatzyOverlay();
		overlay.create(screenWidth, screenHeight);
		container.AddChild(overlay);

		rulesView = new YatzyRulesView(this);
		rulesView.createView(screenWidth, screenHeight);

		highScoreView = new YatzyHighScoreView(this);
		highScoreView.createView(screenWidth, screenHeight);

		statsMenu = new YatzyStatsMenu(this);
		statsMenu.createView(screenWidth, screenHeight);

		flowMan = new PreGame(this);
		flowMan.MustChangeGameLogic(500);

		highScores = new YatzyHighScores();
	}

	public void OnPressOptions(FButton target)
	{
		YatzySoundSpiderMan.playClick();
		overlay.MoveToFront();
		optionsView.showOptions();
	}

	/// <summary>
	/// The screen size must be stored before createView, which reads it. gameManager is created at
	/// the end, and getScore needs it.
	/// </summary>
	public void init(float width, float height)
	{
		screenWidth = width;
		screenHeight = height;
		createView();

		gameStateMan = new YatzyGameStateMan(this, screenWidth, screenHeight);

		titleView = new MainMenu(this);
		titleView.createView(screenWidth, screenHeight);

		helpView = new YatzyHelpView(this);
		helpView.createView(screenWidth, screenHeight);

		optionsView = new YatzyOptionsView(this);
		optionsView.createView(screenWidth, screenHeight);

		creditsView = new YatzyCreditsView(this);
		creditsView.createView(screenWidth, screenHeight);

		settingsView = new YatzySettingsView(this);
		settingsView.createView(screenWidth, screenHeight);

		confirmView = new YatzyConfirmView(this);
		confirmView.createView(screenWidth, screenHeight);

		pauseView = new YatzyPauseView(this);
		pauseView.createView(screenWidth, screenHeight);

		gameManager = new YatzyGameManager();

		YatzyTracker.init();
		Application.runInBackground = true;
		EtceteraAndroid.setSystemUiVisibilityToLowProfile(true);
	}

	public void countUpdate()
	{
		numUpdates++;
		double now = Futilities.getTimeSeconds();
		double elapsed = now - startTime;
		double updatesPerSecond = numUpdates/elapsed;
	}

	public void onPause()
	{
		pauseView.showPopup();
	}

	public void onWelcomeBack()
	{
		YatzyTracker.logEvent("WELCOME_BACK");
	}

	/// <summary>
	/// Advances the subsystems once per frame in a fixed order: cup, flow, state and overlay. The
	/// null checks skip any part that has not been built yet.
	/// </summary>
	public void update()
	{
		if(diceCup != null) {
			diceCup.PulseShit();
		}
		if(flowMan != null) {
			flowMan.UpdateGameLogic();
		}
		if(gameStateMan != null) {
			gameStateMan.update();
		}
		if(overlay != null) {
			overlay.update();
		}
	}
}
