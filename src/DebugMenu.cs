using UnityEngine;

public class DebugMenu : YatzyPopupView
{


	public DebugMenu(YatzyGameControllerFull k) : base(k)
	{
		
	}
	
	public void tweenInFromBottom()
	{
		
		float ll=y;
		// The menu is moved below the screen and then tweened back to where it was.
		y = -Futile.screen.pixelHeight/2;

		
		TweenConfig p=new TweenConfig();


		p.floatProp("y",ll,false);
		
		p.setEaseType(EaseType.BackIn);
		Go.to (this,0.5f,p);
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
		
		float h = height;
		
		x = width/2;
		y = height/2;
		 
		FSprite s=createBackground (width,height);

		s.color = new Color (.0f,.6f,.0f );
		

		float delta34 =h*.1f;
		
 string s4 = getText();
		
		FLabel tf2 = new FLabel ("HelveticaStroke","M");
		float vf = 32;


		// The font scale makes one glyph line about 1/32 of the panel height.
		float jk =height/vf;


		tf2.scale =( jk/tf2.textRect.height);

		// Top-left anchor, so the text begins at the panel's top-left corner.
		tf2.SetAnchor (0,1);
		tf2.x = -(width/2)    ;
		tf2.y = height/2;
		 


		 AddChild(tf2);
		
		tf2.text = s4;
		
		
		FButton eee2 = ButtonFactory.CreateImageButton("CLOSE",delta34,.6f);
		eee2.x = 0;
		eee2.y = -h/2+delta34;
		 
		 eee2.SignalRelease += OnPressClose;
		AddChild(eee2);

		
		// Set last so it overrides whatever the base createView set.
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
