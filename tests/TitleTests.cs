using Xunit;

public class TitleTests : Game
{
    [Fact]
    public void J1_TitleMakesSoundAndAdObjectsOnce()
    {
        string output = Run("wait 25", "click Canvas/MuteBtn", ToSelect, "click Canvas/TitleBtn", "wait 25", "show");
        Assert.Equal(1, Count(output, "[ad] banner shown"));
        Assert.Single(output.Split('\n'), l => l.StartsWith("SoundSources(Clone) pos="));
        Assert.Single(output.Split('\n'), l => l.StartsWith("GMA(Clone) pos="));
        Assert.Contains("sprite=MuteOFF", Line(output, "Canvas/MuteBtn"));
        Assert.Contains("alpha=0.00", Line(output, "Canvas/Fade"));
    }
}
