/// <summary>
/// Mutable integer rectangle whose inset helpers move the origin inward and shrink each side by
/// twice the inset. The relative variants derive the inset from the size, floor it at one, and
/// truncate it to int. For example, InsetRelative(0.1, 0.1) on a 25x8 rect at the origin gives dx
/// 2.5→2 and dy 0.8→1, leaving x 2, y 1, width 21 and height 6.
/// </summary>
public class IntRect
{
	public int x;

	public int y;

	public int width;

	public int height;

	public IntRect(int theWidth, int theHeight)
	{
		width = theWidth;
		height = theHeight;
	}

	public int MinSide()
	{
		int result = width;
		if (height < result)
		{
			result = height;
		}
		return result;
	}

	public int MaxSide()
	{
		int result = width;
		if (height > result)
		{
			result = height;
		}
		return result;
	}

	public int ScaledMaxSide(float factor)
	{
		int maxSide = MaxSide();
		float scaled = maxSide * factor;
		if (scaled < 1f)
		{
			scaled = 1f;
		}
		return (int)scaled;
	}

	public void Inset(int amount)
	{
		Inset(amount, amount);
	}

	public void Inset(int dx, int dy)
	{
		x += dx;
		y += dy;
		width -= dx * 2;
		height -= dy * 2;
	}

	public void InsetRelative(float factorX, float factorY)
	{
		float dx = width * factorX;
		if (dx < 1f)
		{
			dx = 1f;
		}
		float dy = height * factorY;
		if (dy < 1f)
		{
			dy = 1f;
		}
		Inset((int)dx, (int)dy);
	}

	public void InsetByMinSide(float factor)
	{
		float minSide = MinSide();
		float amount = minSide * factor;
		if (amount < 1f)
		{
			amount = 1f;
		}
		Inset((int)amount, (int)amount);
	}
}
