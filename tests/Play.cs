using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays through the host's verbs as a player does, from fresh saved data, and reads what
// the scene and the output lines show.
public abstract class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Play()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        MainMenuButtonHandler.LevelSelectionPanel = Femalecollision.DropPassenger = false;
        CoinsColletts.currentLevelCoins = 0;
        EASY_LS.LevelSelected = NORMAL_LS.LevelSelected = HARD_LS.LevelSelected = 0;
        Scenes.Register();
    }

    public void Dispose() => Console.SetOut(console);

    protected string Output => output.ToString();

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Host.Do(line);
    }

    // Chooses a career level from the menu's lists: mode easy, medium or hard, level LevelOne..LevelFifteen.
    protected static void Career(string mode, string level)
    {
        var list = mode == "easy" ? "EASY_LS" : mode == "medium" ? "NORMAL_LS" : "HARD_LS";
        Do("load 1", "press MainMenu.Play", "press MainMenu.next", "press MainMenu.career", "press MainMenu." + mode, "press " + list + "." + level);
    }

    protected static GameObject Find(string name) => Engine.objects.First(o => o.name == name);
    protected static bool Shown(string name) => Engine.objects.Any(o => o.name == name && o.activeInHierarchy);
    protected static T Get<T>() => Engine.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
    protected static string Text(string name) => Find(name).GetComponent<Text>().text;
}
