/*
 * Drives a ColliderAgent from Lua: a wrapped Lua function added to onTriggerEnter gets the
 * collider sent by the OnTriggerEnter message, it gets nothing after being subtracted, and plain
 * assignment to the event raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using Xunit;

public class ColliderAgentTests : LuaTest
{
    [Fact]
    public void LuaSubscriberGetsTheTriggerColliderUntilRemoved()
    {
        var agent = new GameObject("agent").AddComponent<ColliderAgent>();
        lua["agent"] = agent;
        lua["other"] = new GameObject("other").AddComponent<BoxCollider>();
        lua.DoString(@"hits = {}
            f = ColliderAgent.OnTriggerEnter_CallBack(function(c) hits[#hits + 1] = c end)
            agent.onTriggerEnter = agent.onTriggerEnter + f");
        agent.gameObject.SendMessage("OnTriggerEnter", lua["other"]);
        var r = lua.DoString(@"agent.onTriggerEnter = agent.onTriggerEnter - f
            agent:OnTriggerEnter(other)
            local ok, e = pcall(function() agent.onTriggerEnter = function() end end)
            return #hits, hits[1] == other, ok, e");
        // Lua numbers arrive as double, hence 1.0.
        Assert.Equal(new object[] { 1.0, true, false }, r[..3]);
        Assert.Contains("can only appear on the left hand side of += or -=", (string)r[3]);
    }
}
