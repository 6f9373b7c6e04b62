/*
 * Base screen for playing rounds. InitializeUI builds the keyboard and routes its keys to
 * OnKeySelected, which calls Round.UseChar. PrepareGame replaces the Round, resets the popups,
 * phrase, keyboard, hangman and result images, and then starts the round. The Round's
 * OnChangedEvent drives OnRoundChanged, which redraws the phrase, keyboard and hangman, and opens
 * the won or lost popup. Nothing in this class assigns currentPhrase, so it must be set before
 * PrepareGame runs.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class GameScreen : MenuScreen
{
    /// <summary>
    /// When maxErrors equals exactly this value, the hangman uses the additional sprite.
    /// </summary>
    protected const int ADDITIONAL_MAX_ERRORS = 9;

    [SerializeField]
    public Hangman hangman;

    [SerializeField]
    public Phrase phrase;

    [SerializeField]
    public Keyboard keyboard;

    [SerializeField]
    public GameObject pausePopUp, endGamePopUp;

    [SerializeField]
    public Text optionsTitle, endGameTitle;

    [SerializeField]
    public Image wonImage, lostImage;

    [SerializeField]
    public float wonLostImageShowTime = 0.6F, wonLostImageShowDelay = 0.7F;

    protected Round round;

    protected Tweener wonLostImageTween;

    protected string currentPhrase;

    protected virtual void InitializeUI()
    {
        keyboard.Create(Game.Configuration.gameConfig.keyboardChars.ToCharArray(), Game.Configuration.gameConfig.keyboardColumns);
        keyboard.OnKeySelectedEvent += OnKeySelected;

        hangman.useAdditionalSprite = Game.Configuration.gameConfig.maxErrors == ADDITIONAL_MAX_ERRORS;

        optionsTitle.text = Game.Configuration.textConfig.optionsPopUpTitle;
    }

    protected virtual void PrepareGame()
    {
        // Unsubscribes the old round so its events no longer reach this screen.
        if (round != null)
            round.OnChangedEvent -= OnRoundChanged;

        // Kills any pending result fade, so an earlier win or loss cannot fade its image back in
        // after the reset below.
        if (wonLostImageTween != null)
        {
            wonLostImageTween.Kill();
            wonLostImageTween = null;
        }

        round = new Round(currentPhrase, Game.Configuration.gameConfig.maxErrors, Game.Configuration.gameConfig.keyboardChars.ToCharArray());

        pausePopUp.SetActive(false);
        endGamePopUp.SetActive(false);

        round.OnChangedEvent += OnRoundChanged;
        phrase.SetPhrase(round.FoundPhrase);
        keyboard.Reset();
        hangman.Reset();

        wonImage.color = wonImage.color.SetA(0);
        lostImage.color = lostImage.color.SetA(0);

        // Start runs last, after the subscription. A phrase with nothing to guess then fires
        // OnRoundChanged right away and shows the won popup.
        round.Start();
    }

    protected virtual void OnRoundChanged()
    {
        phrase.SetPhrase(round.FoundPhrase);
        // Both lists hold only keyboard chars, because Round ignores any other key.
        keyboard.SetUsedKeys(round.CorrectChars, round.WrongChars);
        hangman.SetNumErrors(round.NumErrors);

        if (round.RoundState == Round.State.LOST)
            OnLost();
        else if (round.RoundState == Round.State.WON)
            OnWon();
    }

    protected virtual void OnWon()
    {
        endGameTitle.text = Game.Configuration.textConfig.wonPopUpTitle;
        endGamePopUp.SetActive(true);
        wonLostImageTween = wonImage.DOFade(1, wonLostImageShowTime).SetDelay(wonLostImageShowDelay).SetEase(Ease.Linear);
        Game.Sound.PlayWon();
    }

    protected virtual void OnLost()
    {
        endGameTitle.text = Game.Configuration.textConfig.lostPopUpTitle;
        endGamePopUp.SetActive(true);
        // On a loss, the full phrase replaces the partly hidden one.
        phrase.SetPhrase(round.Phrase);
        wonLostImageTween = lostImage.DOFade(1, wonLostImageShowTime).SetDelay(wonLostImageShowDelay).SetEase(Ease.Linear);
        Game.Sound.PlayLost();
    }

    protected virtual void OnKeySelected(char key)
    {
        round.UseChar(key);
        Game.Sound.PlayClick();
    }

    public void OnOptions()
    {
        pausePopUp.SetActive(true);
        Game.Sound.PlayClick();
    }

    public void OnResume()
    {
        pausePopUp.SetActive(false);
        endGamePopUp.SetActive(false);
        Game.Sound.PlayClick();
    }

    public virtual void OnNextRound() { }

    public virtual void OnBackToMenu()
    {
        Game.ScreenController.NavigateTo(Game.ScreenController.MainMenuScreen, true);
        Game.Sound.PlayClick();
    }

    public void OnToggleSound()
    {
        Game.Settings.ToggleSound();
        Game.Sound.PlayClick();
    }

    public override void OnBack()
    {
        base.OnBack();

        // Back goes to the menu when a popup is open, and otherwise opens the pause popup.
        if (pausePopUp.activeInHierarchy || endGamePopUp.activeInHierarchy)
            OnBackToMenu();
        else
            OnOptions();
    }

    /// <summary>
    /// An editor context menu that builds the keyboard from a GameConfiguration found in the scene,
    /// without hooking up its keys.
    /// </summary>
    [ContextMenu("Initialize UI")]
    private void PreInitializeUI()
    {
        GameConfiguration gameConfig = FindObjectOfType<GameConfiguration>();

        keyboard.Create(gameConfig.gameConfig.keyboardChars.ToCharArray(), gameConfig.gameConfig.keyboardColumns);
    }

}
