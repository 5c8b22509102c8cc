/*
 * Base for all test classes. Its constructor resets the static engine host before each test, and
 * the assembly attribute turns off parallel test runs because that shared state would clash
 * between tests.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class WorldTest
{
    protected WorldTest()
    {
        EngineHost.Reset();
    }

    /// <summary>
    /// Makes a named GameObject, optionally parented, and returns the one component of type T added
    /// to it.
    /// </summary>
    protected static T Add<T>(string name, Transform parent = null) where T : Component
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        return go.AddComponent<T>();
    }
}
