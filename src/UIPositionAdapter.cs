/*
 * Shifts a RectTransform away from a chosen edge on devices that the Lua-side SystemInfoUtil
 * reports as iPhone X. Awake, only in play mode, stores the starting anchored position and asks
 * Lua for the device flag and the notch size. Start then moves the element from that stored
 * position along the anchor direction by the notch x size plus _offset.
 */
using LuaFramework;
using UnityEngine;

// UI 位置自适应
[ExecuteInEditMode]
public class UIPositionAdapter : MonoBehaviour
{
    public enum Anchor
    {
        Up,
        Down,
        Left,
        Right,
    }

    /// <summary>
    /// This is the direction the element is pushed. Up is the fallback.
    /// </summary>
    private Vector3 ori
    {
        get
        {
            if (anchor == Anchor.Up)
            {
                return Vector3.up;
            }
            else if (anchor == Anchor.Down)
            {
                return Vector3.down;
            }
            else if (anchor == Anchor.Left)
            {
                return Vector3.left;
            }
            else if (anchor == Anchor.Right)
            {
                return Vector3.right;
            }
            return Vector3.up;
        }
    }

    public Anchor anchor = Anchor.Left;

    private RectTransform _rectTransform;

    public float _defaultScreenWidth = 1920;
    public float _defaultScreenHeight = 1080;
    private float _defaultAspectRatio = (1920f / 1080f);

    // 偏移值
    public float _offset;

    void Awake()
    {
        // 只在运行时有效
        if (!Application.isPlaying)
        {
            return;
        }

        _rectTransform = transform as RectTransform;
        _uiPos = _rectTransform.anchoredPosition;

        object[] obj = Util.CallMethod("SystemInfoUtil", "IsiPhoneX");
        // If the Lua call returns nothing, the flag stays false and no shift is applied.
        if (obj == null) return;

        _isiPhoneX = (bool)obj[0];

        object[] returnValues = Util.CallMethod("SystemInfoUtil", "GetiPhoneXNotchSize");
        _notchSize = (Vector2)returnValues[0];
    }

    void Start()
    {
        AdaptUI();
    }

    // 是否是iPhoneX
    private bool _isiPhoneX;
    private Vector2 _uiPos;
    // 刘海尺寸
    Vector2 _notchSize = Vector2.zero;

    // 自适应 UI
    private void AdaptUI()
    {


        if (_isiPhoneX)
        {
            // The shift is added to the stored _uiPos, not the current position, so repeated calls
            // don't accumulate. For example, anchor Left with a notch x of 80 and _offset 10 moves
            // the element 90 units left.
            _rectTransform.anchoredPosition = _uiPos + (Vector2)ori * (_notchSize.x + _offset);
        }
    }

    void Update() {
        // In the editor, the shift is re-applied every frame so that _offset edits show at once.
        // Outside play mode, _isiPhoneX stays false, so nothing moves.
        if (Application.isEditor) {
            AdaptUI();
        }
    }
}
