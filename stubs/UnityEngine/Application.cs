// Stand-in for Unity's Application: always playing; LoadLevel destroys the scene's objects but those kept by DontDestroyOnLoad and records the level's name.
namespace UnityEngine
{
    public static class Application
    {
        public static bool isPlaying => true;
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) => EngineHost.LoadLevel(name);
    }
}
