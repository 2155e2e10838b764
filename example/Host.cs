// The host's commands: they hold keys, move the mouse, wait, report contacts and button clicks, and run the frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Printed for an unknown command, a wrong word count, or a number or key name that fails to
    /// parse.
    /// </summary>
    const string Usage = "commands: hold KEY... SECONDS | press KEY | mouse DX DY | wait SECONDS | touch A B | click OBJECT METHOD [ARG] | show OBJECT | quit";

    public static void Start(string scene)
    {
        // With the invariant culture, float.Parse reads "1.2" and the screen prints "0.95" with a
        // dot, whatever the machine's locale is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The builders go into Engine.scenes before the first Load. Quit and the held keys are
        // reset so that nothing from an earlier run in the same process carries over.
        Scenes.Register();
        Engine.quit = false;
        Input.held.Clear();
        Engine.Load(scene);
    }

    /// <summary>
    /// Runs one command; false when it ends the host.
    /// </summary>
    public static bool Do(string line)
    {
        // Repeated spaces yield no empty words. A blank line gives no words at all, so
        // FirstOrDefault is null and the command does nothing but still returns true.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (w.FirstOrDefault())
            {
                case null:
                    break;
                case "quit":
                    return false;
                case "hold" when w.Length > 2:
                    // For "hold W A 1.2", w[1..^1] is the keys W and A and w[^1] is the seconds.
                    // Key names match without regard to case, and an unknown one throws
                    // ArgumentException, caught below. Both arguments are parsed before Hold runs,
                    // so a bad word leaves no key held.
                    Hold(w[1..^1].Select(k => Enum.Parse<KeyCode>(k, true)).ToArray(), Frames(w[^1]));
                    break;
                case "press" when w.Length == 2:
                    Hold(new[] { Enum.Parse<KeyCode>(w[1], true) }, 1);
                    break;
                case "mouse" when w.Length == 3:
                    // The move is set for exactly one frame and then cleared, while mousePosition
                    // keeps the running sum of all moves.
                    Input.mouseMove = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
                    Input.mousePosition += Input.mouseMove;
                    Engine.Step();
                    Input.mouseMove = default;
                    break;
                case "wait" when w.Length == 2:
                    Wait(Frames(w[1]));
                    break;
                case "touch" when w.Length == 3:
                    GameObject a = Find(w[1]), b = Find(w[2]);
                    // Each missing name has already printed its own line in Find, and then no
                    // frame runs.
                    if (a && b)
                    {
                        Engine.Step(() => Engine.Touch(a, b));
                    }
                    break;
                case "click" when w.Length >= 3:
                    GameObject target = Find(w[1]);
                    // Words after the method name are joined back with single spaces. So "click
                    // Computer ComputerOnOff ComputerPanel" passes the ComputerPanel object, while
                    // "click Player AddRuda 3" passes the text "3".
                    object arg = w.Length > 3 ? Arg(string.Join(' ', w[3..])) : null;
                    if (target)
                    {
                        Engine.Step(() => target.SendMessage(w[2], arg));
                    }
                    break;
                case "show" when w.Length == 2:
                    Show(w[1]);
                    break;
                default:
                    Console.WriteLine(Usage);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException)
        {
            Console.WriteLine(Usage);
        }
        return true;
    }

    /// <summary>
    /// The scene's name, each UI text, bar and filled image, the GUI box's text and the panels shown.
    /// </summary>
    public static string Screen()
    {
        // Hidden objects are skipped, and an object with a text, a bar and a sprite adds three
        // parts. A game screen holds parts such as "Wood 1 | Roof 0".
        var parts = new List<string> { "[" + Engine.scene + "]" };
        foreach (GameObject o in Engine.objects.Where(o => o.active))
        {
            if (o.GetComponent<Text>() is Text t)
            {
                parts.Add(o.name + " " + t.text);
            }
            if (o.GetComponent<Scrollbar>() is Scrollbar s)
            {
                // "0.###" prints a full bar as "1" and 95 of 100 as "0.95".
                parts.Add(o.name + " " + s.size.ToString("0.###"));
            }
            // An image with no sprite adds nothing, so empty slots stay off the screen.
            if (o.GetComponent<Image>()?.sprite is Sprite p)
            {
                parts.Add(o.name + " " + p.name);
            }
        }
        if (GUI.box != null)
        {
            parts.Add(GUI.box);
        }
        // Only objects that Scenes.Panel made are listed, in scene order and only while active.
        parts.Add("shown: " + string.Join(", ", Engine.objects.Where(o => o.active && Scenes.panels.Contains(o)).Select(o => o.name)));
        return string.Join(" | ", parts);
    }

    /// <summary>
    /// The keys are down for the given frames, then one more step runs with them up, so "press"
    /// takes two frames in all.
    /// </summary>
    static void Hold(KeyCode[] keys, int frames)
    {
        Input.held.UnionWith(keys);
        Wait(frames);
        Input.held.ExceptWith(keys);
        Engine.Step();
    }

    static void Wait(int frames)
    {
        // Stops early once a frame sets Engine.quit.
        for (int i = 0; i < frames && !Engine.quit; i++)
        {
            Engine.Step();
        }
    }

    /// <summary>
    /// Rounds to the nearest whole frame, halves to even. Zero or negative seconds give no frames
    /// to wait, though hold still runs its release step.
    /// </summary>
    static int Frames(string seconds) => (int)Math.Round(float.Parse(seconds) / Time.deltaTime);

    /// <summary>
    /// The first scene object of that name, shown or hidden.
    /// </summary>
    public static GameObject Named(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

    /// <summary>
    /// Prints a line for a missing name and returns null, which each caller tests before use.
    /// </summary>
    static GameObject Find(string name)
    {
        GameObject o = Named(name);
        if (!o)
        {
            Console.WriteLine("no object named " + name);
        }
        return o;
    }

    /// <summary>
    /// A scene object's name, else an asset's name, else the text itself.
    /// </summary>
    static object Arg(string text)
    {
        // A scene object wins even when hidden, since Named ignores active. So "click Player
        // AddItem shield" passes the shield sprite only while no object is named shield.
        return Named(text) ?? (object)Scenes.assets.GetValueOrDefault(text) ?? text;
    }

    /// <summary>
    /// What a scene view would show of each object of that name.
    /// </summary>
    static void Show(string name)
    {
        if (!Find(name))
        {
            return;
        }
        // Every object of that name is printed, hidden ones marked "(hidden)". The rigidbody and
        // agent parts appear only when those components exist.
        foreach (GameObject o in Engine.objects.Where(o => o.name == name))
        {
            Transform t = o.transform;
            Rigidbody body = o.GetComponent<Rigidbody>();
            NavMeshAgent agent = o.GetComponent<NavMeshAgent>();
            Console.WriteLine(name + (o.active ? "" : " (hidden)") + " at " + t.position + " rotation " + t.rotation + " scale " + t.localScale
                + (body ? " kinematic " + body.isKinematic + " velocity " + body.velocity : "")
                + (agent ? " agent speed " + agent.speed : ""));
        }
    }
}
