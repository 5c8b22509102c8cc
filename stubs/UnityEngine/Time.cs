// Stand-in for Unity's Time: frame time advanced by the host; deltaTime and time follow timeScale, unscaledDeltaTime does not.
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal static double t, ut;
        internal static bool inFixed;
        static float dt, udt, scale = 1;

        public static float time => (float)t;
        public static float deltaTime => inFixed ? fixedDeltaTime : dt;
        public static float unscaledDeltaTime => udt;
        public static float timeScale { get => scale; set => scale = Math.Max(0, value); }
        /// <summary>
        /// fixedDeltaTime is a fixed 0.02 here with no setter, unlike Unity, where it can be set.
        /// </summary>
        public static float fixedDeltaTime => 0.02f;
        public static int frameCount { get; private set; }

        internal static void Advance(float step)
        {
            udt = step;
            dt = step * scale;
            t += dt;
            ut += step;
            frameCount++;
        }

        internal static void Clear()
        {
            t = ut = 0;
            dt = udt = 0;
            scale = 1;
            frameCount = 0;
            inFixed = false;
        }
    }
}
