using System.Collections.Generic;

/// <summary>
/// Scores a hand for every category in ScoreCard's order; faces 0 to 5 stand for 1 to 6 pips.
/// </summary>
public class YatzyYatzyUtil
{
	public int[] scoreDice(List<int> faces)
	{
		int[] scores = new int[14];
		int[] counts = new int[6];
		int sum = 0;
		foreach(int face in faces)
		{
			counts[face]++;
			sum += face + 1;
		}

		int most = 0;
		bool hasPair = false;
		bool hasThree = false;
		int run = 0;
		int longestRun = 0;
		for(int i = 0; i < 6; i++)
		{
			scores[i] = (i + 1) * counts[i];
			most = System.Math.Max(most, counts[i]);
			hasPair |= counts[i] == 2;
			hasThree |= counts[i] == 3;
			// Consecutive faces present, for the straights.
			run = counts[i] > 0 ? run + 1 : 0;
			longestRun = System.Math.Max(longestRun, run);
		}

		scores[6] = most >= 3 ? sum : 0;
		scores[7] = most >= 4 ? sum : 0;
		scores[8] = hasThree && hasPair ? 25 : 0;
		scores[9] = longestRun >= 4 ? 30 : 0;
		scores[10] = longestRun >= 5 ? 40 : 0;
		scores[11] = sum;
		scores[12] = most >= 5 ? 50 : 0;
		// Slot 13 (the bonus) stays 0: ScoreCard works it out from the saved upper scores.
		return scores;
	}
}
