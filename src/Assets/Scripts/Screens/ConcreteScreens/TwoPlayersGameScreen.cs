/*
 * Plays one two-player round on a phrase given through SetGame, which must be called before the
 * screen is shown. A win adds a point to the current player, the guesser. Next Round returns to
 * phrase selection, where that player chooses a phrase for the other.
 */
using UnityEngine;
using UnityEngine.UI;

public class TwoPlayersGameScreen : GameScreen
{
	public PlayerNameText currentPlayerName;
	public PlayerNameText otherPlayerName;
	public PlayerNameText endGamePlayerName;
	public Text currentPlayerScoreText;
	public Text otherPlayerScoreText;

	private TwoPlayersGame game;

	private void Start()
	{
		InitializeUI();

		Game.ScreenController.TwoPlayersGameScreen = this;
	}

	public void SetGame(TwoPlayersGame game, string phrase)
	{
		this.game = game;
		// Stored before navigation, so the PrepareGame call in BeginShow runs with this phrase
		// already set.
		currentPhrase = phrase;
	}

	public override void BeginShow()
	{
		base.BeginShow();

		currentPlayerName.SetPlayer(game.CurrentPlayer);
		otherPlayerName.SetPlayer(game.OtherPlayer);
		endGamePlayerName.SetPlayer(game.CurrentPlayer);
		UpdateScore();

		PrepareGame();
	}

	protected override void OnWon()
	{
		base.OnWon();

		game.CurrentPlayer.Score++;

		UpdateScore();
	}

	protected override void OnLost()
	{
		base.OnLost();

		UpdateScore();
	}

	private void UpdateScore()
	{
		currentPlayerScoreText.text = game.CurrentPlayer.Score.ToString();
		otherPlayerScoreText.text = game.OtherPlayer.Score.ToString();
	}

	public override void OnNextRound()
	{
		base.OnNextRound();

		Game.ScreenController.PhraseSelectionScreen.SetGame(game);
		Game.ScreenController.NavigateTo(Game.ScreenController.PhraseSelectionScreen);

		Game.Sound.PlayClick();
	}
}
