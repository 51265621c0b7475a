/*
 * Gives each test a reset engine and captured console streams. The constructor resets the engine,
 * clears the factories' private static fields, sets level 1 and redirects Console; Dispose puts
 * the saved writers back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dordevel;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh engine, with no saved prefs, and reads what the stand-ins print and
/// what Debug logs.
/// </summary>
public abstract class SceneTest : IDisposable
{
    private readonly TextWriter console = Console.Out;
    /// <summary>
    /// The original writers are kept so that Dispose can restore them after each test.
    /// </summary>
    private readonly TextWriter errors = Console.Error;
    protected readonly StringWriter output = new StringWriter();
    protected readonly StringWriter log = new StringWriter();

    protected SceneTest()
    {
        Engine.Reset();
        // Nulling every private static field stops cached factory instances from leaking from one
        // test into the next.
        foreach (var type in new[] {typeof(AnalyticsFactory), typeof(NetworksFactory)})
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic)) field.SetValue(null, null);
        SkyGenerator.Level = 1;
        Console.SetOut(output);
        Console.SetError(log);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        Console.SetError(errors);
    }

    protected static void LoadGame()
    {
        GameScene.Register();
        SceneManager.LoadScene(GameScene.Name);
        Engine.Frames(1);
    }

    protected static DordevelPlugin StartPlugin()
    {
        return new GameObject("Dordevel").AddComponent<DordevelPlugin>();
    }

    protected string[] Lines()
    {
        // Empty entries are dropped here; Logged keeps them, but they never match a non-empty
        // suffix.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    protected int Logged(string message)
    {
        return log.ToString().Split(Environment.NewLine).Count(line => line.EndsWith(message));
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // Vectors count as equal when their difference is shorter than 0.001.
        Assert.True((expected - actual).magnitude < 1e-3f, expected + " != " + actual);
    }
}
