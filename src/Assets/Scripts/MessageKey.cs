/// <summary>
/// Distinct integer keys, 0 through 5, naming messages such as Back and SoundChanged.
/// </summary>
public static class MessageKey
{
	public const int Back = 0;
	public const int AppInitialized = 1;
	public const int DatabaseInitialized = 2;
	public const int ScreenSizeChanged = 3;
	public const int SoundChanged = 4;
	public const int SettingsChanged = 5;
}
