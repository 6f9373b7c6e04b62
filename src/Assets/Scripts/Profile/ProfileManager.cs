/*
 * Counts won and total games and keeps them in PlayerPrefs as encrypted JSON. Load runs in Awake,
 * and AddGamePlayed updates the counts and flags a save. LateUpdate then starts a background
 * thread that encrypts the profile, and a later frame writes the result to PlayerPrefs on the main
 * thread.
 */
using Encryption;
using System.Threading;
using System;
using UnityEngine;

public class ProfileManager : MonoBehaviour
{
	[Serializable]
	private class Profile
	{
		/// <summary>
		/// The serialized fields hold encoded values rather than the counts, and the properties
		/// convert both ways. For example, WonGames 3 is kept as 3*2+15 = 21, and TotalGames 3 as
		/// (3+5)*3 = 24.
		/// </summary>
		public int wonGames;
		public int totalGames;

		public void Init()
		{
			WonGames = 0;
			TotalGames = 0;
		}

		public int WonGames
		{
			get
			{
				return (wonGames - 15) / 2;
			}
			set
			{
				wonGames = value * 2 + 15;
			}
		}

		public int TotalGames
		{
			get
			{
				return totalGames / 3 - 5;
			}
			set
			{
				totalGames = (value + 5) * 3;
			}
		}
	}

	private const string PROFILE = "567a07f060df802f01d5b0cdaeb288374fe871aa";

	private Profile profile;

	private bool saveNextFrame;
	private bool generatingSave;
	private bool saveToStorage;
	private string profileString;

	private void Awake()
	{
		Load();
	}

	private void LateUpdate()
	{
		// generatingSave blocks a second thread while one is running; a save requested in the
		// meantime stays flagged and starts on a later frame.
		if (saveNextFrame && !generatingSave)
		{
			generatingSave = true;
			saveNextFrame = false;     

			new Thread(Save).Start();

		}
		else if (saveToStorage)
		{
			// Because of the else, the storage write waits for a frame in which no new save thread
			// is being started.
			saveToStorage = false;

			PlayerPrefs.SetString(PROFILE, profileString);
			PlayerPrefs.Save();
		}
	}

	public int WonGames
	{
		get
		{
			return profile.WonGames;
		}
		private set
		{
			profile.WonGames = value;
		}
	}

	public int TotalGames
	{
		get
		{
			return profile.TotalGames;
		}
		private set
		{
			profile.TotalGames = value;
		}
	}

	private void Load()
	{
		if (PlayerPrefs.HasKey(PROFILE))
		{
			var savedString = PlayerPrefs.GetString(PROFILE);
			var decryptedString = EncryptionHelper.Decrypt(savedString, "PROFILE_ENCRYPTION_KEY_PLACEHOLDER");
			profile = JsonUtility.FromJson<Profile>(decryptedString);
		}
		else
		{
			profile = new Profile();
			profile.Init();
		}
	}

	private void Save()
	{      
		profileString = EncryptionHelper.Encrypt(JsonUtility.ToJson(profile), 
			"PROFILE_ENCRYPTION_KEY_PLACEHOLDER");
        
		saveToStorage = true;
		generatingSave = false;
	}

	public void AddGamePlayed(bool won)
	{
		if (won)
		{
			WonGames++;
		}
		TotalGames++;

		saveNextFrame = true;
	}

	[ContextMenu("Reset")]
	private void Reset()
	{
		PlayerPrefs.DeleteAll();
	}
}
