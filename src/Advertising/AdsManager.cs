/*
 * Shows a Google Mobile Ads interstitial after a set number of finished games. Loading starts only
 * when the AppInitialized message arrives. After each close or failed load, the old interstitial
 * is destroyed and a fresh one is requested, so a loaded ad is usually waiting when ShowAd is
 * called.
 */
using GoogleMobileAds.Api;
using Prime31.MessageKit;
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	/// <summary>
	/// The number of ShowAd calls needed before an ad may appear; with 1, any call can show a
	/// loaded ad.
	/// </summary>
	public int gamesToShowAd = 1;

	private int gamesPlayed;
	private InterstitialAd interstitial;

	private void Start()
	{
		gamesPlayed = 0;

		MessageKit.addObserver(MessageKey.AppInitialized, OnAppInitialized);
	}

	private void OnEnable()
	{

	}

	private void OnDisable()
	{

	}

	private void OnDestroy()
	{
		MessageKit.removeObserver(MessageKey.AppInitialized, OnAppInitialized);
	}

	private void OnAppInitialized()
	{
		LoadAd();
	}

	public void ShowAd()
	{
		gamesPlayed++;
		// The counter keeps growing while no ad is loaded, so the first loaded ad is shown at the
		// first call past the threshold. For example, with gamesToShowAd 3 and nothing loaded on
		// call 3, the ad shows on call 4.
		if (interstitial.IsLoaded() && gamesPlayed >= gamesToShowAd)
		{
			interstitial.Show();
			gamesPlayed = 0;
		}
	}

	private void LoadAd()
	{
		// Unhooking the handlers first stops the discarded ad's events from starting another
		// reload.
		if (interstitial != null)
		{
			interstitial.OnAdFailedToLoad -= HandleOnAdFailedToLoad;
			interstitial.OnAdClosed -= HandleOnAdClosed;
			interstitial.Destroy();
			interstitial = null;
		}

		string adUnitId = Game.Configuration.externalConfig.adsAndroidAppId;
		interstitial = new InterstitialAd(adUnitId);
		AdRequest request = new AdRequest.Builder().Build();

		interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		interstitial.OnAdClosed += HandleOnAdClosed;

		interstitial.LoadAd(request);
	}

	private void HandleOnAdClosed(object sender, EventArgs args)
	{
		LoadAd();
	}

	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		LoadAd();
	}
}
