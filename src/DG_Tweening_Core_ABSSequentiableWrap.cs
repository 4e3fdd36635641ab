/*
 * Registers DOTween's ABSSequentiable for Lua under System.Object, exposing only its string
 * conversion.
 */
using DG.Tweening;
using System;
using LuaInterface;

public class DG_Tweening_Core_ABSSequentiableWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DG.Tweening.Core.ABSSequentiable), typeof(System.Object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}
