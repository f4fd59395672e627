/*
 * Drives the monster library and the detail page opened from it: which list sprites show for a
 * given ClearPt, how the detail panel slides in and out, and where the title, back and memory
 * buttons lead. Detail builds the route to a monster's page and is reused by ClearTests for
 * replays.
 */
using Xunit;

public class LibraryTests : Game
{
    static readonly string[] ToLibrary = { "wait 25", "click Canvas/LibBtn", "wait 25" };

    /// <summary>
    /// Opens the library and taps panel N, then waits 20 and once more; the tests that use it read
    /// the Detail scene's objects.
    /// </summary>
    internal static string[] Detail(int panel) => Steps(ToLibrary, $"click Canvas/Panels/PanelIL ({panel})", "wait 20", "wait");

    [Fact]
    public void LibraryShowsCaughtAndLockedMonsters()
    {
        Save("ClearPt=2");
        string output = Run(ToLibrary, "show");
        Assert.Contains("text=\"レアモン図鑑\"", Line(output, "Canvas/ScrName"));
        Assert.Contains("sprite=RareMon_Lst_01 ", Line(output, "Canvas/Panels/PanelIL (1)/ChildPanel(Clone)"));
        Assert.Contains("sprite=RareMon_Lst_02 ", Line(output, "Canvas/Panels/PanelIL (2)/ChildPanel(Clone)"));
        // With ClearPt=2, panels 1 and 2 show their own list sprites, and later panels, 3 through
        // 20, show the _00 sprite.
        Assert.Contains("sprite=RareMon_Lst_00 ", Line(output, "Canvas/Panels/PanelIL (3)/ChildPanel(Clone)"));
        Assert.Contains("sprite=RareMon_Lst_00 ", Line(output, "Canvas/Panels/PanelIL (20)/ChildPanel(Clone)"));
        Assert.Contains("alpha=0.00", Line(output, "Canvas/Fade"));
    }

    [Fact]
    public void CaughtMonsterSlidesInItsDetailThenLoadsDetail()
    {
        Save("ClearPt=2");
        string output = Run(ToLibrary, "click Canvas/Panels/PanelIL (3)", "wait 5", "show Canvas/DetailScenes", "click Canvas/Panels/PanelIL (2)",
            "wait 5", "show Canvas/DetailScenes", "wait 15");
        // Panel 3 is past ClearPt=2, so DetailScenes stays at x 8; after panel 2 is tapped, wait 5
        // finds it at x 5 on its way in.
        Assert.Contains("Canvas/DetailScenes pos=(8.00, 0.00, 0.00)", output);
        Assert.Contains("Canvas/DetailScenes pos=(5.00, 0.00, 0.00)", output);
        Assert.Contains("text=\"バブモン\"", Line(output, "Canvas/DetailScenes/Name"));
        Assert.Contains("text=\"よが～。よが～。\"", Line(output, "Canvas/DetailScenes/Shout"));
        Assert.Contains("sprite=RareMon_Lib_02 ", Line(output, "Canvas/DetailScenes/ChildPanel(Clone)"));
        Assert.EndsWith("[scene] Detail", output.Trim());
    }

    [Fact]
    public void BackFromDetailSlidesOutAndAnotherCanBeChosen()
    {
        Save("ClearPt=2");
        string output = Run(Detail(2), "click Canvas/BackBtn", "wait", "show Canvas/DetailScenes", "wait 20", "show Canvas/DetailScenes",
            "click Canvas/Panels/PanelIL (1)", "wait 20", "wait", "show Canvas/Name");
        // Checked against the whole output, since Line would return the later show, which finds
        // DetailScenes back at x 8 after wait 20.
        Assert.Contains("Canvas/DetailScenes pos=(0.50, 0.00, 0.00) scale=(1.00, 1.00, 1.00) sprite=none alpha=1.00\nCanvas/DetailScenes/Name pos=(0.50, -0.88, 0.00) scale=(1.00, 1.00, 1.00) text=\"バブモン\"", output);
        Assert.Contains("pos=(8.00, 0.00, 0.00)", Line(output, "Canvas/DetailScenes"));
        Assert.Contains("text=\"スラモン\"", Line(output, "Canvas/Name"));
    }

    [Fact]
    public void TitleButtonFadesOutToTitle()
    {
        // No Save here, so the prefs file is the empty one GetTempFileName made.
        string output = Run(ToLibrary, "click Canvas/TitleBtn", "wait 25");
        Assert.EndsWith("[sound] TapSoundSources(Clone)\n[scene] TITLE", output.Trim());
    }

    [Fact]
    public void DetailShowsTheMonster()
    {
        Save("ClearPt=2");
        string output = Run(Detail(2), "show");
        Assert.Contains("text=\"バブモン\"", Line(output, "Canvas/Name"));
        Assert.Contains("text=\"モッチリねっとりした手触りのレアモン。", Line(output, "Canvas/Mes"));
        Assert.Contains("text=\"よが～。よが～。\"", Line(output, "Canvas/Shout"));
        Assert.Contains("pos=(0.00, 1.82, -1.00) scale=(1.00, 1.00, 1.00) sprite=RareMon_Lib_02 ", Line(output, "Canvas/ChildPanel(Clone)"));
    }

    [Fact]
    public void SecondMemoryButtonOpensOnlyOnceThatStageIsCleared()
    {
        Save("ClearPt=2 ClearPt2=1");
        string output = Run(Detail(2), "enter Canvas/MemoryBtn2", "click Canvas/MemoryBtn2", "wait 15", "show Canvas/MemoryBtn2");
        Assert.Contains("scale=(1.00, 1.00, 1.00) sprite=MemoryOFF", Line(output, "Canvas/MemoryBtn2"));
        // Cutting the output where the show printed "scene Detail" shows that the click on the
        // closed button loaded no scene after Detail.
        Assert.EndsWith("[scene] Detail", output.Substring(0, output.IndexOf("scene Detail")).Trim());
        output = Run(Detail(1), "enter Canvas/MemoryBtn2", "show Canvas/MemoryBtn2", "click Canvas/MemoryBtn2", "wait 15", "show Canvas/StageName", "prefs");
        Assert.Contains("scale=(1.10, 1.10, 1.00) sprite=MemoryON", output);
        Assert.Contains("[sound] TapSoundSources(Clone)\n[scene] CLEAR", output);
        Assert.Contains("text=\"STAGE 1\"", Line(output, "Canvas/StageName"));
        // The replay through MemoryBtn2 leaves the saved values as they were.
        Assert.EndsWith("ClearPt=2\nClearPt2=1", output.Trim());
    }

    [Fact]
    public void BackButtonReturnsToLibrary()
    {
        Save("ClearPt=1");
        Assert.EndsWith("[sound] TapSoundSources(Clone)\n[scene] Library", Run(Detail(1), "click Canvas/BackBtn").Trim());
    }
}
