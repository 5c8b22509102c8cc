/*
 * Handles the back button by unwinding one level per click: it pops the widget stack if it holds
 * anything, otherwise hides the level/scene panel if it is shown, otherwise changes to
 * backSceneName. Every path then posts "SetAllUnchoosed".
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
public class MainBackButton : MonoBehaviour
{
    public Button backButton;
    public string backSceneName = "Cover";
    // Use this for initialization
    void Start()
    {
        backButton.onClick.AddListener(OnBackClick);
    }

    void Reset()
    {
        // Editor-time default that picks up the Button on the same object.
        backButton = GetComponent<Button>();
    }

    void OnDestroy()
    {
        backButton.onClick.RemoveListener(OnBackClick);
    }

    public void OnBackClick()
    {
        if (WidgetManager.Instance.nowStackSize >= 1)
        {
            WidgetManager.Instance.Pop(true);
        }
        else if (LevelAndScenePanelControl.instance.isShow)
        {
            LevelAndScenePanelControl.instance.Hide();
        }
        else
        {
			Debug.Log("Back To Cover!!");
            ChangeScene.StartChange(backSceneName, 2f);
        }
		NotificationCenter.DefaultCenter.PostNotification(this, "SetAllUnchoosed");
    }
}
