/*
 * Exposes FrameWorkUI.EnhancedScroller to Lua scripts through the ToLua binding layer. Register
 * opens a class table for the scroller with MonoBehaviour as its base, binds each method name to a
 * static callback and each property or field name to a getter and optional setter, then closes the
 * class. At run time Lua calls these callbacks with the raw state pointer: each reads the scroller
 * from stack slot 1 and any arguments from the following slots, performs one member access on the
 * C# object, pushes any result and returns how many values it pushed. Exceptions are caught and
 * turned into Lua errors, and the wrapper keeps no state of its own.
 */
using System;
using LuaInterface;

/// <summary>
/// Static holder for the binding callbacks; nothing here is instantiated, and every callback works
/// only on the Lua stack it is handed.
/// </summary>
public class FrameWorkUI_EnhancedScrollerWrap
{
	/// <summary>
	/// Must run once per LuaState before Lua code touches the scroller type. Everything registered
	/// between BeginClass and EndClass lands in the same class table, so new RegFunction or RegVar
	/// calls must stay inside that pair.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type lets lookups of members not listed here fall
		// through to the base class binding, provided that base has itself been registered in the
		// same state.
		L.BeginClass(typeof(FrameWorkUI.EnhancedScroller), typeof(UnityEngine.MonoBehaviour), null);
		// The string is the name Lua code uses; it need not match the C# method name, though here
		// each one does.
		L.RegFunction("GetCellView", new LuaCSFunction(GetCellView));
		L.RegFunction("ReloadData", new LuaCSFunction(ReloadData));
		L.RegFunction("RefreshActiveCellViews", new LuaCSFunction(RefreshActiveCellViews));
		L.RegFunction("ClearRecycled", new LuaCSFunction(ClearRecycled));
		L.RegFunction("ToggleLoop", new LuaCSFunction(ToggleLoop));
		L.RegFunction("Snap", new LuaCSFunction(Snap));
		L.RegFunction("GetScrollPositionForCellViewIndex", new LuaCSFunction(GetScrollPositionForCellViewIndex));
		L.RegFunction("GetScrollPositionForDataIndex", new LuaCSFunction(GetScrollPositionForDataIndex));
		L.RegFunction("GetCellViewIndexAtPosition", new LuaCSFunction(GetCellViewIndexAtPosition));
		L.RegFunction("HaveDeletingData", new LuaCSFunction(HaveDeletingData));
		L.RegFunction("AddDeletingDataIndex", new LuaCSFunction(AddDeletingDataIndex));
		L.RegFunction("RemoveDeletingDataIndex", new LuaCSFunction(RemoveDeletingDataIndex));
		L.RegFunction("IsDeletingData", new LuaCSFunction(IsDeletingData));
		L.RegFunction("GetDeletingCellViewSizeRatio", new LuaCSFunction(GetDeletingCellViewSizeRatio));
		L.RegFunction("UpdateDeletingAnim", new LuaCSFunction(UpdateDeletingAnim));
		L.RegFunction("GetActiveCellView", new LuaCSFunction(GetActiveCellView));
		// Binding __eq makes Lua's == operator call op_Equality below instead of comparing the two
		// userdata by identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// __tostring lets Lua's tostring() and print() show the scroller through ToLua's shared
		// helper rather than a raw userdata address.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar pairs a getter and a setter callback; reading the name in Lua calls the first,
		// assigning to it calls the second.
		L.RegVar("scrollDirection", new LuaCSFunction(get_scrollDirection), new LuaCSFunction(set_scrollDirection));
		L.RegVar("spacing", new LuaCSFunction(get_spacing), new LuaCSFunction(set_spacing));
		L.RegVar("padding", new LuaCSFunction(get_padding), new LuaCSFunction(set_padding));
		L.RegVar("snapping", new LuaCSFunction(get_snapping), new LuaCSFunction(set_snapping));
		L.RegVar("snapVelocityThreshold", new LuaCSFunction(get_snapVelocityThreshold), new LuaCSFunction(set_snapVelocityThreshold));
		L.RegVar("snapWatchOffset", new LuaCSFunction(get_snapWatchOffset), new LuaCSFunction(set_snapWatchOffset));
		L.RegVar("snapJumpToOffset", new LuaCSFunction(get_snapJumpToOffset), new LuaCSFunction(set_snapJumpToOffset));
		L.RegVar("snapCellCenterOffset", new LuaCSFunction(get_snapCellCenterOffset), new LuaCSFunction(set_snapCellCenterOffset));
		L.RegVar("snapUseCellSpacing", new LuaCSFunction(get_snapUseCellSpacing), new LuaCSFunction(set_snapUseCellSpacing));
		L.RegVar("snapTweenType", new LuaCSFunction(get_snapTweenType), new LuaCSFunction(set_snapTweenType));
		L.RegVar("snapTweenTime", new LuaCSFunction(get_snapTweenTime), new LuaCSFunction(set_snapTweenTime));
		L.RegVar("cellViewVisibilityChanged", new LuaCSFunction(get_cellViewVisibilityChanged), new LuaCSFunction(set_cellViewVisibilityChanged));
		L.RegVar("scrollerScrolled", new LuaCSFunction(get_scrollerScrolled), new LuaCSFunction(set_scrollerScrolled));
		L.RegVar("scrollerSnapped", new LuaCSFunction(get_scrollerSnapped), new LuaCSFunction(set_scrollerSnapped));
		L.RegVar("scrollerScrollingChanged", new LuaCSFunction(get_scrollerScrollingChanged), new LuaCSFunction(set_scrollerScrollingChanged));
		L.RegVar("scrollerTweeningChanged", new LuaCSFunction(get_scrollerTweeningChanged), new LuaCSFunction(set_scrollerTweeningChanged));
		L.RegVar("cellViewDeleted", new LuaCSFunction(get_cellViewDeleted), new LuaCSFunction(set_cellViewDeleted));
		L.RegVar("CellViewDeleteTime", new LuaCSFunction(get_CellViewDeleteTime), new LuaCSFunction(set_CellViewDeleteTime));
		L.RegVar("Delegate", new LuaCSFunction(get_Delegate), new LuaCSFunction(set_Delegate));
		L.RegVar("ScrollPosition", new LuaCSFunction(get_ScrollPosition), new LuaCSFunction(set_ScrollPosition));
		L.RegVar("Loop", new LuaCSFunction(get_Loop), new LuaCSFunction(set_Loop));
		L.RegVar("ScrollbarVisibility", new LuaCSFunction(get_ScrollbarVisibility), new LuaCSFunction(set_ScrollbarVisibility));
		L.RegVar("Velocity", new LuaCSFunction(get_Velocity), new LuaCSFunction(set_Velocity));
		L.RegVar("LinearVelocity", new LuaCSFunction(get_LinearVelocity), new LuaCSFunction(set_LinearVelocity));
		// From here down the setter slot is null, so these members are read-only from Lua and an
		// assignment to them fails instead of reaching the C# object.
		L.RegVar("IsScrolling", new LuaCSFunction(get_IsScrolling), null);
		L.RegVar("IsTweening", new LuaCSFunction(get_IsTweening), null);
		L.RegVar("StartCellViewIndex", new LuaCSFunction(get_StartCellViewIndex), null);
		L.RegVar("EndCellViewIndex", new LuaCSFunction(get_EndCellViewIndex), null);
		L.RegVar("StartDataIndex", new LuaCSFunction(get_StartDataIndex), null);
		L.RegVar("EndDataIndex", new LuaCSFunction(get_EndDataIndex), null);
		L.RegVar("NumberOfCells", new LuaCSFunction(get_NumberOfCells), null);
		L.RegVar("ScrollRect", new LuaCSFunction(get_ScrollRect), null);
		L.RegVar("ScrollRectSize", new LuaCSFunction(get_ScrollRectSize), null);
		L.RegVar("SnapJumping", new LuaCSFunction(get_SnapJumping), null);
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as callable from native code, which ahead-of-time compiled platforms
	/// such as IL2CPP need before a managed method can be handed to Lua as a C function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCellView(IntPtr L)
	{
		try
		{
			// Demands exactly two stack values, the scroller and the cell view; with one or three
			// arguments a Lua error is raised before any C# member is touched.
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 holds the self value, so Lua must call this with colon syntax
			// (scroller:GetCellView(view)); a dot call shifts the arguments and fails this type
			// check.
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// The argument is type-checked as EnhancedScrollerCellView, so passing nil or another
			// type raises a Lua error rather than reaching the scroller.
			FrameWorkUI.EnhancedScrollerCellView arg0 = (FrameWorkUI.EnhancedScrollerCellView)ToLua.CheckObject<FrameWorkUI.EnhancedScrollerCellView>(L, 2);
			FrameWorkUI.EnhancedScrollerCellView o = obj.GetCellView(arg0);
			// ToLua.Push wraps the returned cell view as a userdata for Lua; the single pushed
			// value matches the return count on the next line.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			// Every callback ends this way: the C# exception is converted into a Lua error and its
			// return value is returned, so no managed exception unwinds through the native Lua
			// frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReloadData(IntPtr L)
	{
		try
		{
			// Only the scroller itself is expected; any extra argument from Lua makes the count
			// check fail.
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Return value 0 on the next line tells Lua this call produces no results, so a Lua
			// caller that assigns its result gets nil.
			obj.ReloadData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshActiveCellViews(IntPtr L)
	{
		try
		{
			// Same one-argument contract as ReloadData: the call takes no parameters beyond self.
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			obj.RefreshActiveCellViews();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearRecycled(IntPtr L)
	{
		try
		{
			// One argument only; the scroller is type-checked before the call so a wrong self
			// value never reaches ClearRecycled.
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			obj.ClearRecycled();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToggleLoop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Takes no value from Lua; the scroller's own method decides the new loop state,
			// unlike the Loop setter which receives an explicit boolean.
			obj.ToggleLoop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Snap(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Snap takes no arguments here; any snap settings it uses are the fields exposed
			// through the snap* getters and setters below.
			obj.Snap();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetScrollPositionForCellViewIndex(IntPtr L)
	{
		try
		{
			// Three stack values are required: the scroller, a numeric index and a
			// CellViewPositionEnum value.
			ToLua.CheckArgsCount(L, 3);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Lua numbers arrive as doubles and the cast truncates toward zero, so 4.8 becomes 4
			// and -1.5 becomes -1; a non-number raises a Lua error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The non-generic CheckObject verifies that slot 3 holds the enum type and returns it
			// boxed, so the cast unboxes it; a plain Lua number in that slot fails the check.
			FrameWorkUI.EnhancedScroller.CellViewPositionEnum arg1 = (FrameWorkUI.EnhancedScroller.CellViewPositionEnum)ToLua.CheckObject(L, 3, typeof(FrameWorkUI.EnhancedScroller.CellViewPositionEnum));
			float o = obj.GetScrollPositionForCellViewIndex(arg0, arg1);
			// The float result is widened to a double on the Lua side; one value is pushed,
			// matching the return count of 1.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetScrollPositionForDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Same truncation as in GetScrollPositionForCellViewIndex: a Lua value of 7.0 gives
			// data index 7, and 7.9 also gives 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Accepts the same enum as the cell view variant, checked by type in slot 3.
			FrameWorkUI.EnhancedScroller.CellViewPositionEnum arg1 = (FrameWorkUI.EnhancedScroller.CellViewPositionEnum)ToLua.CheckObject(L, 3, typeof(FrameWorkUI.EnhancedScroller.CellViewPositionEnum));
			float o = obj.GetScrollPositionForDataIndex(arg0, arg1);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCellViewIndexAtPosition(IntPtr L)
	{
		try
		{
			// Two values are expected: the scroller and a position.
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// The double from Lua is narrowed to float, so positions with more precision than a
			// float can hold are rounded before the lookup.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			int o = obj.GetCellViewIndexAtPosition(arg0);
			// The int index is pushed as a Lua integer, so Lua code receives a whole number rather
			// than a float.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HaveDeletingData(IntPtr L)
	{
		try
		{
			// Self is the only argument; the answer comes back as a Lua boolean.
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			bool o = obj.HaveDeletingData();
			// lua_pushboolean maps the C# bool to Lua true or false, never nil.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddDeletingDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// The index is truncated like the other integer arguments, so calling this with 2.5
			// registers index 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// The wrapper adds nothing to the index, so whether Lua passes 0-based or 1-based
			// indices is left to the scroller's method.
			obj.AddDeletingDataIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveDeletingDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Truncated the same way as in AddDeletingDataIndex, so an index passed to both with
			// the same fractional value maps to the same integer.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveDeletingDataIndex(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDeletingData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// The checked index is handed straight to IsDeletingData; a non-number in slot 2
			// raises a Lua error before the query.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsDeletingData(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDeletingCellViewSizeRatio(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Index 3.9 from Lua queries the ratio for index 3, because the cast drops the
			// fraction.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			float o = obj.GetDeletingCellViewSizeRatio(arg0);
			// The float ratio is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateDeletingAnim(IntPtr L)
	{
		try
		{
			// Takes only self, so Lua code drives this update by calling it with no extra
			// arguments.
			ToLua.CheckArgsCount(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			obj.UpdateDeletingAnim();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetActiveCellView(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)ToLua.CheckObject<FrameWorkUI.EnhancedScroller>(L, 1);
			// Truncated index; Lua must pass a number, and a string here fails luaL_checknumber.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			FrameWorkUI.EnhancedScrollerCellView o = obj.GetActiveCellView(arg0);
			// Whatever GetActiveCellView returns is pushed without a check, so a null result
			// reaches Lua as nil.
			ToLua.Push(L, o);
			return 1;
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
			// ToObject reads both sides without a type check; the cast only requires that each be
			// a UnityEngine.Object, so comparing a scroller with any other Unity object is
			// allowed.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses Unity's overloaded == on UnityEngine.Object, so a scroller whose native
			// object has been destroyed compares equal to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scrollDirection(IntPtr L)
	{
		// Declared outside the try so the catch block can pass whatever was read from slot 1, or
		// null if the read never happened, to the error helper.
		object o = null;

		try
		{
			// Unlike the method callbacks, the getters use ToObject with no argument-count or type
			// check, leaving failures to the cast and member access below.
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds a value of another C# type, this cast throws InvalidCastException;
			// if it holds nil, the cast yields null and the next line throws
			// NullReferenceException, both routed to the catch.
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.EnhancedScroller.ScrollDirectionEnum ret = obj.scrollDirection;
			// The enum value is pushed through the general Push overload, so Lua receives an enum
			// object that the matching setter's CheckObject will accept.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The object from slot 1 and a message naming this member are passed on with the
			// exception, so the raised Lua error can identify the member that was accessed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDirection on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_spacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.spacing;
			// The float spacing is widened to a Lua number; a value of 2.5f reads back as 2.5 in
			// Lua.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			UnityEngine.RectOffset ret = obj.padding;
			// PushObject wraps the RectOffset class instance for Lua rather than converting it
			// into a table.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapping(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			bool ret = obj.snapping;
			// Lua receives a real boolean, so a scroller with snapping off reads as false, not
			// nil.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapVelocityThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.snapVelocityThreshold;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapVelocityThreshold on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapWatchOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.snapWatchOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapWatchOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapJumpToOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.snapJumpToOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapJumpToOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapCellCenterOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.snapCellCenterOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapCellCenterOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapUseCellSpacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			bool ret = obj.snapUseCellSpacing;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapUseCellSpacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapTweenType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.EnhancedScroller.TweenType ret = obj.snapTweenType;
			// Same pattern as scrollDirection: the tween enum is pushed as an enum object for
			// later round-tripping through the setter.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_snapTweenTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.snapTweenTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cellViewVisibilityChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.CellViewVisibilityChangedDelegate ret = obj.cellViewVisibilityChanged;
			// Pushes the delegate currently stored on the scroller; when none is assigned, Lua
			// gets nil.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewVisibilityChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scrollerScrolled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.ScrollerScrolledDelegate ret = obj.scrollerScrolled;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrolled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scrollerSnapped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.ScrollerSnappedDelegate ret = obj.scrollerSnapped;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerSnapped on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scrollerScrollingChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.ScrollerScrollingChangedDelegate ret = obj.scrollerScrollingChanged;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrollingChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scrollerTweeningChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.ScrollerTweeningChangedDelegate ret = obj.scrollerTweeningChanged;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerTweeningChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cellViewDeleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.CellViewDeletedDelegate ret = obj.cellViewDeleted;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewDeleted on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CellViewDeleteTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.CellViewDeleteTime;
			// Read as float and widened for Lua; no conversion of units takes place in the
			// wrapper.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellViewDeleteTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Delegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.IEnhancedScrollerDelegate ret = obj.Delegate;
			// Delegate is typed as an interface, so it is pushed with PushObject using the
			// implementing object.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Delegate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ScrollPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.ScrollPosition;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Loop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			bool ret = obj.Loop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ScrollbarVisibility(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			FrameWorkUI.EnhancedScroller.ScrollbarVisibilityEnum ret = obj.ScrollbarVisibility;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollbarVisibility on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Velocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			UnityEngine.Vector2 ret = obj.Velocity;
			// The Vector2 is pushed as a value, so changing its fields in Lua does not alter the
			// scroller; assigning Velocity through the setter is the way to change it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Velocity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LinearVelocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.LinearVelocity;
			// LinearVelocity is a single float, separate from the two-component Velocity above.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LinearVelocity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsScrolling(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			bool ret = obj.IsScrolling;
			// Read-only state with no setter registered; Lua can poll it but not force it.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsScrolling on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsTweening(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			bool ret = obj.IsTweening;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsTweening on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StartCellViewIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			int ret = obj.StartCellViewIndex;
			// Cell view indices are pushed as Lua integers, so arithmetic on them in Lua stays
			// integral.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartCellViewIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EndCellViewIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			int ret = obj.EndCellViewIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EndCellViewIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StartDataIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			int ret = obj.StartDataIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StartDataIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EndDataIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			int ret = obj.EndDataIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EndDataIndex on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NumberOfCells(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			int ret = obj.NumberOfCells;
			// The count is pushed as a Lua integer; the wrapper does not cache it, so each read
			// asks the scroller again.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index NumberOfCells on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ScrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			UnityEngine.UI.ScrollRect ret = obj.ScrollRect;
			// Gives Lua the underlying ScrollRect component; changes made to it through that
			// reference act on the same component the scroller uses.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRect on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ScrollRectSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float ret = obj.ScrollRectSize;
			// Pushed as a Lua number from the float property.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollRectSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SnapJumping(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			bool ret = obj.SnapJumping;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SnapJumping on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scrollDirection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// The setter type-checks its value in slot 2, unlike the getter's unchecked read of
			// self; passing a number or string instead of the enum object raises a Lua error.
			FrameWorkUI.EnhancedScroller.ScrollDirectionEnum arg0 = (FrameWorkUI.EnhancedScroller.ScrollDirectionEnum)ToLua.CheckObject(L, 2, typeof(FrameWorkUI.EnhancedScroller.ScrollDirectionEnum));
			// Plain assignment; the wrapper does not validate the direction or trigger any reload
			// after it changes.
			obj.scrollDirection = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDirection on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_spacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Lua numbers are narrowed to float before assignment, so 0.1 is stored as the nearest
			// float value.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.spacing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_padding(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// The RectOffset must be a wrapped RectOffset instance; a Lua table with
			// left/right/top/bottom keys fails this check.
			UnityEngine.RectOffset arg0 = (UnityEngine.RectOffset)ToLua.CheckObject<UnityEngine.RectOffset>(L, 2);
			obj.padding = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index padding on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapping(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// luaL_checkboolean requires a Lua boolean, so passing nil or 0 to turn snapping off
			// raises an error rather than being treated as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.snapping = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapping on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapVelocityThreshold(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Narrowed from double to float like the other float setters; no range is enforced
			// here, so negative thresholds are stored as given.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapVelocityThreshold = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapVelocityThreshold on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapWatchOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapWatchOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapWatchOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapJumpToOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapJumpToOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapJumpToOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapCellCenterOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapCellCenterOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapCellCenterOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapUseCellSpacing(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Same boolean check as snapping: only true or false are accepted.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.snapUseCellSpacing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapUseCellSpacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapTweenType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Accepts only the TweenType enum object; checking by type prevents an enum of another
			// kind from being unboxed here.
			FrameWorkUI.EnhancedScroller.TweenType arg0 = (FrameWorkUI.EnhancedScroller.TweenType)ToLua.CheckObject(L, 2, typeof(FrameWorkUI.EnhancedScroller.TweenType));
			obj.snapTweenType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_snapTweenTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// No lower bound is applied, so zero or negative tween times pass straight to the
			// field.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.snapTweenTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index snapTweenTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cellViewVisibilityChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// CheckDelegate turns the Lua value in slot 2 into a C# delegate of this exact type.
			FrameWorkUI.CellViewVisibilityChangedDelegate arg0 = (FrameWorkUI.CellViewVisibilityChangedDelegate)ToLua.CheckDelegate<FrameWorkUI.CellViewVisibilityChangedDelegate>(L, 2);
			// Assignment replaces any handler already stored on the scroller instead of combining
			// with it, so two Lua scripts setting this field leave only the later one.
			obj.cellViewVisibilityChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewVisibilityChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scrollerScrolled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Same replace-not-add rule: the previous scrolled handler is dropped when this runs.
			FrameWorkUI.ScrollerScrolledDelegate arg0 = (FrameWorkUI.ScrollerScrolledDelegate)ToLua.CheckDelegate<FrameWorkUI.ScrollerScrolledDelegate>(L, 2);
			obj.scrollerScrolled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrolled on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scrollerSnapped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Overwrites the snapped handler; to keep an existing one, Lua must read it first and
			// chain it itself.
			FrameWorkUI.ScrollerSnappedDelegate arg0 = (FrameWorkUI.ScrollerSnappedDelegate)ToLua.CheckDelegate<FrameWorkUI.ScrollerSnappedDelegate>(L, 2);
			obj.scrollerSnapped = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerSnapped on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scrollerScrollingChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Replaces the scrolling-changed handler with the converted Lua function.
			FrameWorkUI.ScrollerScrollingChangedDelegate arg0 = (FrameWorkUI.ScrollerScrollingChangedDelegate)ToLua.CheckDelegate<FrameWorkUI.ScrollerScrollingChangedDelegate>(L, 2);
			obj.scrollerScrollingChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerScrollingChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scrollerTweeningChanged(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Replaces the tweening-changed handler with the converted Lua function.
			FrameWorkUI.ScrollerTweeningChangedDelegate arg0 = (FrameWorkUI.ScrollerTweeningChangedDelegate)ToLua.CheckDelegate<FrameWorkUI.ScrollerTweeningChangedDelegate>(L, 2);
			obj.scrollerTweeningChanged = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollerTweeningChanged on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cellViewDeleted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Replaces the deleted-cell handler; the previous delegate is no longer referenced by
			// the scroller through this field.
			FrameWorkUI.CellViewDeletedDelegate arg0 = (FrameWorkUI.CellViewDeletedDelegate)ToLua.CheckDelegate<FrameWorkUI.CellViewDeletedDelegate>(L, 2);
			obj.cellViewDeleted = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellViewDeleted on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CellViewDeleteTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// The delete time is narrowed to float; 0.25 from Lua is stored exactly, since it is
			// representable in binary.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.CellViewDeleteTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CellViewDeleteTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Delegate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// The value is type-checked against the interface, so any wrapped C# object
			// implementing IEnhancedScrollerDelegate is accepted and other values raise a Lua
			// error.
			FrameWorkUI.IEnhancedScrollerDelegate arg0 = (FrameWorkUI.IEnhancedScrollerDelegate)ToLua.CheckObject<FrameWorkUI.IEnhancedScrollerDelegate>(L, 2);
			obj.Delegate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Delegate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ScrollPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Writing the position goes through the property setter, so whatever side effects that
			// setter has run on every assignment from Lua.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.ScrollPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Loop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Sets the loop flag to an explicit value, whereas ToggleLoop flips it without an
			// argument.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Loop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Loop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ScrollbarVisibility(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Only the ScrollbarVisibilityEnum object passes the type check in slot 2.
			FrameWorkUI.EnhancedScroller.ScrollbarVisibilityEnum arg0 = (FrameWorkUI.EnhancedScroller.ScrollbarVisibilityEnum)ToLua.CheckObject(L, 2, typeof(FrameWorkUI.EnhancedScroller.ScrollbarVisibilityEnum));
			obj.ScrollbarVisibility = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ScrollbarVisibility on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Velocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Unlike the other setters, this reads slot 2 with ToVector2 instead of a Check call,
			// so no argument type check is made here before the assignment.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.Velocity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Velocity on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LinearVelocity(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FrameWorkUI.EnhancedScroller obj = (FrameWorkUI.EnhancedScroller)o;
			// Narrowed to float before assignment, as with the other numeric setters.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.LinearVelocity = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// Setter failures report the same member name as the getter, so the Lua error reads
			// alike whether the member was read or written.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LinearVelocity on a nil value");
		}
	}
}
