// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: C# delegates of any type that call a Lua function.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LuaInterface
{
    /// <summary>
    /// Makes a delegate of type T that calls a Lua function (with self first when one is bound).
    /// One function (and self) gives one delegate per type, so a handler built twice from the same
    /// function still removes with `-`.
    /// </summary>
    public static class DelegateTraits<T> where T : Delegate
    {
        public static T Create(LuaFunction func)
        {
            return (T)DelegateFactory.Create(typeof(T), func, null);
        }

        public static T Create(LuaFunction func, LuaTable self)
        {
            return (T)DelegateFactory.Create(typeof(T), func, self);
        }
    }

    /// <summary>What a Lua-made delegate calls: the function, with self first when bound.</summary>
    public sealed class LuaDelegateTarget
    {
        readonly LuaFunction func;
        readonly LuaTable self;
        readonly Type returnType;

        internal LuaDelegateTarget(LuaFunction func, LuaTable self, Type returnType)
        {
            this.func = func;
            this.self = self;
            this.returnType = returnType;
        }

        public object Invoke(object[] args)
        {
            object[] callArgs = args;
            if (self != null)
            {
                callArgs = new object[args.Length + 1];
                callArgs[0] = self;
                Array.Copy(args, 0, callArgs, 1, args.Length);
            }
            object[] results = func.Call(callArgs);
            if (returnType == typeof(void)) return null;
            return LuaState.ConvertTo(results.Length > 0 ? results[0] : null, returnType);
        }
    }

    internal static class DelegateFactory
    {
        static readonly ConcurrentDictionary<Type, Func<LuaDelegateTarget, Delegate>> makers =
            new ConcurrentDictionary<Type, Func<LuaDelegateTarget, Delegate>>();

        static readonly MethodInfo invokeMethod = typeof(LuaDelegateTarget).GetMethod("Invoke");

        public static Delegate Create(Type type, LuaFunction func, LuaTable self)
        {
            if (func == null) return null;
            LuaState state = func.GetLuaState();
            if (state == null) throw new LuaException("the Lua function's LuaState was disposed");
            var key = (type, func, self);
            Delegate d;
            if (state.delegates.TryGetValue(key, out d)) return d;
            MethodInfo invoke = type.GetMethod("Invoke");
            d = makers.GetOrAdd(type, Build)(new LuaDelegateTarget(func, self, invoke.ReturnType));
            state.delegates[key] = d;
            return d;
        }

        // (target) => (p1, ..., pn) => (R)target.Invoke(new object[] { p1, ..., pn })
        static Func<LuaDelegateTarget, Delegate> Build(Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression[] ps = invoke.GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType, p.Name))
                .ToArray();
            ParameterExpression target = Expression.Parameter(typeof(LuaDelegateTarget), "target");
            Expression call = Expression.Call(target, invokeMethod,
                Expression.NewArrayInit(typeof(object), ps.Select(p => (Expression)Expression.Convert(p, typeof(object)))));
            Expression body = invoke.ReturnType == typeof(void)
                ? Expression.Block(typeof(void), call)
                : (Expression)Expression.Convert(call, invoke.ReturnType);
            LambdaExpression inner = Expression.Lambda(type, body, ps);
            return Expression.Lambda<Func<LuaDelegateTarget, Delegate>>(Expression.Convert(inner, typeof(Delegate)), target).Compile();
        }
    }
}
