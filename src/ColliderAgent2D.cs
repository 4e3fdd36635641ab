/*
 * Forwards Unity's 2D trigger-enter message to the handlers subscribed to onCollision2DEnter, and
 * skips the call when none are attached.
 */
using UnityEngine;
using LuaInterface;

public class ColliderAgent2D:MonoBehaviour{
	public delegate void OnTriggerEnter2D_CallBack(Collider2D other);
	public event OnTriggerEnter2D_CallBack onCollision2DEnter = null;
	public void OnTriggerEnter2D(Collider2D other)
	{
		if (onCollision2DEnter!=null)
		{
			onCollision2DEnter(other);
		}
	}
}
