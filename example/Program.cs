// The engine host's part: registers the levels, loads the first, and feeds input lines to the
// engine's stand-in until the input ends.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Levels.Register();
        Engine.Start("opening");
        // Runs until end of input, when ReadLine returns null.
        for (string line; (line = Console.ReadLine()) != null;)
            Command(line);
    }

    public static void Command(string line)
    {
        // At most four parts, the last keeping its inner spaces: "send score SetText a b" gives
        // p[3] = "a b"; empty entries drop doubled spaces.
        string[] p = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        float value = 0;
        // A blank line gives null, and a case whose when clause fails, such as "wait x", falls to
        // default.
        switch (p.FirstOrDefault())
        {
            case "wait" when p.Length == 2 && float.TryParse(p[1], out value):
                Engine.Run(value);
                break;
            case "axis" when p.Length == 3 && float.TryParse(p[2], out value):
                Input.axes[p[1]] = value;
                break;
            case "key" when p.Length == 2:
                Input.keys.Add(p[1]);
                // Frame clears Input.keys and Input.buttons at its end, so a press lasts exactly
                // this one frame.
                Engine.Frame();
                break;
            case "button" when p.Length == 2:
                Input.buttons.Add(p[1]);
                Engine.Frame();
                break;
            case "send" when p.Length >= 3 && GameObject.Find(p[1]) is GameObject target:
                target.SendMessage(p[2], p.ElementAtOrDefault(3));
                break;
            case "show" when p.Length == 1:
                Console.WriteLine($"level {Engine.Level}, time {Time.time:0.00}");
                // Prefabs are not in Engine.Objects, so only scene objects and clones are listed.
                foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf))
                    Console.WriteLine($"  {o.name} [{o.tag}] {o.transform.position} y {o.transform.eulerAngles.y:0.0}"
                        + (o.GetComponent<Text>() is Text t ? " text: " + t.text : ""));
                foreach (string drawn in GUI.drawn)
                    Console.WriteLine("  GUI " + drawn);
                break;
            default:
                Console.WriteLine("not understood: " + line);
                break;
        }
    }
}
