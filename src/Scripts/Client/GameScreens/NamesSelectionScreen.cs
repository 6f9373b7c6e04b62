/*
 * Collects the two players' names. On show it fills the inputs from saved settings or from the
 * current game, leaving a field empty when the name equals its default so the placeholder shows.
 * OnNext replaces empty inputs with the defaults, creates or updates the TwoPlayersGame, saves the
 * names, and passes the game to the phrase selection screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class NamesSelectionScreen : MenuScreen
{
    [SerializeField]
    public InputField player1Input;

    [SerializeField]
    public InputField player2Input;

    [SerializeField]
    public Text player1PlaceholderText;

    [SerializeField]
    public Text player2PlaceholderText;

    private TwoPlayersGame game;

    private void Start()
    {
        InitUI();

        Game.ScreenController.NamesSelectionScreen = this;
    }

    private void InitUI()
    {
        player1PlaceholderText.text = Game.Configuration.textConfig.player1;
        player2PlaceholderText.text = Game.Configuration.textConfig.player2;
    }

    public void SetGame(TwoPlayersGame game)
    {
        this.game = game;
    }

    public override void BeginShow()
    {
        base.BeginShow();

        string name1 = Game.Settings.Player1Name;
        string name2 = Game.Settings.Player2Name;

        // A missing name or the default name becomes blank, so the placeholder text shows instead.
        if (name1 == null || name1.Equals(Game.Configuration.textConfig.player1))
            name1 = string.Empty;

        if (name2 == null || name2.Equals(Game.Configuration.textConfig.player2))
            name2 = string.Empty;

        // A null game means a new match, which uses the saved names. Otherwise the names of the
        // running game are edited.
        if (game == null)
        {
            player1Input.text = name1;
            player2Input.text = name2;
        }
        else
        {
            player1Input.text = game.player1.Name.Equals(Game.Configuration.textConfig.player1) ? string.Empty : game.player1.Name;
            player2Input.text = game.player2.Name.Equals(Game.Configuration.textConfig.player2) ? string.Empty : game.player2.Name;
        }
    }

    public void OnNext()
    {
        // Example: a blank first input becomes textConfig.player1.
        string name1 = player1Input.text.Length > 0 ? player1Input.text : Game.Configuration.textConfig.player1;
        string name2 = player2Input.text.Length > 0 ? player2Input.text : Game.Configuration.textConfig.player2;

        if (game == null)
        {
            game = new TwoPlayersGame(name1, name2);
        }
        else
        {
            // Renames the existing players in place, which keeps their numbers and scores.
            game.player1.Name = name1;
            game.player2.Name = name2;
        }

        Game.Settings.SetPlayersNames(name1, name2);

        Game.ScreenController.PhraseSelectionScreen.SetGame(game);
        Game.ScreenController.NavigateTo(Game.ScreenController.PhraseSelectionScreen, false);
        Game.Sound.PlayClick();
    }

    public override void OnBack()
    {
        Game.ScreenController.NavigateTo(Game.ScreenController.MainMenuScreen, true);
        Game.Sound.PlayClick();
    }

}
