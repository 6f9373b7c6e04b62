/*
 * Lets the current player of a two-player game type a phrase, or draw a random one from the
 * database, for the other player to guess. Next switches players and passes the phrase to the
 * two-player game screen.
 */
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.UI;

public class PhraseSelectionScreen : MenuScreen
{
	public PlayerNameText playerName;
	public InputField phraseInput;
	public DisableableButton nextButton;

	private TwoPlayersGame game;

	private void Start()
	{
		Game.ScreenController.PhraseSelectionScreen = this;
	}

	public void SetGame(TwoPlayersGame game)
	{
		this.game = game;
	}

	public override void BeginShow()
	{
		base.BeginShow();

		playerName.SetPlayer(game.CurrentPlayer);

		phraseInput.text = string.Empty;
		OnPhraseChanged();
	}

	public void OnPhraseChanged()
	{
		// Next stays disabled while the input is empty. BeginShow calls this after clearing the
		// text, so the button starts disabled.
		nextButton.Enabled = phraseInput.text.Length > 0;
	}

	public void OnDraw()
	{
		phraseInput.text = Game.DatabaseManager.GetRandomPhrase(Random.Range(1, Game.DatabaseManager.GetCategories().Count + 1));

		Game.Sound.PlayClick();
	}

	public void OnNext()
	{
		game.SwitchCurrentPlayer();

		Game.ScreenController.TwoPlayersGameScreen.SetGame(game, phraseInput.text);
		Game.ScreenController.NavigateTo(Game.ScreenController.TwoPlayersGameScreen);

		Game.Sound.PlayClick();
	}

	public override void OnBack()
	{
		Game.ScreenController.NamesSelectionScreen.SetGame(game);
		Game.ScreenController.NavigateTo(Game.ScreenController.NamesSelectionScreen, true);

		Game.Sound.PlayClick();
	}
}
