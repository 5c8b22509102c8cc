// Stand-in for Unity's RenderSettings: keeps the scene's skybox material; cleared with the world.
namespace UnityEngine
{
    public static class RenderSettings
    {
        static RenderSettings() => EngineHost.Cleared += () => skybox = null;

        public static Material skybox { get; set; }
    }
}
