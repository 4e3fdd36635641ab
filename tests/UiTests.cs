/*
 * Builds UI components on a 200x100 screen through TestScene.Add, then steps frames or sends
 * clicks. Each test checks what a component does to its rect, text, sprite or material, or which
 * clicks get through. The constructor resets the host and sets the screen size, so (100, 50) is
 * the screen centre. Private fields are set by reflection inside setup, before the component
 * wakes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestScene;

public class UiTests
{
    public UiTests()
    {
        EngineHost.Reset();
        EngineHost.SetScreenSize(200, 100);
    }

    [Fact]
    public void AspectRatioAdpaterSizesTheRectOrScalesIt()
    {
        var anchor = Add<AspectRatioAdpater>(null);
        // The second adapter is switched to Scale before its Awake; the first keeps its default
        // type, which sizes the rect instead.
        var scale = Add<AspectRatioAdpater>(null, a => a._stretchType = AspectRatioAdpater.StretchType.Scale);
        EngineHost.RunFrame();
        var rt = (RectTransform)anchor.transform;
        Assert.Equal(1080.96f, rt.offsetMax.x, 2);
        Assert.Equal(-608.04f, rt.offsetMin.y, 2);
        Assert.Equal(Vector3.one, rt.localScale);
        Assert.Equal(1.126f, scale.transform.localScale.y, 4);
    }

    [Theory]
    [InlineData(CustomInputField.SplitType.ASCII, "aé")]
    [InlineData(CustomInputField.SplitType.GB, "aé?")]
    [InlineData(CustomInputField.SplitType.Unicode, "aé?b")]
    [InlineData(CustomInputField.SplitType.UTF8, "aé?")]
    public void CustomInputFieldCheckLimitCountsWideCharactersTwice(CustomInputField.SplitType type, string kept)
    {
        var field = Add<CustomInputField>(null, f => typeof(CustomInputField)
            .GetField("splitType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, type));
        field.characterLimit = 4;
        field.TypeText("aé?b");
        field.CheckLimit();
        // Each split type weighs the same typed characters differently against the limit of 4, so
        // each one keeps a different prefix.
        Assert.Equal(kept, field.text);
    }

    [Fact]
    public void InputLimitDropsCharactersPastTheWeightedLimit()
    {
        var field = Add<InputField>(null);
        Add<InputLimit>(null, l => l.inputField = field);
        field.TypeText("abcdefghijk中l");
        // 中 is dropped yet the l typed after it stays, so the limit rejects characters as they
        // arrive rather than cutting the end.
        Assert.Equal("abcdefghijkl", field.text);
    }

    [Fact]
    public void RaycasterFilerGuideLetsClicksThroughOnlyOverItsTarget()
    {
        var canvas = MakeCanvas().transform;
        new GameObject("EventSystem", typeof(EventSystem));
        var clicks = new List<string>();
        Clickable(canvas, clicks, "back", 0, 200);
        var button = Clickable(canvas, clicks, "button", -50, 40);
        var mask = Add<Image>(canvas);
        Rt(mask, 0, 0, 200, 100);
        // The mask is added last and spans the whole screen, so it sits on top of both clickable
        // images.
        var guide = mask.gameObject.AddComponent<RaycasterFilerGuide>();

        // With no target set, the mask blocks this click entirely.
        Click(50, 50);
        guide.SetTargetObj(button);
        // The button spans x 30 to 70 around the centre at 100, so (50, 50) is over it and now
        // passes through. (150, 50) is only over back and stays blocked.
        Click(50, 50);
        Click(150, 50);
        Assert.Equal(new[] { "button" }, clicks);
    }

    [Fact]
    public void SpriteGIFPlaysLoopsStopsAndSetsFrames()
    {
        var a = MakeSprite(10, 10); var b = MakeSprite(20, 20); var c = MakeSprite(30, 30);
        var gif = Add<SpriteGIF>(null, g =>
        {
            foreach (var s in new[] { a, b, c }) g.frames.Add(new SpriteGIF.Frame { sprite = s, time = 0.1f });
        });
        var image = gif.GetComponent<Image>();
        var rt = (RectTransform)gif.transform;
        Assert.Same(a, image.overrideSprite);
        EngineHost.RunFrame(0.15f);
        Assert.Same(b, image.overrideSprite);
        // The rect takes the current sprite's own size.
        Assert.Equal(20f, rt.rect.width);
        EngineHost.RunFrame(0.2f);
        // 0.15 + 0.2 = 0.35 s against a 0.3 s loop leaves 0.05 s, which falls inside the first
        // frame again.
        Assert.Same(a, image.overrideSprite);
        gif.Stop();
        EngineHost.RunFrame(0.5f);
        Assert.Same(a, image.overrideSprite);
        gif.SetFrame(2);
        Assert.Equal(30f, rt.rect.height);
        gif.Play();
        EngineHost.RunFrame(0.1f);
        Assert.Same(b, image.overrideSprite);

        // Without Loop it stops on the last frame, even one that lasts no time.
        gif.Loop = false;
        gif.frames[2].time = 0;
        EngineHost.RunFrame(0.5f);
        Assert.Same(c, image.overrideSprite);
        EngineHost.RunFrame(0.5f);
        // The last frame holds however much more time passes.
        Assert.Same(c, image.overrideSprite);
    }

    [Fact]
    public void ToggleExtShowsForegroundWhenAClickTurnsTheToggleOn()
    {
        var canvas = MakeCanvas().transform;
        new GameObject("EventSystem", typeof(EventSystem));
        GameObject fg = new GameObject("fg"), bg = new GameObject("bg");
        // The Image gives the click a raycast target. fg and bg are set before the component
        // wakes, and the off state is already applied when Add returns.
        var ext = Add<ToggleExt>(canvas, t => { t.ForegroundObj = fg; t.BackgroundObj = bg; t.gameObject.AddComponent<Image>(); });
        Assert.False(fg.activeSelf);
        Assert.True(bg.activeSelf);
        Click(100, 50);
        Assert.True(ext.GetComponent<Toggle>().isOn);
        Assert.True(fg.activeSelf);
        Assert.False(bg.activeSelf);
    }

    [Fact]
    public void TypeTextWriterGrowsTheTextThenFinishesOnce()
    {
        var writer = Add<TypeTextWriter>(null, w => { w.gameObject.AddComponent<Text>(); w.fSpeed = 4; });
        int finished = 0;
        writer.onFinish += () => finished++;
        writer.StartEffect("hello");
        EngineHost.RunFrames(3, 0.25f);
        Assert.Equal("he", writer.GetComponent<Text>().text);
        EngineHost.RunFrames(10, 0.25f);
        Assert.Equal("hello", writer.GetComponent<Text>().text);
        // onFinish fires once even though frames keep running after the text is complete.
        Assert.Equal(1, finished);
    }

    [Fact]
    public void UGUICutRectCoversTheTargetAndCullsTheOverflow()
    {
        var raw = Add<RawImage>(null);
        raw.texture = new Texture2D(200, 100);
        var image = Add<Image>(null);
        image.sprite = MakeSprite(50, 100);
        var cut = Add<UGUICutRect>(null);
        cut.to = Rt(Add<Image>(null), 0, 0, 100, 100);
        cut.froms = new List<RectTransform> { (RectTransform)raw.transform, (RectTransform)image.transform };
        EngineHost.RunFrame();
        Assert.Equal(new Vector2(200, 100), ((RectTransform)raw.transform).sizeDelta);
        // To cover the 100x100 target, the 2:1 texture becomes 200x100, and its cull rect keeps x
        // 50 to 150 and y 0 to 100.
        Assert.Equal(new Vector4(50, 150, 0, 100), raw.material.GetVector("_CullRect"));
        Assert.Equal("UI/CullRect", raw.material.shader.name);
        // The 1:2 sprite becomes 100x200 and keeps x 0 to 100 and y 50 to 150; each vector lists
        // the x bounds, then the y bounds.
        Assert.Equal(new Vector4(0, 100, 50, 150), image.material.GetVector("_CullRect"));
    }

    [Fact]
    public void UICaptureCopiesTheScreenUnderItsRangeIntoTheRawImage()
    {
        var pixels = new Color[200 * 100];
        // Each pixel stores its own x in red and its y in green, so the copied corners show which
        // screen area was read.
        for (int i = 0; i < pixels.Length; i++) pixels[i] = new Color32((byte)(i % 200), (byte)(i / 200), 0, 255);
        EngineHost.SetScreenPixels(pixels);
        var canvas = MakeCanvas(2f);
        int called = 0;
        var capture = Add<UICapture>(canvas.transform, c =>
        {
            c.canvas = canvas;
            c.range = Rt(Add<Image>(canvas.transform), 10, 5, 20, 10);
            c.img = Add<RawImage>(canvas.transform);
            c.CallBack = () => called++;
        });
        capture.capture = true;
        EngineHost.RunFrame();
        var tex = (Texture2D)capture.img.texture;
        Assert.Equal(1, called);
        Assert.True(capture.img.gameObject.activeSelf);
        // The 20x10 range at canvas scale 2 becomes 40x20 screen pixels.
        Assert.Equal((40, 20), (tex.width, tex.height));
        Color32 first = tex.GetPixel(0, 0), last = tex.GetPixel(39, 19);
        // The first and last pixels show that x 120 to 159 and y 40 to 59 were copied.
        Assert.Equal((120, 40, 159, 59), (first.r, first.g, last.r, last.g));
    }

    [Fact]
    public void UIImageGraySetsTheGreyMaterialAndRecoveryDropsIt()
    {
        var image = Add<Image>(null);
        UIImageGray.SetUIGray(image);
        Assert.Equal("Custom/UI-Gray", image.material.shader.name);
        UIImageGray.Recovery(image);
        Assert.Same(image.defaultMaterial, image.material);
    }

    [Fact]
    public void UITurnPageFoldsAlongTheCornerEachFrame()
    {
        var page = Add<UITurnPage>(null, p =>
        {
            p._Corner = new GameObject("corner").transform;
            p._Corner.SetParent(p.transform);
            p._Corner.localPosition = new Vector3(100, -100, 0);
            p._Back = new GameObject("back", typeof(RectTransform)).transform;
            p._Front = new GameObject("front").transform;
            p._Shadow = new GameObject("shadow").transform;
            p._Mask = new GameObject("mask").transform;
        });
        page.transform.position = new Vector3(10, 20, 0);
        page._Back.position = new Vector3(5, 5, 0);
        EngineHost.RunFrame();
        // The corner sits at (10, 20) + (100, −100) = (110, −80). The mask goes to the midpoint of
        // the page and the corner, (60, −30), turned 45 degrees.
        Assert.Equal(new Vector3(60, -30, 0), page._Mask.position);
        Assert.Equal(45f, page._Mask.eulerAngles.z, 3);
        // The front lands on the corner, turned 90 degrees.
        Assert.Equal(new Vector3(110, -80, 0), page._Front.position);
        Assert.Equal(90f, page._Front.eulerAngles.z, 3);
        Assert.Equal(315f, page._Shadow.eulerAngles.z, 3);
        // The back is moved from (5, 5) onto the page's position.
        Assert.Equal(new Vector3(10, 20, 0), page._Back.position);
    }
}
