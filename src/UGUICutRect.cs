/*
 * Scales each RectTransform in froms so it covers the rect of to while keeping its image's aspect
 * ratio. It then gives each one a new UI/CullRect material that holds the scaled size and a
 * centred crop window. It runs in Start, also in edit mode, or from the context menu.
 */
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public class UGUICutRect : MonoBehaviour
{
    //待处理的rect 
    public List<RectTransform> froms;
    //待转换的rect
    public RectTransform to;

    [ContextMenu("UGUICutRect")]
    void Start()
    {
        foreach (var from in froms)
        {
            Vector2 toRectSize = to.rect.size;
            ScaleTo(from, toRectSize);
        }
    }

    void ScaleTo(RectTransform from, Vector2 toRect)
    {
        var image = from.GetComponent<UnityEngine.UI.Image>();
        var rawImage = from.GetComponent<UnityEngine.UI.RawImage>();
        float ratio = 1;
        Vector2 fromRect = Vector2.one;

        var m = new Material(Shader.Find("UI/CullRect"));
        // A RawImage is measured by its texture in pixels. Otherwise the Image's sprite rect size
        // is used.
        if (rawImage != null)
        {
            fromRect = new Vector2(rawImage.mainTexture.width, rawImage.mainTexture.height);
            rawImage.material = m;
            Debug.Log(rawImage.mainTexture.ToString() + fromRect);
        }
        else
        {
            fromRect = image.sprite.rect.size;
            image.material = m;
        }

        // Max takes the larger factor so the image covers the target on both axes. For example, a
        // 200x100 texture scaled into 300x300 gives ratio 3 and a final size of 600x300.
        ratio = Mathf.Max(toRect.x / fromRect.x, toRect.y / fromRect.y);
        Vector2 finalSize = new Vector2(fromRect.x * ratio, fromRect.y * ratio);

        from.sizeDelta = finalSize;

        m.SetFloat("_OriWigth", finalSize.x);
        m.SetFloat("_OriHigh", finalSize.y);
        Vector2 diffSize = new Vector2(finalSize.x - toRect.x, finalSize.y - toRect.y);

        // The crop is x min, x max, y min, y max inside the scaled size, centred. For 600x300 into
        // 300x300 it is (150, 450, 0, 300).
        m.SetVector("_CullRect", new Vector4(diffSize.x / 2, diffSize.x / 2 + toRect.x, diffSize.y / 2, diffSize.y / 2 + toRect.y));
    }
}
