// Stand-in for the Unity engine (UnityEngine.EventSystems): mouse pointer events, UI raycasts, handler dispatch.
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IScrollHandler : IEventSystemHandler { void OnScroll(PointerEventData eventData); }

    // The base of the UI components: the messages are protected virtual so that subclasses extend them.
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake() { }
        protected virtual void OnEnable() { }
        protected virtual void OnDisable() { }
        protected virtual void OnDestroy() { }
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }

    public class BaseEventData
    {
        /// <summary>
        /// The event system argument is ignored in this stub; Unity's BaseEventData keeps it.
        /// </summary>
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }

        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public Vector2 scrollDelta { get; set; }
        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public bool dragging { get; set; }
        public bool eligibleForClick { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        public static EventFunction<IPointerEnterHandler> pointerEnterHandler { get; } = (h, d) => h.OnPointerEnter((PointerEventData)d);
        public static EventFunction<IPointerExitHandler> pointerExitHandler { get; } = (h, d) => h.OnPointerExit((PointerEventData)d);
        public static EventFunction<IPointerDownHandler> pointerDownHandler { get; } = (h, d) => h.OnPointerDown((PointerEventData)d);
        public static EventFunction<IPointerUpHandler> pointerUpHandler { get; } = (h, d) => h.OnPointerUp((PointerEventData)d);
        public static EventFunction<IPointerClickHandler> pointerClickHandler { get; } = (h, d) => h.OnPointerClick((PointerEventData)d);
        public static EventFunction<IBeginDragHandler> beginDragHandler { get; } = (h, d) => h.OnBeginDrag((PointerEventData)d);
        public static EventFunction<IDragHandler> dragHandler { get; } = (h, d) => h.OnDrag((PointerEventData)d);
        public static EventFunction<IEndDragHandler> endDragHandler { get; } = (h, d) => h.OnEndDrag((PointerEventData)d);
        public static EventFunction<IScrollHandler> scrollHandler { get; } = (h, d) => h.OnScroll((PointerEventData)d);

        // The active and enabled components of the target that implement T.
        static List<T> Handlers<T>(GameObject target)
        {
            var list = new List<T>();
            if (target == null || !target.activeInHierarchy) return list;
            foreach (var h in target.GetComponents<T>())
                if (!(h is Behaviour b) || b.isActiveAndEnabled) list.Add(h);
            return list;
        }

        // Sends the event to the target's handlers; an exception in one is logged and the others still run.
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler
        {
            var handlers = Handlers<T>(target);
            foreach (var h in handlers)
            {
                try { functor(h, eventData); }
                catch (Exception e) { Debug.LogException(e); }
            }
            return handlers.Count > 0;
        }

        // Sends the event to the first object, from root up through its parents, that handles it, and returns it.
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction) where T : IEventSystemHandler
        {
            var target = GetEventHandler<T>(root);
            if (target != null) Execute(target, eventData, callbackFunction);
            return target;
        }

        public static GameObject GetEventHandler<T>(GameObject root) where T : IEventSystemHandler
        {
            for (var t = root == null ? null : root.transform; t != null; t = t.parent)
                if (Handlers<T>(t.gameObject).Count > 0) return t.gameObject;
            return null;
        }
    }

    // Also does the input module's work: each Update it turns the mouse (button 0, position, scroll) into pointer events
    // on the topmost UI object under it.
    public class EventSystem : UIBehaviour
    {
        const float DragThreshold = 10f;
        PointerEventData m_Pointer;

        public static EventSystem current { get; set; }

        /// <summary>
        /// Each enable makes this system current, and disabling it leaves none even when another is
        /// enabled. In Unity, the first enabled system stays current and the role passes to the
        /// next one on disable.
        /// </summary>
        protected override void OnEnable() { current = this; }
        protected override void OnDisable() { if (current == this) current = null; }

        // Every raycast-target graphic under an enabled canvas whose rect holds the point, where no raycast filter on
        // it or its parents refuses the point; the topmost (last drawn) first.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            // Hits come from every canvas, with no raycaster components, camera or physics. In
            // Unity, only raycaster modules such as a canvas's GraphicRaycaster supply hits, and
            // its sort also weighs sorting layer and order.
            raycastResults.Clear();
            var hits = new List<(Graphic graphic, List<int> order)>();
            foreach (var g in FindObjectsOfType<Graphic>())
            {
                var canvas = g.canvas;
                if (!g.raycastTarget || !g.isActiveAndEnabled || canvas == null || !canvas.isActiveAndEnabled) continue;
                // An overlay canvas: no camera.
                if (RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, null) && g.Raycast(eventData.position, null))
                    hits.Add((g, DrawOrder(g.transform)));
            }
            hits.Sort((a, b) => Compare(b.order, a.order));
            foreach (var h in hits) raycastResults.Add(new RaycastResult { gameObject = h.graphic.gameObject });
        }

        // Sibling indices from the root down: children draw after their parent, later siblings after earlier ones.
        static List<int> DrawOrder(Transform t)
        {
            var order = new List<int>();
            for (; t.parent != null; t = t.parent) order.Insert(0, t.GetSiblingIndex());
            order.Insert(0, GameObject.s_All.IndexOf(t.gameObject));
            return order;
        }

        static int Compare(List<int> a, List<int> b)
        {
            for (int i = 0; i < a.Count && i < b.Count; i++)
                if (a[i] != b[i]) return a[i].CompareTo(b[i]);
            return a.Count.CompareTo(b.Count);
        }

        void Update()
        {
            var p = m_Pointer ?? (m_Pointer = new PointerEventData(this));
            Vector2 pos = Input.mousePosition;
            p.delta = pos - p.position;
            p.position = pos;
            p.scrollDelta = Input.mouseScrollDelta;
            var results = new List<RaycastResult>();
            RaycastAll(p, results);
            var over = results.Count > 0 ? results[0].gameObject : null;

            // Exit and enter go only to the nearest handler up each hierarchy. Unity sends them to
            // every object on the chain of parents that the pointer leaves or enters.
            if (over != p.pointerEnter)
            {
                ExecuteEvents.ExecuteHierarchy(p.pointerEnter, p, ExecuteEvents.pointerExitHandler);
                p.pointerEnter = over;
                ExecuteEvents.ExecuteHierarchy(over, p, ExecuteEvents.pointerEnterHandler);
            }

            // Only the left button is handled, and no InitializePotentialDrag or Drop event is
            // ever sent, unlike Unity's standalone input module.
            if (Input.GetMouseButtonDown(0))
            {
                p.pressPosition = pos;
                p.eligibleForClick = true;
                p.dragging = false;
                p.pointerPress = ExecuteEvents.ExecuteHierarchy(over, p, ExecuteEvents.pointerDownHandler);
                if (p.pointerPress == null) p.pointerPress = ExecuteEvents.GetEventHandler<IPointerClickHandler>(over);
                p.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(over);
            }

            if (Input.GetMouseButton(0) && p.pointerDrag != null)
            {
                if (!p.dragging && (pos - p.pressPosition).sqrMagnitude >= DragThreshold * DragThreshold)
                {
                    ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.beginDragHandler);
                    p.dragging = true;
                    if (p.pointerPress != p.pointerDrag)
                    {
                        ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerUpHandler);
                        p.eligibleForClick = false;
                        p.pointerPress = null;
                    }
                }
                if (p.dragging && p.delta != Vector2.zero) ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.dragHandler);
            }

            if (Input.GetMouseButtonUp(0))
            {
                ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerUpHandler);
                if (p.eligibleForClick && p.pointerPress != null && p.pointerPress == ExecuteEvents.GetEventHandler<IPointerClickHandler>(over))
                    ExecuteEvents.Execute(p.pointerPress, p, ExecuteEvents.pointerClickHandler);
                if (p.dragging) ExecuteEvents.Execute(p.pointerDrag, p, ExecuteEvents.endDragHandler);
                p.pointerPress = p.pointerDrag = null;
                p.dragging = p.eligibleForClick = false;
            }

            if (p.scrollDelta != Vector2.zero) ExecuteEvents.ExecuteHierarchy(over, p, ExecuteEvents.scrollHandler);
        }
    }
}
