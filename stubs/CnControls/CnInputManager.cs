// Stand-in for CnControls' CnInputManager: the virtual buttons and axes that on-screen controls (and the host, through SetButton/SetAxis) feed.
using System.Collections.Generic;
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        static CnInputManager()
        {
            EngineHost.Cleared += () => { buttons.Clear(); axes.Clear(); };
        }

        public static bool GetButton(string buttonName)
        {
            bool pressed;
            return buttons.TryGetValue(buttonName, out pressed) && pressed;
        }

        public static float GetAxis(string axisName)
        {
            float value;
            // An unset axis reads 0 here. CnControls falls back to Input.GetAxis.
            return axes.TryGetValue(axisName, out value) ? value : 0f;
        }

        public static void SetButton(string buttonName, bool pressed)
        {
            buttons[buttonName] = pressed;
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }
}
