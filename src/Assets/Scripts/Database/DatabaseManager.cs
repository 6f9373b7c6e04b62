/*
 * Reads categories and random phrases from the SQLite database named hangman. Initialize must run
 * first: it creates the counter dictionary and the database, caches the categories, and then posts
 * DatabaseInitialized. Each picked phrase is stamped with a use time, and later picks skip stamped
 * phrases until a periodic reset clears the stamps of older ones.
 */
using Prime31.MessageKit;
using System;
using System.Collections.Generic;
using UnityEngine;

public class DatabaseManager : MonoBehaviour
{
	/// <summary>
	/// The number of most recently used phrases per category that stay excluded after a reset.
	/// </summary>
	private const int MAX_REMEMBERED_PHRASES = 160;

	private SqliteDatabase database;
	private List<Category> categories;

	/// <summary>
	/// Per category, the number of picks since the last reset of used stamps.
	/// </summary>
	private Dictionary<int, int> deletePhraseCount;

	public void Initialize()
	{
		deletePhraseCount = new Dictionary<int, int>();
		database = new SqliteDatabase("hangman");

		GetCategories();
		MessageKit.post(MessageKey.DatabaseInitialized);
	}

	public List<Category> GetCategories()
	{
		// Categories are loaded once and cached, so later calls return the same list.
		if (categories == null)
		{
			categories = new List<Category>();

			string sqlQuery = "SELECT _id, category FROM categories ORDER BY _id";
			DataTable dataTable = database.ExecuteQuery(sqlQuery);
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				categories.Add(new Category((int)dataTable[i]["_id"], (String)dataTable[i]["category"]));
			}
		}

		return categories;
	}

	public String GetRandomPhrase(int categoryId)
	{
		string sqlQuery = "SELECT _id, phrase FROM phrases WHERE category_id=" + categoryId + " AND used_date=0 ORDER BY RANDOM() LIMIT 1";
		DataTable dataTable = database.ExecuteQuery(sqlQuery);

		String phrase = (String)dataTable[0]["phrase"];
		database.ExecuteQuery("UPDATE phrases SET used_date=current_timestamp WHERE _id=" + (int)dataTable[0]["_id"]);

		bool resetPhrasesRemembered = false;

		// The first pick in a category after startup resets at once. After that, the counter
		// climbs from 0 to 21, and the pick after it passes 20 resets it, so resets fall on picks
		// 1, 23, 45 and so on.
		if (deletePhraseCount.ContainsKey(categoryId))
		{
			if (deletePhraseCount[categoryId] > 20)
			{
				deletePhraseCount[categoryId] = 0;
				resetPhrasesRemembered = true;
			}
			else
			{
				deletePhraseCount[categoryId]++;
			}
		}
		else
		{
			deletePhraseCount.Add(categoryId, 0);
			resetPhrasesRemembered = true;
		}

		if (resetPhrasesRemembered)
		{
			// Clears used_date on every used phrase older than the 161st newest stamp in the
			// category, so the 161 most recent stay excluded. With 160 or fewer used phrases, the
			// subquery returns no row, the comparison is NULL and nothing is cleared.
			database.ExecuteQuery("UPDATE phrases SET used_date=0 WHERE used_date!=0 AND " +
				"category_id=" + categoryId + " AND " +
				"used_date<(SELECT used_date FROM phrases WHERE used_date>0 AND " +
				"category_id=" + categoryId + " ORDER BY used_date DESC LIMIT 1 OFFSET " + MAX_REMEMBERED_PHRASES + ")");
		}

		return phrase;
	}
}
