/// <summary>
/// Names the two free modes: with a mission and without one.
/// </summary>
public static class ConfigType
{
    public enum FreeMode
    {
        FreeWithMission,
        FreeWithoutMission,
    }
}
