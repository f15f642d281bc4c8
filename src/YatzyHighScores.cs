/*
 * Keeps scores in a YatzySaveData store with one "ALLTIME" key for the record and one key per
 * game. Each game key is its time in whole seconds written as decimal digits. Queries turn each
 * key back into a day age and filter by it, and every add drops entries older than 32 days before
 * saving. The constructor writes ALLTIME as 0 before init is called on the store.
 */
using UnityEngine;
using System.Collections.Generic;

public class YatzyHighScores
{
	YatzySaveData saveData;

	public YatzyHighScores()
	{
		saveData = new YatzySaveData();
		setAllTimeHighScore(0);
		saveData.init("HIGHSCORE", "highscore.txt", null);
	}

	public long getAllTimeHighScore()
	{
		long score = saveData.getLong("ALLTIME");
		return score;
	}

	public void setAllTimeHighScore(long score)
	{
		saveData.setLong("ALLTIME", score);
		Debug.Log("Setting all time high score! of " + score);
	}

	public bool isAllTimeHighScore(long score)
	{
		long best = getAllTimeHighScore();
		// The comparison uses >=, so equalling the record also counts as a new record.
		if(score >= best) {
			Debug.Log("ALL TIME HIGH SCORE!!!!");
			return true;
		}
		return false;
	}

	public void addHighScore(long score)
	{
		double now = Futilities.getTimeSeconds();
		// Games that end in the same second are written under the same key.
		long timeStamp = (long)now;
		if(isAllTimeHighScore(score)) {
			setAllTimeHighScore(score);
		}
		Debug.Log("ADD HIGH SCORE " + timeStamp + " = " + score);
		saveData.setLong("" + timeStamp, score);
		removeOldScores();
		saveData.save();
	}

	/// <summary>
	/// Compares day numbers rather than 24-hour spans. For example, a score from 2 seconds before a
	/// day boundary has age 1 just after that boundary.
	/// </summary>
	public long getAgeInDays(long timeStamp)
	{
		double now = Futilities.getTimeSeconds();
		long nowSeconds = (long)now;
		long secondsPerDay = 86400;
		long today = nowSeconds/secondsPerDay;
		long scoreDay = timeStamp/secondsPerDay;
		long age = today - scoreDay;
		return age;
	}

	public void removeOldScores()
	{
		List<string> keys = saveData.getKeys();
		foreach(string key in keys) {
			if(key != "ALLTIME") {
				long timeStamp = long.Parse(key);
				long age = getAgeInDays(timeStamp);
				// Keeping up to 32 days covers the longest query, which is 30 days.
				if(age > 32) {
					saveData.data.Remove(key);
				}
			}
		}
	}

	public long getBestScore(int numDays)
	{
		long best = 0;
		List<string> keys = saveData.getKeys();
		foreach(string key in keys) {
			long score = saveData.getLong(key);
			if(key != "ALLTIME") {
				long timeStamp = long.Parse(key);
				long age = getAgeInDays(timeStamp);
				// age <= numDays, so numDays 1 covers both today and yesterday. Returns 0 when no
				// score is in range.
				if(age <= numDays && score > best) {
					best = score;
				}
			}
		}
		return best;
	}

	public double getAverageScore(int numDays)
	{
		long numScores = 0;
		long totalScore = 0;
		List<string> keys = saveData.getKeys();
		foreach(string key in keys) {
			long score = saveData.getLong(key);
			if(key != "ALLTIME") {
				long timeStamp = long.Parse(key);
				long age = getAgeInDays(timeStamp);
				if(age <= numDays) {
					totalScore += score;
					numScores++;
				}
			}
		}
		// A period with no scores returns 0 instead of dividing by zero.
		if(numScores == 0) {
			return 0;
		}
		double average = (double)totalScore/(double)numScores;
		return average;
	}

	public void logSummary(int numDays)
	{
		Debug.Log("SCORE SUMMARY DAYS: " + numDays);
		Debug.Log("     HIGHSCORE    : " + getBestScore(numDays));
		Debug.Log("     AVERAGE      : " + getAverageScore(numDays));
		Debug.Log(string.Empty);
	}

	public void logAllSummaries()
	{
		Debug.Log("ALL TIME HIGH SCORE :" + getAllTimeHighScore());
		logSummary(1);
		logSummary(3);
		logSummary(7);
		logSummary(30);
	}

	public void logAllScores()
	{
		List<string> keys = saveData.getKeys();
		foreach(string key in keys) {
			long score = saveData.getLong(key);
			if(key == "ALLTIME") {
				Debug.Log("ALL TIME HIGH SCORE = " + score);
			} else {
				long timeStamp = long.Parse(key);
				long age = getAgeInDays(timeStamp);
				Debug.Log("TIME [" + timeStamp + "] AGE [" + age + "] = SCORE (" + score + ")");
			}
		}
	}
}
