/// <summary>
/// Serializable text: the options, won and lost popup titles, plus two player labels.
/// </summary>
[System.Serializable]
public class TextConfig
{
	public string optionsPopUpTitle;
	public string wonPopUpTitle;
	public string lostPopUpTitle;
	public string player1;
	public string player2;
}
