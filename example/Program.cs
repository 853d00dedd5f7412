// Does the host's part of the Unity engine: sets the screen, hands the engine the level builder,
// loads level 0, shows its first frame and feeds the game the input typed on standard input, one
// command a line, until the input ends or the game quits. Commands: mouse X Y, down X Y, up,
// click X Y, touch PHASE X Y ..., key NAME, frames N, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Numbers are read and printed with the invariant culture, so a dot is always the decimal
    /// point.
    /// </summary>
    static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

    public static void Main()
    {
        // The insets in Levels and every typed pixel coordinate assume this 1024 by 768 screen.
        Screen.width = 1024;
        Screen.height = 768;
        // Engine calls this to build each level it loads, so it must be set before the first Load.
        Engine.levelBuilder = Levels.Build;
        Engine.Load(0);
        // One frame runs before any input, so level 0's scripts act once first.
        Engine.Frame();
        // The loop stops when a frame sets Engine.quit, as escape does in the menu, or when
        // standard input ends.
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
    }

    // Runs one typed command; a line it can't read is reported and skipped.
    public static void Run(string line)
    {
        // A run of spaces counts as one separator.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        try
        {
            // Each input command falls through to the single frame at the end, so the game sees
            // it; frames and show return early and add no frame.
            switch (w[0])
            {
                case "mouse":
                    Input.mousePosition = Point(w);
                    break;
                case "down":
                    Input.mousePosition = Point(w);
                    Input.mouseButton = true;
                    break;
                case "up":
                    Input.mouseButton = false;
                    break;
                // A click runs two frames: one with the button held at the point, then the closing
                // frame after release, so both press and release are seen.
                case "click":
                    Input.mousePosition = Point(w);
                    Input.mouseButton = true;
                    Engine.Frame();
                    Input.mouseButton = false;
                    break;
                case "touch":
                    // Arguments come in threes, a phase and a point per touch: touch moved 10 20
                    // began 30.5 40 gives two touches with finger ids 0 and 1.
                    if ((w.Length - 1) % 3 != 0) throw new FormatException();
                    Touch[] touches = new Touch[(w.Length - 1) / 3];
                    for (int i = 0; i < touches.Length; i++)
                    {
                        // Phase names ignore case; an unknown name throws ArgumentException, which
                        // is caught below.
                        touches[i].phase = Enum.Parse<TouchPhase>(w[3 * i + 1], true);
                        touches[i].fingerId = i;
                        touches[i].position = new Vector2(Number(w[3 * i + 2]), Number(w[3 * i + 3]));
                    }
                    Input.touches = touches;
                    break;
                case "key":
                    // Key names ignore case, so key escape gives KeyCode.Escape; the next frame
                    // reads it.
                    Input.keysDown.Add(Enum.Parse<KeyCode>(w[1], true));
                    break;
                case "frames":
                    // A count of zero or less runs no frame.
                    for (int i = int.Parse(w[1], invariant); i > 0; i--) Engine.Frame();
                    return;
                case "show":
                    Show();
                    return;
                default:
                    throw new FormatException();
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
        {
            // A missing argument surfaces as IndexOutOfRangeException, a bad number as
            // FormatException, and an unknown phase or key as ArgumentException. The line is
            // reported and no frame runs; other exceptions pass through.
            Console.WriteLine("can't read: " + line);
            return;
        }
        Engine.Frame();
    }

    static Vector3 Point(string[] w)
    {
        return new Vector3(Number(w[1]), Number(w[2]), 0);
    }

    static float Number(string s)
    {
        return float.Parse(s, invariant);
    }

    static void Show()
    {
        // Show prints the level, clock, time scale and sky, then the saved preferences, each
        // public static field of the game scripts, and each object with its components' public
        // members.
        Console.WriteLine("level " + Application.loadedLevel + "  time " + Value(Time.time) + "  timeScale " + Value(Time.timeScale) + "  skybox " + Value(RenderSettings.skybox));
        if (File.Exists("PlayerPrefs.txt")) Console.WriteLine("prefs " + string.Join(" ", File.ReadAllLines("PlayerPrefs.txt")));
        // Game scripts are the MonoBehaviour subclasses in the assembly that holds MenuIroquois;
        // their statics include the stick values such as DragControlLeft.controlLeftY.
        foreach (Type t in typeof(MenuIroquois).Assembly.GetTypes())
            if (t.IsSubclassOf(typeof(MonoBehaviour)))
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    Console.WriteLine("static " + t.Name + "." + f.Name + " " + Value(f.GetValue(null)));
        foreach (GameObject o in Engine.objects)
        {
            Console.WriteLine(o.name + "  position " + Value(o.transform.position) + "  angles " + Value(o.transform.eulerAngles));
            foreach (Component c in o.components)
            {
                // Transform is skipped because the object's line already gives its position and
                // angles.
                if (c is Transform) continue;
                List<string> members = new List<string>();
                foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Members from Component and Object, such as name, gameObject and the
                    // shortcuts, are left out; Behaviour's enabled remains.
                    if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object)) continue;
                    if (m is FieldInfo f) members.Add(f.Name + " " + Value(f.GetValue(c)));
                    if (m is PropertyInfo p) members.Add(p.Name + " " + Value(p.GetValue(c)));
                }
                Console.WriteLine("  " + c.GetType().Name + ": " + string.Join("  ", members));
            }
        }
    }

    static string Value(object v)
    {
        // A float prints with at most two decimals: 213.333 gives 213.33 and 2.0 gives 2.
        if (v is float || v is double) return Convert.ToDouble(v).ToString("0.##", invariant);
        if (v is Vector3 a) return "(" + Value(a.x) + ", " + Value(a.y) + ", " + Value(a.z) + ")";
        if (v is Vector2 b) return "(" + Value(b.x) + ", " + Value(b.y) + ")";
        if (v is Rect r) return "(" + Value(r.x) + ", " + Value(r.y) + ", " + Value(r.width) + ", " + Value(r.height) + ")";
        // A null or destroyed object is false under the implicit bool and prints as null.
        if (v is UnityEngine.Object o) return o ? o.name : "null";
        // Newlines are escaped, so multiline touch text stays on one output line.
        if (v is string s) return "\"" + s.Replace("\n", "\\n") + "\"";
        return v == null ? "null" : v.ToString();
    }
}
