/*
 * Builds and runs a full-screen popup menu. createView centres the view, then CreateTheButtons
 * fills a ButtonColumn with four coloured buttons and fits a logo into the space above them.
 * MakeButton sets each button at initY and then lowers initY by initialSpacing, but the column
 * repositions the buttons afterwards anyway. The single-player button hands off to the
 * controller's flowMan and closes the menu, while the other three only show a message. TweenItIn
 * slides the view up from below the screen.
 */
using UnityEngine;

public class MainMenu : YatzyPopupView
{
	float initX = 0f;
	float initY = 0f;
	float initialSpacing = 0f;
	float finalSpacing = 0f;

	public MainMenu(YatzyGameControllerFull theReference)
	: base(theReference)
	{
	}

	public void TweenIn()
	{
		float ny = this.y;
		// The view is dropped to minus half the screen height, then tweened back to its stored y
		// over 0.4 s with a BackOut overshoot.
		this.y = (float)(-1.0 * Futile.screen.pixelHeight / 2.0 );

		TweenConfig tc = new TweenConfig();
		tc.floatProp("y",ny,false);
		tc.setEaseType(EaseType.BackOut);
		Go.to(this,0.4f,tc);
	}

	public void TweenItIn()
	{
		// Running tweens are killed first so that a slide still in progress does not compete with
		// the new one.
		Go.killAllTweensWithTarget(this);
		TweenIn();
		showPopup();
	}
	
	public FButton MakeButton(string str,float trueWidth,float trueHeight)
	{
		// The atlas is keyed by size, so each width and height pair generates its white box
		// texture only once, and later buttons of the same size reuse it.
		string atlasName = "TheCycleButton" + trueWidth + trueHeight;

		if(!Futile.atlasManager.DoesContainAtlas(atlasName))
		{
			TextureMaker textureMaker = new TextureMaker();
			Texture2D texture = textureMaker.createWhiteBoxTexture((int)(trueWidth*Futile.resourceScale),(int)(trueHeight*Futile.resourceScale));
			Futile.atlasManager.LoadAtlasFromTexture(atlasName,texture);	
		}

		FButton button = new FButton(atlasName);
		button.AddLabel("HelveticaStroke",str,new Color(1f,1f,1f));
		// The label is scaled so that its text is 40% of the button height.
		button.label.scale = (trueHeight / button.label.textRect.height) * 0.4f;
		button.label.SetAnchor(0.5f,0.55f);
		button.y = initY;
		button.x = 0f;
		initY -= initialSpacing;
		return button;
	}

	public void CreateTheButtons(float width,float height)
	{
		FSprite sprite = createBackground(width,height);
		sprite.color = new UnityEngine.Color(0f,0.6f,0f);

		ButtonColumn column = new ButtonColumn(gameController);

		// The layout is derived from the view height. For example, a height of 900 gives a button
		// height of 100, an element width of 700 and a column spacing of 120.
		float buttonHeight = height / 9.0f;
		float elementWidth = buttonHeight * 7f;

		FButton s1 = MakeButton("SINGLE PLAYER",elementWidth,buttonHeight);
		s1.SetColors(new UnityEngine.Color(0f,0.5f,1f),new UnityEngine.Color(1f,1f,1f));
		s1.SignalPress += SinglePlayer;
		column.AddChild(s1);

		FButton s2 = MakeButton("YOU vs COMPUTER",elementWidth,buttonHeight);
		s2.SetColors(new UnityEngine.Color(0f,1f,0.5f),new UnityEngine.Color(1f,1f,1f));
		s2.SignalPress += VersusComputer;
		column.AddChild(s2);

		FButton s4 = MakeButton("PASS n PLAY",elementWidth,buttonHeight);
		s4.SetColors(new UnityEngine.Color(0.5f,1f,1f),new UnityEngine.Color(1f,1f,1f));
		s4.SignalPress += VersusFriend;
		column.AddChild(s4);

		FButton s5 = MakeButton("WORLD WIDE MULTIPLAYER",elementWidth,buttonHeight);
		s5.SetColors(new UnityEngine.Color(1f,0f,0.5f),new UnityEngine.Color(1f,1f,1f));
		s5.SignalPress += VersusOtherGuys;
		column.AddChild(s5);

		// A spacing of 1.2 button heights leaves a gap of 20% between buttons.
		column.PlaceThemVertically(buttonHeight+(buttonHeight*0.2f));

		this.AddChild(column);

		FSprite logo = new FSprite("yatzyaddictlogo"); 
		float logoWidth = logo.width;
		// The logo is sized to 90% of half the height the column leaves free, and centred in the
		// upper part.
		float halfFreeHeight = (height - column.GetUsedHeightInPixels()) / 2.0f;
		// With height 900 and four buttons at spacing 120, the used height is 480 and
		// halfFreeHeight is 210, so the logo starts at y = 240 + 105 = 345.
		logo.y = column.GetUsedHeightInPixels() / 2.0f + (halfFreeHeight/2.0f);
		logo.scale = (halfFreeHeight / logo.height) * 0.9f;
		float maxLogoWidth = width * 0.9f;
		// If the height-based scale makes the logo wider than 90% of the view, the scale is
		// recomputed from logoWidth, which holds the unscaled width captured before any scaling.
		if(logo.width > maxLogoWidth)
		{
			logo.scale = maxLogoWidth / logoWidth;
		}
		this.AddChild(logo);
		// These shifts move the column down by a quarter of the free height and the logo down by
		// an eighth. In the example above, that puts the logo at 292.5.
		column.y -= (halfFreeHeight/2.0f);
		logo.y -= (halfFreeHeight/4.0f);
	}

	public override void createView(float width,float height)
	{
		base.createView(width,height);
		// The view is moved to the screen centre so that children laid out around the origin end
		// up centred.
		x = width / 2.0f;
		y = height / 2.0f;
		CreateTheButtons(width,height);
		this.isActive = false;
	}
	
	public void CloseMenu()
	{
		hidePopup();
		YatzySoundSpiderMan.playCloseSound();
	}
	
	public void SinglePlayer(FButton sender)
	{
		UnityEngine.Debug.Log("SINGLE PLAYER");

		// The controller's flowMan sets up the single-player game before the menu hides.
		gameController.flowMan.SelectSinglePlayer();
		CloseMenu();
	}
	
	public void VersusComputer(FButton sender)
	{
		UnityEngine.Debug.Log("YOU VS COMPUTER");

		// This handler and the other two modes leave the menu open and only show a message.
		gameController.confirmView.showMessage("COMING SOON!","WE ARE WORKING AROUND THE CLOCK TO GET YOU NEW FEATURES!\n" +
		                                                       "STAY TUNED!\nTHANK YOU!\n   -Toby");
	}
	
	public void VersusFriend(FButton sender)
	{
		UnityEngine.Debug.Log("PASS n PLAY");
		gameController.confirmView.showMessage("COMING SOON!","WE ARE WORKING AROUND THE CLOCK TO GET YOU NEW FEATURES!\n" +
		                                                       "STAY TUNED!\nTHANK YOU!\n   -Toby");
	}
	
	public void VersusOtherGuys(FButton sender)
	{
		UnityEngine.Debug.Log("NETWORK GAME");

		gameController.confirmView.showMessage("COMING SOON!","WE ARE WORKING AROUND THE CLOCK TO GET YOU NEW FEATURES!\n" +
		                                                       "STAY TUNED!\nTHANK YOU!\n   -Toby");
	}
	
	public void BackToMenu(FButton sender)
	{
		YatzySoundSpiderMan.playCloseSound();
		hidePopup();
		// After hiding itself, the menu brings the title view back.
		gameController.titleView.showPopup();
	}

	public void CloseMe(FButton sender)
	{
		CloseMenu();
	}
	
	public override void process()
	{
		base.process();
	}
}
