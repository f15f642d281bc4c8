/// <summary>
/// Shown when the app is paused; RESUME closes it.
/// </summary>
public class YatzyPauseView : YatzyPopupView
{
	public YatzyPauseView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		x = width/2.0f;
		y = height/2.0f;
		float panelWidth = width*0.75f;
		createBackground(panelWidth, height*0.5f);
		float lineHeight = height/20.0f;
		addText("PAUSED", height*0.1f, lineHeight*2.0f, panelWidth*0.9f);
		addButton("RESUME", -height*0.12f, lineHeight*1.6f, closeView);
	}
}
