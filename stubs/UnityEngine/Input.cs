// Stand-in for Unity's Input: mouse presses the host makes (EngineHost.PressMouse) read during one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly HashSet<int> down = new HashSet<int>();

        public static bool GetMouseButtonDown(int button) => down.Contains(button);
    }
}
