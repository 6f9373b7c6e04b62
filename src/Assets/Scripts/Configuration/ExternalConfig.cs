/// <summary>
/// Serializable settings: an ads app id and two Android link strings.
/// </summary>
[System.Serializable]
public class ExternalConfig
{
	public string adsAndroidAppId;
	public string rateAndroidLink;
	public string moreGamesAndroidLink;
}
