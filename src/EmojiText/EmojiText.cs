using System.Collections.Generic;
using System.Text;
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
                foreach (GameObject go in m_Shown)
                {
                    Destroy(go);
                }
                m_Shown.Clear();
                m_Tags.Clear();
                string tagged = value;
                if (tagged == null)
                {
                    tagged = string.Empty;
                }
                font.RequestCharactersInTexture(" ", fontSize, fontStyle);
                int room = Mathf.CeilToInt(fontSize / GetAdvance(' '));
                StringBuilder shown = new StringBuilder();
                int from = 0;
                foreach (Match m in Regex.Matches(tagged, @"\[(\w+)\]"))
                {
                    shown.Append(tagged, from, m.Index - from);
                    m_Tags.Add(new TagData(m.Groups[1].Value, shown.Length, fontSize));
                    shown.Append(' ', room);
                    from = m.Index + m.Length;
                }
                shown.Append(tagged, from, tagged.Length - from);
                base.text = shown.ToString();
                foreach (TagData tag in m_Tags)
                {
                    CreateEmoji(tag);
                }
            }
        }

        // An Image child at the tag's place, from the text's top-left corner.
        public void CreateEmoji(TagData data)
        {
            string before = text.Substring(0, Mathf.Min(data.Index, text.Length));
            font.RequestCharactersInTexture(before, fontSize, fontStyle);
            float x = 0f;
            for (int i = before.LastIndexOf('\n') + 1; i < before.Length; i++)
            {
                x += GetAdvance(before[i]);
            }
            int line = before.Split('\n').Length - 1;

            var go = new GameObject(data.Name, typeof(RectTransform), typeof(Image));
            var rt = (RectTransform)go.transform;
            rt.SetParent(transform, false);
            rt.anchorMin = rt.anchorMax = rt.pivot = new Vector2(0f, 1f);
            rt.sizeDelta = new Vector2(data.Size, data.Size);
            rt.anchoredPosition = new Vector2(x, -line * fontSize);
            go.GetComponent<Image>().sprite = FindEmoji(data.Name);
            m_Shown.Add(go);
        }

        public Vector2 GetTextRealWidthAndHeight()
        {
            return new Vector2(preferredWidth, preferredHeight);
        }

        // The advance of c in this text's font, size and style; c must have been requested in the font's texture.
        float GetAdvance(char c)
        {
            CharacterInfo info;
            font.GetCharacterInfo(c, out info, fontSize, fontStyle);
            return info.advance;
        }

        Sprite FindEmoji(string emojiName)
        {
            foreach (Sprite emoji in emojis)
            {
                if (emoji != null && emoji.name == emojiName)
                {
                    return emoji;
                }
            }
            return null;
        }
    }
}
