/*
 * Keeps one persistent root object and publishes its child managers through static properties, so
 * other code reaches them as Game.Settings, Game.Sound and so on. Awake keeps the first instance
 * across scene loads and destroys any later duplicate before it can overwrite the properties. It
 * then fills each property by searching that instance and its children.
 */
using System;
using UnityEngine;

public class Game : MonoBehaviour
{
	private static Game instance;

	/// <summary>
	/// True once the first instance's Awake has run.
	/// </summary>
	public static bool Initialized
	{
		get {  return instance != null; }
	}

	public static InputManager Input
	{
		get;
		private set;
	}

	public static Settings Settings
	{
		get;
		private set;
	}

	public static ScreenController ScreenController
	{
		get;
		private set;
	}

	public static DatabaseManager DatabaseManager
	{
		get;
		private set;
	}

	public static ExternalNavigator ExternalNavigator
	{
		get;
		private set;
	}

	public static Factory Factory
	{
		get;
		private set;
	}

	public static GameConfiguration Configuration
	{
		get;
		private set;
	}

	public static ProfileManager Profile
	{
		get;
		private set;
	}

	public static SoundController Sound
	{
		get;
		private set;
	}

	public static AdsManager Ads
	{
		get;
		private set;
	}

	private void Awake()
	{
		if (instance == null)
		{
			instance = this;   

			DontDestroyOnLoad(gameObject);
		} 
		else if (instance != this)  
		{
			// A duplicate destroys its whole game object and returns early, so the static
			// properties keep pointing at the first instance's children.
			Destroy(gameObject); 
			return;
		}

		InitProperties();
	}

	private void InitProperties()
	{
		// Each lookup finds the first matching active component on this object or its children;
		// the property stays null if there is none.
		Input = GetComponentInChildren<InputManager>();
		Settings = GetComponentInChildren<Settings>();
		ScreenController = GetComponentInChildren<ScreenController>();
		DatabaseManager = GetComponentInChildren<DatabaseManager>();
		ExternalNavigator = GetComponentInChildren<ExternalNavigator>();
		Factory = GetComponentInChildren<Factory>();
		Configuration = GetComponentInChildren<GameConfiguration>();
		Profile = GetComponentInChildren<ProfileManager>();
		Sound = GetComponentInChildren<SoundController>();
		Ads = GetComponentInChildren<AdsManager>();
	}

	private void CheckProperties()
	{
		CheckProperty(Input, typeof(InputManager));
		CheckProperty(Settings, typeof(Settings));
		CheckProperty(ScreenController, typeof(ScreenController));
		CheckProperty(DatabaseManager, typeof(DatabaseManager));
		CheckProperty(ExternalNavigator, typeof(ExternalNavigator));
		CheckProperty(Factory, typeof(Factory));
		CheckProperty(Configuration, typeof(GameConfiguration));		
		CheckProperty(Profile, typeof(ProfileManager));
		CheckProperty(Sound, typeof(SoundController));
		CheckProperty(Ads, typeof(AdsManager));
	}

	/// <summary>
	/// Throws an exception naming the missing type, for example "No AdsManager in Game".
	/// </summary>
	private void CheckProperty(System.Object property, Type type)
	{
		if (property == null)
		{
			throw new Exception("No " + type.Name + " in Game");
		}
	}
}
