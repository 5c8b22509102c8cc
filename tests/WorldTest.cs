using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class WorldTest
{
    protected WorldTest()
    {
        EngineHost.Reset();
    }
}
