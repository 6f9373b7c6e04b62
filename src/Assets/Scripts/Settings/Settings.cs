/*
 * Keeps the sound, rated and player-name settings in PlayerPrefs. Awake reads each stored key and
 * keeps the defaults when a key is absent: sound on, not rated, null names. Each setter saves at
 * once and posts SettingsChanged, and a sound change also posts SoundChanged with the new value.
 */
using Prime31.MessageKit;
using UnityEngine;

public class Settings : MonoBehaviour
{
	private const string SOUND_ENABLED = "soundEnabled";
	private const string RATED = "rated";
	private const string PLAYER_1 = "player1Name";
	private const string PLAYER_2 = "player2Name";

	private bool soundEnabled = true;

	public bool SoundEnabled
	{
		get
		{
			return soundEnabled;
		}
		set
		{
			// Setting the same value does nothing, so no save or message is sent.
			if (soundEnabled == value)
			{
				return;
			}

			soundEnabled = value;
			PlayerPrefs.SetInt(SOUND_ENABLED, soundEnabled ? 1 : 0);
			PlayerPrefs.Save();
			MessageKit<bool>.post(MessageKey.SoundChanged, soundEnabled);
			MessageKit.post(MessageKey.SettingsChanged);
		}
	}

	public bool Rated
	{
		get;
		private set;
	}

	public string Player1Name
	{
		get;
		private set;
	}

	public string Player2Name
	{
		get;
		private set;
	}

	#region life cycle

	private void Awake()
	{
		if (PlayerPrefs.HasKey(RATED))
		{
			// Stored as an int where 1 means true; any other value reads as false.
			Rated = PlayerPrefs.GetInt(RATED, 0) == 1;
		}

		if (PlayerPrefs.HasKey(SOUND_ENABLED))
		{
			soundEnabled = PlayerPrefs.GetInt(SOUND_ENABLED, 0) == 1;
		}

		if (PlayerPrefs.HasKey(PLAYER_1))
		{
			Player1Name = PlayerPrefs.GetString(PLAYER_1, string.Empty);
		}

		if (PlayerPrefs.HasKey(PLAYER_2))
		{
			Player2Name = PlayerPrefs.GetString(PLAYER_2, string.Empty);
		}
	}

	#endregion

	#region public methods

	public void SetRated()
	{
		Rated = true;
		// Rated is always true at this point, so 1 is stored.
		PlayerPrefs.SetInt(RATED, Rated ? 1 : 0);
		PlayerPrefs.Save();

		MessageKit.post(MessageKey.SettingsChanged);
	}

	public void SetPlayersNames(string player1Name, string player2Name)
	{
		Player1Name = player1Name;
		Player2Name = player2Name;

		PlayerPrefs.SetString(PLAYER_1, Player1Name);
		PlayerPrefs.SetString(PLAYER_2, Player2Name);
		PlayerPrefs.Save();

		MessageKit.post(MessageKey.SettingsChanged);
	}

	public void ToggleSound()
	{
		SoundEnabled = !SoundEnabled;
	}

	#endregion
}
