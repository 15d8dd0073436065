using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads scene 0 and runs the player's commands from standard input, one a line, until the input
/// ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Load("Loading");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        switch (words[0])
        {
            case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Engine.Run(seconds);
                return;
            case "click" when words.Length == 2:
                Click(words[1]);
                return;
            case "enter" when words.Length == 3:
                Enter(words[1], words[2]);
                return;
            case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode key):
                Engine.HoldKey(key);
                Engine.Frame();
                return;
            case "show":
                Show();
                return;
        }
        Console.WriteLine("Unknown command: " + line);
    }

    // A button press: the method goes to each active object that carries the behaviour.
    static void Click(string target)
    {
        var parts = target.Split('.');
        var type = parts.Length == 2 ? typeof(MainMenu).Assembly.GetType(parts[0]) : null;
        if (type?.GetMethod(parts[1]) == null)
        {
            Console.WriteLine("Unknown button: " + target);
            return;
        }
        var receivers = Engine.Objects.Where(o => o.activeSelf && o.GetComponent(type)).ToList();
        if (receivers.Count == 0)
        {
            Console.WriteLine("No active " + parts[0] + " in this scene");
            return;
        }
        receivers.ForEach(o => o.SendMessage(parts[1]));
        Engine.Frame();
    }

    // Object a touches trigger b: each gets OnTriggerEnter with the other's collider.
    static void Enter(string a, string b)
    {
        var first = GameObject.Find(a);
        var second = GameObject.Find(b);
        if (!first || !second)
        {
            Console.WriteLine("No active object named " + (first ? b : a));
            return;
        }
        Engine.StartPending();
        second.SendMessage("OnTriggerEnter", first.GetComponent<Collider>());
        first.SendMessage("OnTriggerEnter", second.GetComponent<Collider>());
        Engine.Frame();
    }

    // What the screen shows: the active objects, their texts and whether their buttons can be pressed.
    static void Show()
    {
        Console.WriteLine("Scene " + Engine.sceneName);
        foreach (var o in Engine.Objects.Where(o => o.activeSelf))
        {
            var text = o.GetComponent<Text>();
            var button = o.GetComponent<Button>();
            Console.WriteLine("  " + o.name + (text ? ": \"" + text.text + "\"" : "")
                + (button ? button.interactable ? " [can be pressed]" : " [cannot be pressed]" : ""));
        }
    }
}
