using UnityEngine;

/// <summary>
/// The level map: FreshMapPosition scrolls it so the player's current level point sits at its centre.
/// </summary>
public class LevelSelect : MonoBehaviour
{
    public static LevelSelect _instance;
    public RectTransform map;
    public RectTransform[] levelPoints;

    void Awake()
    {
        _instance = this;
    }

    public void FreshMapPosition()
    {
        if (levelPoints == null || levelPoints.Length == 0)
        {
            return;
        }
        int index = Mathf.Clamp(Main.Sington().GetUserData().nowlevel - 1, 0, levelPoints.Length - 1);
        map.anchoredPosition = -levelPoints[index].anchoredPosition;
    }
}
