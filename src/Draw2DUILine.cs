using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// How Draw2DUILine joins two points: a straight segment.
public enum Draw2DUILineType
{
    Line,
}

/// <summary>
/// Draws a line chart into BgImage's texture, sized to the image's rect: the background, an optional
/// base line along the bottom row, and the polyline through the points (the image's own pixels, from
/// its bottom-left corner). The line is drawn along its length over AnimTime seconds.
/// </summary>
public class Draw2DUILine : MonoBehaviour
{
    public RawImage BgImage;
    public Color32 BgColor = new Color32(0, 0, 0, 0);
    public bool NeedBaseLine = true;
    public Color32 BaseLineColor = new Color32(255, 255, 255, 255);
    public Color MainLineColor = Color.green;
    public Draw2DUILineType DrawLineType = Draw2DUILineType.Line;
    public float AnimTime = 1f;

    List<Vector2> m_Points = new List<Vector2>();
    Texture2D m_Texture;
    float m_Elapsed;
    bool m_Drawing;

    // Setting the points starts the drawing again.
    public List<Vector2> ListPoints
    {
        set
        {
            m_Points = value;
            if (m_Points == null)
            {
                m_Points = new List<Vector2>();
            }
            ReStartToDraw();
        }
    }

    public Vector2[] ListPointsArray
    {
        set
        {
            List<Vector2> points = new List<Vector2>();
            if (value != null)
            {
                points.AddRange(value);
            }
            ListPoints = points;
        }
    }

    void Start()
    {
        ReStartToDraw();
    }

    public void ReStartToDraw()
    {
        m_Elapsed = 0f;
        m_Drawing = true;
    }

    public void ClearPointList()
    {
        m_Points = new List<Vector2>();
        m_Drawing = false;
        Draw(0f, false);
    }

    void Update()
    {
        if (!m_Drawing || BgImage == null) return;
        m_Elapsed += Time.deltaTime;
        float part = AnimTime > 0f ? Mathf.Clamp01(m_Elapsed / AnimTime) : 1f;
        Draw(part, NeedBaseLine);
        m_Drawing = part < 1f;
    }

    // Paints the background (and base line), then the first `part` of the line's length.
    void Draw(float part, bool baseLine)
    {
        if (BgImage == null) return;
        Rect r = BgImage.rectTransform.rect;
        int w = Mathf.Max(1, Mathf.RoundToInt(r.width));
        int h = Mathf.Max(1, Mathf.RoundToInt(r.height));
        if (m_Texture == null || m_Texture.width != w || m_Texture.height != h)
        {
            m_Texture = new Texture2D(w, h, TextureFormat.RGBA32, false);
        }
        BgImage.texture = m_Texture;
        var pixels = new Color32[w * h];
        for (int i = 0; i < pixels.Length; i++) pixels[i] = baseLine && i < w ? BaseLineColor : BgColor;
        m_Texture.SetPixels32(pixels);

        List<Vector2> pts = m_Points;
        float total = 0f;
        for (int i = 1; i < pts.Count; i++) total += Vector2.Distance(pts[i - 1], pts[i]);
        float left = total * part;
        for (int i = 1; i < pts.Count && left > 0f; i++)
        {
            float len = Vector2.Distance(pts[i - 1], pts[i]);
            Vector2 end = len > left ? Vector2.Lerp(pts[i - 1], pts[i], left / len) : pts[i];
            int steps = Mathf.Max(1, Mathf.CeilToInt(Mathf.Max(Mathf.Abs(end.x - pts[i - 1].x), Mathf.Abs(end.y - pts[i - 1].y))));
            for (int s = 0; s <= steps; s++)
            {
                Vector2 p = Vector2.Lerp(pts[i - 1], end, (float)s / steps);
                m_Texture.SetPixel(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y), MainLineColor);
            }
            left -= len;
        }
        m_Texture.Apply();
    }
}
