/*
 * Sets tagged text on an EmojiText from Lua and checks the result. Each bracket tag becomes two
 * spaces, with one Image child placed where the tag stood, sized to fontSize, and given the sprite
 * whose name matches the tag. GetTextRealWidthAndHeight then measures the laid-out text.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EmojiTextTests : LuaTest
{
    [Fact]
    public void LuaTextWithTagsGetsEmojiImagesInPlace()
    {
        var label = new GameObject("label").AddComponent<EmojiText.EmojiText>();
        label.fontSize = 20;
        var smile = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
        smile.name = "smile";
        label.emojis.Add(smile);
        lua["label"] = label;
        // Lua receives the escape \n here, so the text holds a real line break.
        lua.DoString("label.text = 'hi[smile]\\nok [cry]'; size = label:GetTextRealWidthAndHeight()");
        Assert.Equal("hi  \nok   ", label.text);
        var images = label.GetComponentsInChildren<Image>();
        Assert.Equal(2, images.Length);
        Assert.Equal(new Vector2(20, 0), ((RectTransform)images[0].transform).anchoredPosition);
        Assert.Same(smile, images[0].sprite);
        Assert.Equal(new Vector2(30, -20), ((RectTransform)images[1].transform).anchoredPosition);
        Assert.Equal(new Vector2(20, 20), ((RectTransform)images[1].transform).sizeDelta);
        var size = (Vector2)lua["size"];
        // The widest line, 'ok' plus three spaces, is 5 × 10 = 50 wide, and two lines of 20 give
        // 40.
        Assert.Equal(new Vector2(50, 40), size);
        lua.DoString("label.text = 'hi[smile] and more'");
        Assert.True(((Vector2)lua.DoString("return label:GetTextRealWidthAndHeight()")[0]).x > size.x);
    }
}
