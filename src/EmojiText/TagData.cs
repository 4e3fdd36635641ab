namespace EmojiText
{
    /// <summary>
    /// One emoji tag taken out of an EmojiText's string: which emoji, where its room starts in the
    /// shown text, and its width and height in pixels.
    /// </summary>
    public class TagData
    {
        public string Name;
        public int Index;
        public float Size;

        public TagData(string name, int index, float size)
        {
            Name = name;
            Index = index;
            Size = size;
        }
    }
}
