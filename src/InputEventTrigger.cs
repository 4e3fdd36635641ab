/*
 * Polls the left mouse button and the scroll wheel every frame and forwards pointer down, drag,
 * click and scroll to Lua functions registered for each EventTriggerType. AddEvent and RemoveEvent
 * keep a list of callbacks for each event type. Update runs a small press, optional drag, release
 * sequence and sends its results through the DispatchEvent overloads. It reads the global Input
 * state, so it reacts to presses anywhere on screen, not only over the attached object.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Inputfield上挂InputEventTrigger，可触发事件(处理3D事件)
public class InputEventTrigger : MonoBehaviour
{
    private Vector2 beginPos = Vector2.zero;
    private Vector2 lastPos = Vector2.zero;
    private Vector2 currPos = Vector2.zero;

    private bool dragging;
    private bool pressed;
    private float pressTime;

    /// <summary>
    /// Callbacks keyed by event type; a type's list is created on its first AddEvent and is kept
    /// even after its last callback is removed.
    /// </summary>
    private Dictionary<EventTriggerType, List<LuaFunction>> dictEventFunc =
        new Dictionary<EventTriggerType, List<LuaFunction>>();

    public void AddEvent(int evt, LuaFunction func)
    {
        // The int from Lua is cast without a range check, so callers must pass values that match
        // EventTriggerType members such as PointerDown or Drag.
        var et = (EventTriggerType) evt;
        List<LuaFunction> evtList;

        if (!dictEventFunc.ContainsKey(et))
        {
            dictEventFunc.Add(et, new List<LuaFunction>());
        }

        evtList = dictEventFunc[et];

        // The same LuaFunction is registered at most once per type; a repeated add only logs an
        // error and changes nothing.
        if (evtList.Contains(func))
        {
            Debug.LogError("Event Func Allready Exist, EventType = " + et);
            return;
        }

        evtList.Add(func);
    }

    public void RemoveEvent(int evt, LuaFunction func)
    {
        var et = (EventTriggerType) evt;
        if (!dictEventFunc.ContainsKey(et))
        {
            return;
        }

        var evtList = dictEventFunc[et];
        if (!evtList.Contains(func))
        {
            return;
        }

        evtList.Remove(func);
    }


    /// <summary>
    /// Calls every callback for the type in registration order; a type that has no list does
    /// nothing.
    /// </summary>
    private void DispatchEvent<T1>(EventTriggerType e, T1 p1)
    {
        List<LuaFunction>
            evtList = null;
        dictEventFunc.TryGetValue(e, out evtList);
        if (evtList != null)
        {
            for (int i = 0; i < evtList.Count; i++)
            {
                evtList[i].Call(p1);
            }
        }
    }

    private void DispatchEvent<T1, T2>(EventTriggerType e, T1 p1, T2 p2)
    {
        List<LuaFunction>
            evtList = null;
        dictEventFunc.TryGetValue(e, out evtList);
        if (evtList != null)
        {
            for (int i = 0; i < evtList.Count; i++)
            {
                evtList[i].Call(p1, p2);
            }
        }
    }


    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            lastPos = Input.mousePosition;
            beginPos = Input.mousePosition;

            // Mouse-down reports the screen position in pixels, and beginPos becomes the anchor
            // for the drag threshold.
            DispatchEvent(EventTriggerType.PointerDown, lastPos.x, lastPos.y);
        }

        if (Input.GetMouseButton(0))
        {
            currPos = Input.mousePosition;

            if (!dragging)
            {
                // 是否开始拖动
                float dis = (currPos - beginPos).sqrMagnitude;
                // The squared distance is compared, so a drag starts once the pointer moves more
                // than about 0.63 pixels from the press point; a 1-pixel move gives 1 > 0.4.
                if (dis > 0.4f)
                {
                    dragging = true;
                }
            }

            if (dragging)
            {
                // 派发拖拽事件
                Vector2 dir = currPos - lastPos;
                // Drag sends the delta since the previous frame, not the total offset: moving from
                // (100,50) to (104,47) sends (4,-3).
                DispatchEvent(EventTriggerType.Drag, dir.x, dir.y);
            }

            lastPos = currPos;
        }

        if (Input.GetMouseButtonUp(0))
        {
            pressed = false;
            if (!dragging)
            {
                // A click fires only if no drag started during the press, and it reports the last
                // polled position.
                DispatchEvent(EventTriggerType.PointerClick, lastPos.x, lastPos.y);
            }

            pressed = false;
            dragging = false;
            lastPos = Vector2.zero;
            currPos = Vector2.zero;
        }


        if (Input.mouseScrollDelta != Vector2.zero)
        {
            // Only the vertical wheel delta is passed on.
            DispatchEvent(EventTriggerType.Scroll, Input.mouseScrollDelta.y);
        }
    }
}
