using UnityEngine;

// The 3D twin of ColliderAgent2D: hands the engine's collision, trigger and controller-hit messages on to
// whoever subscribed (Lua, through ColliderAgentWrap).
public class ColliderAgent : MonoBehaviour
{
	public delegate void OnCollisionEnter_CallBack(Collision collision);
	public delegate void OnCollisionStay_CallBack(Collision collision);
	public delegate void OnCollisionExit_CallBack(Collision collision);
	public delegate void OnTriggerEnter_CallBack(Collider other);
	public delegate void OnTriggerStay_CallBack(Collider other);
	public delegate void OnTriggerExit_CallBack(Collider other);
	public delegate void OnControllerColliderHit_Callback(ControllerColliderHit hit);

	public event OnCollisionEnter_CallBack onCollisionEnter;
	public event OnCollisionStay_CallBack onCollisionStay;
	public event OnCollisionExit_CallBack onCollisionExit;
	public event OnTriggerEnter_CallBack onTriggerEnter;
	public event OnTriggerStay_CallBack onTriggerStay;
	public event OnTriggerExit_CallBack onTriggerExit;
	public event OnControllerColliderHit_Callback onControllerColliderHit;

	// With no subscribers an event is null, so the message is dropped.
	public void OnCollisionEnter(Collision collision)
	{
		if (onCollisionEnter != null)
		{
			onCollisionEnter(collision);
		}
	}

	public void OnCollisionStay(Collision collision)
	{
		if (onCollisionStay != null)
		{
			onCollisionStay(collision);
		}
	}

	public void OnCollisionExit(Collision collision)
	{
		if (onCollisionExit != null)
		{
			onCollisionExit(collision);
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		if (onTriggerEnter != null)
		{
			onTriggerEnter(other);
		}
	}

	public void OnTriggerStay(Collider other)
	{
		if (onTriggerStay != null)
		{
			onTriggerStay(other);
		}
	}

	public void OnTriggerExit(Collider other)
	{
		if (onTriggerExit != null)
		{
			onTriggerExit(other);
		}
	}

	// The wrap forwards its argument unchecked as object; anything but a ControllerColliderHit fails the cast.
	public void OnControllerColliderHit(object hit)
	{
		if (onControllerColliderHit != null)
		{
			onControllerColliderHit((ControllerColliderHit)hit);
		}
	}
}
