// Stand-in for the Unity engine (Time, Input, Screen, Application, TextAsset, Debug, GUI, Gizmos and the script attributes): plain,
// with what a player or device would give set by the host through EngineHost.
using System;

namespace UnityEngine
{
    public static class Time
    {
        internal static float s_Time, s_DeltaTime;
        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        /// <summary>
        /// Same as deltaTime here; Unity's unscaled value ignores Time.timeScale, which this stub
        /// does not have.
        /// </summary>
        public static float unscaledDeltaTime { get { return s_DeltaTime; } }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return EngineHost.MousePosition; } }
        public static Vector2 mouseScrollDelta { get { return EngineHost.ScrollDelta; } }
        public static bool GetMouseButton(int button) { return EngineHost.s_Buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return EngineHost.s_Down[button]; }
        public static bool GetMouseButtonUp(int button) { return EngineHost.s_Up[button]; }
    }

    public static class Screen
    {
        internal static int s_Width = 1920, s_Height = 1080;
        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
    }

    public static class Application
    {
        /// <summary>
        /// Always false here, where Unity gives true when the game runs inside the editor.
        /// </summary>
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static string persistentDataPath { get { return EngineHost.PersistentDataPath; } }
        public static string streamingAssetsPath { get { return EngineHost.StreamingAssetsPath; } }

        [Obsolete("Use SceneManager.LoadScene")]
        public static void LoadLevel(string name) { EngineHost.LoadedLevel = name; }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Debug
    {
        static void Write(string kind, object message)
        {
            var text = message == null ? "Null" : message.ToString();
            EngineHost.Logs.Add(kind + text);
            Console.WriteLine(kind + text);
        }

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogException(Exception e) { Write("Exception: ", e); }
    }

    public static class GUI
    {
        // True in the OnGUI of the frame in which the host clicked inside the button's rect.
        public static bool Button(Rect position, string text)
        {
            return EngineHost.s_InGui && EngineHost.s_GuiClick.HasValue && position.Contains(EngineHost.s_GuiClick.Value);
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }
        /// <summary>
        /// Draws nothing here; Unity draws the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Ray r) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DisallowMultipleComponent : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}

// UIImageGray names these namespaces in its usings and uses nothing in them.
namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object { }
}

namespace UnityEngine.Sprites
{
    public static class DataUtility { }
}
