using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new host in the title screen and a new GameManager for each test; what the game prints is kept.</summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter printed = new StringWriter();
    protected readonly Host host;

    protected GameTest()
    {
        typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Console.SetOut(printed);
        host = new Host();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected void Run(params string[] lines)
    {
        foreach (var line in lines) host.Run(line);
    }

    protected static GameObject Obj(string name)
    {
        return Host.Named(name);
    }

    protected static bool Sprite(string name)
    {
        return Obj(name).GetComponent<SpriteRenderer>().enabled;
    }

    protected static Vector3 Position(string name)
    {
        return Obj(name).transform.position;
    }

    /// <summary>Drags the 11 fence pieces of scene 2, in order, onto their hint hands.</summary>
    protected void BuildFence()
    {
        foreach (var fence in Host.Fence())
            Run("press \"" + fence + "\" 0 0", "drag 100 50", "touch \"" + fence + "\" \"" + Host.Hint(fence) + "\"", "release", "wait 1.2");
    }

    /// <summary>Asserts that the next button shows and loads the loading screen with this number.</summary>
    protected void AssertNextScene(int sceneNumber)
    {
        Assert.True(Obj("nextscene").activeSelf);
        Run("click nextscene OnClickNextSceneBtn");
        Assert.Equal(sceneNumber, LoadingScene.SceneNumber);
        Assert.Contains("Scene loaded: LoadingScene", printed.ToString());
    }
}
