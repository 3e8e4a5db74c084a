// The host does Unity's part: it registers the three scenes, loads "Splash", plays frames and
// carries out typed commands (shared/JOBS.md, "Host").
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
    public const float FrameTime = 1f / 30;

    public static void Start(params string[] args)
    {
        // Defaults for the three options. Arguments are read as flag-value pairs that overwrite
        // them, so "--language Chinese" changes only the language, and the loop bound skips a
        // trailing flag that has no value.
        var options = new Dictionary<string, string> { { "--platform", "Android" }, { "--language", "English" }, { "--prefs", "game.prefs" } };
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            options[args[i]] = args[i + 1];
        }
        // The engine is reset, then the platform, language, prefs file and scenes are set up, all
        // before "Splash" is loaded, so that scene's scripts see them.
        Engine.Reset();
        // Enum.Parse throws on a name that is not a member of the enum.
        Application.platform = Enum.Parse<RuntimePlatform>(options["--platform"]);
        Application.systemLanguage = Enum.Parse<SystemLanguage>(options["--language"]);
        PlayerPrefs.Open(options["--prefs"]);
        Scenes.Register();
        Engine.Load("Splash");
    }

    public static void Play(float seconds)
    {
        // The frame count is the time rounded to whole frames: 0.3 s gives 9 frames, and 0.01 s
        // gives none. The loop stops early once the game asks to quit.
        for (int n = (int)Math.Round(seconds / FrameTime); n > 0 && !Engine.QuitRequested; n--)
        {
            Engine.Frame(FrameTime);
        }
    }

    /// <summary>Carries out one command; false once the game is to stop.</summary>
    public static bool Run(string line)
    {
        // Empty entries are dropped so doubled spaces don't shift the words. A blank line becomes
        // the "" case and does nothing.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.Length == 0 ? "" : w[0])
        {
            case "":
                break;
            case "quit":
                return false;
            case "wait":
                // Invariant culture reads "0.5" the same on any system locale.
                Play(float.Parse(w[1], CultureInfo.InvariantCulture));
                break;
            case "tap":
                Tap(w[1], w.Length > 2 ? w[2] : null);
                // Each input runs one frame afterwards, so the game reacts before the next command
                // is read.
                Engine.Frame(FrameTime);
                break;
            case "key":
                Engine.Keys.Add(Enum.Parse<KeyCode>(w[1]));
                Engine.Frame(FrameTime);
                break;
            case "trigger":
                // The event word is capitalised onto "OnTrigger": "trigger enter Gate Car" sends
                // OnTriggerEnter to Gate with Car's Collider.
                Find(w[2]).SendMessage("OnTrigger" + char.ToUpper(w[1][0]) + w[1].Substring(1), Find(w[3]).GetComponent<Collider>());
                Engine.Frame(FrameTime);
                break;
            case "drive":
                // No frame follows here, because Drive plays its own frames.
                Drive();
                break;
            case "set":
                Set(Find(w[1]), w[2], w[3]);
                Engine.Frame(FrameTime);
                break;
            case "show":
                // With no filter the text is "", which every name contains, so all active objects
                // are listed.
                Show(w.Length > 1 ? w[1] : "");
                break;
            default:
                // Program catches this, prints the message and reads the next line.
                throw new ArgumentException("unknown command " + w[0]);
        }
        // A command can end the game by itself, which stops Program's loop just as "quit" does.
        return !Engine.QuitRequested;
    }

    static GameObject Find(string name)
    {
        // Unity's GameObject.Find sees only active objects, so an object under a hidden parent
        // can't be named.
        return GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);
    }

    static List<Component> Components(GameObject go)
    {
        // GetComponentsInChildren also returns the descendants' components; the filter keeps only
        // those on go itself.
        return new List<Component>(go.GetComponentsInChildren<Component>()).FindAll(c => c.gameObject == go);
    }

    /// <summary>A button press: the public method on a script of the object, with an int if given.</summary>
    static void Tap(string target, string number)
    {
        // The last dot splits the object from the method: "Canvas.Menu.Play" calls Play on the
        // object "Canvas.Menu".
        int dot = target.LastIndexOf('.');
        string method = target.Substring(dot + 1);
        foreach (Component c in Components(Find(target.Substring(0, dot))))
        {
            // The first component with a public instance method of that name is invoked and the
            // search ends, so later matches are never called.
            MethodInfo mi = c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance);
            if (mi != null)
            {
                try
                {
                    mi.Invoke(c, number == null ? null : new object[] { int.Parse(number) });
                }
                catch (TargetInvocationException e)
                {
                    // Rethrowing the inner exception keeps the script's own exception and stack
                    // trace, so the printed message is the script's rather than reflection's
                    // wrapper.
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
        throw new ArgumentException("no button " + target);
    }

    /// <summary>The player's car reaches the end of the road laid last and enters its spawn trigger.</summary>
    static void Drive()
    {
        var gm = Find("GameManager").GetComponent<GameManager>();
        // Enviornment holds the road laid last, and the first spawn trigger under it is the one
        // used.
        var trigger = gm.Enviornment.GetComponentInChildren<DetectingCollisionForSpawning>();
        gm.PlayerCar.transform.position = trigger.transform.position;
        // The car is placed on the trigger and the message is sent by hand. The trigger's tag
        // decides whether this lays another piece or ends the level, and Play(0.3f) then gives the
        // game 9 frames to respond.
        trigger.gameObject.SendMessage("OnTriggerEnter", gm.PlayerCar.GetComponent<Collider>());
        Play(0.3f);
    }

    static void Set(GameObject go, string member, string text)
    {
        // The member is written "Type.Name" and split at its first dot. The type is matched by its
        // short name, as in "set Road MovingTexture.Scroll 1".
        int dot = member.IndexOf('.');
        Component c = Components(go).Find(x => x.GetType().Name == member.Substring(0, dot)) ?? throw new ArgumentException("no " + member);
        // A public field wins, and the property is used only when no field has that name.
        FieldInfo f = c.GetType().GetField(member.Substring(dot + 1));
        PropertyInfo p = c.GetType().GetProperty(member.Substring(dot + 1));
        Type type = f != null ? f.FieldType : p.PropertyType;
        object value;
        // A Vector3 is written "x,y,z", so "0,1,20" gives (0, 1, 20). Other types go through
        // Convert.ChangeType with invariant culture, so "0.5" becomes a float and "true" a bool.
        if (type == typeof(Vector3))
        {
            string[] xyz = text.Split(',');
            value = new Vector3(Number(xyz[0]), Number(xyz[1]), Number(xyz[2]));
        }
        else
        {
            value = Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
        if (f != null)
        {
            f.SetValue(c, value);
        }
        else
        {
            p.SetValue(c, value);
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static string Format(object value)
    {
        // Collections, arrays included, are shown as a count. A string is not an ICollection, so
        // it prints as text.
        if (value is System.Collections.ICollection items)
        {
            return items.Count + " items";
        }
        // Floats keep at most three decimals: 1/3 prints "0.333" and 1 prints "1".
        return value == null ? "none" : value is float f ? f.ToString("0.###", CultureInfo.InvariantCulture) : value.ToString();
    }

    /// <summary>The scene, the time scale and each active object whose name holds the text, with what
    /// its engine and package components hold and its disabled scripts marked "off".</summary>
    static void Show(string text)
    {
        Engine.Out.WriteLine("scene " + Engine.SceneName + ", timeScale " + Format(Time.timeScale) + ", skybox " + Format(RenderSettings.skybox)
            + ", volume " + Format(AudioListener.volume) + ", steering wheel " + RCC_Settings.Instance.useSteeringWheelForSteering
            + ", tilt " + RCC_Settings.Instance.useAccelerometerForSteering);
        foreach (GameObject go in Engine.ActiveObjects())
        {
            // The match is a case-insensitive substring, so "car" selects both "PlayerCar1" and
            // "MenuCar".
            if (go.name.IndexOf(text, StringComparison.OrdinalIgnoreCase) < 0)
            {
                continue;
            }
            var line = new StringBuilder("  " + go.name);
            if (go.tag != "Untagged")
            {
                line.Append(" [" + go.tag + "]");
            }
            Vector3 pos = go.transform.position, rot = go.transform.eulerAngles;
            // Position and rotation are world values, and they are left out when all six are zero.
            if (pos.x != 0 || pos.y != 0 || pos.z != 0 || rot.x != 0 || rot.y != 0 || rot.z != 0)
            {
                line.Append(" pos " + pos + " rot " + rot);
            }
            foreach (Component c in Components(go))
            {
                Type type = c.GetType();
                // A disabled script is only marked, and its members are not read. Enabled
                // components from an assembly other than Engine's are left out of the line
                // entirely.
                if (c is Behaviour b && !b.enabled)
                {
                    line.Append(" " + type.Name + "(off)");
                }
                else if (type.Assembly == typeof(Engine).Assembly && !(c is Transform))
                {
                    var members = new List<string>();
                    // DeclaredOnly limits the list to members the type itself declares, not
                    // inherited ones. Property getters are called here, so a getter that throws
                    // ends the command.
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        members.Add(f.Name + "=" + Format(f.GetValue(c)));
                    }
                    foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        members.Add(p.Name + "=" + Format(p.GetValue(c)));
                    }
                    // A component with no such members shows as its bare type name.
                    line.Append(" " + type.Name + (members.Count > 0 ? "(" + string.Join(", ", members) + ")" : ""));
                }
            }
            Engine.Out.WriteLine(line);
        }
    }
}
