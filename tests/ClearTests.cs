/*
 * Drives the player from a found stage through the clear scene and checks what that scene saves,
 * says and shows, and where it leads: stage select, the review page, stage 20's own dialog, or
 * back to a monster's detail page. Each test writes prefs with Save, runs commands joined by Steps
 * and reads the printed lines.
 */
using Xunit;

public class ClearTests : Game
{
    /// <summary>The character fades in, taps bring and end the dialogue, it fades out, a tap leaves.</summary>
    static readonly string[] Dialogue = Steps("wait 25", Repeat("click Canvas/CharactarC", 14), "wait 25", "click Canvas/CharactarC", "wait");

    /// <summary>
    /// Found leaves the player at the found dialog; NextBtn and 15 waits carry on into the clear
    /// scene.
    /// </summary>
    static string[] Cleared(int panel) => Steps(Found(panel), "click Canvas/FindDialog/NextBtn", "wait 15");

    [Fact]
    public void ClearSavesProgressTellsTheDialogueAndReturnsToSelect()
    {
        Save("First=1");
        string output = Run(Cleared(1), "show", "prefs", "wait 25", "click Canvas/CharactarC", "wait 9", "show Canvas/MessageUIB(Clone)/Window/Text",
            "show Canvas/CharactarC", Dialogue, "show Canvas/ReviewDialog", "click Canvas/ReviewDialog/LaterBtn", "wait 25", "show Canvas/SelectOmote");
        Assert.Contains("text=\"STAGE 1\"", Line(output, "Canvas/StageName"));
        Assert.Contains("sprite=Stage_Bk_00 ", Line(output, "Canvas/BackStage"));
        // The prefs lines come out in ordinal key order, so ClearPt precedes First.
        Assert.Contains("ClearPt=1\nFirst=1", output);
        Assert.Contains("text=\"近場", output);
        Assert.Contains("Canvas/CharactarC pos=(0.00, 0.00, 0.00) scale=(1.00, 1.00, 1.00) sprite=none alpha=1.00", output);
        Assert.Contains("Canvas/ReviewDialog pos=(0.00, 0.00, 0.00)", output);
        Assert.Contains("[ad] interstitial shown\n[sound] TapSoundSources(Clone)\n[scene] SELECT", output);
        Assert.Contains("text=\"クリア数 1/20\"", Line(output, "Canvas/SelectOmote/ScrName"));
        // The trailing space stops a longer sprite name with the same start from matching.
        Assert.Contains("sprite=Select_20 ", Line(output, "Canvas/SelectOmote/Panels/PanelIS (1)"));
        Assert.Contains("sprite=Select_01 ", Line(output, "Canvas/SelectOmote/Panels/PanelIS (2)"));
    }

    [Fact]
    public void Stage20OpensItsOwnDialogWhoseButtonSavesStart2nd()
    {
        Save("First=1 ClearPt=19");
        string output = Run(Cleared(20), Dialogue, "show Canvas/ReviewDialog", "enter Canvas/ReviewDialog20/NextBtn", "show Canvas/ReviewDialog20", "click Canvas/ReviewDialog20/NextBtn", "prefs");
        // enter leaves NextBtn at 1.1 times its size with a negative x, while the regular dialog
        // sits at x 100 and ReviewDialog20 takes the centre.
        Assert.Contains("scale=(-1.10, 1.10, 1.00)", Line(output, "Canvas/ReviewDialog20/NextBtn"));
        Assert.Contains("pos=(100.00, 0.00, 0.00)", Line(output, "Canvas/ReviewDialog"));
        Assert.Contains("pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/ReviewDialog20"));
        Assert.Contains("ClearPt=20\nFirst=1\nStart2nd=2", output);
        Assert.Contains("[ad] interstitial shown", output);
    }

    [Fact]
    public void ReviewOpensItsPageThenSelect()
    {
        Save("First=1");
        string output = Run(Cleared(1), Dialogue, "click Canvas/ReviewDialog/ReviewBtn");
        Assert.Contains("[url] http://reviews.example/app/redirect\n[ad] interstitial shown\n[sound] TapSoundSources(Clone)\n[scene] SELECT", output);
    }

    [Fact]
    public void ProgressKeepsTheLargerValueAndTheSecondSetCountsApart()
    {
        Save("First=1 First2=1 ClearPt=5 Start2nd=2");
        // ClearPt is already 5, so clearing stage 2 leaves it at 5.
        Assert.Contains("ClearPt=5\n", Run(Cleared(2), "prefs"));
        // The same Prefs file carries into this run; the back set's stage 1 is played out by hand
        // because Found only enters the front set, and clearing it saves ClearPt2 without touching
        // ClearPt.
        string output = Run(ToSelect, "click Canvas/SelectUra/Panels/PanelIS (1)", "wait", "click Canvas/Dialog/StartBtn", "wait 25",
            "click Canvas/BackStage", "click Canvas/BackStage/TargetPoint", "wait 40", "click Canvas/BackStage/TargetPoint",
            "click Canvas/FindDialog/NextBtn", "wait 15", "show Canvas/StageName", "prefs");
        Assert.Contains("text=\"STAGE 1\"", Line(output, "Canvas/StageName"));
        Assert.Contains("ClearPt=5\nClearPt2=1\n", output);
    }

    [Fact]
    public void ReplayFromDetailSavesNothingAndReturnsToTheMonster()
    {
        Save("ClearPt=1");
        string output = Run(LibraryTests.Detail(1), "click Canvas/MemoryBtn", "wait 15", "show Canvas/StageName", Dialogue, "wait", "show Canvas/Name", "prefs");
        Assert.Contains("[scene] CLEAR", output);
        Assert.Contains("text=\"STAGE 1\"", Line(output, "Canvas/StageName"));
        // Ending on these lines shows the dialogue led back to Detail and prefs still holds only
        // ClearPt=1.
        Assert.EndsWith("[scene] Detail\nscene Detail\nCanvas/Name pos=(0.00, -0.88, 0.00) scale=(1.00, 1.00, 1.00) text=\"スラモン\"\nClearPt=1", output.Trim());
    }
}
