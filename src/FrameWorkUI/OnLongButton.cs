using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace FrameWorkUI
{
    /// <summary>
    /// Press-and-hold button. Pointer down fires onPressDown; held for interval seconds, the long press
    /// fires, and again every interval while still held; pointer up fires onPressUp. Leaving the button
    /// or starting a drag ends the hold without a long press.
    /// </summary>
    public class OnLongButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, IPointerClickHandler, IBeginDragHandler
    {
        public float interval = 0.5f;

        public UnityEvent m_OnLongpress = new UnityEvent();

        public UnityEvent m_OnPressUp = new UnityEvent();

        public UnityEvent m_OnPressDown = new UnityEvent();

        private bool isHolding;

        private float nextLongPress;

        public UnityEvent onLongPressEvent
        {
            get { return m_OnLongpress; }
        }

        public UnityEvent onPressDown
        {
            get { return m_OnPressDown; }
        }

        public UnityEvent onPressUp
        {
            get { return m_OnPressUp; }
        }

        // True from the start of a drag until the pointer is up.
        public bool IsDragging { get; private set; }

        private void Update()
        {
            if (isHolding && Time.time >= nextLongPress)
            {
                nextLongPress += interval;
                m_OnLongpress.Invoke();
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            isHolding = true;
            nextLongPress = Time.time + interval;
            m_OnPressDown.Invoke();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            isHolding = false;
            IsDragging = false;
            m_OnPressUp.Invoke();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            isHolding = false;
        }

        // Handled so that a click on the button is not passed on to the objects behind it.
        public void OnPointerClick(PointerEventData eventData)
        {
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            isHolding = false;
            IsDragging = true;
        }
    }
}
