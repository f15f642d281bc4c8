/// <summary>
/// The game's logo and a close button.
/// </summary>
public class YatzyCreditsView : YatzyPopupView
{
	public YatzyCreditsView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		x = width/2.0f;
		y = height/2.0f;
		float panelWidth = width*0.75f;
		createBackground(panelWidth, height);
		FSprite logo = new FSprite("yatzyaddictlogo");
		logo.scale = panelWidth*0.8f/logo.width;
		logo.y = height*0.1f;
		AddChild(logo);
		addButton("CLOSE", -height*0.4f, height/20.0f*1.6f, closeView);
	}
}
