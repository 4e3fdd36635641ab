// Stand-in for the Unity engine's player loop: a stand-in-only static class that the host (a test or the example) calls
// to run frames and to set what a player or device would give.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Runs a simulated frame loop. Each RunFrame advances time and turns the host's button states
    /// into down and up edges. It then sends Start, OnMouseDown, Update, LateUpdate and OnGUI to
    /// behaviours on active objects. Coroutines resume after Update, and those waiting for
    /// WaitForEndOfFrame resume again after OnGUI; each Coroutine.Step follows nested enumerators
    /// to the next yield. Destroys that are due run last. Reset puts the shared static state back
    /// to its defaults.
    /// </summary>
    public static class EngineHost
    {
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float time)> s_Destroys = new List<(Object, float)>();
        internal static readonly bool[] s_Buttons = new bool[3], s_Last = new bool[3], s_Down = new bool[3], s_Up = new bool[3];
        internal static Vector2? s_GuiClick;
        internal static bool s_InGui;

        public static readonly List<string> Logs = new List<string>();
        public static Vector3 MousePosition;
        public static Vector2 ScrollDelta;
        public static string LoadedLevel;
        public static Color[] ScreenPixels;
        public static string PersistentDataPath = Path.Combine(Path.GetTempPath(), "engine-standin", "persistent");
        public static string StreamingAssetsPath = Path.Combine(Path.GetTempPath(), "engine-standin", "streaming");

        public static void SetScreenSize(int width, int height)
        {
            Screen.s_Width = width;
            Screen.s_Height = height;
        }

        public static void SetMouseButton(int button, bool down) { s_Buttons[button] = down; }
        public static void ClickGUI(Vector2 guiPoint) { s_GuiClick = guiPoint; }
        public static void SetScreenPixels(Color[] pixels) { ScreenPixels = pixels; }

        public static void SetVisible(Renderer renderer, bool visible)
        {
            renderer.gameObject.SendMessage(visible ? "OnBecameVisible" : "OnBecameInvisible");
        }

        // Clears the scene, time, input and logs.
        public static void Reset()
        {
            foreach (var go in GameObject.s_All.ToArray()) go.DestroyNow();
            GameObject.s_All.Clear();
            s_Coroutines.Clear();
            s_Destroys.Clear();
            Array.Clear(s_Buttons, 0, 3); Array.Clear(s_Last, 0, 3); Array.Clear(s_Down, 0, 3); Array.Clear(s_Up, 0, 3);
            s_GuiClick = null;
            Logs.Clear();
            MousePosition = Vector3.zero;
            ScrollDelta = Vector2.zero;
            LoadedLevel = null;
            ScreenPixels = null;
            SetScreenSize(1920, 1080);
            Time.s_Time = Time.s_DeltaTime = 0f;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_Destroys.Add((obj, Time.time + delay));
        }

        public static void RunFrames(int count, float deltaTime = 1f / 60f)
        {
            for (int i = 0; i < count; i++) RunFrame(deltaTime);
        }

        // One frame, in the engine's order.
        public static void RunFrame(float deltaTime = 1f / 60f)
        {
            Time.s_DeltaTime = deltaTime;
            Time.s_Time += deltaTime;
            for (int b = 0; b < 3; b++)
            {
                s_Down[b] = s_Buttons[b] && !s_Last[b];
                s_Up[b] = !s_Buttons[b] && s_Last[b];
                s_Last[b] = s_Buttons[b];
            }

            Canvas.ForceUpdateCanvases();
            foreach (var c in Behaviours()) if (!c.m_Started && c.m_Enabled) { c.m_Started = true; c.Message("Start"); }
            if (s_Down[0]) SendMouseDown();
            foreach (var c in Behaviours()) if (c.m_Enabled) c.Message("Update");
            ResumeCoroutines(false);
            foreach (var c in Behaviours()) if (c.m_Enabled) c.Message("LateUpdate");
            s_InGui = true;
            foreach (var c in Behaviours()) if (c.m_Enabled) c.Message("OnGUI");
            s_InGui = false;
            s_GuiClick = null;
            ResumeCoroutines(true);

            foreach (var d in s_Destroys.ToArray())
            {
                if (d.time > Time.time) continue;
                s_Destroys.Remove(d);
                Object.DestroyImmediate(d.obj);
            }
            ScrollDelta = Vector2.zero;
        }

        static List<Component> Behaviours()
        {
            var list = new List<Component>();
            foreach (var go in GameObject.s_All.ToArray())
                if (go.activeInHierarchy) list.AddRange(go.m_Components.Where(c => c is MonoBehaviour));
            return list;
        }

        static void SendMouseDown()
        {
            var cam = Camera.main;
            if (cam != null && Physics.Raycast(cam.ScreenPointToRay(MousePosition), out var hit))
                hit.collider.gameObject.SendMessage("OnMouseDown");
        }

        static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (var co in s_Coroutines.ToArray())
            {
                if (co.m_Done || (co.m_Wait is WaitForEndOfFrame) != endOfFrame) continue;
                // When the owner's object is inactive, the coroutine is only skipped and resumes
                // once the object is active again; Unity instead stops a behaviour's coroutines
                // when its object is deactivated.
                if (co.m_Owner == null || !co.m_Owner.gameObject.activeInHierarchy) continue;
                try
                {
                    co.Step();
                }
                catch (Exception e)
                {
                    co.m_Done = true;
                    Debug.LogException(e);
                }
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal object m_Wait;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        // Runs the routine up to its next yield.
        internal void Step()
        {
            while (!m_Done)
            {
                var top = m_Stack.Peek();
                if (!top.MoveNext())
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) m_Done = true;
                    continue;
                }
                m_Wait = top.Current;
                if (m_Wait is IEnumerator nested) { m_Stack.Push(nested); continue; }
                return;
            }
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
}
