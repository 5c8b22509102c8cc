// Stand-in for Unity's Gizmos: keeps the colour; drawing is an editor view, so it draws nothing.
namespace UnityEngine
{
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawCube(Vector3 center, Vector3 size) { }
    }
}
