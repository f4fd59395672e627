/*
 * Drives the Main stage scene with scripted input and checks the printed scene state, sounds, ads,
 * opened pages and saved flags. Each test seeds stored progress with Save, starts a stage with
 * Stage or Found, and feeds Run commands such as click, enter, wait, show and prefs. The returned
 * text is then searched. Line picks the state of one object path as the assertions read it, while
 * plain Contains checks can match any earlier show of that path. The tests cover both intro
 * stories, when the hunt begins, miss and hint counting, mute, ads and leaving the stage.
 */
using Xunit;

public class MainTests : Game
{
    
    [Fact]
    public void ReturningPlayerSeesStageTargetAndDialog()
    {
        // With First=1 the intro story is skipped, and ClearPt=1 lets stage 2 open directly on its
        // picture.
        Save("First=1 ClearPt=1");
        string output = Run(Stage(2), "show");
        // Stage 2 shows picture Stage_01, so picture numbers start at zero while stage names start
        // at one. The trailing space stops the match from running into a longer sprite name.
        Assert.Contains("sprite=Stage_01 ", Line(output, "Canvas/BackStage"));
        Assert.Contains("text=\"STAGE 2\"", Line(output, "Canvas/StageName"));
        Assert.Contains("pos=(-0.18, 2.29, 0.00)", Line(output, "Canvas/BackStage/TargetPoint"));
        // Before any tap the target dialog sits at the origin, which is the open position.
        Assert.Contains("pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/TargetDialog"));
        Assert.Contains("sprite=RareMon_Lib_02 ", Line(output, "Canvas/TargetDialog/Monster"));
        Assert.Contains("sprite=RareMon_Lib_02 ", Line(output, "Canvas/FindDialog/Monster"));
        Assert.Contains("alpha=0.00", Line(output, "Canvas/Fade"));
    }

    [Fact]
    public void SecondSetStagesAreNamedOneToTwenty()
    {
        // ClearPt=20 with Start2nd=2 opens the second set, and back: true picks it. Stage(3, back:
        // true) is the 23rd stage overall, so it uses picture Stage_22 but is still named STAGE 3
        // and shows monster 03.
        Save("First=1 First2=1 ClearPt=20 ClearPt2=2 Start2nd=2");
        string output = Run(Stage(3, back: true), "show");
        Assert.Contains("text=\"STAGE 3\"", Line(output, "Canvas/StageName"));
        Assert.Contains("sprite=Stage_22 ", Line(output, "Canvas/BackStage"));
        Assert.Contains("pos=(2.46, -2.64, 0.00)", Line(output, "Canvas/BackStage/TargetPoint"));
        Assert.Contains("sprite=RareMon_Lib_03 ", Line(output, "Canvas/TargetDialog/Monster"));
    }

    [Fact]
    public void FirstPlayTellsTheIntroThenOpensTheStage()
    {
        // No Save here, so First is unset and the intro plays. The script reads the message window
        // as it types, after it clears and through the last lines, then taps the picture ten times
        // and waits for the stage to open.
        string output = Run(Stage(1), "show Canvas/BackStage", "wait 25", "click Canvas/BackStage", "click Canvas/BackStage", "wait 9",
            "show Canvas/MessageUIB(Clone)", "click Canvas", "show Canvas/MessageUIB(Clone)/Window/Text", "click Canvas", "wait",
            "show Canvas/MessageUIB(Clone)/Window/Text", Repeat("click Canvas", 3), "wait", "show Canvas/CharactarC(Clone)", Repeat("click Canvas/BackStage", 10), "wait 40", "show", "prefs");
        Assert.Contains("Canvas/BackStage pos=(0.00, 0.00, 0.00) scale=(1.00, 1.00, 1.00) sprite=Intro_00", output);
        // This string is a prefix of the next line, so both checks together show the text typing
        // out before the full sentence is present.
        Assert.Contains("text=\"あの\"", output);
        Assert.Contains("text=\"あのさ！この前、久しぶりに街に出かけた時に、気になる噂を聞いたのよね。　　　\"", output);
        Assert.Contains("Canvas/MessageUIB(Clone)/Window/Text pos=(0.00, -3.50, 0.00) scale=(1.00, 1.00, 1.00) text=\"\"", output);
        Assert.Contains("Canvas/CharactarC(Clone) pos=(0.00, 0.00, 0.00) scale=(1.00, 1.00, 1.00) sprite=Portrait2 alpha=1.00", output);
        Assert.Contains("sprite=Stage_00 ", Line(output, "Canvas/BackStage"));
        // The sign in -0.00 is part of the formatted output, so the assertion must keep it
        // exactly.
        Assert.Contains("alpha=-0.00", Line(output, "Canvas/CharactarC(Clone)"));
        Assert.Contains("pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/TargetDialog"));
        // Only the text after the last scene Main marker is searched, so the intro's own message
        // windows do not count.
        Assert.DoesNotContain("MessageUIB", output.Substring(output.LastIndexOf("scene Main")));
        Assert.Contains("First=1", output);
    }

    [Fact]
    public void FirstEntryToStage21TellsTheSecondIntro()
    {
        // No First2 is saved, so entering the first stage of the second set plays the intro again.
        // Nineteen taps and wait 40 carry it through to picture Stage_20 (stage 21 counted from
        // zero), and First2=1 is stored.
        Save("First=1 ClearPt=20 Start2nd=2");
        string output = Run(Stage(1, back: true), "show Canvas/BackStage", Repeat("click Canvas/BackStage", 19), "wait 40", "show Canvas/BackStage", "prefs");
        Assert.Contains("sprite=Intro_00", output);
        Assert.Contains("sprite=Stage_20 ", Line(output, "Canvas/BackStage"));
        Assert.Contains("First2=1", output);
    }

    [Fact]
    public void HuntBeginsOnTapAndDialogsOpenOnlyThen()
    {
        Save("First=1");
        // Before the first tap on the picture, HintBtn leaves HintDialog closed at x 800, but
        // SettingBtn still opens SettingDialog. That tap moves TargetDialog to x 1500, after which
        // HintBtn and TargetBtn open their dialogs at the origin. Each dialog has its own closed
        // position: Hint 800, Setting 2500, Target 1500.
        string output = Run(Stage(1), "enter Canvas/HintBtn", "show Canvas/HintBtn", "click Canvas/HintBtn", "click Canvas/SettingBtn", "show Canvas/HintDialog", "show Canvas/SettingDialog",
            "click Canvas/SettingDialog/CloseBtn", "click Canvas/BackStage", "show Canvas/TargetDialog", "click Canvas/HintBtn", "show Canvas/HintDialog",
            "click Canvas/HintDialog/CloseBtn", "click Canvas/TargetBtn", "show Canvas/TargetDialog", "click Canvas/TargetDialog/CloseBtn", "enter Canvas/HintBtn", "show");
        Assert.Contains("Canvas/HintBtn pos=(-2.11, -4.40, 0.00) scale=(1.00, 1.00, 1.00)", output);
        Assert.Contains("scale=(1.10, 1.10, 1.00)", Line(output, "Canvas/HintBtn"));
        Assert.Contains("Canvas/HintDialog pos=(800.00, 0.00, 0.00)", output);
        Assert.Contains("Canvas/SettingDialog pos=(0.00, 0.00, 0.00)", output);
        Assert.Contains("Canvas/TargetDialog pos=(1500.00, 0.00, 0.00)", output);
        Assert.Contains("Canvas/HintDialog pos=(0.00, 0.00, 0.00)", output);
        // Searching only after the opened hint dialog proves TargetDialog reopened later, not the
        // open state it had before the hunt.
        Assert.Contains("Canvas/TargetDialog pos=(0.00, 0.00, 0.00)", output.Substring(output.IndexOf("Canvas/HintDialog pos=(0.00")));
        Assert.Contains("pos=(800.00, 0.00, 0.00)", Line(output, "Canvas/HintDialog"));
        Assert.Contains("pos=(2500.00, 0.00, 0.00)", Line(output, "Canvas/SettingDialog"));
        Assert.Contains("pos=(1500.00, 0.00, 0.00)", Line(output, "Canvas/TargetDialog"));
    }

    [Fact]
    public void ClosingTheTargetDialogAlsoBeginsTheHunt()
    {
        Save("First=1");
        // A tap on the hidden target before the hunt leaves it blank (sprite none, alpha 0).
        // Closing the target dialog starts the hunt, so the next tap reveals Found at full alpha.
        string output = Run(Stage(1), "click Canvas/BackStage/TargetPoint", "show Canvas/BackStage/TargetPoint",
            "click Canvas/TargetDialog/CloseBtn", "click Canvas/BackStage/TargetPoint", "show Canvas/BackStage/TargetPoint");
        Assert.Contains("sprite=none alpha=0.00", output);
        Assert.Contains("sprite=Found alpha=1.00", Line(output, "Canvas/BackStage/TargetPoint"));
    }

    [Fact]
    public void MissMarksTheTapOneAtATimeAndEveryThirdOpensHint()
    {
        Save("First=1");
        // The first tap starts the hunt. The miss at 100,100 leaves a marker at (-1.94, -4.12).
        // The miss at 500,500 comes while that marker is still showing, so it makes no marker and
        // is not counted; its marker would have been at x 1.58. The hint stays closed. Two further
        // misses, each followed by wait 60, reach the third counted miss and open HintDialog.
        string output = Run(Stage(1), "click Canvas/BackStage", "click Canvas/BackStage 100 100", "click Canvas/BackStage 500 500", "show",
            "wait 60", "show Canvas/HintDialog", "click Canvas/BackStage", "wait 60", "click Canvas/BackStage", "wait 60", "show");
        Assert.Contains("Canvas/mistake(Clone) pos=(-1.94, -4.12, 0.00)", output);
        Assert.DoesNotContain("Canvas/mistake(Clone) pos=(1.58", output);
        Assert.Contains("Canvas/HintDialog pos=(800.00, 0.00, 0.00)", output);
        // Across the whole output, including the final show, only one marker line appears.
        Assert.Single(output.Split('\n'), l => l.StartsWith("Canvas/mistake(Clone) pos="));
        Assert.Contains("pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/HintDialog"));
        Assert.DoesNotContain("[ad] interstitial shown", output);
    }

    [Fact]
    public void EveryThirdMissShowsAnInterstitialOnIos()
    {
        Save("First=1");
        // Each repeated entry holds a click and wait 60 joined by a newline. On IPhonePlayer the
        // third counted miss shows exactly one interstitial instead of opening the hint dialog, so
        // HintDialog is still at x 800.
        string output = RunOn("IPhonePlayer", Stage(1), "click Canvas/BackStage", Repeat("click Canvas/BackStage\nwait 60", 3), "show Canvas/HintDialog");
        Assert.Equal(1, Count(output, "[ad] interstitial shown"));
        Assert.Contains("[ad] initialize YOUR_IOS_GAME_ID", output);
        Assert.Contains("Canvas/HintDialog pos=(800.00, 0.00, 0.00)", output);
    }

    [Fact]
    public void FindRevealsBlinksAndOpensTheFoundDialog()
    {
        Save("First=1");
        // Once the hunt has begun, the tap on the target plays its sound and shows Found at alpha
        // 0, reaching 1 by the later show. A second tap logs the rectangle ad before MainMgr's
        // sound and opens FindDialog.
        string output = Run(Stage(1), "click Canvas/BackStage", "click Canvas/BackStage/TargetPoint", "wait 9", "show Canvas/BackStage/TargetPoint",
            "wait 30", "show Canvas/BackStage/TargetPoint", "click Canvas/BackStage/TargetPoint", "show Canvas/FindDialog");
        Assert.Contains("[sound] TargetPoint", output);
        Assert.Contains("sprite=Found alpha=0.00", output);
        Assert.Contains("sprite=Found alpha=1.00", Line(output, "Canvas/BackStage/TargetPoint"));
        Assert.Contains("[ad] rectangle shown\n[sound] MainMgr", output);
        Assert.Contains("pos=(0.00, 0.00, 0.00)", Line(output, "Canvas/FindDialog"));
    }

    [Fact]
    public void MutedPlayHasNoFindOrClearSoundAndMutedMarkers()
    {
        Save("First=1");
        // Mute is set from the setting dialog before the hunt. After the scene marker, exactly two
        // tap sounds are logged, and the find, clear and miss sounds are absent. The marker and
        // music source both print muted=True.
        string output = Run(Stage(1), "click Canvas/SettingBtn", "click Canvas/SettingDialog/MuteBtn", "click Canvas/SettingDialog/CloseBtn",
            "click Canvas/BackStage", "click Canvas/BackStage", "show", "wait 60", "click Canvas/BackStage/TargetPoint", "click Canvas/BackStage/TargetPoint");
        string played = output.Substring(output.IndexOf("[scene] Main"));
        Assert.Equal(2, Count(played, "[sound] TapSoundSources(Clone)"));
        Assert.DoesNotContain("[sound] TargetPoint", played);
        Assert.DoesNotContain("[sound] MainMgr", played);
        Assert.DoesNotContain("[sound] mistake(Clone)", played);
        Assert.Contains("muted=True", Line(output, "Canvas/mistake(Clone)"));
        Assert.Contains("muted=True", Line(output, "SoundSources(Clone)"));
        // The button shows MuteOFF while sound is muted.
        Assert.Contains("sprite=MuteOFF", Line(output, "Canvas/SettingDialog/MuteBtn"));
    }

    [Fact]
    public void RewardedAdBringsTheHintSheetForTheStage()
    {
        Save("First=1 ClearPt=1");
        // After the hunt starts, SheetBtn plays a rewarded ad and opens the hint sheet at the
        // origin with its parts at fixed offsets. Toziru then moves the sheet away to (-1000, 1).
        string output = Run(Stage(2), "click Canvas/BackStage", "click Canvas/HintBtn", "click Canvas/HintDialog/SheetBtn", "show Canvas/HintSheet",
            "click Canvas/HintSheet/Toziru", "show Canvas/HintSheet");
        Assert.Contains("[ad] rewarded shown", output);
        Assert.Contains("Canvas/HintSheet pos=(0.00, 0.00, 0.00)", output);
        Assert.Contains("Canvas/HintSheet/HintSheetSub01 pos=(0.00, 10.50, 0.00)", output);
        Assert.Contains("Canvas/HintSheet/HintSheetSub02 pos=(0.00, -5.50, 0.00)", output);
        Assert.Contains("Canvas/HintSheet/Toziru pos=(0.00, -3.00, 0.00)", output);
        Assert.Contains("Canvas/HintSheet/HintMes pos=(0.00, -1.50, 0.00)", output);
        Assert.Contains("pos=(-1000.00, 1.00, 0.00)", Line(output, "Canvas/HintSheet"));
    }

    [Fact]
    public void FoundDialogLeadsToTheClearScreen()
    {
        Save("First=1");
        // NextBtn hides the rectangle ad, plays the tap sound, then loads CLEAR in that order, and
        // the clear screen still names STAGE 1.
        string output = Run(Found(1), "click Canvas/FindDialog/NextBtn", "wait 15", "show Canvas/StageName");
        Assert.Contains("[ad] rectangle hidden\n[sound] TapSoundSources(Clone)\n[scene] CLEAR", output);
        Assert.Contains("text=\"STAGE 1\"", Line(output, "Canvas/StageName"));
    }

    [Fact]
    public void BackToSelectReviewReportAndInterstitial()
    {
        Save("First=1");
        // Review and report each open a page. BackBtn shows an interstitial, and after wait 15 the
        // log ends with the SELECT load followed by a rectangle ad load.
        string output = Run(Stage(1), "click Canvas/SettingBtn", "click Canvas/SettingDialog/ReviewBtn", "click Canvas/SettingDialog/ReportBtn",
            "click Canvas/BackBtn", "wait 15");
        Assert.Contains("[url] http://studio.example/review/redirect", output);
        Assert.Contains("[url] http://studio.example/support", output);
        Assert.Contains("[ad] interstitial shown", output);
        Assert.EndsWith("[scene] SELECT\n[ad] rectangle loaded", output.Trim());
    }
}
