/*
 * Binds ColliderAgent2D for Lua: the trigger method, equality, the onCollision2DEnter event and a
 * constructor for its delegate type. Lua scripts build a delegate with
 * OnTriggerEnter2D_CallBack(func[, self]) and subscribe it with += or -=. These operators reach
 * set_onCollision2DEnter as an EventObject carrying the operation and the delegate. Reading the
 * event yields only a typed EventObject placeholder, not the current handlers.
 */
using System;
using LuaInterface;

public class ColliderAgent2DWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ColliderAgent2D), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnTriggerEnter2D", new LuaCSFunction(OnTriggerEnter2D));
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("onCollision2DEnter", new LuaCSFunction(get_onCollision2DEnter), new LuaCSFunction(set_onCollision2DEnter));
		// Registered as a class member so Lua can build OnTriggerEnter2D_CallBack delegates from
		// its own functions.
		L.RegFunction("OnTriggerEnter2D_CallBack", new LuaCSFunction(ColliderAgent2D_OnTriggerEnter2D_CallBack));
		L.EndClass();
	}

	/// <summary>
	/// Lets Lua call the trigger handler directly with a Collider2D, raising the event outside the
	/// physics callbacks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnTriggerEnter2D(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent2D agent = (ColliderAgent2D)ToLua.CheckObject<ColliderAgent2D>(L, 1);
			UnityEngine.Collider2D other = (UnityEngine.Collider2D)ToLua.CheckObject<UnityEngine.Collider2D>(L, 2);
			agent.OnTriggerEnter2D(other);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_onCollision2DEnter(IntPtr L)
	{
		// No target is read; the placeholder only records the delegate type for a following += or
		// -=.
		ToLua.Push(L, new EventObject(typeof(ColliderAgent2D.OnTriggerEnter2D_CallBack)));
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onCollision2DEnter(IntPtr L)
	{
		try
		{
			ColliderAgent2D agent = (ColliderAgent2D)ToLua.CheckObject(L, 1, typeof(ColliderAgent2D));
			EventObject ev = null;

			// A plain assignment passes a non-userdata value and is refused; only the EventObject
			// produced by += or -= is accepted.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				ev = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent2D.onCollision2DEnter' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent2D'");
			}

			// An op other than Add or Sub falls through and leaves the subscribers unchanged.
			if (ev.op == EventOp.Add)
			{
				ColliderAgent2D.OnTriggerEnter2D_CallBack handler = (ColliderAgent2D.OnTriggerEnter2D_CallBack)ev.func;
				agent.onCollision2DEnter += handler;
			}
			else if (ev.op == EventOp.Sub)
			{
				ColliderAgent2D.OnTriggerEnter2D_CallBack handler = (ColliderAgent2D.OnTriggerEnter2D_CallBack)ev.func;
				agent.onCollision2DEnter -= handler;
			}

			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ColliderAgent2D_OnTriggerEnter2D_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate wraps func alone; with more, slot 2 must be a table,
			// which is bound to the delegate as self.
			if (count == 1)
			{
				Delegate callback = DelegateTraits<ColliderAgent2D.OnTriggerEnter2D_CallBack>.Create(func);
				ToLua.Push(L, callback);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate callback = DelegateTraits<ColliderAgent2D.OnTriggerEnter2D_CallBack>.Create(func, self);
				ToLua.Push(L, callback);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
