// The host program: starts the game at its first scene and plays it from typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Scenes must be registered before Start, because Start runs the first scene's builder from
    /// Engine.scenes; the loop stops when a script sets Engine.quit or input ends.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        Engine.Start("perehod");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Console.Write(Command(line));
    }

    // Runs one command and tells what the screen shows after it.
    public static string Command(string line)
    {
        // An empty line leaves no words, so words[0] throws IndexOutOfRangeException and the usage
        // text is returned.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "wait":
                    // Frames run while frame < S × 60, so wait 0.5 gives 30 frames and wait 0.01
                    // still gives one.
                    Engine.Run(Number(words[1]));
                    break;
                case "key":
                    // An unknown key name makes Enum.Parse throw ArgumentException, which the
                    // catch below turns into the usage text.
                    foreach (string key in words.Skip(1)) Engine.keys.Add(Enum.Parse<KeyCode>(key));
                    Engine.Step();
                    break;
                case "click":
                    Engine.click = new Vector2(Number(words[1]), Number(words[2]));
                    Engine.Step();
                    break;
                case "swipe":
                    Engine.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(Number(words[1]), Number(words[2])) } };
                    Engine.Step();
                    break;
                default:
                    throw new FormatException();
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
        {
            return "commands: wait S | key K... | click X Y | swipe DX DY\n";
        }
        // The GUI lines come from the last frame, so after a scene change they are still the old
        // scene's while the name shown is the new one.
        string screen = $"[{Engine.scene}]\n" + string.Concat(Engine.gui.Select(g => "  " + g + "\n"));
        GameObject hero = Engine.objects.Find(o => o.name == "Zomby");
        return hero == null ? screen : screen + $"hero {hero.transform.position.x:0.00} {hero.transform.position.y:0.00} {hero.transform.position.z:0.00}\n";
    }

    /// <summary>
    /// InvariantCulture makes 7.5 parse the same in every locale; text that is not a number throws
    /// FormatException.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
