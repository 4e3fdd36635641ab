/*
 * Drives a Draw2DUILine entirely from Lua and reads the result back from the background RawImage's
 * texture. The background colour fills the texture, the base line lies on the bottom row, and the
 * main line through the point list grows over AnimTime as frames run. ClearPointList repaints
 * every pixel with the background colour.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Draw2DUILineTests : LuaTest
{
    [Fact]
    public void LuaPointsAreDrawnOverAnimTimeAndCleared()
    {
        var image = new GameObject("bg", typeof(RawImage)).GetComponent<RawImage>();
        image.rectTransform.sizeDelta = new Vector2(20, 10);
        var line = new GameObject("chart").AddComponent<Draw2DUILine>();
        lua["line"] = line;
        lua["image"] = image;
        lua.DoString(@"line.BgImage = image
            line.BgColor = Color32.New(0, 0, 255, 255)
            line.BaseLineColor = Color32.New(255, 255, 255, 255)
            line.MainLineColor = Color.New(1, 0, 0, 1)
            line.AnimTime = 1
            line.ListPointsArray = { Vector2.New(0, 5), Vector2.New(10, 5), Vector2.New(10, 9) }");
        // Two frames of 0.25 s make half of AnimTime = 1, so the segment from (0,5) to (10,5) is
        // only partly drawn: x = 6 is red while x = 9 on that row is still background.
        EngineHost.RunFrames(2, 0.25f);
        var tex = (Texture2D)image.texture;
        Assert.Equal(Color.blue, tex.GetPixel(5, 8));
        // Row 0 carries the base line across the whole width, even at x = 15, which lies beyond
        // the points.
        Assert.Equal(Color.white, tex.GetPixel(15, 0));
        Assert.Equal(Color.red, tex.GetPixel(6, 5));
        Assert.Equal(Color.blue, tex.GetPixel(9, 5));
        EngineHost.RunFrames(2, 0.25f);
        // After four frames the full AnimTime has passed, so the last point, (10,9), is painted.
        Assert.Equal(Color.red, tex.GetPixel(10, 9));
        lua.DoString("line:ClearPointList()");
        Assert.All(tex.GetPixels(), c => Assert.Equal(Color.blue, c));
    }
}
