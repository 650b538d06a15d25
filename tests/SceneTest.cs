using System;
using UnityEngine;
using Xunit;

// The scene and the managers are engine-wide state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Base of the tests: each starts on an empty scene, as a freshly loaded level would.</summary>
public abstract class SceneTest : IDisposable
{
    protected SceneTest()
    {
        Time.ResetScene();
    }

    public void Dispose()
    {
        Time.ResetScene();
    }

    /// <summary>Steps frames of a sixtieth of a second, as the engine's loop would.</summary>
    protected static void Frames(int count)
    {
        Time.Step(1f / 60f, count);
    }
}
