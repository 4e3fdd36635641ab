// Stand-in for the Unity engine (UnityEngine.UI.Button): plain, nothing is drawn; a left click fires onClick.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        // Listeners added at run time are not copied.
        internal override void OnCloned() { onClick = new ButtonClickedEvent(); }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive()) onClick.Invoke();
        }
    }
}
