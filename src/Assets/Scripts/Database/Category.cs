/// <summary>
/// Plain data pair of a category id and its name, both set by the constructor.
/// </summary>
public class Category
{
	public int id;
	public string name;

	public Category(int id, string name)
	{
		this.id = id;
		this.name = name;
	}
}
