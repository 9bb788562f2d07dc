// The start: a console host that plays the engine's part. It registers a builder for each of the
// game's seven scenes with the engine stand-in, loads scene 0 and reads the verbs that README.md
// lists from standard input. It holds no game rules: every result comes from the scripts in src/.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public static void Main(string[] args)
    {
        // Numbers typed as commands are parsed with '.' as the decimal point whatever the
        // machine's locale. The same holds for the floats that Show concatenates.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The first argument names the file that PlayerPrefs reads now and rewrites on each save,
        // so saved values outlive a run. Without an argument it is playerprefs.txt.
        PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.txt");
        bool quit = false;
        // A script calling Application.Quit raises quitting. That ends the read loop once the
        // current command returns.
        Application.quitting += () => quit = true;
        Scenes.Register();
        Engine.Load(0);
        // One frame right after the load lets the new scene's scripts run Start before the first
        // command arrives.
        Engine.Step(Engine.frame);
        string line;
        // The loop stops on a quit from a script, on end of input, or when Do returns false for
        // "quit".
        while (!quit && (line = Console.ReadLine()) != null && Do(line)) { }
    }

    // Runs one command; false once it is "quit".
    public static bool Do(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return true;
        try
        {
            switch (w[0])
            {
                // A number loads by index and any other word by name, since Register stores each
                // scene under both keys. "load 3" and "load Easy" build the same scene.
                case "load": Engine.Load(int.TryParse(w[1], out var index) ? index : w[1]); Engine.Step(Engine.frame); break;
                case "press": Press(w[1], w.Length > 2 ? w[2] : null); break;
                case "enter": Meet(w[1], "OnTriggerEnter", 0); break;
                case "stay": Meet(w[1], "OnTriggerStay", float.Parse(w[2], CultureInfo.InvariantCulture)); break;
                case "exit": Meet(w[1], "OnTriggerExit", 0); break;
                case "hit": Meet(w[1], "OnCollisionEnter", 0); break;
                case "key": Engine.Key(Enum.Parse<KeyCode>(w[1])); break;
                case "wait": Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
                case "show": Show(); break;
                case "quit": return false;
                default: Console.WriteLine("unknown verb: " + w[0]); break;
            }
        }
        catch (Exception e)
        {
            // Bad input lands here, such as a missing word, an unparsable number or an unknown
            // KeyCode, and the loop goes on. Exceptions thrown by scripts inside a frame are
            // caught and printed by Engine instead.
            Console.WriteLine("cannot " + line + ": " + e.Message);
        }
        return true;
    }

    // A tap: calls the public method, or sets the field or property, on the first active
    // component of that type; <object>.SetActive turns a scene object on or off.
    static void Press(string target, string arg)
    {
        // The split is at the last dot, so "A.B.c" gives type "A.B" and member "c". A target with
        // no dot throws and is reported by Do.
        string typeName = target[..target.LastIndexOf('.')], member = target[(typeName.Length + 1)..];
        // Only the game scripts' assembly and the engine's are searched. A name that is no
        // Component type falls back to GameObject, so the first part is then read as an object
        // name.
        var type = new[] { typeof(MainMenu).Assembly, typeof(GameObject).Assembly }.SelectMany(a => a.GetTypes())
            .FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t)) ?? typeof(GameObject);
        // Named also finds inactive objects, which is what lets "<object>.SetActive true" switch
        // one on.
        object receiver = type == typeof(GameObject) ? Named(typeName)
            : Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        if (receiver == null) { Console.WriteLine("nothing active called " + typeName); return; }
        var method = type.GetMethod(member);
        var field = type.GetField(member);
        var property = type.GetProperty(member);
        // The call runs as the frame's input, so anything it turns on gets Start in the same
        // frame, before Update.
        Engine.Step(Engine.frame, () =>
        {
            if (method != null)
            {
                // Every parameter is converted from the same single word, so a two-parameter
                // method gets it twice, and a method with no parameters ignores it.
                var result = method.Invoke(receiver, method.GetParameters().Select(p => Arg(arg, p.ParameterType)).ToArray());
                if (method.ReturnType != typeof(void)) Console.WriteLine(result);
            }
            else if (field != null) field.SetValue(receiver, Arg(arg, field.FieldType));
            else if (property != null) property.SetValue(receiver, Arg(arg, property.PropertyType));
            else Console.WriteLine("no member " + target);
        });
    }

    /// <summary>
    /// Transform and GameObject arguments are looked up by object name. A missing word with a value
    /// type makes ChangeType throw inside the frame, which Engine prints as an exception.
    /// </summary>
    static object Arg(string arg, Type type) =>
        type == typeof(Transform) ? Named(arg).transform
        : type == typeof(GameObject) ? Named(arg)
        : Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);

    static GameObject Named(string name) =>
        Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

    // The player's car meets the first active object with the tag, once or for a time.
    static void Meet(string tag, string message, float seconds)
    {
        var player = GameObject.FindGameObjectWithTag("Player");
        var other = GameObject.FindGameObjectWithTag(tag);
        if (!player || !other) { Console.WriteLine("no active object tagged " + (player ? tag : "Player")); return; }
        bool hit = message == "OnCollisionEnter";
        // Frames run for seconds / 0.02 rounded, at least one: "stay x 1" gives 50 frames, while
        // enter, exit and hit give 0 seconds and so one frame. The loop stops early once either
        // object is destroyed.
        for (int f = 0; f < Math.Max(1, Math.Round(seconds / Engine.frame)) && other && player; f++)
            Engine.Step(Engine.frame, () =>
            {
                // Triggers hand each side the other's Collider, and collisions a Collision
                // wrapping the other object. Both objects receive the message.
                player.SendMessage(message, hit ? new Collision(other) : other.GetComponent<Collider>());
                other.SendMessage(message, hit ? new Collision(player) : player.GetComponent<Collider>());
            });
    }

    static void Wait(float seconds)
    {
        // "wait 1" steps 50 frames of 0.02 s. A wait shorter than half a frame steps none.
        for (int f = 0; f < Math.Round(seconds / Engine.frame); f++) Engine.Step(Engine.frame);
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", pause " + AudioListener.pause);
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            var line = "  " + o.name + (o.transform.parent ? " in " + o.transform.parent.gameObject.name : "") + " at " + o.transform.position + " " + o.transform.rotation;
            var text = o.GetComponent<Text>();
            var graphic = o.GetComponent<Graphic>();
            var button = o.GetComponent<Button>();
            // A disabled Text is left out of the line, though its colour still shows through
            // Graphic.
            if (text != null && text.enabled) line += " text \"" + text.text + "\"";
            if (graphic != null) line += " colour " + graphic.color;
            if (button != null) line += " interactable " + button.interactable;
            Console.WriteLine(line);
        }
        // Saved values print in key order, since PlayerPrefs keeps them sorted.
        foreach (var p in PlayerPrefs.All) Console.WriteLine("  saved " + p.Key + "=" + p.Value);
    }
}
