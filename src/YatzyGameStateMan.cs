using System.Collections.Generic;

/// <summary>
/// Runs the per-frame process of every shown popup in the game container.
/// </summary>
public class YatzyGameStateMan
{
	YatzyGameControllerFull gameController;

	public YatzyGameStateMan(YatzyGameControllerFull controller, float width, float height)
	{
		gameController = controller;
	}

	public void update()
	{
		// A popup may hide itself or open another while processing, so the children are copied
		// first.
		List<YatzyPopupView> views = new List<YatzyPopupView>();
		FContainer container = gameController.container;
		for(int i=0; i<container.GetChildCount(); i++) {
			YatzyPopupView view = container.GetChildAt(i) as YatzyPopupView;
			if(view != null && view.isActive) {
				views.Add(view);
			}
		}
		foreach(YatzyPopupView view in views) {
			view.process();
		}
	}
}
