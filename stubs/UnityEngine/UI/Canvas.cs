// Stand-in for the Unity engine (Canvas, RectTransformUtility): plain, nothing is drawn; every canvas is a screen overlay.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        float m_ScaleFactor = 1f;

        public float scaleFactor { get { return m_ScaleFactor; } set { m_ScaleFactor = value; Fit(); } }

        public bool isRootCanvas
        {
            get { return transform.parent == null || transform.parent.GetComponentInParent<Canvas>() == null; }
        }

        // The engine lays out the canvases each frame (the frame driver calls this at the start of a frame).
        public static void ForceUpdateCanvases()
        {
            foreach (var c in FindObjectsOfType<Canvas>()) c.Fit();
        }

        // A root overlay canvas is driven: screen-sized in canvas units, scaled by scaleFactor, centred on the screen,
        // so its world space is screen pixels.
        void Fit()
        {
            if (!isRootCanvas) return;
            var rt = (RectTransform)transform;
            rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0.5f, 0.5f);
            rt.sizeDelta = new Vector2(Screen.width, Screen.height) / m_ScaleFactor;
            rt.localScale = Vector3.one * m_ScaleFactor;
            rt.localRotation = Quaternion.identity;
            rt.localPosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        }
    }

    public static class RectTransformUtility
    {
        // A null camera stands for an overlay canvas, whose world space is screen pixels.
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }

        // Whether the ray through the screen point meets the rect's plane inside the rect.
        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            var ray = cam == null ? new Ray(new Vector3(screenPoint.x, screenPoint.y, -100f), Vector3.forward) : cam.ScreenPointToRay(screenPoint);
            var normal = rect.rotation * Vector3.back;
            float facing = Vector3.Dot(ray.direction, normal);
            if (Mathf.Abs(facing) < 1e-6f) return false;
            float distance = Vector3.Dot(rect.position - ray.origin, normal) / facing;
            return rect.rect.Contains(rect.InverseTransformPoint(ray.GetPoint(distance)));
        }
    }
}
