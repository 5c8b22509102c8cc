using UnityEngine;

/// <summary>
/// The info bubble that offers an ad to unlock a paint or wheel; leaving the paint and wheel tabs closes it.
/// </summary>
public static class WatchAdToUnlockItem
{
    public static void CloseInfo()
    {
        UITween.HideTween("WatchAdToUnlockInfo");
    }
}
