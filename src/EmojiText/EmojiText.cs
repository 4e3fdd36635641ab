using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace EmojiText
{
    /// <summary>
    /// Text with emoji tags. The one tag form is [name], name being letters, digits or '_': the name of a
    /// sprite in emojis. Setting text puts spaces as wide as one emoji (the font size) where each tag was,
    /// and an Image child showing the sprite over them.
    /// </summary>
    public class EmojiText : Text
    {
        public List<Sprite> emojis = new List<Sprite>();

        readonly List<TagData> m_Tags = new List<TagData>();
        readonly List<GameObject> m_Shown = new List<GameObject>();

        public override string text
        {
            get { return base.text; }
            set
            {
                foreach (GameObject go in m_Shown) Destroy(go);
                m_Shown.Clear();
                m_Tags.Clear();
                int room = Mathf.CeilToInt(fontSize / GetCharAdvance(' ')), shift = 0;
                base.text = Regex.Replace(value ?? string.Empty, @"\[(\w+)\]", m =>
                {
                    m_Tags.Add(new TagData(m.Groups[1].Value, m.Index + shift, fontSize));
                    shift += room - m.Length;
                    return new string(' ', room);
                });
                foreach (TagData tag in m_Tags) CreateEmoji(tag);
            }
        }

        // An Image child at the tag's place, from the text's top-left corner.
        public void CreateEmoji(TagData data)
        {
            string before = text.Substring(0, Mathf.Min(data.Index, text.Length));
            float x = 0f;
            for (int i = before.LastIndexOf('\n') + 1; i < before.Length; i++) x += GetCharAdvance(before[i]);
            int line = before.Split('\n').Length - 1;

            var go = new GameObject(data.Name, typeof(RectTransform), typeof(Image));
            var rt = (RectTransform)go.transform;
            rt.SetParent(transform, false);
            rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0f, 1f);
            rt.sizeDelta = new Vector2(data.Size, data.Size);
            rt.anchoredPosition = new Vector2(x, -line * fontSize);
            go.GetComponent<Image>().sprite = emojis.Find(s => s != null && s.name == data.Name);
            m_Shown.Add(go);
        }

        public Vector2 GetTextRealWidthAndHeight()
        {
            return new Vector2(preferredWidth, preferredHeight);
        }
    }
}
