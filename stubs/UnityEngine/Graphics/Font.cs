// Stand-in for the Unity engine (Font, FontStyle, CharacterInfo): plain metrics, nothing is rasterised.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3,
    }

    public struct CharacterInfo
    {
        // In pixels, to where the next character starts.
        public int advance { get; set; }
    }

    public sealed class Font : Object
    {
        readonly HashSet<(char, int, FontStyle)> m_InTexture = new HashSet<(char, int, FontStyle)>();

        public void RequestCharactersInTexture(string characters, int size, FontStyle style)
        {
            foreach (char c in characters) m_InTexture.Add((c, size, style));
        }

        // As in the engine, only a character requested at that size and style has its info; each advances half the size.
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            info = new CharacterInfo();
            if (!m_InTexture.Contains((ch, size, style))) return false;
            info.advance = size / 2;
            return true;
        }
    }
}
