/*
 * Drives the title scene and checks that its music and ad objects are made only once, that its
 * buttons fade to their scenes, and that mute toggles the music source and tap sounds. Most runs
 * wait 25 before the first input.
 */
using Xunit;

public class TitleTests : Game
{
    [Fact]
    public void TitleMakesSoundAndAdObjectsOnce()
    {
        // After going to select and back to the title, there is still one banner, one SoundSources
        // and one GMA object, and the mute chosen earlier stays shown as MuteOFF.
        string output = Run("wait 25", "click Canvas/MuteBtn", ToSelect, "click Canvas/TitleBtn", "wait 25", "show");
        Assert.Equal(1, Count(output, "[ad] banner shown"));
        Assert.Single(output.Split('\n'), l => l.StartsWith("SoundSources(Clone) pos="));
        Assert.Single(output.Split('\n'), l => l.StartsWith("GMA(Clone) pos="));
        Assert.Contains("sprite=MuteOFF", Line(output, "Canvas/MuteBtn"));
        Assert.Contains("alpha=0.00", Line(output, "Canvas/Fade"));
    }

    [Fact]
    public void StartButtonFadesOutToSelect()
    {
        string output = Run("wait 25", "click Canvas/StartBtn", "show Canvas/Fade", "wait 25");
        // Just after the click the fade has begun at alpha 0.10, and the SELECT load is logged
        // only after that show.
        Assert.Contains("alpha=0.10", Line(output, "Canvas/Fade"));
        Assert.Contains("[scene] SELECT", output.Substring(output.IndexOf("Canvas/Fade")));
    }

    [Fact]
    public void CollectionButtonFadesOutToLibrary()
    {
        string output = Run("wait 25", "click Canvas/LibBtn", "wait 25");
        Assert.EndsWith("[scene] Library", output.Trim());
    }

    [Fact]
    public void MuteSilencesMusicAndTaps()
    {
        // While muted, only one tap sound is logged across the mute and start clicks. Pressing
        // mute twice restores MuteON and unmutes the music.
        string output = Run("wait 25", "click Canvas/MuteBtn", "show", "click Canvas/StartBtn", "wait 25");
        Assert.Contains("sprite=MuteOFF", Line(output, "Canvas/MuteBtn"));
        Assert.Contains("muted=True", Line(output, "SoundSources(Clone)"));
        Assert.Equal(1, Count(output, "[sound] TapSoundSources(Clone)"));
        output = Run("wait 25", "click Canvas/MuteBtn", "click Canvas/MuteBtn", "show");
        Assert.Contains("sprite=MuteON", Line(output, "Canvas/MuteBtn"));
        Assert.Contains("muted=False", Line(output, "SoundSources(Clone)"));
    }

    [Fact]
    public void MusicLoopsFromTheSavedTime()
    {
        // The music sound is logged once and loops, and with nothing else stored its time reads
        // 0.00.
        string output = Run("wait 25", "show SoundSources(Clone)");
        Assert.Equal(1, Count(output, "[sound] SoundSources(Clone)"));
        Assert.Contains("muted=False loop=True time=0.00", Line(output, "SoundSources(Clone)"));
    }

    [Fact]
    public void ButtonsGrowWhilePointedAtAndTap()
    {
        // Buttons scale to 1.1 on enter and back to 1 on exit. With no wait after the click, the
        // log ends on the tap sound and no scene load.
        string output = Run("wait 25", "enter Canvas/StartBtn", "show Canvas/StartBtn", "exit Canvas/StartBtn", "show Canvas/StartBtn", "click Canvas/LibBtn");
        Assert.Contains("scale=(1.10, 1.10, 1.00)", output);
        Assert.Contains("scale=(1.00, 1.00, 1.00)", Line(output, "Canvas/StartBtn"));
        Assert.EndsWith("[sound] TapSoundSources(Clone)", output.Trim());
    }

    [Fact]
    public void MoreGamesOpensItsPage()
    {
        string output = Run("wait 25", "click Canvas/MoreBtn");
        Assert.Contains("[url] http://games.example/casualgames", output);
        Assert.Contains("[sound] TapSoundSources(Clone)", output);
    }
}
