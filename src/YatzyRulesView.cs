/// <summary>
/// The scoring rules, as the score card counts them.
/// </summary>
public class YatzyRulesView : YatzyPopupView
{
	public YatzyRulesView(YatzyGameControllerFull controller) : base(controller)
	{
	}

	public override void createView(float width, float height)
	{
		base.createView(width, height);
		// Ten lines at height/20 each make the block half the screen height. It is shrunk as a
		// whole to fit 0.9 of the panel. The text is fixed strings, so a scoring change must be
		// copied here by hand.
		createTextPage(width, height, "RULES",
			"1's TO 6's : THE SUM OF THAT NUMBER\n" +
			"BONUS : 35 WHEN 1's TO 6's SUM TO 63 OR MORE\n" +
			"3X : THE SUM OF ALL DICE WITH THREE ALIKE\n" +
			"4X : THE SUM OF ALL DICE WITH FOUR ALIKE\n" +
			"FULL HOUSE : 25\n" +
			"SMALL STRAIGHT (FOUR IN A ROW) : 30\n" +
			"LARGE STRAIGHT (FIVE IN A ROW) : 40\n" +
			"CHANCE : THE SUM OF ALL DICE\n" +
			"YATZY (FIVE ALIKE) : 50\n" +
			"EACH FURTHER YATZY : 100");
	}
}
