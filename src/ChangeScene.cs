/*
 * Loads a scene at the midpoint of a black-screen fade of the given length, first storing the
 * scene being left in lastSceneName.
 */
using UnityEngine;

public static class ChangeScene
{
    public static string lastSceneName;

    public static void StartChange(string sceneName, float time)
    {
        BlackScreen.PlayBlack(delegate ()
        {
            lastSceneName = Application.loadedLevelName;
            Application.LoadLevel(sceneName);
        }, time);
    }
}
