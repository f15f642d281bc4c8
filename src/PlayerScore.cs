/// <summary>
/// Holds fourteen score slots where -1 marks an unused slot. GetScore sums the used slots and adds
/// 100 for each yatzy after the first, so a yatzyCount of 3 adds 200.
/// </summary>
public class PlayerScore
{
	public int[] array = new int[14];
	public int yatzyCount;
	public string playerName;

	public PlayerScore()
	{
		playerName = "toby";
		Wipe();
	}

	public void SetRoll(int row,int roll)
	{
		array[row] = roll;
	}

	public int GetScore()
	{
		int total = 0;
		for(int i = 0; i < 14; ++i)
		{
			int d = array[i];
			if(d != -1)
			{
				total += d;
			}
		}

		int bonusYahtzees = yatzyCount;
		bonusYahtzees--;

		if(bonusYahtzees > 0)
		{
			total += bonusYahtzees * 100;
		}

		return total;
	}

	public void Wipe()
	{
		for(int i = 0; i < 14; ++i)
		{
			array[i] = -1;
		}

		yatzyCount = 0;
	}
}
