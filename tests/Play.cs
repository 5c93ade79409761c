using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example as a player would and reads back what the scene shows.</summary>
public abstract class Play
{
    protected readonly StringWriter printed = new StringWriter();

    protected Play() => Console.SetOut(printed);

    protected void Run(params string[] args) => Assert.Equal(0, Program.Run(args));

    protected static void Act(params string[] actions) => Array.ForEach(actions, Program.Act);

    protected static int Pref(string key) => PlayerPrefs.GetInt(key);

    protected static bool Shown(string name) => GameObject.Find(name) != null;

    protected static void OnlyShown(string shown, params string[] hidden)
    {
        Assert.True(Shown(shown), shown + " hidden");
        foreach (var name in hidden)
            Assert.False(Shown(name), name + " shown");
    }
}
