/*
 * Exposes the C# UnionAdMgr class to Lua scripts through the ToLua binding layer. Register must
 * run on a LuaState before any script touches UnionAdMgr, and it maps each Lua-visible name to one
 * of the static callbacks below. Each callback reads its arguments off the Lua stack by index,
 * calls the matching UnionAdMgr member, pushes any result and returns how many values it pushed.
 * Exceptions inside a callback are caught and turned into Lua errors instead of escaping into
 * native code. Events are changed through EventObject values that carry an add or remove
 * operation, and two delegate factories wrap Lua functions as the C# handler types.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class UnionAdMgrWrap
{
	/// <summary>
	/// BeginClass opens the UnionAdMgr table with object as its base, and EndClass closes it, so
	/// any new RegFunction or RegVar entry must sit between these two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnionAdMgr), typeof(object));
		L.RegFunction("RewardADReady", new LuaCSFunction(RewardADReady));
		L.RegFunction("FullScreeVideoReady", new LuaCSFunction(FullScreeVideoReady));
		L.RegFunction("FullScreenVideoAdLoaded", new LuaCSFunction(FullScreenVideoAdLoaded));
		L.RegFunction("UnionRewardAdHandlerLoaded", new LuaCSFunction(UnionRewardAdHandlerLoaded));
		L.RegFunction("Instance", new LuaCSFunction(Instance));
		L.RegFunction("UpdateCheck", new LuaCSFunction(UpdateCheck));
		L.RegFunction("LoadFullScreenVideoAd", new LuaCSFunction(LoadFullScreenVideoAd));
		L.RegFunction("ShowFullScreenVideoAd", new LuaCSFunction(ShowFullScreenVideoAd));
		L.RegFunction("LoadRewardAd", new LuaCSFunction(LoadRewardAd));
		L.RegFunction("ShowRewardAd", new LuaCSFunction(ShowRewardAd));
		L.RegFunction("DisposeRewardAds", new LuaCSFunction(DisposeRewardAds));
		L.RegFunction("DisposeFullScreenVideoAd", new LuaCSFunction(DisposeFullScreenVideoAd));
		L.RegFunction("PrintLog", new LuaCSFunction(PrintLog));
		// Lua's UnionAdMgr.New() reaches _CreateUnionAdMgr, and __tostring uses ToLua's shared
		// string conversion.
		L.RegFunction("New", new LuaCSFunction(_CreateUnionAdMgr));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter and a setter: reading the name in Lua calls the get_ function and
		// assigning to it calls the set_ function.
		L.RegVar("unionQueue", new LuaCSFunction(get_unionQueue), new LuaCSFunction(set_unionQueue));
		L.RegVar("FullScreenVideoID", new LuaCSFunction(get_FullScreenVideoID), new LuaCSFunction(set_FullScreenVideoID));
		L.RegVar("RewardAdID", new LuaCSFunction(get_RewardAdID), new LuaCSFunction(set_RewardAdID));
		L.RegVar("unionFullScreenHandler", new LuaCSFunction(get_unionFullScreenHandler), new LuaCSFunction(set_unionFullScreenHandler));
		L.RegVar("unionRewardAdHandler", new LuaCSFunction(get_unionRewardAdHandler), new LuaCSFunction(set_unionRewardAdHandler));
		// The handler delegate types are registered as callable functions so Lua can build
		// delegates of these types to pass to += or -=.
		L.RegFunction("UnionRewardAdHandler", new LuaCSFunction(UnionAdMgr_UnionRewardAdHandler));
		L.RegFunction("UnionFullScreenHandler", new LuaCSFunction(UnionAdMgr_UnionFullScreenHandler));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback entered from native code, which ahead-of-time
	/// compiled platforms need for reverse calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnionAdMgr(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments; only a call with none is accepted, so
			// UnionAdMgr.New(5) sees a count of 1 and raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnionAdMgr obj = new UnionAdMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnionAdMgr.New");
			}
		}
		catch(Exception e)
		{
			// Converting the exception to a Lua error lets the calling script see the failure
			// instead of it crossing the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RewardADReady(IntPtr L)
	{
		try
		{
			// A colon call such as mgr:RewardADReady() passes the instance as argument 1, so the
			// expected count of 1 covers the instance alone.
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			bool o = obj.RewardADReady();
			// The returned 1 tells Lua that exactly one value, the boolean, was pushed.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FullScreeVideoReady(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			bool o = obj.FullScreeVideoReady();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FullScreenVideoAdLoaded(IntPtr L)
	{
		try
		{
			// Expects the instance, a number and a string; luaL_checknumber returns a double and
			// the cast truncates toward zero, so 2.7 arrives as 2.
			ToLua.CheckArgsCount(L, 3);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.FullScreenVideoAdLoaded(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnionRewardAdHandlerLoaded(IntPtr L)
	{
		try
		{
			// Same stack layout as FullScreenVideoAdLoaded: instance, number truncated to int,
			// then string.
			ToLua.CheckArgsCount(L, 3);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.UnionRewardAdHandlerLoaded(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so it must be called with a dot and no arguments; a colon call
			// would pass one argument and fail this count check.
			ToLua.CheckArgsCount(L, 0);
			UnionAdMgr o = UnionAdMgr.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCheck(IntPtr L)
	{
		try
		{
			// Also static, so it takes no instance and no arguments and pushes nothing.
			ToLua.CheckArgsCount(L, 0);
			UnionAdMgr.UpdateCheck();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFullScreenVideoAd(IntPtr L)
	{
		try
		{
			// The load, show and dispose wrappers take only the instance and return 0 because the
			// C# methods return nothing.
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.LoadFullScreenVideoAd();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFullScreenVideoAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.ShowFullScreenVideoAd();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadRewardAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.LoadRewardAd();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowRewardAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.ShowRewardAd();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisposeRewardAds(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.DisposeRewardAds();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisposeFullScreenVideoAd(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			obj.DisposeFullScreenVideoAd();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLog(IntPtr L)
	{
		try
		{
			// Expects the instance followed by one string message.
			ToLua.CheckArgsCount(L, 2);
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject<UnionAdMgr>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.PrintLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unionQueue(IntPtr L)
	{
		try
		{
			// unionQueue is static, so the getter ignores the stack contents and pushes the
			// class-level field.
			ToLua.PushObject(L, UnionAdMgr.unionQueue);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FullScreenVideoID(IntPtr L)
	{
		// obj is declared outside the try so the catch can hand it to toluaL_exception, which
		// reports the nil-index message when no instance was supplied.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			string o = ((UnionAdMgr)obj).FullScreenVideoID;
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index FullScreenVideoID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardAdID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			string o = ((UnionAdMgr)obj).RewardAdID;
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RewardAdID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unionFullScreenHandler(IntPtr L)
	{
		// Reading the event does not expose its current subscribers; it pushes a new EventObject
		// carrying only the delegate type, without looking at any instance.
		ToLua.Push(L, new EventObject(typeof(UnionAdMgr.UnionFullScreenHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unionRewardAdHandler(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UnionAdMgr.UnionRewardAdHandler)));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unionQueue(IntPtr L)
	{
		try
		{
			// A setter receives the assigned value at stack index 2; CheckObject raises a Lua
			// error if that value is not a Queue<Action>.
			UnionAdMgr.unionQueue = (Queue<Action>)ToLua.CheckObject<Queue<Action>>(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FullScreenVideoID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnionAdMgr self = (UnionAdMgr)obj;
			// CheckString raises a Lua error when the assigned value is not a string, leaving the
			// field unchanged.
			string v = ToLua.CheckString(L, 2);
			self.FullScreenVideoID = v;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index FullScreenVideoID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RewardAdID(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnionAdMgr self = (UnionAdMgr)obj;
			string v = ToLua.CheckString(L, 2);
			self.RewardAdID = v;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index RewardAdID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unionFullScreenHandler(IntPtr L)
	{
		try
		{
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject(L, 1, typeof(UnionAdMgr));
			EventObject op = null;

			// Only userdata is accepted as the new value; assigning a plain Lua function, as in
			// mgr.unionFullScreenHandler = f, is not userdata and is rejected with the message
			// below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnionAdMgr.unionFullScreenHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr'");
			}

			// Add subscribes and Sub unsubscribes op.func; any other operation leaves the event
			// untouched and still returns 0, and a func of the wrong delegate type throws on the
			// cast and becomes a Lua error.
			if (op.op == EventOp.Add)
			{
				UnionAdMgr.UnionFullScreenHandler v = (UnionAdMgr.UnionFullScreenHandler)op.func;
				obj.unionFullScreenHandler += v;
			}
			else if (op.op == EventOp.Sub)
			{
				UnionAdMgr.UnionFullScreenHandler v = (UnionAdMgr.UnionFullScreenHandler)op.func;
				obj.unionFullScreenHandler -= v;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unionRewardAdHandler(IntPtr L)
	{
		try
		{
			// Follows the same add and remove rules as set_unionFullScreenHandler, applied to the
			// reward ad event.
			UnionAdMgr obj = (UnionAdMgr)ToLua.CheckObject(L, 1, typeof(UnionAdMgr));
			EventObject op = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				op = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UnionAdMgr.unionRewardAdHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr'");
			}

			if (op.op == EventOp.Add)
			{
				UnionAdMgr.UnionRewardAdHandler v = (UnionAdMgr.UnionRewardAdHandler)op.func;
				obj.unionRewardAdHandler += v;
			}
			else if (op.op == EventOp.Sub)
			{
				UnionAdMgr.UnionRewardAdHandler v = (UnionAdMgr.UnionRewardAdHandler)op.func;
				obj.unionRewardAdHandler -= v;
			}

			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnionAdMgr_UnionRewardAdHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate wraps the bare function; with more, argument 2 must
			// be a table that is bound as self, as in UnionRewardAdHandler(f, tbl). Arguments
			// after the second are ignored.
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UnionAdMgr.UnionRewardAdHandler>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UnionAdMgr.UnionRewardAdHandler>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnionAdMgr_UnionFullScreenHandler(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			// Same one-or-two argument rule as the reward handler factory, producing a full-screen
			// handler delegate.
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UnionAdMgr.UnionFullScreenHandler>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UnionAdMgr.UnionFullScreenHandler>.Create(func, self);
				ToLua.Push(L, arg0);
			}

			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
