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
		float lineHeight = createPanel(width, height, "PAUSED");
		addButton("RESUME", -height*0.4f, lineHeight*1.6f, closeView);
	}
}
