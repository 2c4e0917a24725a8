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

    // What the engine printed while the commands ran.
    protected static string Printed(params string[] commands)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { Do(commands); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    // Puts the hero, and the lane markers that it runs between, at that distance.
    protected static void Teleport(float z)
    {
        foreach (string name in new[] { "Zomby", "pos_1", "pos_2", "pos_3" })
        {
            Transform moved = Find(name).transform;
            moved.position = new Vector3(moved.position.x, moved.position.y, z);
        }
    }

    protected static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);
    protected static runer Hero => Find("Zomby").GetComponent<runer>();
}
