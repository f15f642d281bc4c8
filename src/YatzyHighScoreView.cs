/*
 * Adds a popup to the base popup view that shows the all-time best score, and the best and average
 * scores of the last 1, 7 and 30 days, read from the controller's highScores. createView builds a
 * fixed layout once with placeholder text, so it must run before updateScores writes into those
 * labels. showScores refreshes the labels, slides the panel in from below and shows it. Close
 * hides the panel and reopens the stats menu.
 */
using UnityEngine;

public class YatzyHighScoreView : YatzyPopupView
{
	float buttonY;
	float buttonSpacing;
	FLabel allTimeTitleLabel;
	FLabel allTimeBestLabel;
	FLabel dayTitleLabel;
	FLabel dayBestLabel;
	FLabel dayAverageLabel;
	FLabel weekTitleLabel;
	FLabel weekBestLabel;
	FLabel weekAverageLabel;
	FLabel monthTitleLabel;
	FLabel monthBestLabel;
	FLabel monthAverageLabel;

	public YatzyHighScoreView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	/// <summary>
	/// The target is whatever y holds when this is called, so the panel must be at rest. It jumps
	/// to half a screen height below the origin and eases back with an overshoot over 0.4 s.
	/// </summary>
	public void tweenInFromBottom()
	{
		float desY = this.y;
		this.y = -Futile.screen.height/2.0f;
		TweenConfig tweenConfig = new TweenConfig();
		tweenConfig.floatProp("y", desY);
		tweenConfig.setEaseType(EaseType.BackOut);
		Go.to(this, 0.4f, tweenConfig);
	}

	public void showScores()
	{
		updateScores();
		tweenInFromBottom();
		showPopup();
	}

	public FButton createButton(string buttonText, float buttonWidth, float buttonHeight)
	{
		// The atlas name joins the width and the height, so buttons of the same size share one
		// texture. For example, width 100 and height 64 give "TheCycleButton10064".
		string elementName = "TheCycleButton" + buttonWidth + buttonHeight;
		if(!Futile.atlasManager.DoesContainElementWithName(elementName)) {
			TextureMaker textureMaker = new TextureMaker();
			Texture2D buttonTexture = textureMaker.createRoundedTexture((int)(buttonWidth*Futile.resourceScale), (int)(buttonHeight*Futile.resourceScale));
			Futile.atlasManager.LoadAtlasFromTexture(elementName, buttonTexture);
		}
		FButton aButton = new FButton(elementName);
		aButton.AddLabel("HelveticaStroke", buttonText, new Color(1.0f, 1.0f, 1.0f));
		// Scales the label text to 40% of the button height.
		aButton.label.scale = buttonHeight/aButton.label.textRect.height*0.4f;
		aButton.label.SetAnchor(0.5f, 0.55f);
		aButton.y = buttonY;
		aButton.x = 0;
		// Each new button sits one spacing below the previous one.
		buttonY -= buttonSpacing;
		AddChild(aButton);
		return aButton;
	}

	public void updateScores()
	{
		long allTimeBest = gameController.highScores.getAllTimeHighScore();

		long dayBest = gameController.highScores.getBestScore(1);
		double dayAverage = gameController.highScores.getAverageScore(1);
		// Formats with two decimals; for example, 123.456 becomes "123.46".
		string dayAverageText = string.Format("{0:0.00}", dayAverage);

		long weekBest = gameController.highScores.getBestScore(7);
		double weekAverage = gameController.highScores.getAverageScore(7);
		string weekAverageText = string.Format("{0:0.00}", weekAverage);

		long monthBest = gameController.highScores.getBestScore(30);
		double monthAverage = gameController.highScores.getAverageScore(30);
		string monthAverageText = string.Format("{0:0.00}", monthAverage);

		allTimeBestLabel.text = "BEST : " + allTimeBest;
		dayBestLabel.text = "BEST : " + dayBest;
		weekBestLabel.text = "BEST : " + weekBest;
		monthBestLabel.text = "BEST : " + monthBest;
		dayAverageLabel.text = "AVERAGE : " + dayAverageText;
		weekAverageLabel.text = "AVERAGE : " + weekAverageText;
		monthAverageLabel.text = "AVERAGE : " + monthAverageText;
	}

	FLabel createLine(string lineText, float lineY, float lineScale)
	{
		FLabel aLabel = new FLabel("Helvetica", lineText);
		aLabel.scale = lineScale;
		aLabel.y = lineY;
		AddChild(aLabel);
		return aLabel;
	}

	public override void createView(float rectangleWidth, float rectangleHeight)
	{
		base.createView(rectangleWidth, rectangleHeight);
		buttonSpacing = rectangleHeight/9.0f;

		float buttonWidth = buttonSpacing*5.0f;
		float buttonHeight = buttonSpacing*0.8f;
		float boxWidth = rectangleWidth*0.75f;
		float boxHeight = rectangleHeight*1.0f;
		this.x = rectangleWidth/2.0f;
		this.y = rectangleHeight/2.0f;

		FSprite background = createBackground(boxWidth, boxHeight);
		background.color = new Color(0.0f, 0.6f, 0.0f);

		FSprite titleSprite = new FSprite("hiscore");
		AddChild(titleSprite);

		Color headingColor = new Color(1.0f, 1.0f, 0.0f);
		float numLines = 20.0f;
		// Lines are one twentieth of the height. For example, at a height of 600 the line height
		// is 30. Layout starts half a line below the top edge at 285, the title sits at 225, and
		// the first heading at 165.
		float lineHeight = rectangleHeight/numLines;
		float lineY = rectangleHeight/2.0f;
		lineY -= lineHeight/2.0f;
		lineY -= lineHeight*2.0f;
		titleSprite.y = lineY;
		lineY -= lineHeight*2.0f;

		allTimeTitleLabel = new FLabel("Helvetica", "ALL TIME SCORE");
		allTimeTitleLabel.color = headingColor;
		// The heading is sized to one line tall, and the other lines reuse its scale.
		allTimeTitleLabel.scale = lineHeight/allTimeTitleLabel.getTextHeight();
		allTimeTitleLabel.y = lineY;
		lineY -= lineHeight;
		AddChild(allTimeTitleLabel);
		float lineScale = allTimeTitleLabel.scale;

		allTimeBestLabel = createLine("BEST : 123123", lineY, lineScale);
		lineY -= lineHeight;
		lineY -= lineHeight;

		dayTitleLabel = createLine("LAST 24 HOUR SCORES", lineY, lineScale);
		dayTitleLabel.color = headingColor;
		lineY -= lineHeight;
		dayBestLabel = createLine("BEST : 123123", lineY, lineScale);
		lineY -= lineHeight;
		dayAverageLabel = createLine("AVERAGE : 123123", lineY, lineScale);
		lineY -= lineHeight;
		lineY -= lineHeight;

		weekTitleLabel = createLine("LAST 7 DAY SCORES", lineY, lineScale);
		weekTitleLabel.color = headingColor;
		lineY -= lineHeight;
		weekBestLabel = createLine("BEST : 123123", lineY, lineScale);
		lineY -= lineHeight;
		weekAverageLabel = createLine("AVERAGE : 123123", lineY, lineScale);
		lineY -= lineHeight;
		lineY -= lineHeight;

		monthTitleLabel = createLine("LAST 30 DAY SCORES", lineY, lineScale);
		monthTitleLabel.color = headingColor;
		lineY -= lineHeight;
		monthBestLabel = createLine("BEST : 123123", lineY, lineScale);
		lineY -= lineHeight;
		monthAverageLabel = createLine("AVERAGE : 123123", lineY, lineScale);

		// The first button row is half a spacing above the bottom edge.
		buttonY = -(rectangleHeight/2.0f);
		buttonY += buttonSpacing/2.0f;

		float buttonPadding = 8.0f;
		FButton closeButton = createButton("CLOSE", buttonWidth/2.0f, buttonHeight);
		closeButton.SetColors(new Color(1.0f, 0.0f, 0.5f), new Color(1.0f, 1.0f, 1.0f));
		// Moves the close button to the left edge of the box. For example, at 1000 by 600:
		// boxWidth is 750 and the button is 166.7 wide. Its x is −375 + 83.3 + 8 = −283.7, and its
		// y is −266.7 + 8 = −258.7.
		closeButton.x = -(boxWidth/2.0f);
		closeButton.x += buttonWidth/2.0f/2.0f;
		closeButton.x += buttonPadding;
		closeButton.y += buttonPadding;
		closeButton.SignalPress += OnPressClose;

		isActive = false;
	}

	public void OnPressClose(FButton target)
	{
		hidePopup();
		YatzySoundSpiderMan.playClick();
		gameController.statsMenu.show();
	}

	public override void process()
	{
		base.process();
	}
}
