/*
 * Registers itself as the main menu. It shows the rate button until the settings mark the app as
 * rated, and refreshes that whenever SettingsChanged is posted. Its handlers route to the other
 * screens, external pages and the sound toggle.
 */
using Prime31.MessageKit;
using UnityEngine;

public class MainMenuScreen : MenuScreen
{
    [SerializeField]
    public GameObject rateObject;

    private void Start()
    {
        Game.ScreenController.MainMenuScreen = this;

        UpdateUI();

        MessageKit.addObserver(MessageKey.SettingsChanged, OnSettingsChanged);
    }

    private void OnDestroy()
    {
        MessageKit.removeObserver(MessageKey.SettingsChanged, OnSettingsChanged);
    }

    private void OnSettingsChanged()
    {
        UpdateUI();
    }

    private void UpdateUI()
    {
        rateObject.SetActive(!Game.Settings.Rated);
    }

    public void OnOnePlayerGame()
    {
        Game.ScreenController.NavigateTo(Game.ScreenController.CategoriesScreen, false);
        Game.Sound.PlayClick();
    }

    public void OnTwoPlayersGame()
    {
        // Passing null makes the names screen prefill saved names and start a new TwoPlayersGame.
        Game.ScreenController.NamesSelectionScreen.SetGame(null);
        Game.ScreenController.NavigateTo(Game.ScreenController.NamesSelectionScreen, false);
        Game.Sound.PlayClick();
    }

    public void OnMoreGames()
    {
        Game.ExternalNavigator.NavigateToMoreGames();
        Game.Sound.PlayClick();
    }

    public void OnToggleSound()
    {
        Game.Settings.ToggleSound();
        Game.Sound.PlayClick();
    }

    public void OnRate()
    {
        Game.ExternalNavigator.NavigateToShop();
        // Rated is set as soon as the shop is opened.
        Game.Settings.SetRated();
        Game.Sound.PlayClick();
    }

    public override void OnBack()
    {
        base.OnBack();

        // Back on the main menu quits the application.
        Application.Quit();
    }
}
