/// <summary>
/// Plain data for one participant: a fixed number, an editable name and a score that starts at
/// zero.
/// </summary>
public class Player
{

    public Player(PlayerNumber number, string name)
    {
        Number = number;
        Name = name;
        Score = 0;
    }

    public string Name { get; set; }
    public PlayerNumber Number { get; private set; }
    public int Score { get; set; }

}
