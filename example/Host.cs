// The host: does the part of Unity and of the phone. It starts a scene, runs frames of 1/40 s and takes the typed
// commands that README.md lists, returning what followed each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Count of Engine.Events entries Followed has already returned; the next Followed starts
    /// reading at this index.
    /// </summary>
    static int printed;

    /// <summary>The file where the host keeps PlayerPrefs between launches, as the phone does; none when null.</summary>
    public static string PrefsFile;

    /// <summary>A fresh engine with every scene registered, started at the named scene.</summary>
    public static string Start(string scene)
    {
        // The resets come before the prefs are read and the scenes registered, so both are set
        // into the reset state.
        Engine.Reset();
        GooglePlayManager.Reset();
        AndroidDialogs.Reset();
        OneSignal.Reset();
        printed = 0;
        // Reads back the KEY=VALUE lines that SavePrefs writes: a line Level=3 becomes
        // PlayerPrefs.SetInt("Level", 3).
        if (File.Exists(PrefsFile ?? ""))
            foreach (var kv in File.ReadAllLines(PrefsFile).Select(l => l.Split('=')))
                PlayerPrefs.SetInt(kv[0], int.Parse(kv[1]));
        // Scenes are registered before LoadScene asks for one by name, and one Frame runs the new
        // scene before its events are returned.
        Scenes.Register();
        Engine.LoadScene(scene);
        Engine.Frame();
        return Followed();
    }

    /// <summary>Writes the PlayerPrefs to PrefsFile, a KEY=VALUE line each.</summary>
    public static void SavePrefs()
    {
        if (PrefsFile == null) return;
        Directory.CreateDirectory(Path.GetDirectoryName(PrefsFile));
        File.WriteAllLines(PrefsFile, PlayerPrefs.values.Select(p => $"{p.Key}={p.Value}"));
    }

    /// <summary>The object named NAME, or NAME#N for the N-th scene object of that name.</summary>
    public static GameObject Find(string name)
    {
        // n starts at 1; the text after the last '#' counts only when '#' is not the first
        // character and that text parses as an int, so Cube#3 asks for the third Cube.
        int n = 1, i = name.LastIndexOf('#');
        // TryParse leaves n at 0 when it fails, so the else puts back the default 1.
        if (i > 0 && int.TryParse(name.Substring(i + 1), out n)) name = name.Substring(0, i);
        else n = 1;
        // Matches are counted in Engine.SceneObjects order, the order Label numbers by; an N past
        // the count gives null.
        return Engine.SceneObjects.Where(o => o.name == name).Skip(n - 1).FirstOrDefault();
    }

    public static T Get<T>(string name) where T : Component => Find(name)?.GetComponent<T>();

    /// <summary>Runs one typed command and returns what followed it.</summary>
    public static string Execute(string line)
    {
        // Words split on spaces; a name with spaces is quoted: "Main Camera".
        var w = System.Text.RegularExpressions.Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
        if (w.Length == 0) return "";
        try
        {
            // Commands that act fall through to Followed; show, prefs and unknown words return
            // directly. A missing word throws IndexOutOfRangeException, reported as a missing
            // argument.
            switch (w[0])
            {
                case "wait": Engine.Run(F(w[1])); break;
                // The words after the method are joined back into one argument; with none, arg is
                // null and Call looks for a parameterless overload.
                case "call": Call(Need(w[1]), w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
                case "click": Engine.Click(Need(w[1])); Engine.Frame(); break;
                case "down": case "up": Touch(w[0] == "down", w.Skip(1).ToArray()); break;
                // Key names match case-insensitively, so key space and key Space press the same
                // KeyCode; an unknown name throws ArgumentException.
                case "key": Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); Engine.Frame(); break;
                case "hit": Engine.Collide(Need(w[1]), Need(w[2])); break;
                case "enter": Engine.Trigger(Need(w[1]), Need(w[2])); break;
                case "rest": Engine.Rest(); break;
                case "answer":
                    if (!AndroidDialogs.Answer((AndroidDialogResult)Enum.Parse(typeof(AndroidDialogResult), w[1], true))) return "no dialog is open\n";
                    break;
                case "lang": Application.systemLanguage = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), w[1], true); break;
                case "set": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
                // With a name, the remaining words are joined back, so show Main Camera also works
                // without quotes.
                case "show": return (w.Length > 1 ? Show(Need(string.Join(" ", w.Skip(1)))) : ShowAll()) + Followed();
                case "prefs": return string.Concat(PlayerPrefs.values.Select(p => $"{p.Key} = {p.Value}\n"));
                default: return "unknown command: " + w[0] + "\n";
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is HostError)
        {
            // Only these four exception types become an error line; any other leaves Execute.
            return "error: " + (e is IndexOutOfRangeException ? "missing argument" : e.Message) + "\n";
        }
        return Followed();
    }

    class HostError : Exception { public HostError(string m) : base(m) { } }

    static GameObject Need(string name) => Find(name) ?? throw new HostError("no object " + name);
    static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    static void Touch(bool pressed, string[] a)
    {
        Vector3 p = Input.mousePosition;
        // Two or more words whose first is a number give screen x and y, as in down 100 200; a
        // single word names an object that Camera.main projects to the screen.
        if (a.Length >= 2 && float.TryParse(a[0], NumberStyles.Float, CultureInfo.InvariantCulture, out _)) p = new Vector3(F(a[0]), F(a[1]), 0);
        else if (a.Length == 1) p = Camera.main.WorldToScreenPoint(Need(a[0]).transform.position);
        Input.SetTouch(p.x, p.y, pressed);
        Engine.Frame();
    }

    /// <summary>A button or UI event as the scene wires it: a component's method, with an optional argument.</summary>
    static void Call(GameObject go, string what, string arg)
    {
        var parts = what.Split('.');
        var c = go.GetComponent(parts[0]) ?? throw new HostError($"no {parts[0]} on {go.name}");
        var ms = c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.Name == parts[1]).ToList();
        // Takes the first overload with no parameter when there is no argument, else the first
        // with one, so call X Comp.Set 3 needs a one-parameter Set.
        var m = ms.FirstOrDefault(x => x.GetParameters().Length == (arg == null ? 0 : 1)) ?? throw new HostError($"no {what}");
        object[] args = null;
        if (arg != null)
        {
            var t = m.GetParameters()[0].ParameterType;
            // A string parameter gets the text as typed; other types go through Convert.ChangeType
            // in the invariant culture, so 3 becomes an int and 0.5 a float.
            args = new[] { t == typeof(string) ? arg : Convert.ChangeType(arg, t, CultureInfo.InvariantCulture) };
        }
        Engine.RunStarts();
        try { m.Invoke(c, args); }
        catch (TargetInvocationException e) { Engine.Exception($"{go.name}.{what}", e); }
        Engine.Frame();
    }

    /// <summary>The lines reported since the last call, repeats folded.</summary>
    public static string Followed()
    {
        var sb = new StringBuilder();
        var ev = Engine.Events;
        // Runs of equal adjacent events fold into one line: A, A, A, B gives A (x3) then B, while
        // A, B, A stays three lines.
        for (int i = printed; i < ev.Count;)
        {
            int j = i;
            while (j < ev.Count && ev[j] == ev[i]) j++;
            sb.Append(ev[i]).Append(j - i > 1 ? $" (x{j - i})" : "").Append('\n');
            i = j;
        }
        printed = ev.Count;
        return sb.ToString();
    }

    /// <summary>The name that Find gives this object back by: NAME, or NAME#N where the name repeats.</summary>
    public static string Label(GameObject o)
    {
        var same = Engine.SceneObjects.Where(x => x.name == o.name).ToList();
        // The 1-based position among same-named scene objects, which matches Find: the second of
        // two Cubes is Cube#2.
        return same.Count > 1 ? $"{o.name}#{same.IndexOf(o) + 1}" : o.name;
    }

    static string ShowAll()
    {
        var sb = new StringBuilder($"scene {Application.loadedLevelName}, time {Time.time:0.00}, timeScale {Time.timeScale}\n");
        foreach (var o in Engine.SceneObjects)
        {
            int depth = 0;
            for (var t = o.transform.parent; t != null; t = t.parent) depth++;
            sb.Append(new string(' ', 2 * depth)).Append(Label(o)).Append(o.activeSelf ? "" : " (inactive)")
              .Append(o.tag != "Untagged" ? $" [{o.tag}]" : "")
              .Append(": ").Append(string.Join(", ", o.GetComponents<Component>().Where(c => !(c is Transform)).Select(c => c.GetType().Name)))
              .Append('\n');
        }
        return sb.ToString();
    }

    static string Show(GameObject o)
    {
        // activeInHierarchy marks a child of an inactive parent as inactive here, though ShowAll,
        // which uses activeSelf, does not mark it.
        var sb = new StringBuilder($"{Label(o)}: {(o.activeInHierarchy ? "active" : "inactive")}, tag {o.tag}, position {o.transform.position}, scale {o.transform.localScale}, rotation {o.transform.eulerAngles}\n");
        foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            sb.Append("  ").Append(c.GetType().Name).Append(c is Behaviour b && !b.enabled ? " (disabled)" : "").Append('\n');
            foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                sb.Append("    ").Append(f.Name).Append(" = ").Append(Value(f.GetValue(c))).Append('\n');
        }
        return sb.ToString();
    }

    /// <summary>
    /// A Unity object is tested by its bool conversion, so a destroyed one prints null; floats show
    /// up to three decimals, so 2 prints as 2.
    /// </summary>
    static string Value(object v) => v switch
    {
        null => "null",
        UnityEngine.Object o => o ? o.name : "null",
        float f => f.ToString("0.###", CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };
}
