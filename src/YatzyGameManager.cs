using System.Collections.Generic;

public class YatzyGameManager
{
	/// <summary>
	/// The sum of the dice's pips; faces 0 to 5 stand for 1 to 6.
	/// </summary>
	public int getScore(List<int> faces)
	{
		int score = 0;
		foreach(int face in faces)
		{
			score += face + 1;
		}
		return score;
	}
}
