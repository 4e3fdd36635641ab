// Stand-in for the Unity engine (Texture, Texture2D, TextureFormat): plain, nothing is drawn; the pixel buffer is real.
using System;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4,
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;

        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
    }

    // Pixels are kept as 8-bit channels, row by row from the bottom-left; RGB24 drops alpha (reads back 1).
    public class Texture2D : Texture
    {
        Color32[] m_Pixels;
        readonly TextureFormat m_Format;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            m_Width = width;
            m_Height = height;
            m_Format = textureFormat;
            m_Pixels = new Color32[width * height];
            if (textureFormat == TextureFormat.RGB24) SetPixels32(m_Pixels);
        }

        // Coordinates outside the texture repeat, as with the default wrap mode.
        int Index(int x, int y) { return ((y % m_Height) + m_Height) % m_Height * m_Width + ((x % m_Width) + m_Width) % m_Width; }

        public Color GetPixel(int x, int y) { return m_Pixels[Index(x, y)]; }
        public void SetPixel(int x, int y, Color color) { Store(Index(x, y), color); }

        public Color[] GetPixels() { return Array.ConvertAll(m_Pixels, c => (Color)c); }
        public Color32[] GetPixels32() { return (Color32[])m_Pixels.Clone(); }

        public void SetPixels(Color[] colors) { SetPixels(0, 0, m_Width, m_Height, colors); }
        public void SetPixels32(Color32[] colors) { SetPixels32(0, 0, m_Width, m_Height, colors); }

        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            SetBlock(x, y, blockWidth, blockHeight, colors.Length, i => colors[i]);
        }

        public void SetPixels32(int x, int y, int blockWidth, int blockHeight, Color32[] colors)
        {
            SetBlock(x, y, blockWidth, blockHeight, colors.Length, i => colors[i]);
        }

        void SetBlock(int x, int y, int w, int h, int count, Func<int, Color32> color)
        {
            if (x < 0 || y < 0 || w < 0 || h < 0 || x + w > m_Width || y + h > m_Height)
                throw new ArgumentException("Texture rectangle is out of bounds (" + x + " + " + w + " > " + m_Width + " or " + y + " + " + h + " > " + m_Height + ")");
            if (count < w * h) throw new ArgumentException("Array size must be at least width*height");
            for (int j = 0; j < h; j++)
                for (int i = 0; i < w; i++)
                    Store((y + j) * m_Width + x + i, color(j * w + i));
        }

        void Store(int index, Color32 c)
        {
            if (m_Format == TextureFormat.RGB24) c.a = 255;
            m_Pixels[index] = c;
        }

        // Uploading to the GPU is all Apply does in the engine; here the buffer is already the texture.
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }

        // Copies the screen rectangle (pixels, bottom-left origin) to (destX, destY); what lies outside is left alone.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            var screen = EngineHost.ScreenPixels;
            int sx = Mathf.RoundToInt(source.x), sy = Mathf.RoundToInt(source.y);
            int w = Mathf.RoundToInt(source.width), h = Mathf.RoundToInt(source.height);
            for (int j = 0; j < h; j++)
            {
                for (int i = 0; i < w; i++)
                {
                    int px = sx + i, py = sy + j, tx = destX + i, ty = destY + j;
                    if (screen == null || px < 0 || py < 0 || px >= Screen.width || py >= Screen.height) continue;
                    if (tx < 0 || ty < 0 || tx >= m_Width || ty >= m_Height) continue;
                    Store(ty * m_Width + tx, screen[py * Screen.width + px]);
                }
            }
        }
    }
}
