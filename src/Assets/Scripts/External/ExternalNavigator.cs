using UnityEngine;

public class ExternalNavigator : MonoBehaviour
{
	public string androidID;
	public string iosID;

	public string androidMoreGamesID;
	public string iosMoreGamesID;

	public void NavigateToShop()
	{
		Application.OpenURL("market://details?id=" + Game.Configuration.externalConfig.rateAndroidLink);
	}

	public void NavigateToMoreGames()
	{
		Application.OpenURL("market://details?id=" + Game.Configuration.externalConfig.moreGamesAndroidLink);
	}
}
