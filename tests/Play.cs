using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game at a scene with a fresh `global` and a PlayerPrefs file holding the given
// lines, then plays it with the player program's commands.
public abstract class Play
{
    protected readonly string prefs = Path.GetTempFileName();

    static Play() => Scenes.Register();

    protected void Start(string scene, params string[] saved)
    {
        foreach (FieldInfo field in typeof(global).GetFields())
            field.SetValue(null, Activator.CreateInstance(field.FieldType));
        File.WriteAllLines(prefs, saved);
        PlayerPrefs.path = prefs;
        Engine.Start(scene);
    }

    protected static string Do(params string[] commands) => string.Concat(commands.Select(Program.Command));

    // Starts from the menu and presses play, with the given PlayerPrefs lines.
    protected void Run(params string[] saved)
    {
        Start("menu", saved);
        Do("click 300 350");
    }

    protected static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    protected static runer Hero => Find("Zomby").GetComponent<runer>();
}
