// Test helper: one device (its own persistent data folder) running the game through the start.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Play
{
    static readonly string Root = Path.Combine(Path.GetTempPath(), "game-tests");

    static Play()
    {
        if (Directory.Exists(Root)) Directory.Delete(Root, true);
        Device();
        Program.Boot();
    }

    readonly StringWriter output = new StringWriter();
    public readonly string Dir;

    /// <summary>A new device; `before` writes its saved data before the game starts.</summary>
    public Play(string language = "en-US", Action before = null)
    {
        Dir = Device();
        CultureInfo.CurrentUICulture = new CultureInfo(language);
        Console.SetOut(output);
        before?.Invoke();
        PlayerPrefs.Save();
        Program.Boot();
    }

    static string Device()
    {
        string dir = Path.Combine(Root, Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dir);
        return dir;
    }

    /// <summary>Runs the commands and returns what they printed.</summary>
    public string Run(params string[] lines)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string line in lines) Program.Command(line);
        Assert.Empty(Engine.Errors);
        return output.ToString().Substring(from);
    }

    /// <summary>The game started again on the same device.</summary>
    public void Restart() { Program.Boot(); }

    /// <summary>From the lobby into the game, its start-up run through.</summary>
    public Play InGame()
    {
        Run("click btn_start LobbyManager.btn_Start", "wait 1.5");
        return this;
    }

    public static UImanager UI { get { return UImanager.Instance; } }
}
