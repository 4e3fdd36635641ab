/*
 * Each test hands engine objects to Lua, mostly through Run, then checks both the C# side and the
 * values Lua returns. Lua numbers come back to C# as doubles and enum values as the enum itself.
 * Wrong argument types, a missing self, and plain assignment to an event field all fail as Lua
 * errors that carry the chunk name and line. Callbacks written in Lua fire when the engine drives
 * the components. Camera, capture and click coordinates are measured against the 200 × 100 screen
 * set in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static TestScene;

// The Lua bridge: Lua scripts in a LuaState bound by LuaBinder reach the bound classes,
// and the components that call Lua (LuaFunction, Util.CallMethod) run as the engine runs them.
public class LuaBridgeTests : LuaTest
{
    public LuaBridgeTests()
    {
        EngineHost.SetScreenSize(200, 100);
    }

    // Defines `function name(...) body end` and calls it with args, returning its results.
    object[] Run(string args, string body, params object[] values)
    {
        lua.DoString("function __test(" + args + ")" + body + "\nend", "test");
        return lua.GetFunction("__test").Call(values);
    }

    [Fact]
    public void CameraZoneMoveCameraMovesTheCameraAndItsFieldsReadAndWrite()
    {
        var zone = new GameObject("zone").AddComponent<CameraZone>();
        var cam = new GameObject("cam", typeof(Camera)).GetComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
        var r = Run("zone, cam", @"
            zone.camera = cam
            zone.Zone = Vector3.New(4, 2, 0)
            zone:MoveCamera(250, 100, 1)
            local z = zone.Zone
            return z.x, z.y, getmetatable(z) == Vector3, zone.camera == cam, zone.Enabled",
            zone, cam);
        // MoveCamera changes only x and y; z stays at -10.
        Assert.Equal(new Vector3(2.5f, 1f, -10f), cam.transform.position);
        Assert.Equal(new Vector3(4, 2, 0), zone.Zone);
        // Zone reads back as a Lua value whose metatable is Vector3, and the camera field returns
        // the object that was assigned.
        Assert.Equal(new object[] { 4.0, 2.0, true, true, true }, r);
        // orthographicSize = 20 / Screen.width * Zone.x * size * aspect / (Zone.x / Zone.y)
        Assert.Equal(20f / 200f * 4f * cam.aspect / 2f, cam.orthographicSize, 4);
    }

    [Fact]
    public void WrongArgumentsAndCSharpFailuresBecomeLuaErrors()
    {
        var zone = new GameObject("zone").AddComponent<CameraZone>();
        var r = Run("zone", @"
            local results = {}
            local function try(f) local ok, e = pcall(f) results[#results + 1] = tostring(ok) .. ' ' .. tostring(e) end
            try(function() zone:MoveCamera('x', 1, 2) end)
            try(function() zone.MoveCamera(1, 2, 3) end)
            try(function() zone:MoveCamera(1, 2, 3) end)     -- no camera: the C# call throws
            try(function() zone.Enabled = 1 end)
            try(function() return CameraZone.Zone end)        -- no receiver
            try(function() zone.camera = zone end)
            try(function() return zone.NoSuchMember end)
            return table.concat(results, '\n')", zone);
        var lines = ((string)r[0]).Split('\n');
        Assert.Equal("false test:4: bad argument #2 (number expected, got string)", lines[0]);
        // A dot call passes no self, so the three numbers fall one short of the four expected.
        Assert.Equal("false test:5: wrong number of arguments: 4 expected, got 3", lines[1]);
        Assert.StartsWith("false test:6: NullReferenceException", lines[2]);
        // A number is not converted to a boolean.
        Assert.Equal("false test:7: bad argument #2 (boolean expected, got number)", lines[3]);
        // The class table has no instance to read Zone from.
        Assert.Equal("false test:8: attempt to index Zone on a nil value", lines[4]);
        // Field types are checked: a CameraZone is not a Camera.
        Assert.Equal("false test:9: bad argument #2 (UnityEngine.Camera expected, got CameraZone)", lines[5]);
        Assert.Contains("NoSuchMember", lines[6]);

        // An error in Lua called back from inside a bound call reaches the outer script as a Lua error.
        var writer = Add<TypeTextWriter>(null, w => w.gameObject.AddComponent<Text>());
        r = Run("w", @"
            w.onFinish = function() error('inner failure') end
            local ok, e = pcall(function() w:OnFinish() end)
            return ok, e", writer);
        Assert.Equal(false, r[0]);
        Assert.Equal("test:3: test:2: inner failure", r[1]);

        // Uncaught, the error comes back to C# as a LuaException, and the state goes on working.
        var e = Assert.Throws<LuaException>(() => lua.DoString("CameraZone.MoveCamera(nil, 1, 2, 3)", "boom"));
        // The chunk name passed to DoString, boom, heads the message.
        Assert.StartsWith("boom:1: NullReferenceException", e.Message);
        // After 500 failing calls in a row, a plain expression still evaluates.
        for (int i = 0; i < 500; i++) Assert.Throws<LuaException>(() => lua.DoString("CameraZone.MoveCamera(1)"));
        Assert.Equal(new object[] { 3.0 }, lua.DoString("return 1 + 2"));
    }

    [Fact]
    public void ColliderAgent2DHandlersBuiltInLuaFireOnATriggerAndEventsTakeOnlyPlusAndMinus()
    {
        var agent = new GameObject("agent").AddComponent<ColliderAgent2D>();
        var other = new GameObject("other").AddComponent<Collider2D>();
        Run("agent", @"
            hits, selfHits, plain = {}, 0, 0
            handler = ColliderAgent2D.OnTriggerEnter2D_CallBack(function(o) hits[#hits + 1] = o end)
            local owner = { count = 0 }
            function owner:onHit(o) selfHits = selfHits + 1 self.count = self.count + 1 end
            ownerHandler = ColliderAgent2D.OnTriggerEnter2D_CallBack(owner.onHit, owner)
            plainFn = function(o) plain = plain + 1 end
            agent.onCollision2DEnter = agent.onCollision2DEnter + handler
            agent.onCollision2DEnter = agent.onCollision2DEnter + ownerHandler
            agent.onCollision2DEnter = agent.onCollision2DEnter + plainFn", agent);

        // Sending the message runs all three handlers once; the owner form receives owner as self.
        agent.gameObject.SendMessage("OnTriggerEnter2D", other);
        var hits = lua.GetTable("hits");
        Assert.Same(other, hits[1]);
        Assert.Equal(1.0, lua["selfHits"]);
        Assert.Equal(1.0, lua["plain"]);

        // Removing with `-` (the same function gives the same delegate), then a plain assignment is refused.
        var r = Run("agent, other", @"
            agent.onCollision2DEnter = agent.onCollision2DEnter - handler
            agent.onCollision2DEnter = agent.onCollision2DEnter - plainFn
            agent:OnTriggerEnter2D(other)
            local ok, e = pcall(function() agent.onCollision2DEnter = handler end)
            local ok2, e2 = pcall(function() agent.onCollision2DEnter = plainFn end)
            return #hits, selfHits, plain, ok, e, ok2, e2", agent, other);
        // Only the owner's handler is left, so hits and plain stay at 1 while selfHits reaches 2.
        Assert.Equal(1.0, r[0]);
        Assert.Equal(2.0, r[1]);
        Assert.Equal(1.0, r[2]);
        // Plain assignment is refused for a handler and for a bare function alike.
        Assert.Equal(false, r[3]);
        Assert.Equal(false, r[5]);
        Assert.Contains("can only appear on the left hand side of += or -=", (string)r[6]);
    }

    [Fact]
    public void SpriteGIFPlaysStopsAndSeeksThroughItsBinding()
    {
        var a = MakeSprite(10, 10); var b = MakeSprite(20, 20); var c = MakeSprite(30, 30);
        var gif = Add<SpriteGIF>(null, g =>
        {
            g.AutoPlay = false;
            foreach (var s in new[] { a, b, c }) g.frames.Add(new SpriteGIF.Frame { sprite = s, time = 0.1f });
        });
        var image = gif.GetComponent<Image>();
        var rt = (RectTransform)gif.transform;
        var r = Run("gif", @"
            gif:SetFrame(2.9)
            local frames = gif.frames
            gif.frames = frames
            local ok, e = pcall(function() gif.frames = {} end)
            local ok2 = pcall(function() gif.Play() end)
            gif.Loop = false
            gif:Play()
            return gif.Loop, gif.AutoPlay, rawequal(frames, gif.frames), ok, e, ok2", gif);
        // SetFrame(2.9) lands on frame index 2, sprite c, and the rect takes its 30-unit height.
        Assert.Equal(30f, rt.rect.height);
        Assert.Same(c, image.overrideSprite);
        // frames hands back the same userdata each time and accepts it back, but a Lua table is
        // not converted to the list. Play called with a dot has no self and fails.
        Assert.Equal(new object[] { false, false, true, false, "test:5: bad argument #2 (System.Collections.Generic.List<SpriteGIF.Frame> expected, got table)", false }, r);
        EngineHost.RunFrame(0.15f);
        // b showing after 0.15 s means playback began again at a, whose 0.1 s has passed.
        Assert.Same(b, image.overrideSprite);
        Run("gif", "gif:Stop()", gif);
        EngineHost.RunFrame(0.5f);
        // Once stopped, the frame no longer advances.
        Assert.Same(b, image.overrideSprite);
    }

    [Fact]
    public void TypeTextWriterTakesALuaOnFinishAndWritesTheText()
    {
        var writer = Add<TypeTextWriter>(null, w => w.gameObject.AddComponent<Text>());
        Run("w", @"
            finished = 0
            w.fSpeed = 4
            w.onFinish = function() finished = finished + 1 end
            w:StartEffect('hello')", writer);
        EngineHost.RunFrames(3, 0.25f);
        Assert.Equal("he", writer.GetComponent<Text>().text);
        EngineHost.RunFrames(10, 0.25f);
        // The text grows over time: after three frames of 0.25 s two letters show, and after ten
        // more the whole word shows, with onFinish called once.
        Assert.Equal("hello", writer.GetComponent<Text>().text);
        Assert.Equal(1.0, lua["finished"]);
        // The getter hands the delegate back; Lua can call it.
        var r = Run("w", "w.onFinish() return finished, w.fSpeed", writer);
        // The getter returns the Lua function wrapped as a delegate, so calling it from Lua raises
        // finished to 2.
        Assert.Equal(new object[] { 2.0, 4.0 }, r);
    }

    [Fact]
    public void TouchHandTakesTouchModeValuesAndALayerMask()
    {
        var hand = new GameObject("hand").AddComponent<TouchHand>();
        var prefab = new GameObject("handPrefab");
        var r = Run("hand, prefab", @"
            hand.handPrefab = prefab
            hand:SetTouchActive(TouchMode.On)
            local on = hand.touchMode == TouchMode.On
            hand.dogLayer = 256
            local m1 = hand.dogLayer.value
            hand.dogLayer = LayerMask.New(512)
            hand.defaultDistance = 0.1
            local ok, e = pcall(function() TouchMode.On = 3 end)
            local ok2, e2 = pcall(function() hand:SetTouchActive('On') end)
            return on, m1, hand.dogLayer.value, TouchMode.IntToEnum(1.9) == TouchMode.Off, tostring(TouchMode.Off),
                   ok, e, ok2, e2, hand.touchMode", hand, prefab);
        // SetTouchActive(TouchMode.On) activates the hand prefab, and TouchMode.Off deactivates it
        // below.
        Assert.True(prefab.activeSelf);
        Assert.Equal(TouchMode.On, hand.touchMode);
        // dogLayer accepts a plain number or a LayerMask; the later value, 512, is kept.
        Assert.Equal(512, hand.dogLayer.value);
        Assert.Equal(0.1f, hand.defaultDistance);
        // Enum constants are read-only and a string is not an enum. IntToEnum(1.9) gives Off, the
        // same value that the number 1 assigns below.
        Assert.Equal(new object[] { true, 256.0, 512.0, true, "Off", false, "test:9: property 'On' of TouchMode is read-only", false,
            "test:10: bad argument #2 (TouchMode expected, got string)", TouchMode.On }, r);
        Run("hand", "hand:SetTouchActive(TouchMode.Off)", hand);
        Assert.False(prefab.activeSelf);
        Assert.Equal(TouchMode.Off, hand.touchMode);
        Run("hand", "hand.touchMode = TouchMode.On", hand);
        Assert.Equal(TouchMode.On, hand.touchMode);
        Run("hand", "hand.touchMode = 1", hand);
        // An enum field accepts a plain number, unlike the boolean field in the CameraZone test.
        Assert.Equal(TouchMode.Off, hand.touchMode);
    }

    [Fact]
    public void UICaptureCapturesAndCallsItsLuaCallBack()
    {
        var pixels = new Color[200 * 100];
        // Each screen pixel gets its x in red and its y in green, so every pixel of a captured
        // region differs.
        for (int i = 0; i < pixels.Length; i++) pixels[i] = new Color32((byte)(i % 200), (byte)(i / 200), 0, 255);
        EngineHost.SetScreenPixels(pixels);
        var canvas = new GameObject("Canvas", typeof(Canvas)).GetComponent<Canvas>();
        var capture = Add<UICapture>(canvas.transform, c =>
        {
            c.canvas = canvas;
            c.range = Rt(Add<Image>(canvas.transform), 10, 5, 20, 10);
        });
        var img = Add<RawImage>(canvas.transform);
        var r = Run("cap, img", @"
            called = 0
            cap.img = img
            cap.CallBack = function() called = called + 1 end
            cap.capture = true
            local ok, e = pcall(function() cap.capture = 1 end)
            return cap.img == img, cap.range ~= nil, ok", capture, img);
        // A number is not accepted for the boolean capture flag.
        Assert.Equal(new object[] { true, true, false }, r);
        EngineHost.RunFrame();
        // The capture happens on the next frame and calls CallBack once.
        Assert.Equal(1.0, lua["called"]);
        var tex = (Texture2D)img.texture;
        // The texture takes the size of the range, 20 × 10.
        Assert.Equal((20, 10), (tex.width, tex.height));
    }

    [Fact]
    public void SkinnedMeshCombineCombinesAndClearsPartsThroughItsBinding()
    {
        var body = new GameObject("body").AddComponent<SkinnedMeshCombine>();
        var root = new GameObject("root").transform;
        var hip = new GameObject("hip").transform;
        hip.SetParent(root);
        var main = Part("main", new Mesh { bindposes = new[] { Matrix4x4.identity } }, hip, null);
        var hat = Part("hat", Triangle(1), new GameObject("hip").transform, new Material((Shader)null));
        var coat = Part("coat", Triangle(2), new GameObject("hip").transform, new Material((Shader)null));
        var r = Run("body, root, main, hat, coat", @"
            body:CombineParts(root, main, { hat, coat }, { 0 })
            local ok, e = pcall(function() body:CombineParts(root, main, { hat, 'coat' }, { 0 }) end)
            return body.SkinnedAvatarRenderer, ok, e", body, root, main, hat, coat);
        // The combined mesh is read only after a frame has run.
        EngineHost.RunFrame();
        var avatar = body.SkinnedAvatarRenderer;
        Assert.Same(avatar, r[0]);
        Assert.Equal(6, avatar.sharedMesh.vertexCount);
        Assert.Equal(false, r[1]);
        // Lua tables are converted to arrays element by element. The error names the first element
        // that fails, here the string at position 2.
        Assert.Equal("test:3: bad argument #4 (array of UnityEngine.Transform expected, element 2 is string)", r[2]);
        Run("body", "body:ClearParts()", body);
        EngineHost.RunFrame();
        // ClearParts followed by a frame leaves the renderer without a mesh.
        Assert.Null(avatar.sharedMesh);
    }

    [Fact]
    public void ObjectsKeepOneUserdataAndUnityEqualityAndTheModulesHoldTheirClasses()
    {
        var a = new GameObject("a").AddComponent<CameraZone>();
        var b = new GameObject("b").AddComponent<CameraZone>();
        var seq = DG.Tweening.DOTween.Sequence();
        var r = Run("a, a2, b, seq", @"
            held_a, held_b = a, b
            return rawequal(a, a2), a == b, type(UnityEngine.UI.GuideEventFilter), type(DG.Tweening.Core.ABSSequentiable),
                   tostring(seq) == tostring(seq), type(CameraZone.MoveCamera)", a, a, b, seq);
        // The same C# object passed twice arrives as the same userdata. Namespaces are reachable
        // as nested tables, and bound methods are Lua functions.
        Assert.Equal(new object[] { true, false, "table", "table", true, "function" }, r);
        UnityEngine.Object.DestroyImmediate(a);
        UnityEngine.Object.DestroyImmediate(b);
        // Destroyed, both compare equal (Unity's ==), and a destroyed object comes to Lua as nil.
        r = Run("a", "return held_a == held_b, a == nil", a);
        Assert.Equal(new object[] { true, true }, r);
    }

    [Fact]
    public void InputEventTriggerCallsLuaWithPressDragClickAndScroll()
    {
        var trigger = new GameObject("input").AddComponent<InputEventTrigger>();
        lua.DoString(@"
            log = {}
            function onDown(x, y) log[#log + 1] = string.format('down %g %g', x, y) end
            function onDrag(x, y) log[#log + 1] = string.format('drag %g %g', x, y) end
            function onClick(x, y) log[#log + 1] = string.format('click %g %g', x, y) end
            function onScroll(d) log[#log + 1] = string.format('scroll %g', d) end
            function getLog() return table.concat(log, ';') end");
        // Registering the same function twice for one event logs the message checked below and
        // adds nothing, so each press is reported once.
        trigger.AddEvent((int)EventTriggerType.PointerDown, lua.GetFunction("onDown"));
        trigger.AddEvent((int)EventTriggerType.PointerDown, lua.GetFunction("onDown"));
        trigger.AddEvent((int)EventTriggerType.Drag, lua.GetFunction("onDrag"));
        trigger.AddEvent((int)EventTriggerType.PointerClick, lua.GetFunction("onClick"));
        trigger.AddEvent((int)EventTriggerType.Scroll, lua.GetFunction("onScroll"));
        Assert.Contains(EngineHost.Logs, l => l.Contains("Allready Exist"));

        EngineHost.MousePosition = new Vector3(100, 50, 0);
        EngineHost.SetMouseButton(0, true);
        EngineHost.RunFrame();
        EngineHost.MousePosition = new Vector3(103, 48, 0);
        // Moving while held reports drag with the movement since the last frame, (3, -2), rather
        // than the position.
        EngineHost.RunFrame();
        EngineHost.SetMouseButton(0, false);
        // Release after a drag reports no click.
        EngineHost.RunFrame();
        Click(10, 20);
        EngineHost.ScrollDelta = new Vector2(0, -2);
        // Scroll passes on only the y delta.
        EngineHost.RunFrame();
        trigger.RemoveEvent((int)EventTriggerType.Scroll, lua.GetFunction("onScroll"));
        EngineHost.ScrollDelta = new Vector2(0, 1);
        // After RemoveEvent, this scroll of 1 is not logged.
        EngineHost.RunFrame();

        Assert.Equal("down 100 50;drag 3 -2;down 10 20;click 10 20;scroll -2", lua.GetFunction("getLog").Call()[0]);
    }

    [Fact]
    public void UIEventTriggerAddsSetsAndRemovesLuaListenersOnTheEventTrigger()
    {
        var canvas = new GameObject("Canvas", typeof(Canvas)).transform;
        new GameObject("EventSystem", typeof(EventSystem));
        var ui = Add<UIEventTrigger>(canvas);
        Rt(ui, 0, 0, 200, 100);
        lua.DoString(@"
            calls = {}
            function first(data) calls[#calls + 1] = 'first ' .. type(data) end
            function second(data) calls[#calls + 1] = 'second' end
            function down(data) calls[#calls + 1] = 'down' end");
        int click = (int)EventTriggerType.PointerClick;
        ui.AddListener(click, lua.GetFunction("first"));
        ui.AddListener(click, lua.GetFunction("second"));
        ui.AddListener((int)EventTriggerType.PointerDown, lua.GetFunction("down"));
        // Adding the same function again logs the message checked below instead of adding a second
        // listener.
        ui.AddListener(click, lua.GetFunction("first"));
        Assert.Contains(EngineHost.Logs, l => l.Contains("allready exist"));
        // The EventTrigger holds one entry per event type, here click and down.
        Assert.Equal(2, ui.GetComponent<EventTrigger>().triggers.Count);
        // The first click runs down, then both click listeners; first receives the event data as
        // userdata.
        Click(100, 50);
        // SetListener replaces every click listener with second.
        ui.SetListener(click, lua.GetFunction("second"));
        Click(100, 50);
        ui.RemoveListener(click, lua.GetFunction("second"));
        ui.RemoveListener((int)EventTriggerType.PointerDown, lua.GetFunction("down"));
        // With both listeners removed, this click calls nothing.
        Click(100, 50);
        ui.AddListener((int)EventTriggerType.Select, lua.GetFunction("first"));
        // A listener on Select fires when the trigger's OnSelect is called directly.
        ui.GetComponent<EventTrigger>().OnSelect(new BaseEventData(EventSystem.current));
        var calls = lua.GetTable("calls");
        var got = Enumerable.Range(1, 6).Select(i => calls[i]).ToArray();
        Assert.Equal(new object[] { "down", "first userdata", "second", "down", "second", "first userdata" }, got);
        Assert.Null(calls[7]);
    }

    [Fact]
    public void GuideEventFilterPassesClicksOnlyToItsTargetAndIgnoredObjects()
    {
        var canvas = new GameObject("Canvas", typeof(Canvas)).transform;
        new GameObject("EventSystem", typeof(EventSystem));
        var clicks = new List<string>();
        Clickable(canvas, clicks, "back", 0, 200);
        var button = Clickable(canvas, clicks, "button", -50, 40);
        var other = Clickable(canvas, clicks, "other", 50, 40);
        var filter = Add<GuideEventFilter>(canvas);
        Rt(filter, 0, 0, 200, 100);
        var r = Run("filter, button, other", @"
            handled = 0
            filter:SetRaycastLocationValid(true)
            filter:SetEventTarget(button)
            filter:SetEventTargetHandler(function() handled = handled + 1 end)
            filter:AddIgnoreGameObject(other)
            return filter:IsRaycastLocationValid(Vector2.New(100, 50), nil)", filter, button, other);
        Assert.Equal(new object[] { true }, r);

        Click(50, 50);   // the target
        Click(50, 50);   // again: the handler has fired already
        Click(100, 50);  // the back: swallowed
        Click(150, 50);  // ignored: gets its own click
        Assert.Equal(new[] { "button", "button", "other" }, clicks);
        // Both clicks reach the button, but the target handler fires only for the first.
        Assert.Equal(1.0, lua["handled"]);

        filter.AddIgnoreGameObject(canvas.gameObject); // the overlay's own parent: what lies under it gets the click
        Click(100, 50);
        Assert.Equal(new[] { "button", "button", "other", "back" }, clicks);
    }

    [Fact]
    public void LuaManagerRunsMainFromItsFolderAndUtilCallMethodCallsModules()
    {
        var dir = Path.Combine(Path.GetTempPath(), "lua-bridge-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "Main.lua"), "Helper = require 'Helper'\nfunction Main() started = Helper.twice(21) end\n");
        File.WriteAllText(Path.Combine(dir, "Helper.lua"), "return { twice = function(x) return x * 2 end }\n");
        string old = LuaManager.LuaFolder;
        try
        {
            LuaManager.LuaFolder = dir;
            var manager = new GameObject("GameManager").AddComponent<LuaManager>();
            // Adding the manager runs Main from LuaFolder, and Main's require finds Helper in the
            // same folder.
            Assert.Same(manager, LuaHelper.GetLuaManager());
            Assert.Equal(42.0, manager.LuaState["started"]);
            manager.DoString("Game = {} function Game.Pair(a, b) return a .. b, #a end");
            // CallMethod returns every result of the module function; #a comes back as the double
            // 1.
            Assert.Equal(new object[] { "xy", 1.0 }, Util.CallMethod("Game", "Pair", "x", "y"));
            Assert.Null(Util.CallMethod("Game", "Missing"));
            // A missing function or module gives null rather than an error.
            Assert.Null(Util.CallMethod("NoModule", "Pair"));
            var res = LuaHelper.GetResManager();
            res.ForceMemClean(); res.MemClean(); res.ForceAsyncEnd(); res.MemCleanUp();
            UnityEngine.Object.DestroyImmediate(manager.gameObject);
            // Once the manager is destroyed, CallMethod returns null.
            Assert.Null(Util.CallMethod("Game", "Pair", "x", "y"));
        }
        finally
        {
            // LuaFolder is static, so it is restored and the temporary folder removed even when an
            // assertion fails.
            LuaManager.LuaFolder = old;
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void LocalizeTextTakesItsTextFromTheScriptsDictManager()
    {
        var manager = new GameObject("GameManager").AddComponent<LuaManager>();
        manager.DoString("DictManager = {} function DictManager.ParseText(key) return '你好 ' .. key end");
        var keyed = Add<LocalizeText>(null, l => { l.gameObject.AddComponent<Text>().text = "authored"; l.UIKey = "title"; });
        var empty = Add<LocalizeText>(null, l => l.gameObject.AddComponent<Text>().text = "authored");
        EngineHost.RunFrame();
        // After a frame, a LocalizeText with a UIKey takes its text from
        // DictManager.ParseText(key) in the manager's Lua state.
        Assert.Equal("你好 title", keyed.GetComponent<Text>().text);
        // Without a key, the authored text stays.
        Assert.Equal("authored", empty.GetComponent<Text>().text);
    }

    [Fact]
    public void UIPositionAdapterMovesByTheNotchOnlyWhenTheScriptsSayIPhoneX()
    {
        var manager = new GameObject("GameManager").AddComponent<LuaManager>();
        var plain = Add<UIPositionAdapter>(null, a => { ((RectTransform)a.transform).anchoredPosition = new Vector2(5, 7); a._offset = 10; });
        EngineHost.RunFrame();
        // Without SystemInfoUtil in the scripts, nothing moves.
        Assert.Equal(new Vector2(5, 7), ((RectTransform)plain.transform).anchoredPosition);

        manager.DoString(@"
            SystemInfoUtil = {}
            function SystemInfoUtil.IsiPhoneX() return true end
            function SystemInfoUtil.GetiPhoneXNotchSize() return Vector2.New(88, 0) end");
        var left = Add<UIPositionAdapter>(null, a => { ((RectTransform)a.transform).anchoredPosition = new Vector2(5, 7); a._offset = 10; });
        var up = Add<UIPositionAdapter>(null, a => { a.anchor = UIPositionAdapter.Anchor.Up; a._offset = 2; });
        EngineHost.RunFrame();
        // At the default anchor, x moves left by the notch width plus _offset: 5 − (88 + 10) =
        // −93.
        Assert.Equal(new Vector2(-93, 7), ((RectTransform)left.transform).anchoredPosition);
        // Anchored Up, y rises from 0 by 88 + 2 = 90.
        Assert.Equal(new Vector2(0, 90), ((RectTransform)up.transform).anchoredPosition);
    }
}
