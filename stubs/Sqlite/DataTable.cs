// Part of the small replacement for the Unity SQLite wrapper: the rows a query returned.
using System.Collections.Generic;

public class DataTable
{
	public List<DataRow> Rows = new List<DataRow>();

	public DataRow this[int row]
	{
		get { return Rows[row]; }
	}
}
