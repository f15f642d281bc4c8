using System.Collections.Generic;

/// <summary>
/// Tracks the current round, roll and player over a list of PlayerScore entries. The constructor
/// starts with one player.
/// </summary>
public class YatzyPlayers
{
	YatzyGameControllerFull yatzyController;
	public int currRound;
	public int currRoll;
	public int currPlayer;
	public int maxRolls = 3;
	public int maxRounds = 13;
	public List<PlayerScore> players = new List<PlayerScore>();

	public YatzyPlayers(YatzyGameControllerFull controller)
	{
		yatzyController = controller;
		reset();
		setupPlayers(1);
	}

	public void reset()
	{
		currRound = 0;
		currRoll = 0;
		currPlayer = 0;
	}

	public void setComputerOpponent()
	{
		// Needs at least two players, because it renames the entry at index 1.
		PlayerScore aPlayer = players[1];
		aPlayer.playerName = "COMPUTER";
	}

	public void setupPlayers(int numPlayers)
	{
		players.Clear();
		reset();
		for(int i=0; i<numPlayers; i++) {
			PlayerScore aPlayer = new PlayerScore();
			aPlayer.playerName = "PLAYER " + i;
			players.Add(aPlayer);
		}
	}

	/// <summary>
	/// Returns true once the round count reaches maxRounds; with 13 rounds, that is on the 13th
	/// call.
	/// </summary>
	public bool nextRound()
	{
		currRound++;
		if(currRound >= maxRounds) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// Resets the roll count for the next player. When the last player has had a turn, it wraps to
	/// player 0 and returns true.
	/// </summary>
	public bool nextPlayer()
	{
		currPlayer++;
		currRoll = 0;
		int numPlayers = getNumPlayers();
		if(currPlayer >= numPlayers) {
			currPlayer = 0;
			return true;
		}
		return false;
	}

	public PlayerScore getCurrPlayer()
	{
		return players[currPlayer];
	}

	public int getNumPlayers()
	{
		return players.Count;
	}
}
