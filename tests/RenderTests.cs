/*
 * Builds small scenes around rendering and world components, steps the engine host frame by frame,
 * and compares positions, colours, mesh data or play state with values traced by hand. The
 * constructor resets the host, so each test starts from an empty scene, and the two Near overloads
 * allow for float error on vectors and colours. The network-time test serves a canned HTTP reply
 * from a loopback listener on a background task and points HttpClient.DefaultProxy at it,
 * restoring the previous proxy in finally. TestScene supplies the meshes and skinned parts.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Video;
using Xunit;
using static TestScene;

public class RenderTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every one of them.
    /// </summary>
    public RenderTests() { EngineHost.Reset(); }

    static Camera MainCamera(Vector3 position)
    {
        var cam = new GameObject("cam", typeof(Camera)) { tag = "MainCamera" };
        cam.transform.position = position;
        return cam.GetComponent<Camera>();
    }

    static void Near(Vector3 expected, Vector3 actual, float eps = 1e-3f)
    {
        // Measures distance rather than each axis, so eps bounds the error over all three
        // components together.
        Assert.True((expected - actual).magnitude < eps, "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void BillboardsStandAboveTheirParentFacingTheCameraAndTween()
    {
        MainCamera(new Vector3(0, 0, -10));
        var parent = new GameObject("parent").transform;
        parent.position = new Vector3(1, 2, 3);
        var board = new GameObject("board", typeof(Billboard3DUI)).GetComponent<Billboard3DUI>();
        board.transform.SetParent(parent);
        board.Y = 1;
        EngineHost.RunFrame();
        // Y = 1 lifts the board one unit above its parent at (1, 2, 3), and facing the camera at z
        // = −10 turns it 180 degrees about y.
        Near(new Vector3(1, 3, 3), board.transform.position);
        Assert.Equal(180f, board.transform.eulerAngles.y, 3);

        // Half a second into the one-second tween, the expected point fits X 1 and Y 2, halfway
        // along 0 to 2 and 0 to 4: y = 2 + 2 = 4.
        board.Tween(0, 0, 2, 4, 1f);
        EngineHost.RunFrame(0.5f);
        Near(new Vector3(0, 4, 3), board.transform.position); // X 1 along the board's right, which is -x
        board.TweenY(0, 1, 1f);
        EngineHost.RunFrame(0.5f);
        // Halfway through TweenY from 0 to 1 gives Y 0.5, so y = 2 + 0.5, while x stays at 0 from
        // the earlier tween.
        Near(new Vector3(0, 2.5f, 3), board.transform.position);

        // The follower trails its parent, relative to the root, by followSpeed a frame.
        var root = new GameObject("root").transform;
        var follow = new GameObject("follow", typeof(Billboard3DUIFollow)).GetComponent<Billboard3DUIFollow>();
        follow.transform.SetParent(parent);
        follow.SetRoot(root);
        Near(new Vector3(1, 2, 3), follow.transform.position);
        follow.TweenY(0, 2, 1f);
        parent.position = new Vector3(2, 2, 3);
        EngineHost.RunFrame(0.5f);
        // y is 2 + 1, with TweenY halfway from 0 to 2, and x has moved 0.2 of the way from 1
        // toward the parent's new x of 2.
        Near(new Vector3(1.2f, 3, 3), follow.transform.position);
    }

    [Fact]
    public void CubeReportsItsTruncatedPositionWhenPressed()
    {
        var cam = MainCamera(new Vector3(0, 0, -10));
        var cube = new GameObject("cube", typeof(BoxCollider), typeof(Cube)).GetComponent<Cube>();
        cube.transform.position = new Vector3(2.7f, -0.5f, 0);
        (int, int)? found = null;
        cube.FindPath = (x, y) => found = (x, y);

        EngineHost.MousePosition = new Vector3(10, 10, 0);
        EngineHost.SetMouseButton(0, true);
        EngineHost.RunFrame();
        // The corner of the screen misses the cube, so a press there reports nothing.
        Assert.Null(found);

        EngineHost.SetMouseButton(0, false);
        EngineHost.RunFrame();
        EngineHost.MousePosition = cam.WorldToScreenPoint(new Vector3(3f, -0.8f, 0));
        EngineHost.SetMouseButton(0, true);
        EngineHost.RunFrame();
        // The hit lands on the box around (2.7, −0.5). Truncating toward zero turns 2.7 into 2 and
        // −0.5 into 0, where flooring would give −1.
        Assert.Equal((2, 0), found);
    }

    [Fact]
    public void NetWorkTimeTakesTheDateFromTheReplyOrElseFromTheClock()
    {
        // Saved so that finally can put back the process-wide default for the other tests.
        var proxy = HttpClient.DefaultProxy;
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint below.
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        // Runs on a pool thread and ends when Stop makes its blocking accept fail.
        Task.Run(() => Answer(server));
        try
        {
            // The component's URL is fixed, so its request goes to this machine through the proxy setting.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
            Assert.Equal("11_14", RunUntilDated());
            server.Stop();
            EngineHost.Reset();
            Assert.Equal(DateTime.Now.Month + "_" + DateTime.Now.Day, RunUntilDated()); // nothing listens there now
        }
        finally
        {
            server.Stop();
            HttpClient.DefaultProxy = proxy;
        }
    }

    // Answers every request, whatever it asks for, until the server stops.
    static void Answer(TcpListener server)
    {
        // Content-Length 15 is the byte count of the body: a two-byte prefix and thirteen digits.
        var reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 15\r\nConnection: close\r\n\r\n0=1699963200000"); // 2023-11-14 12:00 UTC, in ms
        try
        {
            while (true)
            {
                using var client = server.AcceptTcpClient();
                var stream = client.GetStream();
                var request = "";
                var buffer = new byte[4096];
                // n starts at 1 only so that the loop is entered. Reading stops at the blank line
                // that ends the headers, or when Read returns 0 on a closed connection, and any
                // body is left unread.
                for (int n = 1; n > 0 && !request.Contains("\r\n\r\n"); request += Encoding.ASCII.GetString(buffer, 0, n))
                    n = stream.Read(buffer, 0, buffer.Length);
                stream.Write(reply, 0, reply.Length);
            }
        }
        catch (Exception) { }
    }

    static string RunUntilDated()
    {
        var time = new GameObject("time").AddComponent<NetWorkTime>();
        // Up to 500 frames, 10 ms apart or roughly five seconds, give the request time to
        // complete. The loop leaves as soon as monthAndDay is filled.
        for (int i = 0; i < 500 && time.monthAndDay == ""; i++)
        {
            EngineHost.RunFrame();
            Thread.Sleep(10);
        }
        return time.monthAndDay;
    }

    [Fact]
    public void ShadowMatrixFlattensPointsOntoThePlaneAlongTheLight()
    {
        ShadowRenderer.LightDir = new Vector3(1, -1, 0);
        var m = ShadowRenderer.UpdateShadowMatrix(Vector3.up, 0, 0);
        var p = m * new Vector4(1, 2, 3, 1);
        // (1, 2, 3) travels along (1, −1, 0) until y falls from 2 to 0, which moves x by 2 and
        // gives (3, 0, 3). Dividing by w allows for a projective matrix.
        Near(new Vector3(3, 0, 3), new Vector3(p.x, p.y, p.z) / p.w);
    }

    [Fact]
    public void SkinVertAndVertToUVPackPositionsIntoUV2AndUV3()
    {
        var mesh = Triangle(3);
        new GameObject("filter", typeof(MeshFilter), typeof(SkinVert)).GetComponent<MeshFilter>().sharedMesh = mesh;
        var skinned = Triangle(5);
        new GameObject("skin", typeof(SkinnedMeshRenderer), typeof(VertToUV)).GetComponent<SkinnedMeshRenderer>().sharedMesh = skinned;
        EngineHost.RunFrame();
        // SkinVert puts each vertex's x and y into uv2 and its z, paired with 0, into uv3, so the
        // triangle at z = 3 gives (3, 0) three times.
        Assert.Equal(new[] { Vector2.zero, Vector2.right, Vector2.up }, mesh.uv2);
        Assert.Equal(new[] { new Vector2(3, 0), new Vector2(3, 0), new Vector2(3, 0) }, mesh.uv3);
        Assert.Equal(new[] { new Vector2(5, 0), new Vector2(5, 0), new Vector2(5, 0) }, skinned.uv3);
    }

    static Transform Bone(string name, Transform parent)
    {
        var t = new GameObject(name).transform;
        t.SetParent(parent);
        return t;
    }

    [Fact]
    public void SkinnedMeshCombineMergesPartsOnTheBodyBonesAndClearsThem()
    {
        var body = new GameObject("body").AddComponent<SkinnedMeshCombine>();
        var root = Bone("root", null);
        var hip = Bone("hip", root);
        var spine = Bone("spine", hip);
        var bodyMesh = new Mesh { bindposes = new[] { Matrix4x4.Translate(Vector3.up), Matrix4x4.Translate(Vector3.right) } };
        var main = Part("main", bodyMesh, hip, null).GetComponent<SkinnedMeshRenderer>();
        main.bones = new[] { hip, spine };
        var hat = new Material((Shader)null);
        var coat = new Material((Shader)null);
        var coatMesh = Triangle(2);
        coatMesh.uv = new Vector2[0];
        coatMesh.tangents = new Vector4[0]; // a part without UVs or tangents still combines
        // The parts' bones are new objects that only share the names hip and spine with the
        // body's. The weights checked below point at the body's bones with those names.
        var parts = new[] { Part("hat", Triangle(1, Vector3.up), Bone("hip", null), hat), Part("coat", coatMesh, Bone("spine", null), coat) };

        body.CombineParts(root, main.transform, parts, new[] { 0 });
        Assert.Equal(2, EngineHost.s_Destroys.Count(d => d.obj is Mesh)); // the two per-part copies
        EngineHost.RunFrame();
        var avatar = body.SkinnedAvatarRenderer;
        Assert.Equal("SkinnedAvatar", avatar.name);
        var mesh = avatar.sharedMesh;
        Assert.Equal(new[] { hip, spine }, avatar.bones);
        Assert.Equal(new[] { hat, coat }, avatar.sharedMaterials);
        Assert.Equal(new Vector3(0, 1, 1), mesh.vertices[0]); // the hat's blend shape added
        // Vertex 3 is the coat's first, placed after the hat's three vertices, at the coat's z of
        // 2.
        Assert.Equal(new Vector3(0, 0, 2), mesh.vertices[3]);
        Assert.Equal(2, mesh.subMeshCount);
        // The coat's own triangle 0, 1, 2 is shifted by the hat's three vertices into submesh 1.
        Assert.Equal(new[] { 3, 4, 5 }, mesh.GetTriangles(1));
        Assert.Equal(new[] { bodyMesh.bindposes[0], bodyMesh.bindposes[1] }, mesh.bindposes);
        // The coat's single bone is named spine, which is index 1 in the body's bones; the hat's
        // hip maps to 0.
        Assert.Equal(1, mesh.boneWeights[3].boneIndex0);
        Assert.Equal(-1, mesh.tangents[0].w);
        Assert.Equal(new Vector2(2, 0), mesh.uv3[3]); // VertToUV ran on the combined mesh

        body.ClearParts();
        EngineHost.RunFrame();
        Assert.Null(avatar.sharedMesh);
        Assert.Empty(avatar.bones);
        Assert.Empty(avatar.sharedMaterials);
        Assert.Null(avatar.GetComponent<VertToUV>());
        // Unity's == reports a destroyed object as null, so this checks that the combined mesh was
        // destroyed and not only detached.
        Assert.True(mesh == null);
    }

    static Texture2D Filled(int w, int h, Color c)
    {
        var t = new Texture2D(w, h);
        t.SetPixels(Enumerable.Repeat(c, w * h).ToArray());
        return t;
    }

    static void Near(Color expected, Color actual)
    {
        Assert.True(Mathf.Abs(expected.r - actual.r) + Mathf.Abs(expected.g - actual.g) + Mathf.Abs(expected.b - actual.b) + Mathf.Abs(expected.a - actual.a) < 0.02f,
            "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void TextureCombineMergesCopiesAndWatermarks()
    {
        // The 2x2 texture is stretched over the 3x3 output: its last column and row land on the output's.
        var grid = new Texture2D(2, 2);
        grid.SetPixels(new[] { new Color(0.2f, 0.8f, 0.6f, 1), new Color(0.5f, 0.1f, 0.9f, 1), new Color(0.9f, 0.3f, 0.1f, 1), new Color(0.4f, 0.4f, 0.4f, 1) });
        var min = TextureCombine.CombinTextures(new[] { Filled(3, 3, new Color(0.6f, 0.6f, 0.6f, 1)), grid });
        Assert.Equal((3, 3), (min.width, min.height));
        // Each expected colour is the channel-wise minimum of the grey 0.6 and one grid pixel. For
        // example, (0.2, 0.8, 0.6) gives a = (0.2, 0.6, 0.6) and (0.9, 0.3, 0.1) gives c = (0.6,
        // 0.3, 0.1). Rows run bottom up.
        Color a = new Color(0.2f, 0.6f, 0.6f, 1), b = new Color(0.5f, 0.1f, 0.6f, 1), c = new Color(0.6f, 0.3f, 0.1f, 1), d = new Color(0.4f, 0.4f, 0.4f, 1);
        var expected = new[] { a, a, b, a, a, b, c, c, d };
        var pixels = min.GetPixels();
        for (int i = 0; i < expected.Length; i++) Near(expected[i], pixels[i]);

        var source = Filled(4, 4, Color.white);
        // The 2x2 black texture is written into source itself at (2, 1), covering x 2 to 3 and y 1
        // to 2, so (3, 2) turns black while (1, 1) stays white.
        Assert.Same(source, TextureCombine.CombineTwoTextures(source, Filled(2, 2, Color.black), 2, 1));
        Near(Color.black, source.GetPixel(3, 2));
        Near(Color.white, source.GetPixel(1, 1));

        var back = Filled(4, 4, Color.red);
        var mark = Filled(2, 2, Color.blue);
        mark.SetPixel(0, 0, Color.clear);
        mark.SetPixel(1, 0, new Color(0, 0, 1, 0.25f));
        // Lower right with offset (1, 1) puts the 2x2 mark at x 1 to 2 and y 1 to 2 of the 4x4.
        // (1, 1) takes the clear pixel and stays red, (2, 1) blends the quarter-alpha blue, and
        // (3, 3) lies outside.
        var marked = TextureCombine.TextureOverlay(back, mark, TextureCombine.WaterMarkConrner.lowerRight, new Vector2(1, 1));
        Near(Color.red, marked.GetPixel(1, 1));
        Near(new Color(0.5f, 0, 0.375f, 1), marked.GetPixel(2, 1));
        Near(Color.blue, marked.GetPixel(2, 2));
        Near(Color.red, marked.GetPixel(3, 3));
        // The background carries the mark too, so the overlay writes into its first argument.
        Near(Color.blue, back.GetPixel(2, 2));
    }

    [Fact]
    public void TitleBuildLaysOut900TilesInAlternatingColours()
    {
        var prefab = new GameObject("tile");
        var shared = new Material((Shader)null) { color = Color.black };
        var linxing = new GameObject("linxing", typeof(MeshRenderer));
        linxing.transform.SetParent(prefab.transform);
        linxing.GetComponent<MeshRenderer>().sharedMaterial = shared;
        var map = new GameObject("map").transform;
        map.position = new Vector3(5, 0, 0);
        var build = new GameObject("build").AddComponent<TitleBuild>();
        build.titleObj = prefab;
        build.parentObj = map.gameObject;
        EngineHost.RunFrame();

        Assert.Equal(900, map.childCount);
        var tile = map.Find("h:1l:0");
        Near(new Vector3(0.248f, 0.1f, -0.402f), tile.position);
        var green = new Color(100 / 255f, 224 / 255f, 2 / 255f);
        // The neighbouring tiles h:1l:0 and h:1l:1 alternate between white and green.
        Assert.Equal(Color.white, tile.Find("linxing").GetComponent<Renderer>().sharedMaterial.color);
        Assert.Equal(green, map.Find("h:1l:1").Find("linxing").GetComponent<Renderer>().sharedMaterial.color);
        // The prefab's shared material keeps its black, so the tile colours go onto material
        // copies.
        Assert.Equal(Color.black, shared.color);
    }

    [Fact]
    public void TouchHandLiesOnTheSurfaceUnderThePointerAndFloatsOffIt()
    {
        var cam = MainCamera(new Vector3(0, 0, -10));
        // The dog is a 10x10 box, one unit deep, at the origin on layer 8, which dogLayer selects
        // below.
        new GameObject("dog", typeof(BoxCollider)) { layer = 8 }.transform.localScale = new Vector3(10, 10, 1);
        var wall = new GameObject("wall", typeof(BoxCollider)).transform; // in front, but not on dogLayer
        wall.position = new Vector3(0, 0, -2);
        wall.localScale = new Vector3(100, 100, 1);
        var hand = new GameObject("hand").AddComponent<TouchHand>();
        hand.handPrefab = new GameObject("handPrefab");
        hand.mainCamera = cam;
        hand.dogLayer = 1 << 8;
        hand.rayDeltaDistance = 10;
        hand.smoothTime = 0.05f;
        hand.defaultDistance = 5;
        hand.SetTouchActive(TouchMode.On);

        EngineHost.MousePosition = new Vector3(960, 540, 0);
        EngineHost.RunFrames(3);
        // The normal eases toward the surface's (0, 0, -1) with a velocity of its own on each axis.
        float velocity = 0;
        float z = 0;
        // Reproduces three SmoothDamp steps of 1/60 s from 0 toward −1. This gives the z that the
        // private handNormal field should hold, which is read by reflection below.
        for (int i = 0; i < 3; i++) z = Mathf.SmoothDamp(z, -1, ref velocity, hand.smoothTime, Mathf.Infinity, 1f / 60f);
        Near(new Vector3(0, 0, z), (Vector3)typeof(TouchHand).GetField("handNormal", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(hand));
        EngineHost.RunFrames(57);
        var p = hand.handPrefab.transform;
        // The dog's box is one unit deep at the origin, so its front face is at z = −0.5. The wall
        // in front is skipped by the layer mask.
        Assert.Equal(-0.5f, p.position.z, 3);
        Assert.InRange(p.position.x, 0.01f, 0.1f); // the first ray, right of and below the pointer
        Assert.InRange(p.position.y, -0.1f, -0.01f);
        Near(Vector3.back, p.forward, 0.05f);

        EngineHost.MousePosition = new Vector3(10, 10, 0);
        EngineHost.RunFrame();
        // Off the dog, the hand floats under the pointer at defaultDistance 5 from the camera,
        // with a fixed orientation.
        Near(cam.ScreenToWorldPoint(new Vector3(10, 10, 5)), p.position);
        Near(Quaternion.Euler(-30, 90, 0) * Vector3.forward, p.forward);
    }

    [Fact]
    public void UIDepthSetsTheOrderOfTheRenderersBelowItAtStart()
    {
        var depth = new GameObject("depth", typeof(MeshRenderer)).AddComponent<UIDepth>();
        depth.order = 5;
        var child = new GameObject("child", typeof(SkinnedMeshRenderer));
        child.transform.SetParent(depth.transform);
        EngineHost.RunFrame();
        // At start, order goes to the renderer on the UIDepth object and to the renderers below
        // it.
        Assert.Equal(5, depth.GetComponent<Renderer>().sortingOrder);
        Assert.Equal(5, child.GetComponent<Renderer>().sortingOrder);
        var late = new GameObject("late", typeof(MeshRenderer));
        late.transform.SetParent(depth.transform);
        EngineHost.RunFrame();
        Assert.Equal(0, late.GetComponent<Renderer>().sortingOrder);
    }

    [Fact]
    public void VideoPlayerOptatimePlaysWhileVisible()
    {
        var screen = new GameObject("screen", typeof(VideoPlayer));
        var opt = new GameObject("video", typeof(MeshRenderer)).AddComponent<VideoPlayerOptatime>();
        EngineHost.RunFrame();
        // The player it takes is a second VideoPlayer on the screen object, so it adds one beside
        // the player it finds instead of using that one.
        Assert.Same(screen.GetComponents<VideoPlayer>()[1], opt.videoPlayer);
        EngineHost.SetVisible(opt.GetComponent<Renderer>(), true);
        // Becoming visible starts playback, and becoming invisible stops it.
        Assert.True(opt.videoPlayer.isPlaying);
        EngineHost.SetVisible(opt.GetComponent<Renderer>(), false);
        Assert.False(opt.videoPlayer.isPlaying);

        // With no player in the scene, it adds one to its own object.
        UnityEngine.Object.DestroyImmediate(screen);
        var alone = new GameObject("alone", typeof(MeshRenderer)).AddComponent<VideoPlayerOptatime>();
        EngineHost.RunFrame();
        Assert.Same(alone.GetComponent<VideoPlayer>(), alone.videoPlayer);
        EngineHost.SetVisible(alone.GetComponent<Renderer>(), true);
        Assert.True(alone.videoPlayer.isPlaying);
    }
}
