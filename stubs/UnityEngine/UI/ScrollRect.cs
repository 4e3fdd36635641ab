// Stand-in for the Unity engine (UnityEngine.UI.ScrollRect and Scrollbar, UnityEngine.RectOffset): plain, nothing is
// drawn; the content moves by its velocity, slowing as the engine's inertia does, and stays within the view.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Content moves only by velocity or by a normalized position set from code; no drag or scroll
    /// handlers are implemented, unlike Unity's ScrollRect, which the pointer moves.
    /// </summary>
    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        const float k_DecelerationRate = 0.135f; // Unity's default decelerationRate: velocity kept after one second
        public RectTransform content;
        public RectTransform viewport;
        public bool horizontal = true, vertical = true;
        /// <summary>
        /// Never read here; Unity keeps the scrollbars' values in step with the content.
        /// </summary>
        public Scrollbar horizontalScrollbar, verticalScrollbar;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        Vector2 m_Velocity, m_PrevPosition, m_PrevSize;

        public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(value, 1); } }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(GetNormalized(0), GetNormalized(1)); }
        }

        RectTransform viewRect { get { return viewport != null ? viewport : (RectTransform)transform; } }

        // How far the content is scrolled on an axis (0 = left or bottom edges aligned), out of how far it can be.
        void GetBounds(int axis, out float offset, out float free)
        {
            var corners = new Vector3[4];
            content.GetWorldCorners(corners);
            var view = viewRect;
            Vector2 min = view.InverseTransformPoint(corners[0]), max = view.InverseTransformPoint(corners[2]);
            offset = view.rect.min[axis] - min[axis];
            free = max[axis] - min[axis] - view.rect.size[axis];
        }

        float GetNormalized(int axis)
        {
            GetBounds(axis, out var offset, out var free);
            return free > 0 ? offset / free : offset > 0.001f ? 1 : 0;
        }

        void SetNormalized(float value, int axis)
        {
            GetBounds(axis, out var offset, out var free);
            var p = content.anchoredPosition;
            p[axis] += offset - value * free;
            content.anchoredPosition = p;
        }

        void LateUpdate()
        {
            if (content == null) return;
            for (int axis = 0; axis < 2; axis++)
            {
                if (m_Velocity[axis] == 0) continue;
                GetBounds(axis, out var offset, out var free);
                if (!(axis == 0 ? horizontal : vertical) || free <= 0) { m_Velocity[axis] = 0; continue; }
                var p = content.anchoredPosition;
                p[axis] += m_Velocity[axis] * Time.unscaledDeltaTime;
                content.anchoredPosition = p;
                m_Velocity[axis] *= Mathf.Pow(k_DecelerationRate, Time.unscaledDeltaTime);
                if (Mathf.Abs(m_Velocity[axis]) < 1) m_Velocity[axis] = 0;
                float n = GetNormalized(axis);
                // Content is clamped at once and stopped here, as with Unity's Clamped movement
                // type; Unity's default Elastic type lets it overshoot and spring back.
                if (n < 0 || n > 1) { SetNormalized(Mathf.Clamp01(n), axis); m_Velocity[axis] = 0; }
            }
            if (content.anchoredPosition == m_PrevPosition && content.rect.size == m_PrevSize) return;
            m_PrevPosition = content.anchoredPosition;
            m_PrevSize = content.rect.size;
            onValueChanged.Invoke(normalizedPosition);
        }
    }

    public class Scrollbar : Selectable { }
}

namespace UnityEngine
{
    [Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
    }
}
