/// <summary>
/// FreeMode0 shares LevelMode's value 0; FreeMode1 is 1 and FreeMode2 is 2.
/// </summary>
public enum ModeTypes
{
    LevelMode,
    FreeMode0 = LevelMode,
    FreeMode1,
    FreeMode2,
}
