// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the `+`/`-` request for a C# event.
using System;

namespace LuaInterface
{
    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    /// <summary>
    /// What a wrap's event getter hands to Lua: only the event's delegate type. In Lua,
    /// `obj.ev = obj.ev + f` (or `- f`) makes a new EventObject with op Add (Sub) and func the
    /// handler as a delegate of that type (f may be a delegate or a Lua function), and the event
    /// setter applies it. Assigning anything else to the event is refused by the setter.
    /// </summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func = null;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }
    }
}
