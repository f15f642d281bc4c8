/// <summary>
/// Stacks its children in a vertical column centred on the container's origin, first child at the
/// top and each next one `height` lower; PlaceThemVertically also stores that spacing, which
/// GetUsedHeightInPixels multiplies by the child count. With 4 children and height 10, the centres
/// land at 15, 5, -5 and -15.
/// </summary>
public class ButtonColumn : FContainer
{
	private YatzyGameControllerFull controller;
	private float spacing = 0f;

	public ButtonColumn(YatzyGameControllerFull theController)
	{
		this.controller = theController;
	}

	public int GetUsedHeightInPixels()
	{
		int count = GetChildCount();

		int height = (int)(count * spacing);

		return height;
	}

	public void PlaceThemVertically(float height)
	{
		this.spacing = height;
		
		int count = GetChildCount();
		float center = count * height;
		float firstCenter = center / 2f;
		firstCenter -= height / 2f;

		for (int i = 0; i < count; i = i + 1)
		{
			FNode node = GetChildAt(i);
			node.y = firstCenter;
			firstCenter -= height;
		}
	}
}
