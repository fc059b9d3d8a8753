using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a clean engine and checks that no script threw.</summary>
public abstract class HostTest : IDisposable
{
    protected HostTest()
    {
        Host.Reset();
        Scenes.Register();
    }

    public virtual void Dispose()
    {
        Assert.DoesNotContain(Host.Log, line => line.StartsWith("Exception"));
    }

    /// <summary>Builds a level with the given index and runs its first frame.</summary>
    protected static void Level(int index, Action build)
    {
        Host.Scene(index, "Level" + index, build);
        Host.Load(index);
        Host.Frame();
    }

    /// <summary>Runs frames of 1/60 s for the given time.</summary>
    protected static void Run(float seconds)
    {
        for (int i = Mathf.RoundToInt(seconds * 60); i > 0; i--) Host.Frame();
    }
}
