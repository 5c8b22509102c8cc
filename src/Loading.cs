using UnityEngine;

public class Loading : MonoBehaviour
{
    private string sceneName;

    public static void LoadScene(string sceneName, string loadingSceneName)
    {
        ChangeScene.lastSceneName = Application.loadedLevelName;
        Application.LoadLevel(loadingSceneName);
        GameObject obj = new GameObject("Loading");
        DontDestroyOnLoad(obj);
        obj.AddComponent<Loading>().sceneName = sceneName;
    }

    // The loading scene is shown for one frame before the scene itself is loaded.
    void Update()
    {
        Application.LoadLevel(sceneName);
        Destroy(gameObject);
    }
}
