// Starts the game through the host, as the README's start command does, from cleared PlayerPrefs.
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Session
{
    static readonly string prefs = Path.Combine(Path.GetTempPath(), "stunt-car-tests.prefs");
    public static StringWriter Output;

    /// <summary>A new run of the game on the splash screen; PlayerPrefs set now are there when the
    /// menu starts.</summary>
    public static void Begin(string platform = "Android", string language = "English")
    {
        File.Delete(prefs);
        MainMenu.LoginBool = false;
        GameManager.NextBtnBool = false;
        Engine.Out = Output = new StringWriter();
        Host.Start("--platform", platform, "--language", language, "--prefs", prefs);
    }

    /// <summary>Starts the game again on the same PlayerPrefs, as a second run would.</summary>
    public static void Restart()
    {
        Engine.Out = Output = new StringWriter();
        Host.Start("--prefs", prefs);
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>From the menu into a level (its predecessor cleared), with play started by Skip.</summary>
    public static GameManager Level(int level, bool skip = true)
    {
        Begin();
        PlayerPrefs.SetInt("Lev" + (level - 1), 1);
        Run("wait 2.1", "tap LevelSelector.Level" + level, "wait 0.1");
        if (skip)
        {
            Run("tap GameManager.GeneratingEnviornmentForStartingGame");
        }
        return Get<GameManager>("GameManager");
    }
}
