/*
 * Drives an OnLongButton with simulated mouse frames and checks the order in which its press-down,
 * long-press and press-up events fire. The constructor builds the button, wires each event to
 * append its name to a shared log and holds the mouse down, so every test starts mid-press. Frames
 * steps the engine and compares the whole log so far, which makes each check cumulative. The drag
 * test reaches the button through the Lua bindings that LuaTest sets up.
 */
using System.Collections.Generic;
using FrameWorkUI;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class OnLongButtonTests : LuaTest
{
    readonly OnLongButton btn;
    readonly List<string> log = new List<string>();

    // A 100x100 button at the screen's centre, under the mouse, with the engine's event system.
    public OnLongButtonTests()
    {
        new GameObject("events", typeof(EventSystem));
        var go = new GameObject("btn", typeof(RectTransform), typeof(Image), typeof(OnLongButton));
        go.transform.SetParent(new GameObject("canvas", typeof(Canvas)).transform, false);
        btn = go.GetComponent<OnLongButton>();
        btn.interval = 0.5f;
        btn.onPressDown.AddListener(() => log.Add("down"));
        btn.onLongPressEvent.AddListener(() => log.Add("long"));
        btn.onPressUp.AddListener(() => log.Add("up"));
        EngineHost.MousePosition = new Vector3(960, 540, 0);
        EngineHost.SetMouseButton(0, true);
    }

    void Frames(int n, string expected)
    {
        // Each frame steps 0.25 against the 0.5 interval, so the first long press lands on the
        // third frame and the next one two frames after it, as the expectations below trace.
        EngineHost.RunFrames(n, 0.25f);
        Assert.Equal(expected, string.Join(" ", log));
    }

    [Fact]
    public void HoldFiresLongPressEveryInterval()
    {
        Frames(2, "down");
        Frames(1, "down long");
        Frames(1, "down long");
        Frames(1, "down long long");
        EngineHost.SetMouseButton(0, false);
        Frames(4, "down long long up");
    }

    // Lua forwards a drag that a scroll view behind the button received.
    [Fact]
    public void DragEndsTheHoldWithoutLongPress()
    {
        lua["btn"] = btn;
        lua["data"] = new PointerEventData(EventSystem.current);
        Frames(1, "down");
        // Starting a drag mid-hold suppresses the long presses that would otherwise fire over the
        // next four frames, yet the release still logs up.
        lua.DoString("btn:OnBeginDrag(data)");
        Frames(4, "down");
        Assert.Equal(true, lua.DoString("return btn.IsDragging")[0]);
        EngineHost.SetMouseButton(0, false);
        Frames(1, "down up");
        Assert.False(btn.IsDragging);
    }
}
