// Part of the small replacement for the Unity SQLite wrapper: a row's values by column name.
using System.Collections.Generic;

public class DataRow : Dictionary<string, object>
{
}
