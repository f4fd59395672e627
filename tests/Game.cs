using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player in its own process (a fresh engine and fresh statics) with its own
/// PlayerPrefs file, types commands and reads what the player printed.
/// </summary>
public abstract class Game
{
    protected readonly string Prefs = Path.GetTempFileName();

    protected static readonly string[] ToSelect = { "wait 25", "click Canvas/StartBtn", "wait 25" };

    /// <summary>From the title into stage N (panel N of the front set, or of the back set).</summary>
    protected static string[] Stage(int panel, bool back = false) => Steps(ToSelect,
        $"click Canvas/{(back ? "SelectUra" : "SelectOmote")}/Panels/PanelIS ({panel})", "wait", "click Canvas/Dialog/StartBtn", "wait 25");

    /// <summary>Stage N as a returning player, through to the found dialog.</summary>
    protected static string[] Found(int panel) => Steps(Stage(panel), "click Canvas/BackStage",
        "click Canvas/BackStage/TargetPoint", "wait 40", "click Canvas/BackStage/TargetPoint");

    protected static string[] Repeat(string command, int times) => Enumerable.Repeat(command, times).ToArray();

    protected static string[] Steps(params object[] parts) => parts.SelectMany(p => p as string[] ?? new[] { (string)p }).ToArray();

    protected void Save(string prefs) => File.WriteAllText(Prefs, prefs.Replace(' ', '\n'));

    protected string Run(params object[] commands) => RunOn("Android", commands);

    protected string RunOn(string platform, params object[] commands)
    {
        var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Player.dll"), "--prefs", Prefs, "--platform", platform })
            start.ArgumentList.Add(arg);
        using Process player = Process.Start(start);
        player.ErrorDataReceived += (sender, e) => { };
        player.BeginErrorReadLine();
        foreach (string command in Steps(commands))
            player.StandardInput.WriteLine(command);
        player.StandardInput.Close();
        string output = player.StandardOutput.ReadToEnd();
        player.WaitForExit();
        return output;
    }

    /// <summary>The line that `show` printed last for the object at this path.</summary>
    protected static string Line(string output, string path) =>
        output.Split('\n').LastOrDefault(l => l.StartsWith(path + " pos=")) ?? "";

    protected static int Count(string output, string line) => output.Split('\n').Count(l => l.TrimEnd() == line);
}
