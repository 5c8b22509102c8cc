using UnityEngine;

/// <summary>
/// The level map panel that Play opens in level mode; the back button hides it.
/// </summary>
public class LevelAndScenePanelControl : MonoBehaviour
{
    public static LevelAndScenePanelControl instance;
    public string tweenName = "LevelAndScenePanel";
    public bool isShow;

    void Awake()
    {
        instance = this;
    }

    public void Show()
    {
        isShow = true;
        UITween.ShowTween(tweenName);
    }

    public void Hide()
    {
        isShow = false;
        UITween.HideTween(tweenName);
    }
}
