/*
 * Lets Lua functions subscribe to EventTrigger events on a UI object. The class is a Graphic that
 * builds an empty mesh and ignores dirty calls, so the object can receive raycasts without drawing
 * anything. Event ids arrive as ints and are cast to EventTriggerType. Each type gets one
 * TriggerEntry in the sibling EventTrigger, created on first use. On destroy, every listener is
 * removed and the trigger list is emptied.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

[RequireComponent(typeof(EventTrigger))]
public class UIEventTrigger : Graphic
{
    public class TriggerEntry : EventTrigger.Entry
    {
        /// <summary>
        /// Maps each LuaFunction to the UnityAction that wraps it. UnityEvent.RemoveListener needs
        /// the same delegate instance that was added, and a freshly built lambda would not match.
        /// </summary>
        private Dictionary<LuaFunction, UnityAction<BaseEventData>> dictFunc = new Dictionary<LuaFunction, UnityAction<BaseEventData>>();

        public TriggerEntry()
            : base()
        {
        }

        public void AddListener(LuaFunction func)
        {
            // A duplicate function is logged and ignored, so each Lua function is called at most
            // once per event.
            if (dictFunc.ContainsKey(func))
            {
                Debug.LogError("LuaFunction allready exist!");
                return;
            }

            UnityAction<BaseEventData> action = new UnityAction<BaseEventData>(
                (BaseEventData data) => { func.Call(data); }
            );
            dictFunc.Add(func, action);
            callback.AddListener(action);
        }

        public void RemoveListener(LuaFunction func)
        {
            if (!dictFunc.ContainsKey(func))
            {
                Debug.LogError("LuaFunction not exist!");
                return;
            }

            UnityAction<BaseEventData> action = dictFunc[func];
            callback.RemoveListener(action);
            dictFunc.Remove(func);
        }

        public void RemoveAllListener()
        {
            callback.RemoveAllListeners();
            dictFunc.Clear();
        }
    }

    private EventTrigger trigger;

    public override void SetMaterialDirty() { }

    public override void SetVerticesDirty() { }

    protected override void OnPopulateMesh(VertexHelper vh)
    {
        vh.Clear();
    }

    protected override void Awake()
    {
        base.Awake();
        trigger = GetComponent<EventTrigger>();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        RemoveAllListeners();
    }

    /// <summary>
    /// Linear search that returns the first entry with this event id, or null when the type has not
    /// been used yet.
    /// </summary>
    TriggerEntry GetEntry(EventTriggerType e)
    {
        var list = trigger.triggers;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].eventID == e)
            {
                return (TriggerEntry)list[i];
            }
        }
        return null;
    }

    public void AddListener(int evt, LuaFunction func)
    {
        EventTriggerType eventType = (EventTriggerType)evt;
        TriggerEntry entry = GetEntry(eventType);
        if (entry == null)
        {
            entry = new TriggerEntry();
            entry.eventID = eventType;
            trigger.triggers.Add(entry);
        }
        entry.AddListener(func);
    }

    public void SetListener(int evt, LuaFunction func)
    {
        EventTriggerType eventType = (EventTriggerType)evt;
        TriggerEntry entry = GetEntry(eventType);
        if (entry == null)
        {
            entry = new TriggerEntry();
            entry.eventID = eventType;
            trigger.triggers.Add(entry);
        }

        // Existing listeners are cleared first, so func becomes the only handler for this event
        // type.
        entry.RemoveAllListener();
        entry.AddListener(func);
    }

    public void RemoveListener(int evt, LuaFunction func)
    {
        EventTriggerType eventType = (EventTriggerType)evt;
        TriggerEntry entry = GetEntry(eventType);
        if (entry == null)
        {
            Debug.LogError("UIEventTrigger, Entry not exist!");
            return;
        }
        entry.RemoveListener(func);
    }

    public void RemoveAllListeners()
    {
        var list = trigger.triggers;
        for (int i = 0; i < list.Count; i++)
        {
            ((TriggerEntry)list[i]).RemoveAllListener();
        }
        // Entries are dropped after their listeners are cleared, so a later AddListener creates a
        // fresh entry.
        trigger.triggers.Clear();
    }
}
