public static class GameConfiguration
{
    public static GameMode GetGameMode()
    {
        return ModeInfo.GetSington().IsInFreeMode() ? GameMode.Treasure_hunt : GameMode.Career;
    }

    // FreeMode1 (cars) gets the first free-mode tip and FreeMode2 (helicopters) the second.
    public static ConfigType.FreeMode GetFreeMode()
    {
        return ModeInfo.GetSington().nowModeType == ModeTypes.FreeMode2 ? ConfigType.FreeMode.FreeWithoutMission : ConfigType.FreeMode.FreeWithMission;
    }
}
