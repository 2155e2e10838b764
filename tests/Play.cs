using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays typed commands through the host, as a user at the start command would.
/// </summary>
static class Play
{
    static StringWriter printed;

    /// <summary>
    /// Builds the scene, runs the commands and returns what they printed.
    /// </summary>
    public static string Start(string scene, params string[] commands)
    {
        Console.SetOut(printed = new StringWriter());
        Host.Start(scene);
        return Do(commands);
    }

    public static string Do(params string[] commands)
    {
        printed.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Host.Do(command);
        }
        return printed.ToString();
    }

    public static GameObject Get(string name) => Host.Named(name);

    public static T Get<T>(string name) => Get(name).GetComponent<T>();

    public static int Count(string name) => Engine.objects.Count(o => o.name == name);

    public static void Near(Vector3 expected, Vector3 actual) => Assert.True(Vector3.Distance(expected, actual) < 0.01f, expected + " but " + actual);
}
