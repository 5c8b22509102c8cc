// Stand-in for Unity's Handheld: Vibrate shakes nothing; the host reads how often it was asked.
namespace UnityEngine
{
    public static class Handheld
    {
        static Handheld() => EngineHost.Cleared += () => VibrateCount = 0;

        // Host's read-back, not Unity's API: how many times Vibrate was called since the world was cleared.
        public static int VibrateCount { get; private set; }

        public static void Vibrate() => VibrateCount++;
    }
}
