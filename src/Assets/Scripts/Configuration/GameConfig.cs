/// <summary>
/// Serializable game rules: keyboard letters, keyboard column count and maximum errors.
/// </summary>
[System.Serializable]
public class GameConfig
{
	public string keyboardChars;
	public int keyboardColumns;
	public int maxErrors;
}
