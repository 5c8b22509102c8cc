using UnityEngine;

/// <summary>
/// The level map: FreshMapPosition scrolls it so the player's current level point sits at its centre, and
/// each level point plays its level.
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

    /// <summary>
    /// A level point's button: level 1 is always open, any other once the level before it has
    /// stars; an open level is played, a closed one does nothing.
    /// </summary>
    public void PlayLevel(int level)
    {
        if (level > 1 && Main.Sington().GetNowLevelData(level - 1).nowStars == 0)
        {
            return;
        }
        Main.Sington().GetUserData().nowlevel = level;
        Loading.LoadScene("ingame", "Loading");
    }
}
