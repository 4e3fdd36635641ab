/// <summary>
/// Exposes UnionAdMgr_IOS to Lua through the ToLua binding layer. Register builds the Lua class
/// table that maps each Lua-visible name to a static callback. Every callback reads its arguments
/// from the Lua stack, calls the matching C# member, pushes any result and returns how many values
/// it pushed. Instance-method callbacks expect the object in stack slot 1, which is what a Lua
/// colon call supplies. Events are changed through EventObject values, and the two delegate
/// factories turn Lua functions into handler delegates that can be added to those events.
/// </summary>
public class UnionAdMgr_IOSWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call must sit between BeginClass and EndClass, because they
		// fill the class table that BeginClass opens and EndClass closes. Naming System.Object as
		// the base gives Lua no C# base members beyond those of object.
		L.BeginClass(typeof(UnionAdMgr_IOS), typeof(System.Object));
		L.RegFunction("RewardADReady", RewardADReady);
		L.RegFunction("FullScreeVideoReady", FullScreeVideoReady);
		L.RegFunction("FullScreenVideoAdLoaded", FullScreenVideoAdLoaded);
		L.RegFunction("UnionRewardAdHandlerLoaded", UnionRewardAdHandlerLoaded);
		L.RegFunction("Instance", Instance);
		L.RegFunction("UpdateCheck", UpdateCheck);
		L.RegFunction("LoadFullScreenVideoAd", LoadFullScreenVideoAd);
		L.RegFunction("ShowFullScreenVideoAd", ShowFullScreenVideoAd);
		L.RegFunction("LoadRewardAd", LoadRewardAd);
		L.RegFunction("ShowRewardAd", ShowRewardAd);
		L.RegFunction("DisposeRewardAds", DisposeRewardAds);
		L.RegFunction("DisposeFullScreenVideoAd", DisposeFullScreenVideoAd);
		L.RegFunction("PrintLog", PrintLog);
		// Lua creates objects with UnionAdMgr_IOS.New(), which maps to the constructor wrapper.
		// The __tostring entry below lets Lua's tostring show the C# object's ToString text.
		L.RegFunction("New", _CreateUnionAdMgr_IOS);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. Lua reading or assigning the field name runs
		// that pair, so plain field syntax in Lua still goes through the checks below.
		L.RegVar("unionQueue", get_unionQueue, set_unionQueue);
		L.RegVar("FullScreenVideoID", get_FullScreenVideoID, set_FullScreenVideoID);
		L.RegVar("RewardAdID", get_RewardAdID, set_RewardAdID);
		L.RegVar("unionFullScreenHandler", get_unionFullScreenHandler, set_unionFullScreenHandler);
		L.RegVar("unionRewardAdHandler", get_unionRewardAdHandler, set_unionRewardAdHandler);
		// These two names are registered as functions rather than variables because they build
		// delegates. For example, UnionAdMgr_IOS.UnionRewardAdHandler(fn) returns a delegate that
		// Lua can then add to an event.
		L.RegFunction("UnionRewardAdHandler", UnionAdMgr_IOS_UnionRewardAdHandler);
		L.RegFunction("UnionFullScreenHandler", UnionAdMgr_IOS_UnionFullScreenHandler);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnionAdMgr_IOS(System.IntPtr L)
	{
		try
		{
			// The argument count decides which constructor is allowed. Only the parameterless form
			// exists, so a call such as New(1) falls to the error branch instead of being accepted
			// and ignored.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnionAdMgr_IOS obj = new UnionAdMgr_IOS();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnionAdMgr_IOS.New");
			}
		}
		catch(System.Exception e)
		{
			// This catch converts a C# exception into a Lua error, so a failure in the constructor
			// surfaces in the calling Lua code and does not unwind through native frames. Every
			// callback in this class ends the same way.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RewardADReady(System.IntPtr L)
	{
		try
		{
			// The count includes self. A Lua call such as mgr:RewardADReady() passes mgr in slot
			// 1, giving a count of 1, while a dot call with no object fails this check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			System.Boolean o = obj.RewardADReady();
			// The boolean is pushed as a Lua boolean, and the return value 1 tells Lua that one
			// result is waiting on the stack.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FullScreeVideoReady(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			System.Boolean o = obj.FullScreeVideoReady();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int FullScreenVideoAdLoaded(System.IntPtr L)
	{
		try
		{
			// Three slots are expected: self, a number and a string. luaL_checknumber yields a
			// double, and the cast to Int32 drops the fraction, so a Lua value of 3.7 reaches
			// FullScreenVideoAdLoaded as 3.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckString raises a Lua error when slot 3 cannot be read as a string, so
			// FullScreenVideoAdLoaded is not reached with a bad argument.
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.FullScreenVideoAdLoaded(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnionRewardAdHandlerLoaded(System.IntPtr L)
	{
		try
		{
			// UnionRewardAdHandlerLoaded follows the same stack layout as FullScreenVideoAdLoaded:
			// self, an integer taken from a Lua number, then a string.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.UnionRewardAdHandlerLoaded(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Instance(System.IntPtr L)
	{
		try
		{
			// Instance and UpdateCheck are static, so they take no self. Lua must call them with a
			// dot. A colon call such as UnionAdMgr_IOS:Instance() pushes one extra argument and
			// fails this zero-count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnionAdMgr_IOS o = UnionAdMgr_IOS.Instance();
			// PushObject hands Lua a userdata for the returned object. Later colon calls on that
			// value arrive in slot 1 of the instance wrappers.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateCheck(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnionAdMgr_IOS.UpdateCheck();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadFullScreenVideoAd(System.IntPtr L)
	{
		try
		{
			// Load, Show and Dispose for both ad kinds share this pattern: one slot holding self,
			// no extra arguments and no result pushed, so Lua receives nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			obj.LoadFullScreenVideoAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowFullScreenVideoAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			obj.ShowFullScreenVideoAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			obj.LoadRewardAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowRewardAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			obj.ShowRewardAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeRewardAds(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			obj.DisposeRewardAds();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DisposeFullScreenVideoAd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			obj.DisposeFullScreenVideoAd();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PrintLog(System.IntPtr L)
	{
		try
		{
			// The log text goes in slot 2 and must pass CheckString, so a call such as
			// mgr:PrintLog("x") passes the check, while mgr:PrintLog() fails the count of 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject<UnionAdMgr_IOS>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PrintLog(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionQueue(System.IntPtr L)
	{
		try
		{
			// unionQueue is static, so the getter reads no object from the stack and pushes the
			// queue itself as a userdata.
			LuaInterface.ToLua.PushObject(L, UnionAdMgr_IOS.unionQueue);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FullScreenVideoID(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject is used here rather than CheckObject. A nil in slot 1 becomes null, and
			// reading the property then throws. Because o is declared before the try, the catch
			// can tell that no object was resolved and report the nil-index message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)o;
			System.String ret = obj.FullScreenVideoID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FullScreenVideoID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RewardAdID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)o;
			// RewardAdID follows the same read path as FullScreenVideoID, and its catch reports a
			// nil object by the same rule.
			System.String ret = obj.RewardAdID;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RewardAdID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionFullScreenHandler(System.IntPtr L)
	{
		// The getter returns a new EventObject that records only the delegate type, not the
		// handlers currently attached. Lua uses this value on the left of += or -= and hands the
		// result back to the setter.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UnionAdMgr_IOS.UnionFullScreenHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_unionRewardAdHandler(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(UnionAdMgr_IOS.UnionRewardAdHandler)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionQueue(System.IntPtr L)
	{
		try
		{
			// The new value sits in slot 2. It must already be a C# Queue of Action pushed to Lua,
			// because CheckObject raises an error for a Lua table or any other type.
			UnionAdMgr_IOS.unionQueue = (System.Collections.Generic.Queue<System.Action>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.Queue<System.Action>>(L, 2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_FullScreenVideoID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)o;
			// The object and the string are both read before the assignment, so a non-string value
			// raises an error and leaves the field unchanged.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.FullScreenVideoID = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FullScreenVideoID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RewardAdID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RewardAdID = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index RewardAdID on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionFullScreenHandler(System.IntPtr L)
	{
		try
		{
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnionAdMgr_IOS));
			LuaInterface.EventObject arg0 = null;

			// Only userdata is accepted as the new value. Assigning a plain Lua value, such as a
			// function, takes the error branch, because an event can only be added to or removed
			// from.
			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UnionAdMgr_IOS.unionFullScreenHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr_IOS'");
			}

			// The op chosen on the EventObject picks the change. Add attaches the delegate and Sub
			// detaches it. Any other op falls through both branches and returns with the handler
			// list unchanged. A func of the wrong delegate type makes the cast throw, and the
			// catch turns that into a Lua error.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				UnionAdMgr_IOS.UnionFullScreenHandler ev = (UnionAdMgr_IOS.UnionFullScreenHandler)arg0.func;
				obj.unionFullScreenHandler += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UnionAdMgr_IOS.UnionFullScreenHandler ev = (UnionAdMgr_IOS.UnionFullScreenHandler)arg0.func;
				obj.unionFullScreenHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_unionRewardAdHandler(System.IntPtr L)
	{
		try
		{
			UnionAdMgr_IOS obj = (UnionAdMgr_IOS)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnionAdMgr_IOS));
			LuaInterface.EventObject arg0 = null;

			if (LuaInterface.LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'UnionAdMgr_IOS.unionRewardAdHandler' can only appear on the left hand side of += or -= when used outside of the type 'UnionAdMgr_IOS'");
			}

			// The reward event setter follows the full-screen rules. It accepts userdata only,
			// applies Add or Sub, and leaves the list alone for any other op.
			if (arg0.op == LuaInterface.EventOp.Add)
			{
				UnionAdMgr_IOS.UnionRewardAdHandler ev = (UnionAdMgr_IOS.UnionRewardAdHandler)arg0.func;
				obj.unionRewardAdHandler += ev;
			}
			else if (arg0.op == LuaInterface.EventOp.Sub)
			{
				UnionAdMgr_IOS.UnionRewardAdHandler ev = (UnionAdMgr_IOS.UnionRewardAdHandler)arg0.func;
				obj.unionRewardAdHandler -= ev;
			}

			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnionAdMgr_IOS_UnionRewardAdHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Slot 1 must hold a Lua function, or CheckLuaFunction raises an error, which includes
			// a call with no arguments at all.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// With one argument the delegate calls the function alone. With a second argument,
			// slot 2 must be a table, and the delegate is bound to it as self. For example,
			// UnionRewardAdHandler(onReward, panel) yields a delegate that runs onReward with
			// panel as its self.
			if (count == 1)
			{
				System.Delegate callback = LuaInterface.DelegateTraits<UnionAdMgr_IOS.UnionRewardAdHandler>.Create(func);
				LuaInterface.ToLua.Push(L, callback);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate callback = LuaInterface.DelegateTraits<UnionAdMgr_IOS.UnionRewardAdHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, callback);
			}

			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnionAdMgr_IOS_UnionFullScreenHandler(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The full-screen delegate factory uses the same one-or-two argument rule as the
			// reward factory. Slot 1 is the function and an optional table in slot 2 becomes self.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate callback = LuaInterface.DelegateTraits<UnionAdMgr_IOS.UnionFullScreenHandler>.Create(func);
				LuaInterface.ToLua.Push(L, callback);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate callback = LuaInterface.DelegateTraits<UnionAdMgr_IOS.UnionFullScreenHandler>.Create(func, self);
				LuaInterface.ToLua.Push(L, callback);
			}

			// Both branches push exactly one delegate, so the function always reports a single
			// result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
