// Stand-in for the Google Mobile Ads service's AdRequest and its Builder (GoogleMobileAds.Api).
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
