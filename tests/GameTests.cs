using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, played on the example's scene as a user would.
public class GameTests : EngineTest
{
	/// <summary>
	/// Source of guesses that are known to miss a phrase.
	/// </summary>
	private const string Letters = "abcdefghijklmnopqrstuvwxyz";

	private int Count(string text)
	{
		// Regex.Escape makes the text literal; matches are counted over all output since the test
		// began.
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	[Fact]
	public void StartAnimatesTheLoadingDotsThenSlidesToTheMainMenu()
	{
		var scene = new Scene();
		// After 0.05 s the loading screen shows no dots yet; they appear within the next 0.2 s.
		scene.Run(0.05f);
		Assert.IsType<LoadingScreen>(scene.Visible);
		Assert.DoesNotContain("image dot", scene.Show());
		scene.Run(0.2f);
		Assert.Contains("image dot", scene.Show());
		Assert.Contains("Database Initialized", output.ToString());
		GameObject dots = Object.FindObjectOfType<LoadingDots>().gameObject;
		dots.SetActive(false);
		dots.SetActive(true);
		// Split yields one piece more than the dots shown; turning the object off and on must not
		// stop the dots from changing.
		int shownDots = scene.Show().Split("image dot").Length;
		scene.Run(0.1f);
		Assert.NotEqual(shownDots, scene.Show().Split("image dot").Length);

		scene.Run();
		Assert.IsType<MainMenuScreen>(scene.Visible);
		new GameObject("Game").AddComponent<Game>();
		Play(scene, "Play alone");
		Assert.IsType<CategoriesScreen>(scene.Visible);
	}

	[Fact]
	public void OnePlayerRoundsAreWonAndLostAndTheScoreIsKept()
	{
		Scene scene = Start();
		Play(scene, "Play alone");
		Assert.Contains("button all\nbutton animals\nbutton countries\n", scene.Show());
		Play(scene, "animals");
		string phrase = Drawn().Single();
		string shown = scene.Show();
		// Each letter shows as _, a space stays a space, joined by spaces: "big cat" gives "_ _ _
		// _ _ _".
		Assert.Contains("phrase: " + string.Join(" ", phrase.Select(c => c == ' ' ? ' ' : '_')) + "\n", shown);
		Assert.Contains("image label animals\nWon: 0\nSlash: /\nTotal: 0\n", shown);

		// One miss first, so the round is won with a wrong guess already made.
		Play(scene, Letters.Except(phrase).First().ToString());
		Play(scene, phrase.Replace(" ", "").Distinct().Select(c => c.ToString()).ToArray());
		shown = scene.Show();
		Assert.Contains("popup EndGamePopUp:\nTitle: You won!\nimage won\n", shown);
		Assert.Contains("Won: 1\nSlash: /\nTotal: 1\n", shown);
		Assert.Equal(1, Count("play won"));

		Play(scene, "Next");
		string next = Drawn().Single(drawn => drawn != phrase);
		// Nine letters absent from the new phrase; the ninth miss shows hangman 9 and loses.
		string[] wrong = Letters.Except(next).Select(c => c.ToString()).Take(9).ToArray();
		Play(scene, wrong[0]);
		// A letter already guessed can no longer be tapped, and misses are listed as " -x".
		Assert.False(scene.Tap(wrong[0]));
		Assert.Contains(" -" + wrong[0], scene.Show());
		Assert.Contains("image hangman 1\n", scene.Show());
		Play(scene, wrong.Skip(1).ToArray());
		shown = scene.Show();
		// On a loss the whole phrase is revealed, letter by letter.
		Assert.Contains("image hangman 9\nphrase: " + string.Join(" ", next.ToCharArray()) + "\n", shown);
		Assert.Contains("Title: You lost\nimage lost\n", shown);
		Assert.Contains("Won: 1\nSlash: /\nTotal: 2\n", shown);
		Assert.Equal(1, Count("play lost"));

		scene = Restart();
		// The won and total counts outlive the restart, though PlayerPrefs.json holds no
		// totalGames key.
		Assert.DoesNotContain("totalGames", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.json")));
		Play(scene, "Play alone", "countries");
		Assert.Contains("Won: 1\nSlash: /\nTotal: 2\n", scene.Show());
	}

	[Fact]
	public void AllCategoriesNeverDrawsFromTheSameCategoryTwiceInARow()
	{
		Scene scene = Start();
		Play(scene, "Play alone", "all");
		// Reads the category label of four rounds under "all", moving on with Options then Next.
		string[] labels = Enumerable.Range(0, 4).Select(round =>
		{
			string label = Regex.Match(scene.Show(), "image label (.*)").Groups[1].Value;
			Play(scene, "Options", "Next");
			return label;
		}).ToArray();

		Assert.DoesNotContain("all", labels);
		// Zip pairs each label with the one before it.
		Assert.All(labels.Skip(1).Zip(labels), pair => Assert.NotEqual(pair.First, pair.Second));
	}

	[Fact]
	public void HintRevealsALetterOnceARound()
	{
		Scene scene = Start();
		Play(scene, "Play alone", "countries");
		// Underscores count the letters still hidden.
		int hidden = Regex.Matches(scene.Show(), "_").Count;

		Play(scene, "Hint");
		// The hint reveals a letter, then stays disabled until the next round.
		Assert.True(Regex.Matches(scene.Show(), "_").Count < hidden);
		Assert.Contains("button Hint (disabled)", scene.Show());
		Assert.False(scene.Tap("Hint"));

		Play(scene, "Options", "Next");
		Assert.Contains("button Hint\n", scene.Show());
	}

	[Fact]
	public void RoundNavigationShowsAnAdEverySecondNextOrBack()
	{
		Scene scene = Start();
		Play(scene, "Play alone", "animals", "Options");
		Assert.Contains("popup OptionsPopUp:\nTitle: Options\n", scene.Show());
		Play(scene, "Resume");
		Assert.DoesNotContain("popup", scene.Show());

		// Ad count per Next or Back: the first gives 0, Categories gives 1, Menu stays 1 and the
		// fourth, Next, gives 2.
		Play(scene, "Options", "Next");
		// Next draws a new phrase, so two are marked.
		Assert.Equal(2, Drawn().Length);
		Assert.Equal(0, Count("ad shown"));
		Play(scene, "Options", "Categories");
		Assert.IsType<CategoriesScreen>(scene.Visible);
		Assert.Equal(1, Count("ad shown"));
		Play(scene, "animals", "Options", "Menu");
		Assert.IsType<MainMenuScreen>(scene.Visible);
		Assert.Equal(1, Count("ad shown"));
		Play(scene, "Play alone", "animals", "Options", "Next");
		Assert.Equal(2, Count("ad shown"));
	}

	[Fact]
	public void TwoPlayersTakeTurnsChoosingAndGuessing()
	{
		Scene scene = Start();
		Play(scene, "Two players");
		// Empty name fields show their placeholder in parentheses.
		Assert.Contains("field player1: (Player 1)\nfield player2: (Player 2)\n", scene.Show());
		scene.Type("player1", "Ann");
		Play(scene, "Next");
		// Next stays disabled while the phrase field is empty.
		Assert.Contains("Player: Ann\nfield phrase: \nbutton Draw\nbutton Next (disabled)\n", scene.Show());

		scene.Type("phrase", "Big cat");
		Play(scene, "Next");
		string shown = scene.Show();
		Assert.Contains("phrase: _ _ _   _ _ _\n", shown);
		// Ann chose the phrase, so the unnamed second player guesses under the placeholder name.
		Assert.Contains("Guesser: Player 2\nGuesser score: 0\nimage player 1\nChooser: Ann\nChooser score: 0\n", shown);
		Play(scene, "b", "i", "g", "c", "a", "t");
		Assert.Contains("Title: You won!\n", scene.Show());
		Assert.Contains("Guesser score: 1\n", scene.Show());

		// Roles swap: Player 2 now chooses and keeps the point won as guesser.
		Play(scene, "Next");
		Assert.Contains("Player: Player 2\n", scene.Show());
		Assert.IsType<NamesSelectionScreen>(Back(scene));
		Assert.Contains("field player1: Ann\nfield player2: (Player 2)\n", scene.Show());
		Play(scene, "Next");
		Assert.Contains("Player: Player 2\n", scene.Show());
		Play(scene, "Draw");
		// Draw fills the phrase with lowercase letters and spaces, which enables Next.
		Assert.Matches("field phrase: [a-z ]+\nbutton Draw\nbutton Next\n", scene.Show());
		Play(scene, "Next");
		Assert.Contains("Guesser: Ann\nGuesser score: 0\nimage player 2\nChooser: Player 2\nChooser score: 1\n", scene.Show());

		scene = Restart();
		Play(scene, "Two players");
		// Typed names outlive a restart; an untyped one stays a placeholder.
		Assert.Contains("field player1: Ann\nfield player2: (Player 2)\n", scene.Show());
	}

	private static MenuScreen Back(Scene scene)
	{
		// Runs frames after the key so the transition ends before the visible screen is read.
		scene.Back();
		scene.Run();
		return scene.Visible;
	}

	[Fact]
	public void BackKeyGoesBackOnEachScreenUnlessInputIsBlocked()
	{
		Scene scene = Start();
		Play(scene, "Play alone");
		Assert.IsType<MainMenuScreen>(Back(scene));
		Play(scene, "Play alone", "animals");
		// In a round the first back opens the options popup and the second returns to the main
		// menu.
		Back(scene);
		Assert.Contains("popup OptionsPopUp:", scene.Show());
		Assert.IsType<MainMenuScreen>(Back(scene));
		Play(scene, "Two players");
		Assert.IsType<MainMenuScreen>(Back(scene));

		// With input blocked the back key on the main menu does nothing; once it is unblocked it
		// quits.
		Game.Input.Active = false;
		Back(scene);
		Assert.False(Application.quit);
		Game.Input.Active = true;
		Back(scene);
		Assert.True(Application.quit);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutesAndTheChoiceIsKept()
	{
		Scene scene = Start();
		// Startup applies the saved snapshot, so after the restart mute is counted twice and
		// normal once more after unmuting.
		Assert.Equal(1, Count("snapshot normal"));
		Play(scene, "Sound");
		Assert.Equal(1, Count("snapshot mute"));
		Assert.Contains("button sound off\n", scene.Show());

		scene = Restart();
		Assert.Equal(2, Count("snapshot mute"));
		Play(scene, "Play alone", "animals", "Options");
		Assert.Contains("button sound off\n", scene.Show());
		Play(scene, "sound off");
		Assert.Equal(2, Count("snapshot normal"));
		Assert.Contains("button sound on\n", scene.Show());
	}

	[Fact]
	public void RateOpensTheStoreOnceAndMoreGamesOpensTheOtherGames()
	{
		Scene scene = Start();
		Play(scene, "Rate");
		Assert.Contains("open market://details?id=com.hangman.game\n", output.ToString());
		// Rate disappears once used, also after a restart.
		Assert.DoesNotContain("Rate", scene.Show());
		Play(scene, "More games");
		Assert.Contains("open market://details?id=com.hangman.moregames\n", output.ToString());

		scene = Restart();
		Assert.DoesNotContain("Rate", scene.Show());
	}

	[Fact]
	public void ScreensSlideByTheTabletWidthFromSevenInchesAndByThePhoneWidthBelow()
	{
		// 720x1280 at 320 dpi is about 4.6 inches across; 420x560 at 100 dpi is exactly 700 px,
		// 7.0 inches; 419x559 gives about 698.6 px, just under.
		Assert.Equal(720, SlideWidth(720, 1280, 320));
		Assert.Equal(1200, SlideWidth(420, 560, 100));
		Assert.Equal(720, SlideWidth(419, 559, 100));
	}

	private float SlideWidth(int width, int height, float dpi)
	{
		Engine.Reset();
		(Screen.width, Screen.height, Screen.dpi) = (width, height, dpi);
		Start();
		// The categories screen waits off to the right by the canvas reference width, which is the
		// slide width.
		Assert.Equal(Object.FindObjectOfType<CanvasScaler>().referenceResolution.x, Object.FindObjectOfType<CategoriesScreen>().RectTransform.anchoredPosition.x);
		return Object.FindObjectOfType<CategoriesScreen>().RectTransform.anchoredPosition.x;
	}

	[Fact]
	public void FpsDisplayDrawsTheFrameRatesAndTheFrameTime()
	{
		Scene scene = Start();
		// At the engine's steady 30 frames a second the single label shows 30 fps and 1000/30 =
		// 33.3 ms.
		scene.Run(5);
		Assert.Equal("30 fps (min 30)\navg: 30 fps (min 30)\n33.3 ms ", GUI.labels.Single());
	}
}
