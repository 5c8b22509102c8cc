// Stand-in for Unity's ScriptableObject: a data asset class; CreateInstance runs Awake and OnEnable like Unity.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            EngineHost.Call(o, "Awake");
            EngineHost.Call(o, "OnEnable");
            return o;
        }
    }
}
