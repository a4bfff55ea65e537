// Test helper: each test starts a fresh engine through the host's scenes and drives it with the host's commands.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    /// <summary>Runs host commands, a line each, and returns what followed.</summary>
    protected static string Run(params string[] lines) => string.Concat(lines.Select(Host.Execute));

    protected static string Start(string scene = Scenes.First) => Host.Start(scene);

    protected static T Get<T>(string name) where T : Component => Host.Get<T>(name);
    protected static GameObject Find(string name) => Host.Find(name);

    /// <summary>No script threw and no message went unreceived.</summary>
    protected static void NoErrors() => Assert.Empty(Engine.Errors);
}
