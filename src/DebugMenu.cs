/*
 * A green debug popup that shows a title line, the DebugInfo text and a close button. show slides
 * it up from below the screen before calling showPopup, and closing it hides it and plays a sound.
 */
using UnityEngine;

public class DebugMenu : YatzyPopupView
{


	public DebugMenu(YatzyGameControllerFull controller) : base(controller)
	{
		
	}
	
	public void tweenInFromBottom()
	{
		
		// The current y is where the popup comes to rest; it starts at the bottom edge and tweens
		// back over 0.5 seconds.
		float desY=y;
		y = -Futile.screen.pixelHeight/2;

		
		TweenConfig tweenConfig=new TweenConfig();


		tweenConfig.floatProp("y",desY,false);
		
		tweenConfig.setEaseType(EaseType.BackIn);
		Go.to (this,0.5f,tweenConfig);
	}
	public void show()
	{
		
		// The tween runs before showPopup is called.
		tweenInFromBottom();
		
		showPopup();
	}
	
	
	
	public string getText()
	{
		string text = "DEBUG MENU\n";
		text += DebugInfo.getText();
		return text;
	}
	
	
	
	public override void createView(float width,float height)
	{
		
		base.createView (width,height);
		
		
		x = width/2;
		y = height/2;
		 
		FSprite background=createBackground (width,height);

		background.color = new Color (.0f,.6f,.0f );
		

		float buttonHeight =height*.1f;
		
 string text = getText();
		
		FLabel label = new FLabel ("HelveticaStroke","M");
		float numLines = 32;


		// The text is sized to fit 32 lines: with height 640 each line is 20 units, so an "M"
		// label measuring 40 units tall gets scale 0.5.
		float lineHeight =height/numLines;


		label.scale =( lineHeight/label.textRect.height);

		label.SetAnchor (0,1);
		label.x = -(width/2)    ;
		label.y = height/2;
		 


		 AddChild(label);
		
		label.text = text;
		
		
		FButton closeButton = ButtonFactory.CreateImageButton("CLOSE",buttonHeight,.6f);
		closeButton.x = 0;
		closeButton.y = -height/2+buttonHeight;
		 
		 closeButton.SignalRelease += OnPressClose;
		AddChild(closeButton);

		
		isActive = false;
		
	}
	
	public void OnPressClose(FButton button)
	{

		hidePopup();
		
		YatzySoundSpiderMan.playCloseSound();
		
	}
	
	
	public override void process()
	{
		
		base.process();
		
	}
	
	

}
