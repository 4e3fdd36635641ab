/*
 * Resizes the RectTransform of its object so a layout built for a default resolution keeps its
 * proportions on a screen with another aspect ratio. AdaptUI compares the screen's width/height
 * with _defaultAspectRatio and derives a scale factor. In Scale mode it writes that factor to
 * localScale; in Anchor mode it resets localScale and passes the factor to AdaptAnchor, which
 * widens the rect's offsets. It runs in Awake and, inside the editor, on every Update.
 */
using UnityEngine;

[ExecuteInEditMode]
public class AspectRatioAdpater : MonoBehaviour
{
    public enum StretchType
    {
        Scale = 0,
        Anchor,
    }

    public enum AspectMode
    {
        All = 0,
        Height,
        Width
    }

    //适配方式
    public StretchType _stretchType = StretchType.Anchor;
    //默认分辨率t_1920x1080
    public float _defaultScreenWidth = 1920.0f;
    public float _defaultScreenHeight = 1080.0f;
    public float _defaultAspectRatio = 1.7777778f;

    private RectTransform _rectTransform;

    public AspectMode _aspectMode;

    void Awake()
    {
        _rectTransform = transform as RectTransform;
        AdaptUI();
    }

    void AdaptUI()
    {
        var screenWidth = (float)Screen.width;
        var screenHeight = (float)Screen.height;
        // A height of 0 returns before the division, leaving scale and offsets as they were.
        if (screenHeight == 0)
        {
            Debug.Log("screenHeight:" + screenHeight);
            return;
        }

        //获取屏幕比实际分辨率
        var aspectRatio = screenWidth / screenHeight;
        var originalScale = transform.localScale;
        // The factor is the larger ratio over the smaller, so it is never below one. A 2560x1080
        // screen gives 2.370 / 1.778 = 1.333, plus 0.001 = 1.334 on every axis; a screen that
        // matches exactly keeps Vector3.one.
        var newScale = Vector3.one;

        //不同分辨率 可用屏幕空间不同 通过设置scale 使其与Canvas分辨率的的比值保持一致  保证image 长宽比一致
        if (aspectRatio > _defaultAspectRatio)
        {
            newScale *= aspectRatio / _defaultAspectRatio;
            newScale += Vector3.one * 0.001f;//防止出现白边 出现图片不全的情况
        }
        else if (aspectRatio < _defaultAspectRatio)
        {
            newScale *= _defaultAspectRatio / aspectRatio;
            newScale += Vector3.one * 0.001f;//防止出现白边 出现图片不全的情况
        }

        // All scales both axes; Height puts back the current x so only y grows; Width puts back y.
        // In Anchor mode localScale was reset to one on the previous run, so the kept axis is one
        // there.
        switch (_aspectMode)
        {
            case AspectMode.Height:
                {
                    newScale.x = originalScale.x;
                    break;
                }
            case AspectMode.Width:
                {
                    newScale.y = originalScale.y;
                    break;
                }
        }

        newScale.z = 1f;

        switch (_stretchType)
        {
            case StretchType.Scale:
                {
                    transform.localScale = newScale;
                    break;
                }
            case StretchType.Anchor:
                {
                    transform.localScale = Vector3.one;
                    AdaptAnchor(newScale);
                    break;
                }
        }
    }

    //适配 anchor
    private void AdaptAnchor(Vector3 scale)
    {
        if (_rectTransform == null)
            return;

        // The offsets grow equally on each side of the anchors: with scale 1.334 they are (1280.6,
        // 720.4) and (-1280.6, -720.4), a rect of 2561 by 1441.
        var height = _defaultScreenHeight * scale.y * 0.5f;
        var width = _defaultScreenWidth * scale.x * 0.5f;
        _rectTransform.offsetMax = new Vector2(width, height);
        _rectTransform.offsetMin = new Vector2(-width, -height);
    }

    void Update()
    {
        //实时刷新
        if (Application.isEditor)
        {
            // isEditor is true in both edit and play mode inside the editor, so there the layout
            // follows window changes; a built player adapts only in Awake.
            AdaptUI();
        }
    }
}
