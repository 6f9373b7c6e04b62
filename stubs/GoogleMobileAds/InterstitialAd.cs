// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api), which is not rebuilt here: an ad loads at once;
// Show prints "ad shown", then closes as a user closing it would.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private bool loaded;

#pragma warning disable 67 // this stand-in never fails to load
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning restore 67
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Console.WriteLine("ad shown");
			loaded = false;
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy()
		{
			loaded = false;
		}
	}
}
