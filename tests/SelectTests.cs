/*
 * Drives the stage select scene reached through ToSelect and checks clear counts, panel pictures,
 * the stage dialog, swiping between the two sets, and the title, help and share buttons. The saved
 * ClearPt, ClearPt2 and Start2nd values decide which panels open and whether the second set can be
 * reached. Each test reads the printed state with show and Line.
 */
using System.IO;
using Xunit;

public class SelectTests : Game
{
    /// <summary>
    /// This is the path prefix of the first set's panels. The trailing space lets a suffix such as
    /// (3) name one panel.
    /// </summary>
    const string Front = "Canvas/SelectOmote/Panels/PanelIS ";

    [Fact]
    public void SelectShowsClearCountsAndPanelStates()
    {
        // With one first-set stage cleared, panels 1, 2 and 3 show three different sprites for
        // their three states. The second set's panels use their own sprites.
        Save("ClearPt=1 ClearPt2=0");
        string output = Run(ToSelect, "show");
        Assert.Contains("text=\"クリア数 1/20\"", Line(output, "Canvas/SelectOmote/ScrName"));
        Assert.Contains("text=\"クリア数 0/20\"", Line(output, "Canvas/SelectUra/ScrName"));
        Assert.Contains("sprite=Select_20 ", Line(output, Front + "(1)"));
        Assert.Contains("sprite=Select_01 ", Line(output, Front + "(2)"));
        Assert.Contains("sprite=Select_41 ", Line(output, Front + "(3)"));
        Assert.Contains("sprite=Select_00 ", Line(output, "Canvas/SelectUra/Panels/PanelIS (1)"));
        Assert.Contains("sprite=Select_58 ", Line(output, "Canvas/SelectUra/Panels/PanelIS (20)"));
        Assert.Contains("alpha=0.00", Line(output, "Canvas/Fade"));
    }

    [Fact]
    public void OpenPanelShowsStageDialogAndLockedDoesNothing()
    {
        Save("ClearPt=1");
        // Panel 3 lies beyond the next open stage, so the dialog stays at x 100. Panel 2 opens the
        // dialog with its stage number and shows the rectangle ad exactly once.
        string output = Run(ToSelect, "click " + Front + "(3)", "wait", "show Canvas/Dialog", "click " + Front + "(2)", "wait", "show Canvas/Dialog");
        Assert.Contains("Canvas/Dialog pos=(100.00, 0.00, 0.00)", output);
        Assert.Contains("Canvas/Dialog pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/Dialog"));
        Assert.Contains("text=\"ステージ 2\"", Line(output, "Canvas/Dialog/StageMes"));
        Assert.Equal(1, Count(output, "[ad] rectangle shown"));
    }

    [Fact]
    public void StartLoadsMainWithTheChosenStage()
    {
        Save("ClearPt=1 First=1");
        // StartBtn loads nothing while no panel has opened the dialog. The Stage(2) run then logs
        // the ad hidden, the tap sound and the Main load in that order.
        string output = Run(ToSelect, "click Canvas/Dialog/StartBtn", "wait 25", "show Canvas/Dialog");
        Assert.DoesNotContain("[scene] Main", output);
        output = Run(Stage(2), "show Canvas/StageName");
        Assert.Contains("[ad] rectangle hidden\n[sound] TapSoundSources(Clone)\n[scene] Main", output);
        Assert.Contains("text=\"STAGE 2\"", Line(output, "Canvas/StageName"));
    }

    [Fact]
    public void CancelHidesDialogAndAd()
    {
        // Cancel moves the dialog back to x 100, empties the stage text and hides the ad.
        string output = Run(ToSelect, "click " + Front + "(1)", "wait", "click Canvas/Dialog/CancelBtn", "wait", "show Canvas/Dialog");
        Assert.Contains("Canvas/Dialog pos=(100.00, 0.00, 0.00)", output);
        Assert.Contains("text=\"\"", Line(output, "Canvas/Dialog/StageMes"));
        Assert.Contains("[ad] rectangle hidden", output);
    }

    [Fact]
    public void SwipeMovesBetweenSetsOnlyAfterStart2nd()
    {
        string[] swipe = { "drag Canvas/Point1 500 100", "wait 40", "show" };
        // Without Start2nd the swipe leaves the second set off to the right at x 10.91.
        string output = Run(ToSelect, swipe);
        Assert.Contains("pos=(10.91, 0.00, 0.00)", Line(output, "Canvas/SelectUra"));
        Save("Start2nd=2");
        // With Start2nd=2 the same swipe brings the second set to 0, moves the first to -10.91 and
        // swaps the page point sprites. The reverse drag returns the second set to 10.91.
        output = Run(ToSelect, "show Canvas/Point1", swipe);
        Assert.Contains("sprite=PointON", output);
        Assert.Contains("pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/SelectUra"));
        Assert.Contains("pos=(-10.91, 0.00, 0.00)", Line(output, "Canvas/SelectOmote"));
        Assert.Contains("sprite=PointOFF", Line(output, "Canvas/Point1"));
        Assert.Contains("sprite=PointON", Line(output, "Canvas/Point2"));
        output = Run(ToSelect, swipe, "drag Canvas/Point1 100 500", "wait 40", "show Canvas/SelectUra");
        Assert.Contains("pos=(10.91, 0.00, 0.00)", Line(output, "Canvas/SelectUra"));
    }

    [Fact]
    public void DragOnPanelOpensItOnlyWhenNoSwipe()
    {
        Save("ClearPt=20 ClearPt2=5 Start2nd=2");
        // A short drag of 100 to 110 on a panel acts as a tap and opens the dialog. A long drag
        // swipes instead, and the later click opens second-set panel 3 with one rectangle ad,
        // since ClearPt2=5 opens it.
        string output = Run(ToSelect, "drag " + Front + "(1) 100 110", "wait", "show Canvas/Dialog");
        Assert.Contains("Canvas/Dialog pos=(0.00, 0.00, 0.00)", output);
        output = Run(ToSelect, "drag " + Front + "(2) 500 100", "wait 40", "click Canvas/SelectUra/Panels/PanelIS (3)", "wait", "show Canvas/Dialog");
        Assert.Contains("text=\"ステージ 3\"", Line(output, "Canvas/Dialog/StageMes"));
        Assert.Equal(1, Count(output, "[ad] rectangle shown"));
    }

    [Fact]
    public void TitleButtonFadesOutToTitle()
    {
        string output = Run(ToSelect, "click Canvas/TitleBtn", "wait 25");
        Assert.EndsWith("[sound] TapSoundSources(Clone)\n[scene] TITLE", output.Trim());
    }

    [Fact]
    public void HelpOpensItsPage()
    {
        Assert.Contains("[url] http://help.example/megarare/help", Run(ToSelect, "click Canvas/HelpBtn"));
    }

    [Fact]
    public void ShareSendsTheMessage()
    {
        string output = Run(ToSelect, "click " + Front + "(1)", "wait", "click Canvas/Dialog/ShareBtn");
        Assert.Contains("[share] レアモンが見つからない…。\\n誰か探して見て!\\n#レアモン #間違い探し \\nhttps://share.example/rare | url= | image=", output);
        // The offset of 8 skips the "| image=" marker, and the path runs to the end of that line.
        // The shared image must exist on disk.
        string image = output.Substring(output.IndexOf("| image=") + 8).Split('\n')[0];
        Assert.EndsWith("/Stage01.png", image);
        Assert.True(File.Exists(image));
    }
}
