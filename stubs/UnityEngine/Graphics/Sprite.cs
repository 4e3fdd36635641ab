// Stand-in for the Unity engine (Sprite): plain, nothing is drawn.
namespace UnityEngine
{
    public sealed class Sprite : Object
    {
        Rect m_Rect;
        Vector2 m_Pivot;
        float m_PixelsPerUnit;

        public Rect rect { get { return m_Rect; } }
        // In pixels from the rect's bottom-left corner.
        public Vector2 pivot { get { return m_Pivot; } }
        public float pixelsPerUnit { get { return m_PixelsPerUnit; } }

        // In world units, around the pivot.
        public Bounds bounds
        {
            get
            {
                var size = new Vector3(m_Rect.width, m_Rect.height, 0f) / m_PixelsPerUnit;
                var center = new Vector3(m_Rect.width / 2f - m_Pivot.x, m_Rect.height / 2f - m_Pivot.y, 0f) / m_PixelsPerUnit;
                return new Bounds(center, new Vector3(size.x, size.y, 0.2f));
            }
        }

        // pivot is relative to the rect: (0.5, 0.5) is its centre.
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f)
        {
            return new Sprite
            {
                m_Rect = rect,
                m_Pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height),
                m_PixelsPerUnit = pixelsPerUnit,
            };
        }
    }
}
