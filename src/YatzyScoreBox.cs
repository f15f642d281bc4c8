/// <summary>
/// Holds the target position and scale of one slot for a set-aside die; the controller's createView
/// fills it and sortTheDice tweens dice onto it.
/// </summary>
public class YatzyScoreBox
{
	public float desX;
	public float desY;
	public float scale;

	public YatzyScoreBox()
	{
	}
}
