/*
 * Shows a game-over screen centred on the board: a "gameover" sprite above a transparent button
 * that covers the whole screen and catches any tap. A tap hides the screen and hands control to
 * the flow manager. The screen stays hidden until show is called.
 */
using UnityEngine;

public class YatzyMenu : FContainer
{
	public YatzyGameControllerFull mainGame;

	FButton clearBoxButton;

	public YatzyMenu(YatzyGameControllerFull controller)
	{
		mainGame = controller;
	}

	public void show()
	{
		this.isVisible = true;
		this.MoveToFront();
	}

	public void hide()
	{
		this.isVisible = false;
	}

	void OnPress(FButton target)
	{
		hide();
		mainGame.flowMan.MustChangeGameLogic(11200);
	}

	public void createView(float rectangleWidth, float rectangleHeight, float widthForGrid)
	{
		float widthForBoard = rectangleWidth - widthForGrid;
		this.x = widthForGrid + widthForBoard/2;
		this.y = rectangleHeight/2;

		TextureMaker textureMaker = new TextureMaker();
		Texture2D clearTexture = textureMaker.createColorTexture(200, 0, 0, 0);
		Futile.atlasManager.LoadAtlasFromTexture("CLEARBOXX", clearTexture);

		clearBoxButton = new FButton("CLEARBOXX");
		clearBoxButton.sprite.width = rectangleWidth;
		clearBoxButton.sprite.height = rectangleHeight;
		// Cancels out the container's own offset so the button covers the full screen. For
		// example, at a width of 1280 with a grid of 360, this.x is 820 and the button's local x
		// is −820 + 640 = −180.
		clearBoxButton.x = -this.x + rectangleWidth/2;
		clearBoxButton.y = -this.y + rectangleHeight/2;
		clearBoxButton.isVisible = true;
		clearBoxButton.SignalPress += OnPress;
		AddChild(clearBoxButton);

		FSprite gameOverSprite = new FSprite("gameover");
		float gameOverHeight = rectangleHeight/5;
		gameOverSprite.scale = gameOverHeight/gameOverSprite.height;
		gameOverSprite.x = 0;
		gameOverSprite.y = rectangleHeight*0.25f;
		this.isVisible = false;
		AddChild(gameOverSprite);
	}
}
