/// <summary>
/// How to play a turn on this screen.
/// </summary>
public class YatzyHelpView : YatzyPopupView
{
	public YatzyHelpView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		// The six lines are joined by newlines, so setText counts the '\n' breaks and makes the
		// label six line heights tall, then shrinks it if it is wider than 0.9 of the panel.
		createTextPage(width, height, "HOW TO PLAY",
			"TAP THE CUP TO ROLL THE DICE\n" +
			"YOU GET 3 ROLLS A ROUND\n" +
			"TAP DICE TO KEEP THEM IN THE RACK\n" +
			"TAP A KEPT DIE TO THROW IT AGAIN\n" +
			"TAP A ROW, THEN THE BOX TO SCORE IT\n" +
			"A GAME IS THIRTEEN ROUNDS");
	}
}
