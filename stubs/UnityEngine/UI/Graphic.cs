// Stand-in for the Unity engine (UnityEngine.UI Graphic, Image, RawImage, Text): plain, nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    // Plain: no mesh is built, so it holds nothing.
    public class VertexHelper
    {
        /// <summary>
        /// Does nothing here, since no vertices are stored; Unity's Clear empties the vertex and
        /// index lists.
        /// </summary>
        public void Clear() { }
    }

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;
        static Texture2D s_WhiteTexture;

        protected Material m_Material;

        public static Material defaultGraphicMaterial
        {
            get
            {
                // Built with a null shader here; Unity's default material comes from the canvas
                // and uses the built-in UI shader.
                if (s_DefaultUI == null) s_DefaultUI = new Material((Shader)null) { name = "Default UI Material" };
                return s_DefaultUI;
            }
        }

        protected static Texture2D whiteTexture
        {
            get
            {
                if (s_WhiteTexture == null)
                {
                    // A new 4x4 white texture here; Unity uses the shared Texture2D.whiteTexture.
                    s_WhiteTexture = new Texture2D(4, 4);
                    var white = new Color[16];
                    for (int i = 0; i < white.Length; i++) white[i] = Color.white;
                    s_WhiteTexture.SetPixels(white);
                }
                return s_WhiteTexture;
            }
        }

        public bool raycastTarget { get; set; } = true;
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }

        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

        // No material of its own falls back to the default UI material.
        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set
            {
                if (m_Material == value) return;
                m_Material = value;
                SetMaterialDirty();
            }
        }

        /// <summary>
        /// Both do nothing here; in Unity they mark the graphic for rebuild at the next canvas
        /// update.
        /// </summary>
        public virtual void SetMaterialDirty() { }
        public virtual void SetVerticesDirty() { }
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }

        // False when an enabled raycast filter on this object or one of its parents refuses the point.
        public virtual bool Raycast(Vector2 sp, Camera eventCamera)
        {
            // Unlike Unity, an inactive or disabled graphic is not refused here, and CanvasGroups
            // are not consulted.
            for (var t = transform; t != null; t = t.parent)
            {
                foreach (var filter in t.GetComponents<ICanvasRaycastFilter>())
                {
                    if (filter is Behaviour b && !b.enabled) continue;
                    if (!filter.IsRaycastLocationValid(sp, eventCamera)) return false;
                }
            }
            return true;
        }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        Sprite m_Sprite, m_OverrideSprite;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; SetVerticesDirty(); } }

        // Shown in place of sprite while set.
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; }
            set { m_OverrideSprite = value; SetVerticesDirty(); }
        }
    }

    public class RawImage : MaskableGraphic
    {
        Texture m_Texture;

        public Texture texture { get { return m_Texture; } set { m_Texture = value; SetMaterialDirty(); } }
        public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Texture mainTexture { get { return m_Texture != null ? m_Texture : whiteTexture; } }
    }

    public class Text : MaskableGraphic
    {
        static Font s_DefaultFont;
        string m_Text = string.Empty;
        Font m_Font;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; SetVerticesDirty(); } }
        public int fontSize { get; set; } = 14;
        public FontStyle fontStyle { get; set; }

        // The editor gives a new Text its one built-in font; no wrapping, a line is fontSize high.
        public Font font
        {
            get
            {
                if (m_Font == null)
                {
                    if (s_DefaultFont == null) s_DefaultFont = new Font { name = "Arial" };
                    m_Font = s_DefaultFont;
                }
                return m_Font;
            }
            set { m_Font = value; SetVerticesDirty(); }
        }

        public virtual float preferredWidth
        {
            get
            {
                font.RequestCharactersInTexture(text, fontSize, fontStyle);
                float width = 0f;
                foreach (string line in text.Split('\n'))
                {
                    float w = 0f;
                    foreach (char c in line)
                    {
                        CharacterInfo info;
                        font.GetCharacterInfo(c, out info, fontSize, fontStyle);
                        w += info.advance;
                    }
                    width = Mathf.Max(width, w);
                }
                return width;
            }
        }

        public virtual float preferredHeight { get { return text.Split('\n').Length * fontSize; } }
    }
}

namespace UnityEngine
{
    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }
}
