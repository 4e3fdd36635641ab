/*
 * Lays out a page-turn effect each frame, even in the editor. The fold angle comes from the corner
 * handle's local position, and the mask, front, shadow and back are positioned and rotated from
 * it.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class UITurnPage : MonoBehaviour
{
    public Transform _Corner;    //角落
    public Transform _Back;      //背面
    public Transform _Front;     //正面
    public Transform _Shadow;    //阴影
    public Transform _Mask;      //遮罩
    RectTransform rtBack;

    void Awake()
    {
        rtBack = _Back.GetComponent < RectTransform > ();
    }

    void LateUpdate()
    {
        Vector3 c = _Corner.localPosition;

        //确定折线角度
        float angle = Mathf.Atan2(c.x, -c.y) / Mathf.PI * 180 * 2;
        // The mask sits halfway between the page origin and the corner, which is where the fold
        // line lies.
        _Mask.position = (transform.position + _Corner.position) / 2;
        _Mask.eulerAngles = new Vector3(0, 0, angle / 2);

        _Front.position = _Corner.position;
        _Front.eulerAngles = new Vector3(0, 0, angle);

        _Shadow.position = _Mask.position;
        _Shadow.eulerAngles = new Vector3(0, 0, angle / 2 + 270);

        _Back.position = transform.position;
        _Back.eulerAngles = Vector3.zero;

        var pos = (Vector3)rtBack.anchoredPosition;
        rtBack.anchoredPosition = pos;
    }
}
