/*
 * Lets UI raycasts pass through only where they fall inside the target object's rectangle, so a
 * guide mask blocks every other point. With no target set, it blocks all points.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 新手引导点击事件过滤
/// </summary>
public class RaycasterFilerGuide : MonoBehaviour, ICanvasRaycastFilter
{
	private GameObject objTarget; 

	public void SetTargetObj(GameObject obj)
	{
		objTarget = obj; 

	}

    public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
		if (objTarget == null)
		    return true;

		// 非点击到指定范围
        return !RectTransformUtility.RectangleContainsScreenPoint(objTarget.GetComponent<RectTransform>(), screenPoint, eventCamera);
       
    }
}
