using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the start as typed commands do, and reads the open scene.
/// </summary>
static class Play
{
    /// <summary>
    /// A fresh run of the start: the scripts' statics as at program start, PlayerPrefs in a file
    /// of the test's own, and the console caught. Opens SCENE when one is named.
    /// </summary>
    public static StringWriter Start(string scene = null)
    {
        foreach (var type in typeof(GameManger).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        var console = new StringWriter();
        Console.SetOut(console);
        Game.Boot();
        if (scene != null)
            Game.Command("load " + scene);
        return console;
    }

    public static void Do(params string[] commands)
    {
        foreach (var command in commands)
            Game.Command(command);
    }

    public static string Scene => SceneManager.buildScenes[SceneManager.activeIndex].Key;

    public static GameObject Obj(string name) => SceneManager.objects.Single(o => o.name == name);

    public static bool On(string name) => Obj(name).activeSelf;

    public static int Count(StringWriter console, string text) => console.ToString().Split(text).Length - 1;
}
