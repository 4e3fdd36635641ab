/*
 * Exposes ColliderAgent to Lua through tolua. Register binds every physics handler, event property
 * and delegate factory to a static LuaCSFunction. Each physics handler takes the agent from stack
 * slot 1 and one argument from slot 2, then forwards the call. Each event getter pushes an
 * EventObject marker. Each setter reads back an EventObject that carries Add or Sub and a
 * delegate, then subscribes or unsubscribes it. Each factory wraps a Lua function, and optionally
 * a self table, into the typed delegate that the setters expect. Any C# exception is turned into a
 * Lua error rather than left to escape to the native caller.
 */
using System;
using LuaInterface;

public class ColliderAgentWrap
{
	/// <summary>
	/// Every RegFunction and RegVar between BeginClass and EndClass is attached to the
	/// ColliderAgent class table, so any new member must be registered before EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers ColliderAgent with MonoBehaviour as its base type, so MonoBehaviour members
		// remain reachable from Lua on this class.
		L.BeginClass(typeof(ColliderAgent), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("OnCollisionEnter", OnCollisionEnter);
		L.RegFunction("OnCollisionStay", OnCollisionStay);
		L.RegFunction("OnCollisionExit", OnCollisionExit);
		L.RegFunction("OnTriggerEnter", OnTriggerEnter);
		L.RegFunction("OnTriggerStay", OnTriggerStay);
		L.RegFunction("OnTriggerExit", OnTriggerExit);
		L.RegFunction("OnControllerColliderHit", OnControllerColliderHit);
		// __eq is Lua's equality metamethod; mapping it to op_Equality makes `a == b` in Lua use
		// UnityEngine.Object's == operator instead of raw userdata identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter and a setter under one Lua field name. For events, the getter only
		// hands out a marker and the setter performs the += or -=.
		L.RegVar("onCollisionEnter", get_onCollisionEnter, set_onCollisionEnter);
		L.RegVar("onCollisionStay", get_onCollisionStay, set_onCollisionStay);
		L.RegVar("onCollisionExit", get_onCollisionExit, set_onCollisionExit);
		L.RegVar("onTriggerEnter", get_onTriggerEnter, set_onTriggerEnter);
		L.RegVar("onTriggerStay", get_onTriggerStay, set_onTriggerStay);
		L.RegVar("onTriggerExit", get_onTriggerExit, set_onTriggerExit);
		L.RegVar("onControllerColliderHit", get_onControllerColliderHit, set_onControllerColliderHit);
		// The factories are registered under the exact spelling of each delegate type, so Lua code
		// must match that casing ("_Callback" here, "_CallBack" for the rest).
		L.RegFunction("OnControllerColliderHit_Callback", ColliderAgent_OnControllerColliderHit_Callback);
		L.RegFunction("OnTriggerExit_CallBack", ColliderAgent_OnTriggerExit_CallBack);
		L.RegFunction("OnTriggerStay_CallBack", ColliderAgent_OnTriggerStay_CallBack);
		L.RegFunction("OnTriggerEnter_CallBack", ColliderAgent_OnTriggerEnter_CallBack);
		L.RegFunction("OnCollisionExit_CallBack", ColliderAgent_OnCollisionExit_CallBack);
		L.RegFunction("OnCollisionStay_CallBack", ColliderAgent_OnCollisionStay_CallBack);
		L.RegFunction("OnCollisionEnter_CallBack", ColliderAgent_OnCollisionEnter_CallBack);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets the AOT runtime call this static method from native Lua code. Lua
	/// calls agent:OnCollisionEnter(collision) with exactly two values: slot 1 must be a
	/// ColliderAgent and slot 2 a Collision. A wrong count or type makes a Check call throw, and
	/// the catch converts that into a Lua error. The method returns 0 because nothing is pushed
	/// back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCollisionEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			UnityEngine.Collision arg0 = (UnityEngine.Collision)ToLua.CheckObject<UnityEngine.Collision>(L, 2);
			obj.OnCollisionEnter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception raises the exception as a Lua error, so a managed exception never
			// unwinds through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-slot contract as OnCollisionEnter: the agent and then a Collision, with no return
	/// values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCollisionStay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			UnityEngine.Collision arg0 = (UnityEngine.Collision)ToLua.CheckObject<UnityEngine.Collision>(L, 2);
			obj.OnCollisionStay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-slot contract as OnCollisionEnter, forwarding to the agent's OnCollisionExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCollisionExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			UnityEngine.Collision arg0 = (UnityEngine.Collision)ToLua.CheckObject<UnityEngine.Collision>(L, 2);
			obj.OnCollisionExit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Trigger handlers take a Collider in slot 2, not a Collision; passing a Collision here fails
	/// the type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			UnityEngine.Collider arg0 = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider>(L, 2);
			obj.OnTriggerEnter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same contract as OnTriggerEnter: the agent and then a Collider, with nothing returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerStay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			UnityEngine.Collider arg0 = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider>(L, 2);
			obj.OnTriggerStay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same contract as OnTriggerEnter, forwarding to the agent's OnTriggerExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			UnityEngine.Collider arg0 = (UnityEngine.Collider)ToLua.CheckObject<UnityEngine.Collider>(L, 2);
			obj.OnTriggerExit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnControllerColliderHit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject<ColliderAgent>(L, 1);
			// ToVarObject accepts any Lua value without a type check, because the agent's
			// OnControllerColliderHit takes a plain object.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.OnControllerColliderHit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod and pushes a single boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used rather than a Check call, so nil becomes null. A value that is not
			// a UnityEngine.Object throws on the cast and is reported through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == is used here. Comparing an agent with itself pushes true,
			// and two nils both become null and also compare true.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reading agent.onCollisionEnter from Lua never yields the subscriber list. It returns a fresh
	/// EventObject that records only the delegate type, which the += / -= machinery uses to build
	/// the value later handed to the setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionEnter(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnCollisionEnter_CallBack)));
		return 1;
	}

	/// <summary>
	/// Returns a marker for the OnCollisionStay_CallBack type, as in get_onCollisionEnter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionStay(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnCollisionStay_CallBack)));
		return 1;
	}

	/// <summary>
	/// Returns a marker for the OnCollisionExit_CallBack type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onCollisionExit(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnCollisionExit_CallBack)));
		return 1;
	}

	/// <summary>
	/// Returns a marker for the OnTriggerEnter_CallBack type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerEnter(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnTriggerEnter_CallBack)));
		return 1;
	}

	/// <summary>
	/// Returns a marker for the OnTriggerStay_CallBack type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerStay(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnTriggerStay_CallBack)));
		return 1;
	}

	/// <summary>
	/// Returns a marker for the OnTriggerExit_CallBack type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onTriggerExit(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnTriggerExit_CallBack)));
		return 1;
	}

	/// <summary>
	/// Returns a marker for the OnControllerColliderHit_Callback type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onControllerColliderHit(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(ColliderAgent.OnControllerColliderHit_Callback)));
		return 1;
	}

	/// <summary>
	/// Slot 1 is the agent and slot 2 must be userdata holding an EventObject. A plain assignment
	/// of a function or nil lands in the else branch and raises an error. Add subscribes op.func
	/// and Sub unsubscribes it. Any other op value changes nothing and still returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionEnter(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// Userdata that is not an EventObject makes this cast throw, and the error is
				// reported through the catch.
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				// luaL_throw raises the Lua error itself, and its result is returned as this
				// function's result count.
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onCollisionEnter' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				// op.func must already be this exact delegate type, for example one built by
				// OnCollisionEnter_CallBack. A delegate of another type throws
				// InvalidCastException here.
				ColliderAgent.OnCollisionEnter_CallBack ev = (ColliderAgent.OnCollisionEnter_CallBack)op.func;
				obj.onCollisionEnter += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnCollisionEnter_CallBack ev = (ColliderAgent.OnCollisionEnter_CallBack)op.func;
				obj.onCollisionEnter -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove protocol as set_onCollisionEnter, applied to onCollisionStay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionStay(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onCollisionStay' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				ColliderAgent.OnCollisionStay_CallBack ev = (ColliderAgent.OnCollisionStay_CallBack)op.func;
				obj.onCollisionStay += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnCollisionStay_CallBack ev = (ColliderAgent.OnCollisionStay_CallBack)op.func;
				obj.onCollisionStay -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove protocol as set_onCollisionEnter, applied to onCollisionExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onCollisionExit(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onCollisionExit' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				ColliderAgent.OnCollisionExit_CallBack ev = (ColliderAgent.OnCollisionExit_CallBack)op.func;
				obj.onCollisionExit += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnCollisionExit_CallBack ev = (ColliderAgent.OnCollisionExit_CallBack)op.func;
				obj.onCollisionExit -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove protocol, applied to onTriggerEnter with OnTriggerEnter_CallBack delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerEnter(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onTriggerEnter' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				ColliderAgent.OnTriggerEnter_CallBack ev = (ColliderAgent.OnTriggerEnter_CallBack)op.func;
				obj.onTriggerEnter += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnTriggerEnter_CallBack ev = (ColliderAgent.OnTriggerEnter_CallBack)op.func;
				obj.onTriggerEnter -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove protocol, applied to onTriggerStay.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerStay(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onTriggerStay' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				ColliderAgent.OnTriggerStay_CallBack ev = (ColliderAgent.OnTriggerStay_CallBack)op.func;
				obj.onTriggerStay += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnTriggerStay_CallBack ev = (ColliderAgent.OnTriggerStay_CallBack)op.func;
				obj.onTriggerStay -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove protocol, applied to onTriggerExit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onTriggerExit(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onTriggerExit' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				ColliderAgent.OnTriggerExit_CallBack ev = (ColliderAgent.OnTriggerExit_CallBack)op.func;
				obj.onTriggerExit += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnTriggerExit_CallBack ev = (ColliderAgent.OnTriggerExit_CallBack)op.func;
				obj.onTriggerExit -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove protocol, applied to onControllerColliderHit with
	/// OnControllerColliderHit_Callback delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onControllerColliderHit(IntPtr L)
	{
		try
		{
			ColliderAgent obj = (ColliderAgent)ToLua.CheckObject(L, 1, typeof(ColliderAgent));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'ColliderAgent.onControllerColliderHit' can only appear on the left hand side of += or -= when used outside of the type 'ColliderAgent'");
			}
			if (op.op == EventOp.Add)
			{
				ColliderAgent.OnControllerColliderHit_Callback ev = (ColliderAgent.OnControllerColliderHit_Callback)op.func;
				obj.onControllerColliderHit += ev;
			}
			else if (op.op == EventOp.Sub)
			{
				ColliderAgent.OnControllerColliderHit_Callback ev = (ColliderAgent.OnControllerColliderHit_Callback)op.func;
				obj.onControllerColliderHit -= ev;
			}
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a typed delegate from Lua. Slot 1 must be a function. With exactly one argument, the
	/// delegate calls that function alone. With two or more, slot 2 must be a table that is bound
	/// as self, so method-style handlers get their object; any arguments beyond slot 2 are ignored.
	/// For example, f alone gives an unbound delegate, and f plus obj gives one bound to obj. The
	/// delegate is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnControllerColliderHit_Callback(IntPtr L)
	{
		try
		{
			// The stack size decides between the unbound and the self-bound form.
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnControllerColliderHit_Callback>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				// CheckLuaTable throws if slot 2 is not a table, for instance when nil is passed
				// explicitly, because that still counts as two arguments.
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnControllerColliderHit_Callback>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same one-or-two-argument factory as above, producing OnTriggerExit_CallBack delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnTriggerExit_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnTriggerExit_CallBack>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnTriggerExit_CallBack>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory, producing OnTriggerStay_CallBack delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnTriggerStay_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnTriggerStay_CallBack>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnTriggerStay_CallBack>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory, producing OnTriggerEnter_CallBack delegates for use with onTriggerEnter += ….
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnTriggerEnter_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnTriggerEnter_CallBack>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnTriggerEnter_CallBack>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory, producing OnCollisionExit_CallBack delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnCollisionExit_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnCollisionExit_CallBack>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnCollisionExit_CallBack>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory, producing OnCollisionStay_CallBack delegates.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnCollisionStay_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnCollisionStay_CallBack>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnCollisionStay_CallBack>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory, producing OnCollisionEnter_CallBack delegates, the type that
	/// set_onCollisionEnter casts op.func to.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColliderAgent_OnCollisionEnter_CallBack(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate o = DelegateTraits<ColliderAgent.OnCollisionEnter_CallBack>.Create(func);
				ToLua.Push(L, o);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				System.Delegate o = DelegateTraits<ColliderAgent.OnCollisionEnter_CallBack>.Create(func, self);
				ToLua.Push(L, o);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
