/*
 * Leaves the loading screen only after both the database has reported initialization and
 * minLoadingTime has passed, whichever comes last. It then navigates to the main menu and posts
 * AppInitialized.
 */
using Prime31.MessageKit;
using System.Collections;
using UnityEngine;

public class LoadingScreen : MenuScreen
{
    [SerializeField]
    public float minLoadingTime = 1.0F;

    private bool databaseInitialized;
    private bool minTimePassed;

    private IEnumerator Start()
    {
        Game.ScreenController.SetStartingScreen(this);

        // The observer is registered before Initialize, so a completion message posted during that
        // call is not missed.
        MessageKit.addObserver(MessageKey.DatabaseInitialized, OnDatabaseInitialized);

        Game.DatabaseManager.Initialize();

        yield return new WaitForSeconds(minLoadingTime);

        minTimePassed = true;
        CheckLoadingStatus();
    }

    private void OnDatabaseInitialized()
    {
        Debug.Log("Database Initialized");

        databaseInitialized = true;
        CheckLoadingStatus();
    }

    private void CheckLoadingStatus()
    {
        // Called from both paths; only the second one to finish passes this check.
        if (databaseInitialized && minTimePassed)
        {
            Game.ScreenController.NavigateTo(Game.ScreenController.MainMenuScreen, false);

            MessageKit.post(MessageKey.AppInitialized);
        }
    }
}
