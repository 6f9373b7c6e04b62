// Small working replacement for the Unity SQLite wrapper (SqliteDatabase, DataTable, DataRow), on Microsoft.Data.Sqlite.
// The database lives at <persistentDataPath>/<name>, made from StreamingAssets/<name>.sql when it doesn't exist yet.
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

public class SqliteDatabase
{
	private readonly string connectionString;

	public SqliteDatabase(string dbName)
	{
		string path = Path.Combine(Application.persistentDataPath, dbName);
		connectionString = "Data Source=" + path;
		if (!File.Exists(path))
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			ExecuteQuery(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, dbName + ".sql")));
		}
	}

	public DataTable ExecuteQuery(string query)
	{
		var table = new DataTable();
		using (var connection = new SqliteConnection(connectionString))
		{
			connection.Open();
			SqliteCommand command = connection.CreateCommand();
			command.CommandText = query;
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					var row = new DataRow();
					for (int i = 0; i < reader.FieldCount; i++)
					{
						object value = reader.GetValue(i);
						row[reader.GetName(i)] = value is long number ? (int)number : value;
					}
					table.Rows.Add(row);
				}
			}
		}
		return table;
	}
}
