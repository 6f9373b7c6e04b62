/// <summary>
/// Two-valued enum, FIRST then SECOND, numbered 0 and 1 by default.
/// </summary>
public enum PlayerNumber
{
    FIRST,
    SECOND
}
