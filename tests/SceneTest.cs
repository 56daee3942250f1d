/*
 * Base for every scene test. It gives each test its own persistent and data folders through the
 * variables Application reads, clears the portal address, clears engine errors and inspector
 * state, and captures console output in Log. Dispose restores the console, removes the folder and
 * fails the test if the engine recorded any error.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays through the example's scenes and commands, with prefs and data in a folder of
/// its own and what the scripts print captured.
/// </summary>
public abstract class SceneTest : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "scene-test-" + Guid.NewGuid().ToString("N"));
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Log = new StringWriter();

    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(folder, "persistent"));
        Environment.SetEnvironmentVariable("UNITY_DATA_PATH", Path.Combine(folder, "data"));
        // Tests start with no portal address; PortalTests sets one after this constructor has run.
        Environment.SetEnvironmentVariable("UNITY_WEB_BASE", null);
        Engine.Errors.Clear();
        Scenes.Inspector.Clear();
        Console.SetOut(Log);
    }

    public virtual void Dispose()
    {
        Console.SetOut(console);
        if (Directory.Exists(folder)) Directory.Delete(folder, true);
        // Checked last, so the console and folder are already restored when this assertion fails.
        Assert.Empty(Engine.Errors);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Execute(command);
    }

    protected static string Screen => Program.Screen();

    /// <summary>
    /// Takes the first component of type T found under any root, searching the roots in order.
    /// </summary>
    protected static T Script<T>() => Engine.Roots.SelectMany(root => root.GetComponentsInChildren<T>()).First();

    protected static GameObject Find(string name) => Scenes.FindObject(name);
}
