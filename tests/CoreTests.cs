using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CoreTests
{
    public CoreTests() { EngineHost.Reset(); }

    [Fact]
    public void EntryButtonsLoadTheirScenes()
    {
        new GameObject("entry", typeof(Entry));
        EngineHost.RunFrame();
        Assert.Null(EngineHost.LoadedLevel);
        foreach (var (y, scene) in new[] { (150f, "AnalyticsEntry"), (350f, "PushDemo"), (550f, "SocialDemo") })
        {
            EngineHost.ClickGUI(new Vector2(400, y));
            EngineHost.RunFrame();
            Assert.Equal(scene, EngineHost.LoadedLevel);
        }
    }

    [Fact]
    public void TextRollAnimalRollsOneScoreAfterAnother()
    {
        var text = new GameObject("score", typeof(Text)).GetComponent<Text>();
        var roll = new GameObject("roll").AddComponent<TextRollAnimal>();
        roll.currentScoreText = text;
        roll.newScore = 100;
        roll.RollAnim();
        EngineHost.RunFrames(12, 0.0167f);
        var midway = int.Parse(text.text);
        Assert.InRange(midway, 1, 99);
        EngineHost.RunFrames(20, 0.0167f);
        Assert.Equal("100", text.text);

        // The next roll starts from the score the last one reached, and plays after it once appended.
        roll.newScore = 40;
        roll.RollAnim();
        EngineHost.RunFrame(0.2f);
        Assert.InRange(int.Parse(text.text), 41, 99);
        EngineHost.RunFrame(0.3f);
        Assert.Equal("40", text.text);

        // A roll that comes while one is playing completes that one first, then rolls on from there.
        roll.newScore = 90;
        roll.RollAnim();
        EngineHost.RunFrame(0.2f);
        roll.newScore = 10;
        roll.RollAnim();
        Assert.Equal("90", text.text);
        EngineHost.RunFrame(0.2f);
        Assert.InRange(int.Parse(text.text), 11, 89);
        EngineHost.RunFrame(0.3f);
        Assert.Equal("10", text.text);
        Assert.Empty(EngineHost.Logs);
    }

    [Fact]
    public void RawImageAnimationStepsTheUVRectThroughTheTilesAtItsFps()
    {
        var image = new GameObject("anim", typeof(RawImageAnimation)).GetComponent<RawImage>();
        EngineHost.RunFrame(0.25f);
        // 0.25 s at 24 fps is frame 6 of the 4x4 grid: column 2 of the second row from the top.
        Assert.Equal(new Rect(0.5f, 0.5f, 0.25f, 0.25f), image.uvRect);
        EngineHost.RunFrames(3, 0.25f);
        // 1 s is frame 24 % 16 = 8: column 0 of the third row.
        Assert.Equal(new Rect(0f, 0.25f, 0.25f, 0.25f), image.uvRect);
    }
}
