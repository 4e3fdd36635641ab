/*
 * Places its object beside a root transform at a lagging copy of its parent's offset from that
 * root, turns it toward the camera, then adds Y upward and X along its own right axis. Nothing
 * happens until a root is given through TransRoot or SetRoot. The parent and Camera.main are then
 * cached on first use. Tween and TweenY animate X and Y linearly, and each LateUpdate advances
 * them.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Billboard3DUIFollow : MonoBehaviour
{
	[Range(0,1)]
	public float followSpeed = 0.2f;
	// 玩家的Delta位置.
	public float X;
	public float Y;

	private float tweenTime;
	private float tweenElapse;
	private Vector2 tweenPos0 = Vector2.zero;
	private Vector2 tweenPos1 = Vector2.zero;

	// byTarget
	private Transform transParent;
	private Transform transRoot;
	private Transform selfTrans;
	// Camera
	private Transform camTrans;

	private Vector3 lastDelta = Vector3.zero;

	public Transform TransRoot
	{
		set { transRoot = value; }
	}

	void Awake()
	{
		selfTrans = transform;
	}

	void LateUpdate()
	{
		if(transRoot == null)
		{
			return;
		}

		if (transParent == null)
		{
			transParent = selfTrans.parent;

			if (transParent == null)
			{
				return;
			}

			// The lag starts from the offset at the moment the parent is first found, so the
			// object does not glide in from the root.
			lastDelta = transParent.position - transRoot.position;
		}

		if (camTrans == null)
		{
			camTrans = Camera.main != null ? Camera.main.transform : null;

			if (camTrans == null)
			{
				return;
			}
		}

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

		// Each frame lastDelta closes followSpeed of the remaining gap, whatever the frame time.
		// At 0.2, a 1-unit change of offset is 0.2 covered after one frame and 0.36 after two; at
		// 1 it follows exactly, and at 0 it never moves.
		var dStep = transParent.position - transRoot.position - lastDelta;
		lastDelta += dStep * followSpeed;
		// World pos
		var selfPos = transRoot.position + lastDelta;
		
		// Lookat Camera pos
		selfTrans.position = selfPos;

		// world angle to Camera
		var angles = camTrans.eulerAngles;
		angles.x = -angles.x;
		angles.y += 180;

		// Child rotate
		selfTrans.eulerAngles = angles;
		selfPos = selfTrans.position;
		selfPos.y += Y;
		selfPos += selfTrans.right * X;
		selfTrans.position = selfPos;
	}

	public void SetRoot(Transform root)
	{
		transRoot = root;
		// Calling LateUpdate directly places the object at once instead of on the next frame.
		LateUpdate();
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
