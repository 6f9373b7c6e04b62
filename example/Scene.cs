// Does Unity's part on a phone: builds the game's scene in code on the stand-ins in stubs/ (blank sprites known by
// their names stand for the art), runs its frames, delivers taps, typing and the back key, and shows the visible
// screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// The constructor builds every object under inactive parents, so nothing is enabled or started
/// during setup. Tap, Type and Back then act on the screen that Visible picks, and Show prints that
/// screen's active tree.
/// </summary>
public class Scene
{
	/// <summary>
	/// BuildManagers builds the category label and button sprite arrays from this array in this
	/// order, so index i of each array belongs to Categories[i].
	/// </summary>
	public static readonly string[] Categories = { "all", "animals", "countries" };

	/// <summary>
	/// Every screen created through NewScreen, kept in build order; Visible, and through it Tap,
	/// Type and Show, look only at these.
	/// </summary>
	private readonly List<MenuScreen> screens = new List<MenuScreen>();
	/// <summary>
	/// Templates live under this inactive parent. The frame loop only runs behaviours on objects
	/// that are active in the hierarchy, so these never run.
	/// </summary>
	private readonly Transform prefabs = new GameObject("Prefabs").transform;
	private readonly Sprite keySprite = Art("key");
	private readonly GameObject keyPrefab, rowPrefab;

	public Scene()
	{
		// Deactivated before anything is added, so components added under it are not enabled while
		// the templates are still incomplete.
		prefabs.gameObject.SetActive(false);
		KeyboardButton key = Add<KeyboardButton>("Key", prefabs);
		key.GetComponent<Image>().sprite = keySprite;
		// The listener's target is this KeyboardButton; when the template is cloned,
		// GameObject.Clone rebinds it to the copy's own KeyboardButton.
		key.GetComponent<Button>().onClick.AddListener(key.OnClick);
		// Key in Show reads this child's text as the letter the key shows.
		Label("Label", key.transform, "");
		keyPrefab = key.gameObject;
		rowPrefab = Node("Row", prefabs);

		var canvas = new GameObject("Canvas");
		canvas.SetActive(false);
		canvas.AddComponent<ScreenSizeScaler>();
		BuildScreens(canvas.transform);

		var game = new GameObject("Game");
		game.SetActive(false);
		game.AddComponent<Game>();
		BuildManagers(game.transform);

		// The activation order sets the enable order: every behaviour under Canvas is enabled
		// before any under Game.
		canvas.SetActive(true);
		game.SetActive(true);
	}

	public MenuScreen Visible
	{
		// Picks the active screen whose anchoredPosition.x is nearest 0; for example, screens at x
		// = 0 and x = -720 give the first. OrderBy is stable, so ties keep build order, and First
		// throws when no screen is active.
		get { return screens.Where(screen => screen.gameObject.activeInHierarchy).OrderBy(screen => Math.Abs(screen.RectTransform.anchoredPosition.x)).First(); }
	}

	public void Run(float seconds = 1)
	{
		// The frame count is seconds / FrameTime, rounded: the default 1 s gives 30 frames, and
		// 0.4 s gives 12.
		for (int frame = 0; frame < Math.Round(seconds / Engine.FrameTime); frame++)
		{
			Engine.RunFrame();
		}
	}

	public bool Tap(string name)
	{
		// Searches Scope depth-first, skipping inactive objects and non-interactable buttons. A
		// button matches when its object name, sprite name or label text equals name, ignoring
		// case, and the first match wins.
		Button button = Scope().GetComponentsInChildren<Button>().FirstOrDefault(candidate => candidate.interactable && Names(candidate).Contains(name, StringComparer.OrdinalIgnoreCase));
		button?.onClick.Invoke();
		return button != null;
	}

	public bool Type(string fieldName, string text)
	{
		// Unlike Tap, this matches only the field's object name, case-sensitively: player1,
		// player2 or phrase.
		InputField field = Scope().GetComponentsInChildren<InputField>().FirstOrDefault(candidate => candidate.gameObject.name == fieldName);
		if (field != null)
		{
			field.text = text;
		}
		return field != null;
	}

	public void Back()
	{
		// Only queues the button: Input reports it as down during the next RunFrame, so nothing
		// happens until Run.
		Input.Press("Back");
	}

	public string Show()
	{
		var text = new StringBuilder("== " + Visible.GetType().Name + " ==\n");
		Describe(Visible.transform, text);
		// GUI.labels holds what OnGUI drew in the last frame; newlines become commas so each label
		// stays on one line.
		foreach (string label in GUI.labels)
		{
			text.AppendLine("fps: " + label.Replace("\n", ", "));
		}
		return text.ToString();
	}

	private void BuildManagers(Transform game)
	{
		// Each manager gets its own child of Game. Game is inactive, so none of them is enabled
		// until the constructor activates it.
		Add<InputManager>("InputManager", game);
		Add<Settings>("Settings", game);
		Add<ScreenController>("ScreenController", game);
		Add<DatabaseManager>("DatabaseManager", game);
		Add<ExternalNavigator>("ExternalNavigator", game);
		Factory factory = Add<Factory>("Factory", game);
		factory.phraseTextPool = Add<TextPool>("TextPool", factory.transform);
		factory.phraseTextPool.pooledObject = Add<Text>("Letter", prefabs).gameObject;

		GameConfiguration configuration = Add<GameConfiguration>("GameConfiguration", game);
		// Sprite names follow the categories: the labels are "label all", "label animals" and
		// "label countries", and the buttons are "all", "animals" and "countries".
		configuration.visualConfig = new VisualConfig
		{
			categoryLabels = Categories.Select(category => Art("label " + category)).ToArray(),
			categoryButtons = Categories.Select(Art).ToArray(),
			keyboardButton = keySprite,
			keyboardCorrectButton = Art("key correct"),
			keyboardWrongButton = Art("key wrong"),
			keyboardButtonColor = Color.white,
			keyboardButtonUsedColor = new Color(0.5f, 0.5f, 0.5f)
		};
		configuration.gameConfig = new GameConfig { keyboardChars = "abcdefghijklmnopqrstuvwxyz", keyboardColumns = 7, maxErrors = 9 };
		configuration.textConfig = new TextConfig { optionsPopUpTitle = "Options", wonPopUpTitle = "You won!", lostPopUpTitle = "You lost", player1 = "Player 1", player2 = "Player 2" };
		configuration.externalConfig = new ExternalConfig { adsAndroidAppId = "hangman-interstitial", rateAndroidLink = "com.hangman.game", moreGamesAndroidLink = "com.hangman.moregames" };

		Add<ProfileManager>("ProfileManager", game);
		SoundController sound = Add<SoundController>("SoundController", game);
		sound.clicks = new[] { Add<AudioSource>("click", sound.transform) };
		sound.won = Add<AudioSource>("won", sound.transform);
		sound.lost = Add<AudioSource>("lost", sound.transform);
		sound.normalSnapshot = new AudioMixerSnapshot { name = "normal" };
		sound.muteSnapshot = new AudioMixerSnapshot { name = "mute" };
		Add<AdsManager>("AdsManager", game).gamesToShowAd = 2;
		Add<FPSDisplay>("FPSDisplay", game);
	}

	private void BuildScreens(Transform canvas)
	{
		LoadingScreen loading = NewScreen<LoadingScreen>(canvas);
		loading.minLoadingTime = 0.4f;
		LoadingDots dots = Add<LoadingDots>("Dots", loading.transform);
		dots.delay = 0.1f;
		for (int i = 0; i < 3; i++)
		{
			Picture("Dot", dots.transform, Art("dot"));
		}

		MainMenuScreen menu = NewScreen<MainMenuScreen>(canvas);
		Tappable("Play alone", menu.transform, menu.OnOnePlayerGame);
		Tappable("Two players", menu.transform, menu.OnTwoPlayersGame);
		Tappable("More games", menu.transform, menu.OnMoreGames);
		menu.rateObject = Tappable("Rate", menu.transform, menu.OnRate).gameObject;
		SoundSwitch(menu.transform, menu.OnToggleSound);

		CategoriesScreen categories = NewScreen<CategoriesScreen>(canvas);
		// The cast holds because every GameObject is created with a RectTransform.
		categories.categoriesContainer = (RectTransform)Node("Categories", categories.transform).transform;
		CategoryButton categoryButton = Add<CategoryButton>("CategoryButton", prefabs);
		categoryButton.GetComponent<Button>().onClick.AddListener(categoryButton.OnClick);
		categories.categoryButtonPrefab = categoryButton.gameObject;

		OnePlayerGameScreen onePlayer = NewGameScreen<OnePlayerGameScreen>(canvas);
		onePlayer.categoryImage = Picture("Category", onePlayer.transform, null);
		onePlayer.score = Add<Score>("Score", onePlayer.transform);
		onePlayer.score.wonText = Label("Won", onePlayer.score.transform, "");
		onePlayer.score.slashText = Label("Slash", onePlayer.score.transform, "/");
		onePlayer.score.totalText = Label("Total", onePlayer.score.transform, "");
		onePlayer.score.maxWonWidth = onePlayer.score.maxTotalWidth = 200;
		onePlayer.hintButton = Switch("Hint", onePlayer.transform, onePlayer.OnHint, true);
		Tappable("Categories", onePlayer.pausePopUp.transform, onePlayer.OnBackToCategories);
		Tappable("Categories", onePlayer.endGamePopUp.transform, onePlayer.OnBackToCategories);

		NamesSelectionScreen names = NewScreen<NamesSelectionScreen>(canvas);
		names.player1Input = Add<InputField>("player1", names.transform);
		names.player1PlaceholderText = Label("Placeholder", names.player1Input.transform, "");
		names.player2Input = Add<InputField>("player2", names.transform);
		names.player2PlaceholderText = Label("Placeholder", names.player2Input.transform, "");
		Tappable("Next", names.transform, names.OnNext);

		PhraseSelectionScreen phrase = NewScreen<PhraseSelectionScreen>(canvas);
		phrase.playerName = PlayerName("Player", phrase.transform);
		phrase.phraseInput = Add<InputField>("phrase", phrase.transform);
		phrase.phraseInput.onValueChanged.AddListener(text => phrase.OnPhraseChanged());
		Tappable("Draw", phrase.transform, phrase.OnDraw);
		phrase.nextButton = Switch("Next", phrase.transform, phrase.OnNext, true);

		TwoPlayersGameScreen twoPlayers = NewGameScreen<TwoPlayersGameScreen>(canvas);
		twoPlayers.currentPlayerName = PlayerName("Guesser", twoPlayers.transform);
		twoPlayers.currentPlayerScoreText = Label("Guesser score", twoPlayers.transform, "");
		twoPlayers.otherPlayerName = PlayerName("Chooser", twoPlayers.transform);
		twoPlayers.otherPlayerScoreText = Label("Chooser score", twoPlayers.transform, "");
		twoPlayers.endGamePlayerName = PlayerName("Guesser", twoPlayers.endGamePopUp.transform);
	}

	private T NewScreen<T>(Transform canvas) where T : MenuScreen
	{
		T screen = Add<T>(typeof(T).Name, canvas);
		screens.Add(screen);
		return screen;
	}

	private T NewGameScreen<T>(Transform canvas) where T : GameScreen
	{
		T screen = NewScreen<T>(canvas);
		Tappable("Options", screen.transform, screen.OnOptions);
		screen.hangman = Add<Hangman>("Hangman", screen.transform);
		// Ten sprites, "hangman 0" through "hangman 9", which is one more than maxErrors.
		screen.hangman.sprites = Enumerable.Range(0, 10).Select(stage => Art("hangman " + stage)).ToArray();
		// Stage images start with no sprite; Describe prints an image only once its sprite is set
		// and it is not near-transparent.
		Picture("Stage", screen.hangman.transform, null);
		Picture("Stage", screen.hangman.transform, null);
		screen.phrase = Add<Phrase>("Phrase", screen.transform);

		screen.keyboard = Add<Keyboard>("Keyboard", screen.transform);
		screen.keyboard.keyPrefab = keyPrefab;
		screen.keyboard.rowPrefab = rowPrefab;

		// IsPopUp, Scope and Describe recognise a popup by its name ending in PopUp; the popup
		// starts hidden.
		screen.pausePopUp = Node("OptionsPopUp", screen.transform);
		screen.pausePopUp.SetActive(false);
		screen.optionsTitle = Label("Title", screen.pausePopUp.transform, "");
		Tappable("Resume", screen.pausePopUp.transform, screen.OnResume);
		SoundSwitch(screen.pausePopUp.transform, screen.OnToggleSound);
		Tappable("Next", screen.pausePopUp.transform, screen.OnNextRound);
		Tappable("Menu", screen.pausePopUp.transform, screen.OnBackToMenu);

		screen.endGamePopUp = Node("EndGamePopUp", screen.transform);
		screen.endGamePopUp.SetActive(false);
		screen.endGameTitle = Label("Title", screen.endGamePopUp.transform, "");
		screen.wonImage = Picture("Won", screen.endGamePopUp.transform, Art("won"));
		screen.lostImage = Picture("Lost", screen.endGamePopUp.transform, Art("lost"));
		Tappable("Next", screen.endGamePopUp.transform, screen.OnNextRound);
		Tappable("Menu", screen.endGamePopUp.transform, screen.OnBackToMenu);
		return screen;
	}

	private static PlayerNameText PlayerName(string name, Transform parent)
	{
		PlayerNameText player = Add<PlayerNameText>(name, parent);
		player.image = Picture("Badge", player.transform, null);
		player.text = Label(name, player.transform, "");
		player.firstPlayerSprite = Art("player 1");
		player.secondPlayerSprite = Art("player 2");
		return player;
	}

	/// <summary>
	/// The Image is needed because Names reads its sprite without a null check on the Image. With
	/// labelled false, only the object name and the sprite name can match a tap.
	/// </summary>
	private static Button Tappable(string name, Transform parent, Action onClick, bool labelled = true)
	{
		Button button = Add<Button>(name, parent);
		button.gameObject.AddComponent<Image>();
		button.onClick.AddListener(onClick);
		if (labelled)
		{
			Label("Label", button.transform, name);
		}
		return button;
	}

	private static DisableableButton Switch(string name, Transform parent, Action onClick, bool labelled)
	{
		// DisableableButton requires an Image and a Button; both already exist, so AddComponent
		// adds neither again.
		DisableableButton button = Tappable(name, parent, onClick, labelled).gameObject.AddComponent<DisableableButton>();
		// Sprite names come from the lowercased name; for example, Hint gives "hint on" and "hint
		// off".
		button.onSprite = Art(name.ToLower() + " on");
		button.offSprite = Art(name.ToLower() + " off");
		return button;
	}

	private static void SoundSwitch(Transform parent, Action onClick)
	{
		// Unlabelled, so Show lists it by its sprite name, for example "sound on"; a tap still
		// matches it by the object name Sound or by that sprite name.
		DisableableButton sound = Switch("Sound", parent, onClick, false);
		sound.clickableWhenOff = true;
		sound.gameObject.AddComponent<SoundButton>();
	}

	private static Text Label(string name, Transform parent, string text)
	{
		Text label = Add<Text>(name, parent);
		label.text = text;
		return label;
	}

	private static Image Picture(string name, Transform parent, Sprite sprite)
	{
		Image image = Add<Image>(name, parent);
		image.sprite = sprite;
		return image;
	}

	private static T Add<T>(string name, Transform parent) where T : Component
	{
		return Node(name, parent).AddComponent<T>();
	}

	private static GameObject Node(string name, Transform parent)
	{
		var node = new GameObject(name);
		node.transform.SetParent(parent, false);
		return node;
	}

	private static Sprite Art(string name)
	{
		// A Sprite here carries only its name, which Key, Names and Describe use to tell the art
		// apart.
		return new Sprite { name = name };
	}

	private Transform Scope()
	{
		Transform screen = Visible.transform;
		// The topmost popup is the last active child whose name ends in PopUp. With OptionsPopUp
		// and EndGamePopUp both open, EndGamePopUp wins because it was built later; with none
		// open, the whole screen is the scope.
		return Children(screen).LastOrDefault(child => IsPopUp(child) && child.gameObject.activeSelf) ?? screen;
	}

	private static void Describe(Transform node, StringBuilder text)
	{
		GameObject gameObject = node.gameObject;
		if (!gameObject.activeInHierarchy)
		{
			return;
		}
		if (IsPopUp(node))
		{
			text.AppendLine("popup " + gameObject.name + ":");
		}
		Button button = node.GetComponent<Button>();
		InputField field = node.GetComponent<InputField>();
		Text label = node.GetComponent<Text>();
		Image image = node.GetComponent<Image>();
		// Phrase, keyboard, button and field nodes print one line each and their children are not
		// visited; only the last branch recurses.
		if (node.GetComponent<Phrase>() != null)
		{
			// Letters are joined by spaces; every child of a Phrase must carry a Text.
			text.AppendLine("phrase: " + string.Join(" ", Children(node).Select(letter => letter.GetComponent<Text>().text)));
		}
		else if (node.GetComponent<Keyboard>() != null)
		{
			foreach (Transform row in Children(node))
			{
				// Prints one line per keyboard row. Key gives each key two marker characters
				// followed by its letter, for example "keys: +a -b  c".
				text.AppendLine("keys:" + string.Join("", Children(row).Select(Key)));
			}
		}
		else if (button != null)
		{
			// Shows the last non-null entry of Names: the label text, else the sprite name, else
			// the object name. For example, the Sound switch has no label, so it shows its sprite
			// name.
			text.AppendLine("button " + Names(button).Last(name => name != null) + (button.interactable ? "" : " (disabled)"));
		}
		else if (field != null)
		{
			Text placeholder = node.GetComponentInChildren<Text>();
			// Shows the typed text, or the placeholder text in parentheses when the field is
			// empty; the placeholder is the first Text found on the field or under it.
			text.AppendLine("field " + gameObject.name + ": " + (field.text.Length > 0 || placeholder == null ? field.text : "(" + placeholder.text + ")"));
		}
		else
		{
			if (label != null)
			{
				text.AppendLine(gameObject.name + ": " + label.text);
			}
			if (image != null && image.sprite != null && image.color.a > 0.01f)
			{
				text.AppendLine("image " + image.sprite.name);
			}
			// False sorts before true and OrderBy is stable, so popups print after all other
			// children, and each group keeps its build order.
			foreach (Transform child in Children(node).OrderBy(IsPopUp))
			{
				Describe(child, text);
			}
		}
	}

	private static string Key(Transform key)
	{
		string state = key.GetComponent<Image>().sprite.name;
		// The marker comes from the key's sprite name: " +" for correct, " -" for wrong, and two
		// spaces otherwise.
		return (state == "key correct" ? " +" : state == "key wrong" ? " -" : "  ") + key.GetComponentInChildren<Text>().text;
	}

	private static string[] Names(Button button)
	{
		// The order matters because Describe shows the last non-null entry. An entry is null when
		// the button has no sprite or no Text child.
		return new[] { button.gameObject.name, button.GetComponent<Image>().sprite?.name, button.GetComponentInChildren<Text>()?.text };
	}

	private static bool IsPopUp(Transform node)
	{
		return node.gameObject.name.EndsWith("PopUp");
	}

	private static IEnumerable<Transform> Children(Transform node)
	{
		return Enumerable.Range(0, node.childCount).Select(node.GetChild).ToList();
	}
}
