/// <summary>
/// A unit card's ability; SHIELD makes the opposing side attack this card first.
/// </summary>
public enum ABILITY
{
    NONE,
    SHIELD,
}
