/// <summary>
/// Holds two players and tracks whose turn it is. The first player starts as current, and
/// SwitchCurrentPlayer swaps current and other.
/// </summary>
public class TwoPlayersGame
{
	public Player player1;
	public Player player2;

	public TwoPlayersGame(string player1Name, string player2Name)
	{
		player1 = new Player(PlayerNumber.FIRST, player1Name);
		player2 = new Player(PlayerNumber.SECOND, player2Name);
		CurrentPlayer = player1;
		OtherPlayer = player2;
	}

	public void SwitchCurrentPlayer()
	{
		if (CurrentPlayer.Number == PlayerNumber.FIRST)
		{
			CurrentPlayer = player2;
			OtherPlayer = player1;
		}
		else
		{
			CurrentPlayer = player1;
			OtherPlayer = player2;
		}
	}

	public Player CurrentPlayer
	{
		get;
		private set;
	}

	public Player OtherPlayer
	{
		get;
		private set;
	}
}
