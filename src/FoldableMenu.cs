using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Two-level menu built under content from the parentRect and childRect templates. parentAndChildCountStr
/// gives each parent's child count in order ("3,0,2"). Items stack top to bottom, folded parents hide
/// their children, and content's height follows what is unfolded. Indices start at 0.
/// </summary>
public class FoldableMenu : MonoBehaviour
{
    public RectTransform content;

    public string parentAndChildCountStr;

    // Unfolding one parent folds the others.
    public bool isSingleOpen;

    public RectTransform parentRect;

    public RectTransform childRect;

    private int defaultOpenIndex = -1;

    private readonly List<RectTransform> parents = new List<RectTransform>();

    private readonly List<List<RectTransform>> children = new List<List<RectTransform>>();

    private readonly List<bool> opened = new List<bool>();

    private LuaFunction onParentClick;

    private LuaFunction onChildClick;

    // Builds the menu from the counts in s, without Lua callbacks.
    public void test(string s)
    {
        parentAndChildCountStr = s;
        Init(null, null, null, null);
    }

    // The parent left unfolded by the next Init; -1 folds them all.
    public void SetDefaultOpenIndex(int index)
    {
        defaultOpenIndex = index;
    }

    /// <summary>
    /// Calls onParentCreate(index, gameObject) for each parent and onChildCreate(parentIndex, index,
    /// gameObject) for each child; a click calls onParentClick(index, unfolded) or
    /// onChildClick(parentIndex, index).
    /// </summary>
    public void Init(LuaFunction onParentCreate, LuaFunction onChildCreate, LuaFunction onParentClick, LuaFunction onChildClick)
    {
        this.onParentClick = onParentClick;
        this.onChildClick = onChildClick;
        foreach (var list in children)
        {
            foreach (var c in list) Destroy(c.gameObject);
        }
        foreach (var p in parents) Destroy(p.gameObject);
        parents.Clear();
        children.Clear();
        opened.Clear();
        parentRect.gameObject.SetActive(false);
        childRect.gameObject.SetActive(false);

        string[] counts = parentAndChildCountStr.Split(',');
        for (int i = 0; i < counts.Length; i++)
        {
            int pi = i;
            var p = NewItem(parentRect, "parent" + i, () => ClickParent(pi));
            parents.Add(p);
            opened.Add(i == defaultOpenIndex);
            if (onParentCreate != null) onParentCreate.Call(i, p.gameObject);
            var list = new List<RectTransform>();
            children.Add(list);
            int n = int.Parse(counts[i].Trim());
            for (int j = 0; j < n; j++)
            {
                int cj = j;
                var c = NewItem(childRect, "child" + i + "_" + j, () => ClickChild(pi, cj));
                c.gameObject.SetActive(opened[i]);
                list.Add(c);
                if (onChildCreate != null) onChildCreate.Call(i, j, c.gameObject);
            }
        }
        Layout();
    }

    private RectTransform NewItem(RectTransform template, string itemName, UnityEngine.Events.UnityAction onClick)
    {
        var item = Instantiate(template, content);
        item.name = itemName;
        item.gameObject.SetActive(true);
        // Anchored and pivoted at the top, so that anchoredPosition.y counts down from content's top.
        item.anchorMin = new Vector2(item.anchorMin.x, 1);
        item.anchorMax = new Vector2(item.anchorMax.x, 1);
        item.pivot = new Vector2(item.pivot.x, 1);
        var button = item.GetComponent<Button>();
        if (button == null) button = item.gameObject.AddComponent<Button>();
        button.onClick.AddListener(onClick);
        return item;
    }

    private void ClickParent(int index)
    {
        bool open = !opened[index];
        if (open && isSingleOpen)
        {
            for (int i = 0; i < parents.Count; i++) SetOpen(i, false);
        }
        SetOpen(index, open);
        Layout();
        if (onParentClick != null) onParentClick.Call(index, open);
    }

    private void ClickChild(int parentIndex, int index)
    {
        if (onChildClick != null) onChildClick.Call(parentIndex, index);
    }

    private void SetOpen(int index, bool open)
    {
        opened[index] = open;
        foreach (var c in children[index]) c.gameObject.SetActive(open);
    }

    // Stacks the shown items from content's top and sets content's height to their total.
    private void Layout()
    {
        float y = 0;
        for (int i = 0; i < parents.Count; i++)
        {
            y = Place(parents[i], y);
            if (opened[i])
            {
                foreach (var c in children[i]) y = Place(c, y);
            }
        }
        content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, y);
    }

    private static float Place(RectTransform item, float y)
    {
        item.anchoredPosition = new Vector2(item.anchoredPosition.x, -y);
        return y + item.rect.height;
    }
}
