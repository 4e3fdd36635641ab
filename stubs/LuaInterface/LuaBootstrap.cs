// Stand-in for the ToLua runtime (LuaInterface) over KeraLua: the Lua side that every LuaState runs at startup.
namespace LuaInterface
{
    /// <summary>
    /// The Lua half of the bridge, run once by each LuaState with two arguments: the error
    /// sentinel table and the C function that frees a collected userdata's object slot.
    ///
    /// Errors: a C# callback never raises a Lua error itself (a longjmp must not cross managed
    /// frames, and from inside a catch block it wedges the runtime). It returns the sentinel and the
    /// message instead, and the Lua functions here, which wrap every registered C# function and
    /// call the getters and setters, raise the error from Lua, pointing at the script's line.
    ///
    /// Classes: a class table is also the metatable of its instances. Its raw fields are the
    /// functions registered with RegFunction (metamethods included); getters and setters from
    /// RegVar sit in side tables; a lookup that misses climbs to the base class table that
    /// LuaState links. The class table's own metatable gives the same lookups for statics
    /// (with the class table as argument 1) and calls New when the table is called.
    ///
    /// Vector2, Vector3, Color, Color32 and LayerMask are plain tables with these metatables,
    /// made by New, and that is all Lua gets of them.
    /// </summary>
    internal static class LuaBootstrap
    {
        public const string Source = @"
local SENTINEL, collect = ...
local rawget, rawset, rawequal, error, select, setmetatable, type, tostring =
      rawget, rawset, rawequal, error, select, setmetatable, type, tostring
local H = {}

local function check(...)
    if rawequal((...), SENTINEL) then
        local _, msg = ...
        error(msg, 2)
    end
    return ...
end

function H.wrap(f)
    return function(...) return check(f(...)) end
end

local getters, setters, bases = {}, {}, {}

function H.make_class(c, name)
    getters[c] = {}
    setters[c] = {}
    local function index(obj, key)
        local m = c
        repeat
            local v = rawget(m, key)
            if v ~= nil then return v end
            local g = getters[m][key]
            if g ~= nil then
                if g == false then
                    error(""property '"" .. tostring(key) .. ""' of "" .. name .. "" cannot be read"", 2)
                end
                local r, e = g(obj)
                if rawequal(r, SENTINEL) then error(e, 2) end
                return r
            end
            m = bases[m]
        until m == nil
        if type(obj) == ""userdata"" then
            error(""field or property '"" .. tostring(key) .. ""' does not exist in "" .. name, 2)
        end
        return nil
    end
    local function newindex(obj, key, value)
        local m = c
        repeat
            local s = setters[m][key]
            if s ~= nil then
                if s == false then
                    error(""property '"" .. tostring(key) .. ""' of "" .. name .. "" is read-only"", 2)
                end
                local r, e = s(obj, value)
                if rawequal(r, SENTINEL) then error(e, 2) end
                return
            end
            m = bases[m]
        until m == nil
        if type(obj) == ""userdata"" then
            error(""field or property '"" .. tostring(key) .. ""' does not exist in "" .. name, 2)
        end
        rawset(obj, key, value)
    end
    rawset(c, ""__index"", index)
    rawset(c, ""__newindex"", newindex)
    rawset(c, ""__gc"", collect)
    rawset(c, ""__name"", name)
    setmetatable(c, {
        __index = index,
        __newindex = newindex,
        __call = function(t, ...)
            local new = rawget(t, ""New"")
            if new == nil then error(name .. "" has no constructor"", 2) end
            return new(...)
        end,
        __tostring = function() return name end,
    })
end

function H.reg_var(c, name, get, set)
    getters[c][name] = get or false
    setters[c][name] = set or false
end

function H.set_base(c, b)
    bases[c] = b
end

function H.getpath(path)
    local v = _G
    for part in string.gmatch(path, ""[^%.]+"") do
        local t = type(v)
        if t ~= ""table"" and t ~= ""userdata"" then return nil end
        v = v[part]
    end
    return v
end

function H.setpath(path, value)
    local parts = {}
    for part in string.gmatch(path, ""[^%.]+"") do parts[#parts + 1] = part end
    local parent = _G
    for i = 1, #parts - 1 do
        local n = parent[parts[i]]
        if n == nil then n = {} parent[parts[i]] = n end
        parent = n
    end
    parent[parts[#parts]] = value
end

function H.get(t, k) return t[k] end

Vector2 = {}
Vector2.__index = Vector2
function Vector2.New(x, y) return setmetatable({x = x or 0, y = y or 0}, Vector2) end
Vector2.__eq = function(a, b) return a.x == b.x and a.y == b.y end
Vector2.__tostring = function(v) return ""("" .. v.x .. "", "" .. v.y .. "")"" end

Vector3 = {}
Vector3.__index = Vector3
function Vector3.New(x, y, z) return setmetatable({x = x or 0, y = y or 0, z = z or 0}, Vector3) end
Vector3.__eq = function(a, b) return a.x == b.x and a.y == b.y and a.z == b.z end
Vector3.__tostring = function(v) return ""("" .. v.x .. "", "" .. v.y .. "", "" .. v.z .. "")"" end

Color = {}
Color.__index = Color
function Color.New(r, g, b, a) return setmetatable({r = r or 0, g = g or 0, b = b or 0, a = a or 1}, Color) end
Color.__eq = function(x, y) return x.r == y.r and x.g == y.g and x.b == y.b and x.a == y.a end
Color.__tostring = function(c) return ""RGBA("" .. c.r .. "", "" .. c.g .. "", "" .. c.b .. "", "" .. c.a .. "")"" end

Color32 = {}
Color32.__index = Color32
function Color32.New(r, g, b, a) return setmetatable({r = r or 0, g = g or 0, b = b or 0, a = a or 255}, Color32) end
Color32.__eq = Color.__eq
Color32.__tostring = Color.__tostring

LayerMask = {}
LayerMask.__index = LayerMask
function LayerMask.New(value) return setmetatable({value = value or 0}, LayerMask) end
LayerMask.__eq = function(a, b) return a.value == b.value end
LayerMask.__tostring = function(m) return ""LayerMask("" .. m.value .. "")"" end

H.Vector2, H.Vector3, H.Color, H.Color32, H.LayerMask = Vector2, Vector3, Color, Color32, LayerMask
return H
";
    }
}
