/*
 * Builds a FoldableMenu from Lua and checks its callbacks, the items it creates, and how clicks
 * unfold them. Item makes a 200-wide RectTransform of a given height, used here for the content
 * and for the parent and child templates. Click sends a pointer click straight to a named item's
 * handlers with ExecuteEvents, without a raycast.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class FoldableMenuTests : LuaTest
{
    static RectTransform Item(string name, float height)
    {
        var rt = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
        rt.sizeDelta = new Vector2(200, height);
        return rt;
    }

    static void Click(RectTransform content, string item)
    {
        ExecuteEvents.Execute(content.Find(item).gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
    }

    [Fact]
    public void LuaBuildsTheMenuAndClicksUnfoldOneParentAtATime()
    {
        var menu = new GameObject("menu").AddComponent<FoldableMenu>();
        var content = menu.content = Item("content", 0);
        menu.parentRect = Item("parent", 30);
        menu.childRect = Item("child", 20);
        lua["menu"] = menu;
        // parentAndChildCountStr gives one child count per parent: parent 0 has three, parent 1
        // none, parent 2 two. The name helper takes the first word of tostring(go), which begins
        // with the object's name.
        lua.DoString(@"log = ''
            local function name(go) return '=' .. tostring(go):match('%S+') end
            menu.parentAndChildCountStr = '3,0,2'
            menu.isSingleOpen = true
            menu:SetDefaultOpenIndex(0)
            menu:Init(function(i, go) log = log .. ' ' .. i .. name(go) end,
                function(p, i, go) log = log .. ' ' .. p .. ',' .. i .. name(go) end,
                function(i, open) log = log .. ' click' .. i .. tostring(open) end,
                function(p, i) log = log .. ' click' .. p .. ',' .. i end)");
        // Items are created in order: each parent, then its children.
        Assert.Equal(" 0=parent0 0,0=child0_0 0,1=child0_1 0,2=child0_2 1=parent1 2=parent2 2,0=child2_0 2,1=child2_1", lua["log"]);
        Assert.Equal(8, content.childCount);
        Assert.True(content.Find("child0_2").gameObject.activeSelf);
        Assert.False(content.Find("child2_0").gameObject.activeSelf);
        // Only parent 0, the default open one, shows its children: 3 × 30 + 3 × 20 = 150.
        Assert.Equal(150f, content.rect.height);

        Click(content, "parent2");
        Assert.False(content.Find("child0_0").gameObject.activeSelf);
        Assert.True(content.Find("child2_0").gameObject.activeSelf);
        // isSingleOpen closes parent 0 as parent 2 opens: 3 × 30 + 2 × 20 = 130.
        Assert.Equal(130f, content.rect.height);
        // child2_1 sits below three parents and child2_0: 90 + 20 = 110.
        Assert.Equal(-110f, ((RectTransform)content.Find("child2_1")).anchoredPosition.y);
        Click(content, "child2_1");
        // A parent click reports its index and its new open state; a child click reports its
        // parent and its own index.
        Assert.EndsWith(" click2true click2,1", (string)lua["log"]);
    }
}
