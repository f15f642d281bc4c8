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
		// createPanel sets panelWidth to three quarters of the screen width, so it must run before
		// the logo is scaled.
		float lineHeight = createPanel(width, height, "CREDITS");
		FSprite logo = new FSprite("yatzyaddictlogo");
		// On an 800-wide screen the panel is 600, so a logo element 120 wide gets scale 4.
		logo.scale = panelWidth*0.8f/logo.width;
		logo.y = height*0.05f;
		AddChild(logo);
		addButton("CLOSE", -height*0.4f, lineHeight*1.6f, closeView);
	}
}
