/*
 * Shared scene builders for the test classes, plus LuaTest, a base class whose LuaState is bound
 * through LuaBinder. Add parents a new RectTransform object, runs setup on its component while the
 * object is inactive, and only then activates it. Rt, Clickable and MakeCanvas place and wire UI
 * on top of that, and Click sends one press frame and one release frame. Triangle and Part make
 * the one-triangle skinned meshes that the render tests combine and pack.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// What several test classes build their scenes with.
public static class TestScene
{
    // A UI object whose component is set up before its Awake, as a loaded scene would have it.
    public static T Add<T>(Transform parent, Action<T> setup = null) where T : Component
    {
        var go = new GameObject(typeof(T).Name, typeof(RectTransform));
        // Deactivating first defers Awake and OnEnable to the SetActive(true) below; otherwise
        // they would run before setup.
        go.SetActive(false);
        // false keeps the local values, so the object is not shifted to hold its world position.
        go.transform.SetParent(parent, false);
        var c = go.AddComponent<T>();
        setup?.Invoke(c);
        go.SetActive(true);
        return c;
    }

    public static RectTransform Rt(Component c, float x, float y, float w, float h)
    {
        var rt = (RectTransform)c.transform;
        rt.anchoredPosition = new Vector2(x, y);
        rt.sizeDelta = new Vector2(w, h);
        return rt;
    }

    // An image under canvas that records its clicks, through an EventTrigger, by name.
    public static GameObject Clickable(Transform canvas, List<string> clicks, string name, float x, float w)
    {
        var img = Add<Image>(canvas);
        img.name = name;
        Rt(img, x, 0, w, 100);
        var entry = new EventTrigger.Entry();
        entry.callback.AddListener(d => clicks.Add(name));
        img.gameObject.AddComponent<EventTrigger>().triggers.Add(entry);
        return img.gameObject;
    }

    public static Canvas MakeCanvas(float scale = 1f)
    {
        var canvas = new GameObject("Canvas", typeof(Canvas)).GetComponent<Canvas>();
        canvas.scaleFactor = scale;
        return canvas;
    }

    public static void Click(float x, float y)
    {
        EngineHost.MousePosition = new Vector3(x, y, 0);
        // The button is down for one frame and then up for one, so the release arrives on a
        // separate frame.
        EngineHost.SetMouseButton(0, true);
        EngineHost.RunFrame();
        EngineHost.SetMouseButton(0, false);
        EngineHost.RunFrame();
    }

    public static Sprite MakeSprite(int w, int h) { return Sprite.Create(new Texture2D(w, h), new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f)); }

    public static Mesh Triangle(float z, Vector3 delta = default)
    {
        // Vertices sit at depth z and form the right triangle (0,0), (1,0), (0,1), each fully
        // weighted to bone index 0. delta fills the single blend frame, so a default delta leaves
        // the shape unchanged.
        var mesh = new Mesh
        {
            vertices = new[] { new Vector3(0, 0, z), new Vector3(1, 0, z), new Vector3(0, 1, z) },
            normals = new[] { Vector3.back, Vector3.back, Vector3.back },
            tangents = new[] { new Vector4(1, 0, 0, -1), new Vector4(1, 0, 0, -1), new Vector4(1, 0, 0, -1) },
            uv = new[] { Vector2.zero, Vector2.right, Vector2.up },
            boneWeights = new[] { new BoneWeight { weight0 = 1 }, new BoneWeight { weight0 = 1 }, new BoneWeight { weight0 = 1 } },
            bindposes = new[] { Matrix4x4.Translate(new Vector3(0, 0, z)) },
        };
        mesh.SetTriangles(new[] { 0, 1, 2 }, 0);
        mesh.AddBlendShapeFrame("grow", 100, new[] { delta, delta, delta }, new Vector3[3], new Vector3[3]);
        return mesh;
    }

    public static Transform Part(string name, Mesh mesh, Transform bone, Material material)
    {
        var smr = new GameObject(name, typeof(SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer>();
        smr.sharedMesh = mesh;
        // One bone per part, so all of each part's weights refer to that bone.
        smr.bones = new[] { bone };
        smr.sharedMaterial = material;
        return smr.transform;
    }
}

// A LuaState bound by LuaBinder, for the tests that go through the wraps.
public abstract class LuaTest : IDisposable
{
    protected readonly LuaState lua = new LuaState();

    protected LuaTest()
    {
        // The reset comes before binding so the state starts on an empty scene; Dispose resets
        // again for the next test.
        EngineHost.Reset();
        LuaBinder.Bind(lua);
        lua.Start();
    }

    public void Dispose()
    {
        lua.Dispose();
        EngineHost.Reset();
    }
}
