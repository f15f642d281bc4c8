/*
 * Starts the game. start sets up Futile's resolution levels, atlases and fonts, then builds a root
 * container. The root holds a full-screen felt background and a game container shifted so its
 * origin is the bottom-left corner. The controller is created in that container, and its update is
 * driven by the root container's update. Application quit, focus and pause callbacks become
 * tracker events; a pause also shows the pause popup, and a resume is counted.
 */
using UnityEngine;

public class YatzyMain
{
	YatzyGameControllerFull yatzyController;
	FSprite backgroundSprite;
	FStage stage;

	public YatzyMain()
	{
	}

	public void setupFutile()
	{
		Futilities.init();

		FutileParams fparams = new FutileParams(true, true, false, false);
		// Each level pairs a screen size with a resource scale and an asset suffix, and Futile
		// picks one of them for the device.
		fparams.AddResolutionLevel(480.0f, 1.0f, 1.0f, "_Scale1");
		fparams.AddResolutionLevel(960.0f, 2.0f, 2.0f, "_Scale2");
		fparams.AddResolutionLevel(1024.0f, 2.0f, 2.0f, "_Scale2");
		fparams.AddResolutionLevel(1280.0f, 2.0f, 2.0f, "_Scale2");
		fparams.AddResolutionLevel(2048.0f, 4.0f, 4.0f, "_Scale4");
		// With a centred origin, stage point (0,0) is the middle of the screen.
		fparams.origin = new Vector2(0.5f, 0.5f);
		fparams.backgroundColor = new Color(0.0f, 0.24f, 0.0f);
		Futile.instance.Init(fparams);

		Futile.atlasManager.LoadAtlas("Sprite_Atlas");
		Futile.atlasManager.LoadAtlas("Sprite1_Atlas");
		Futile.atlasManager.LoadAtlas("Sprite2_Atlas");
		Futile.atlasManager.LoadAtlas("Sprite3_Atlas");
		Futile.atlasManager.LoadAtlas("Sprite4_Atlas");
		Futile.atlasManager.LoadAtlas("Sprite5_Atlas");
		Futile.atlasManager.LoadAtlas("Sprite6_Atlas");
		Futile.atlasManager.LoadAtlas("Helvetica_Atlas");
		Futile.atlasManager.LoadFont("Helvetica", "Helvetica", "Helvetica", 0, 0);
		Futile.atlasManager.LoadAtlas("HelveticaStroke_Atlas");
		Futile.atlasManager.LoadFont("HelveticaStroke", "HelveticaStroke", "HelveticaStroke", 0, 0);
		Futile.atlasManager.LoadAtlas("HelveticaItalic_Atlas");
		Futile.atlasManager.LoadFont("HelveticaItalic", "HelveticaItalic", "HelveticaItalic", 0, 0);

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Debug.Log("PIXEL WIDTH = " + Futile.screen.pixelWidth);
		stage = Futile.stage;
	}

	public void start()
	{
		setupFutile();

		float screenWidth = Futile.screen.width;
		float screenHeight = Futile.screen.height;

		FContainer rootContainer = new FContainer();

		backgroundSprite = new FSprite("felt2");
		float backgroundScaleX = screenWidth/backgroundSprite.width;
		float backgroundScaleY = screenHeight/backgroundSprite.height;
		backgroundSprite.scaleX = backgroundScaleX;
		backgroundSprite.scaleY = backgroundScaleY;
		backgroundSprite.color = new Color(0.8f, 0.8f, 0.8f);
		rootContainer.AddChild(backgroundSprite);

		// After scaling, the background is as large as the screen. Shifting the game container by
		// half its width and half its height puts the container's (0,0) at the bottom-left corner,
		// matching the controller's layout, which uses 0 to width and 0 to height.
		float left = -backgroundSprite.width/2.0f;
		float top = backgroundSprite.height/2.0f;
		FContainer gameContainer = new FContainer();
		gameContainer.scaleX = 1.0f;
		gameContainer.scaleY = 1.0f;
		gameContainer.x = left;
		gameContainer.y = -top;
		rootContainer.AddChild(gameContainer);

		yatzyController = new YatzyGameControllerFull();
		// Must be assigned before init, because createView adds every child to this container.
		yatzyController.container = gameContainer;
		yatzyController.init(screenWidth, screenHeight);

		// Hooked up only after init, so the controller's parts already exist on the first update.
		rootContainer.ListenForUpdate(update);
		YatzyTracker.startSession();
		stage.AddChild(rootContainer);
	}

	public void onApplicationQuit()
	{
		YatzyTracker.logEvent("APP_QUIT");
	}

	public void onApplicationFocus(bool hasFocus)
	{
		if(hasFocus) {
			YatzyTracker.logEvent("APP_FOCUS&state=ENTER");
		} else {
			YatzyTracker.logEvent("APP_FOCUS&state=EXIT");
		}
	}

	public void onApplicationPause(bool isPaused)
	{
		if(isPaused) {
			YatzyTracker.logEvent("APP_PAUSE&state=ENTER");
			yatzyController.onPause();
		} else {
			YatzyTracker.logEvent("APP_PAUSE&state=EXIT");
			yatzyController.numResumes++;
		}
	}

	public void update()
	{
		yatzyController.update();
	}
}
