/*
 * Picks the image's sprite from two flags, with chosen ranking above lit, and gives static helpers
 * that set a flag on buttons and redraw them.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button drawn in one of three states: normal, lit (something waits behind it) and chosen.
/// </summary>
public class ThreeStateButton : MonoBehaviour
{
    public Button _button;
    public Image image;
    public Sprite normalSprite;
    public Sprite lightSprite;
    public Sprite choosedSprite;
    public bool choosed;
    public bool lighted;

    public void SetChoosed(bool isChoosed)
    {
        choosed = isChoosed;
        FreshState();
    }

    void FreshState()
    {
        if (image == null)
        {
            return;
        }
        // Chosen wins: with choosed and lighted both true choosedSprite shows, and normalSprite
        // shows only when both are false.
        image.sprite = choosed ? choosedSprite : (lighted ? lightSprite : normalSprite);
    }

    /// <summary>
    /// Null entries are skipped, so unassigned buttons may be passed.
    /// </summary>
    public static void SetChoosed(bool isChoosed, params ThreeStateButton[] buttons)
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            if (buttons[i] != null)
            {
                buttons[i].SetChoosed(isChoosed);
            }
        }
    }

    public static void SetLight(ThreeStateButton button, bool isLight)
    {
        if (button == null)
        {
            return;
        }
        button.lighted = isLight;
        button.FreshState();
    }
}
