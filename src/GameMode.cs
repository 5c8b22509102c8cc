/// <summary>
/// Game modes: GameConfiguration picks Treasure_hunt in free mode and Career otherwise.
/// </summary>
public enum GameMode
{
    Career,
    Treasure_hunt,
}
