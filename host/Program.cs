// The start: does the engine's part for the game's scripts. It builds the scenes, runs the frames
// and takes a player's input as typed commands, one a line (see README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Values of the game assembly's writable static fields, recorded at the first Boot and written
    /// back at each later Boot, so every run starts from the same statics however the previous run
    /// changed them.
    /// </summary>
    static Dictionary<FieldInfo, object> statics;

    public static void Main()
    {
        Boot();
        string line;
        // Ends when a handler requests quit or when input runs out, since ReadLine gives null at
        // the end of the stream.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            Command(line);
        }
        Application.Quit();
    }

    /// <summary>Starts the game as a new process would: fresh static state, the lobby loaded.</summary>
    public static void Boot()
    {
        Engine.Reset();
        Assembly game = typeof(UImanager).Assembly;
        // Open generic types are skipped because their static fields have no value to read, and
        // constant and readonly fields are skipped because only writable fields are restored.
        IEnumerable<FieldInfo> fields = game.GetTypes().Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            .Where(f => !f.IsLiteral && !f.IsInitOnly);
        // The first call records the values and later calls restore them, so only the fields seen
        // in the first call are ever restored.
        if (statics == null) statics = fields.ToDictionary(f => f, f => f.GetValue(null));
        else foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
        Scenes.Register();
        SceneManager.LoadScene("LobbyScene");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        // Splits into at most three parts: the command, its argument and the rest of the line
        // unsplit. For example, "click btn_wear12 Player.btn_wear" gives click, btn_wear12 and
        // Player.btn_wear.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "click": Click(arg, words.Length > 2 ? words[2] : ""); break;
            case "type": Find(arg).GetComponent<UIInput>().value = words.Length > 2 ? words[2] : ""; break;
            case "tap":
                // Without a count this is one tap. Each tap is one touch followed by one frame,
                // and the loop stops early once quit is requested.
                for (int i = 0; i < (arg == null ? 1 : int.Parse(arg)) && !Engine.QuitRequested; i++) { Engine.Touch(1); Engine.Frame(); }
                break;
            case "key":
                Engine.KeyUp(KeyCode.Escape);
                Engine.Frame();
                break;
            case "wait":
                // Seconds become whole frames of Engine.FixedStep, parsed with the invariant
                // culture so the decimal mark is a dot. With a step of 0.02, "wait 1.5" gives 75
                // frames.
                int frames = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Engine.FixedStep);
                for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
                break;
            case "show": Show(arg); break;
            case "scene":
                // Only a scene that nothing in the game loads; the others are reached the player's way.
                if (arg != "Inhouse") { Console.WriteLine(arg + " is reached the player's way"); break; }
                SceneManager.LoadScene(arg);
                Engine.Frame();
                break;
            default: Console.WriteLine("unknown command " + words[0]); break;
        }
    }

    static GameObject Find(string name) { return Engine.Live().FirstOrDefault(g => g.name == name); }

    static void Click(string button, string call)
    {
        string[] parts = call.Split(' ', 2);
        // The handler must be listed in Scenes.Buttons under the active scene's name.
        if (!Scenes.Buttons[SceneManager.GetActiveScene().name].Contains(parts[0])) { Console.WriteLine("no button in this scene calls " + parts[0]); return; }
        string[] target = parts[0].Split('.');
        // A handler name that is not exactly Class.Method looks up an empty type name, which finds
        // no type and ends in the not-found message below.
        Type type = typeof(UImanager).Assembly.GetType(target.Length == 2 ? target[0] : "");
        MonoBehaviour script = type == null ? null : UnityEngine.Object.FindObjectOfType(type) as MonoBehaviour;
        MethodInfo method = script?.GetType().GetMethod(target[1], BindingFlags.Public | BindingFlags.Instance);
        if (method == null) { Console.WriteLine("no " + parts[0] + " in this scene"); return; }

        GameObject go = Find(button);
        // An existing object must be active in the hierarchy. A name with no live object is taken
        // from GameObject.Prefab instead.
        if (go != null && !go.activeInHierarchy) { Console.WriteLine(button + " is not on screen"); return; }
        if (go == null) go = GameObject.Prefab(button);
        UIButton pressed = go.GetComponent<UIButton>() ?? go.AddComponent<UIButton>();
        UISprite sprite = go.GetComponent<UISprite>();
        // A disabled UIButton or UISprite refuses the press. This keeps the store's wear buttons
        // from Scenes unpressable until game code enables their sprite.
        if (!pressed.enabled || (sprite != null && !sprite.enabled)) { Console.WriteLine(button + " is disabled"); return; }

        // Each parameter gets the same text after the handler name, converted by Arg.
        object[] args = method.GetParameters().Select(p => Arg(p.ParameterType, parts.Length > 1 ? parts[1] : null)).ToArray();
        // Handlers read the pressed button from UIButton.current, as Player.btn_wear reads its
        // name. The finally block clears it even when the handler throws.
        UIButton.current = pressed;
        try { method.Invoke(script, args); }
        catch (TargetInvocationException e) { Engine.Errors.Add(e.InnerException); Console.WriteLine("log: exception " + e.InnerException); }
        finally { UIButton.current = null; }
        Engine.Frame();
    }

    static object Arg(Type type, string text)
    {
        if (type == typeof(int)) return int.Parse(text);
        if (type == typeof(bool)) return bool.Parse(text);
        // Any type other than these three gets the raw text.
        if (type == typeof(GameObject)) return Find(text);
        return text;
    }

    /// <summary>Prints each active label's text, sprite's name (and alpha below 1) and slider's value, under NAME only if given.</summary>
    static void Show(string under)
    {
        foreach (GameObject go in Engine.Live().Where(g => g.activeInHierarchy))
        {
            // NAME matches the object itself or any of its ancestors, because Path lists the whole
            // parent chain.
            if (under != null && !Path(go).Contains(under)) continue;
            if (go.GetComponent<UIPanel>() != null) Console.WriteLine(go.name + " (open)");
            UILabel label = go.GetComponent<UILabel>();
            // A label is printed only when it is enabled, not fully transparent and non-empty.
            // Line breaks print as " | " so each object stays on one line.
            if (label != null && label.enabled && label.color.a > 0 && label.text.Length > 0) Console.WriteLine(go.name + ": " + label.text.Replace("\n", " | "));
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null && sprite.enabled && (sprite.spriteName.Length > 0 || sprite.color.a < 1))
                Console.WriteLine(go.name + " [" + sprite.spriteName + "]" + (sprite.color.a < 1 ? " alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture) : ""));
            UISlider slider = go.GetComponent<UISlider>();
            if (slider != null) Console.WriteLine(go.name + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
        }
    }

    static List<string> Path(GameObject go)
    {
        List<string> names = new List<string>();
        for (Transform t = go.transform; t != null; t = t.parent) names.Add(t.gameObject.name);
        return names;
    }
}
