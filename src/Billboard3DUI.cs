/*
 * Places its object at its parent's world position, raised by Y, turns it to face the camera and
 * shifts it sideways by X, each LateUpdate. The parent and Camera.main are cached on first use,
 * and while either is missing nothing moves. Tween and TweenY animate X and Y linearly, and
 * LateUpdate advances that animation before placing the object.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Billboard3DUI : MonoBehaviour
{
	// 玩家的Delta位置.
	public float X;
	public float Y;

	private float tweenTime;
	private float tweenElapse;
	private Vector2 tweenPos0 = Vector2.zero;
	private Vector2 tweenPos1 = Vector2.zero;

	// byTarget
	private Transform transParent;
	private Transform selfTrans;
	// Camera
	private Transform camTrans;


	void Awake()
	{
		selfTrans = transform;
	}

	void LateUpdate()
	{
		if (transParent == null)
		{
			transParent = selfTrans.parent;

			if (transParent == null)
			{
				return;
			}
		}

		if (camTrans == null)
		{
			camTrans = Camera.main != null ? Camera.main.transform : null;

			if (camTrans == null)
			{
				return;
			}
		}

		// A tween runs while elapsed differs from its length; both start at zero, so none runs
		// until Tween is called, and Tween with t of 0 only sets X and Y. Example: Tween(0, 0, 0,
		// 2, 0.5) gives Y = 1 after 0.25 s.
		if (tweenElapse != tweenTime)
		{
			tweenElapse += Time.deltaTime;

			if (tweenElapse > tweenTime)
			{
				tweenElapse = tweenTime;
			}

			var v = Vector2.Lerp(tweenPos0, tweenPos1, tweenElapse / tweenTime);
			X = v.x;
			Y = v.y;
		}

		// World pos
		var selfPos = transParent.position;
		selfPos.y += Y;
		
		// Lookat Camera pos
		selfTrans.position = selfPos;
		var camPos = camTrans.position;
		camPos.y = selfPos.y;

		// world angle to Camera
		var angles = camTrans.eulerAngles;
		// Negating pitch and adding 180 to yaw turns the object back toward the camera; roll is
		// copied unchanged.
		angles.x = -angles.x;
		angles.y += 180;
		
		// Child rotate
		selfTrans.eulerAngles = angles;
		// X is applied after the rotation, so it moves along the camera-facing right axis, not
		// along world x.
		selfTrans.position += selfTrans.right * X;
	}

	public void TweenY(float y0, float y1, float t)
	{
		Tween(X, y0, X, y1, t);
	}

	public void Tween(float x0, float y0, float x1, float y1, float t)
	{
		Y = y0;
		X = x0;
		tweenPos0 = new Vector2(x0, y0);
		tweenPos1 = new Vector2(x1, y1);
		tweenTime = t;
		tweenElapse = 0;
	}
}
