/*
 * Runs a single-player round. Each show or next round picks a category, fetches an unused phrase,
 * sets the category label and hint button, and shows the stored win and total counts. Wins and
 * losses are recorded in the profile, and next round, back to categories and back to menu each
 * count toward an ad.
 */
using Prime31.MessageKit;
using UnityEngine;
using UnityEngine.UI;

public class OnePlayerGameScreen : GameScreen
{
	public Image categoryImage;
	public Score score;
	public DisableableButton hintButton;

	private Category category;
	private int currentCategoryId;
	/// <summary>
	/// -1 matches no category id, so the first random pick is never redrawn.
	/// </summary>
	private int previousCategoryId = -1;

	private void Start()
	{
		InitializeUI();

		Game.ScreenController.OnePlayerGameScreen = this;
	}

	public void SetCategory(Category category)
	{
		this.category = category;
	}

	public override void BeginShow()
	{
		base.BeginShow();

		PrepareGame();
	}

	protected override void PrepareGame()
	{
		// Category id 0 means any category. An id is drawn with Random.Range(1, count + 1), whose
		// int upper bound is exclusive, so 5 categories give 1 to 5; the draw repeats while it
		// equals the previous random pick.
		if (category.id == 0)
		{
			var categories = Game.DatabaseManager.GetCategories();
			currentCategoryId = Random.Range(1, categories.Count + 1);
			while (currentCategoryId == previousCategoryId)
			{
				currentCategoryId = Random.Range(1, categories.Count + 1);
			}
			previousCategoryId = currentCategoryId;
		}
		else
		{
			currentCategoryId = category.id;
		}

		currentPhrase = Game.DatabaseManager.GetRandomPhrase(currentCategoryId);

		base.PrepareGame();

		// Label sprites are indexed by category id, so the list needs an entry at every id in use.
		categoryImage.sprite = Game.Configuration.visualConfig.categoryLabels[currentCategoryId];
		hintButton.Enabled = true;
		UpdateScore();
	}

	protected override void OnRoundChanged()
	{
		base.OnRoundChanged();

		hintButton.Enabled = !round.HintUsed;
	}

	protected override void OnWon()
	{
		base.OnWon();
		Game.Profile.AddGamePlayed(true);
		UpdateScore();
	}

	protected override void OnLost()
	{
		base.OnLost();
		Game.Profile.AddGamePlayed(false);
		UpdateScore();
	}

	private void UpdateScore()
	{
		score.SetScore(Game.Profile.WonGames, Game.Profile.TotalGames);
	}

	public void OnHint()
	{
		round.UseHint();

		Game.Sound.PlayClick();
	}

	public override void OnNextRound()
	{
		base.OnNextRound();

		PrepareGame();

		Game.Sound.PlayClick();
		Game.Ads.ShowAd();
	}

	public void OnBackToCategories()
	{
		Game.ScreenController.NavigateTo(Game.ScreenController.CategoriesScreen, true);

		Game.Sound.PlayClick();
		Game.Ads.ShowAd();
	}

	public override void OnBackToMenu()
	{
		base.OnBackToMenu();

		Game.Ads.ShowAd();
	}
}
