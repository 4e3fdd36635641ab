// Stand-in for the Unity engine (UnityEngine.UI Selectable, Toggle, InputField): plain, nothing is drawn.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour { }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        public ToggleEvent onValueChanged = new ToggleEvent();
        bool m_IsOn;

        // Listeners added at run time are not copied.
        internal override void OnCloned() { onValueChanged = new ToggleEvent(); }

        // onValueChanged fires only when the value changes.
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value) return;
                m_IsOn = value;
                onValueChanged.Invoke(value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive()) isOn = !isOn;
        }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        string m_Text = string.Empty;
        int m_CharacterLimit;

        public OnValidateInput onValidateInput { get; set; }

        // Listeners added at run time are not copied.
        internal override void OnCloned() { onValidateInput = null; }

        // 0 means no limit.
        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set { m_CharacterLimit = Math.Max(0, value); text = m_Text; }
        }

        // Set from code: cut to characterLimit, not validated.
        public string text
        {
            get { return m_Text; }
            set
            {
                var v = value ?? string.Empty;
                m_Text = m_CharacterLimit > 0 && v.Length > m_CharacterLimit ? v.Substring(0, m_CharacterLimit) : v;
            }
        }

        // Stand-in only: the player types these characters at the end of the text. Each goes through onValidateInput,
        // which may change it or return '\0' to drop it; none is added once the text is at characterLimit.
        public void TypeText(string input)
        {
            foreach (var c in input)
            {
                if (m_CharacterLimit > 0 && m_Text.Length >= m_CharacterLimit) return;
                var added = onValidateInput != null ? onValidateInput(m_Text, m_Text.Length, c) : c;
                if (added != '\0') m_Text += added;
            }
        }
    }
}
