/*
 * Checks DatabaseManager against the hangman SQLite file, which is built fresh in each test's
 * empty data folder. It checks the category list and that draws never repeat, with phrases counted
 * as drawn when their used_date is not zero. It also checks when older drawn phrases are freed
 * again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DatabaseTests : EngineTest
{
	private readonly DatabaseManager database;

	public DatabaseTests()
	{
		database = new GameObject("DatabaseManager").AddComponent<DatabaseManager>();
		database.Initialize();
	}

	[Fact]
	public void ReadsTheCategoriesAndNeverDrawsAUsedPhraseAgain()
	{
		Assert.Equal(new[] { "animals", "countries" }, database.GetCategories().Select(category => category.name));
		Assert.Equal(new[] { 1, 2 }, database.GetCategories().Select(category => category.id));

		// 150 draws from category 2 must all differ, and exactly those phrases must end up marked.
		string[] phrases = Enumerable.Range(0, 150).Select(i => database.GetRandomPhrase(2)).ToArray();

		Assert.Equal(150, phrases.Distinct().Count());
		Assert.Equal(phrases.OrderBy(phrase => phrase), Drawn().OrderBy(phrase => phrase));
	}

	[Fact]
	public void FreesAllButTheLast160DrawnAtTheFirstDrawAndEvery22DrawsAfter()
	{
		var sqlite = new SqliteDatabase("hangman");
		// Marks every category-1 phrase but the first as drawn; used_date equals _id, so a higher
		// _id counts as newer.
		sqlite.ExecuteQuery("UPDATE phrases SET used_date=_id WHERE category_id=1 AND _id>1");

		database.GetRandomPhrase(1);
		// 161 are the 160 newest kept plus the phrase just drawn.
		Assert.Equal(161, Drawn().Length);
		Assert.Equal(47, (int)sqlite.ExecuteQuery("SELECT MIN(_id) AS oldest FROM phrases WHERE used_date!=0 AND _id>1")[0]["oldest"]);

		for (int draw = 2; draw <= 22; draw++)
		{
			database.GetRandomPhrase(1);
		}
		// Draws 2 to 22 free nothing: 161 + 21 = 182.
		Assert.Equal(182, Drawn().Length);

		database.GetRandomPhrase(1);
		// The 23rd draw, 22 after the first, frees again back to 161.
		Assert.Equal(161, Drawn().Length);
	}
}
