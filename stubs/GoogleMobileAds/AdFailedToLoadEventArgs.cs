// Stand-in for the Google Mobile Ads service's AdFailedToLoadEventArgs (GoogleMobileAds.Api).
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}
