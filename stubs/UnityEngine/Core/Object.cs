// Stand-in for the Unity engine (UnityEngine.Object): plain, with Unity's `==` where a destroyed object equals null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        readonly int m_InstanceId = ++s_NextId;
        string m_Name = "";
        internal bool m_Destroyed;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public override int GetHashCode() { return m_InstanceId; }
        public override bool Equals(object other) { return this == other as Object; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (!IsNull(obj)) EngineHost.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj)) obj.DestroyNow();
        }

        /// <summary>
        /// Does nothing here; Unity keeps the object alive when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        // Marks the object destroyed; GameObject and Component extend this with their messages.
        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        public static Object Instantiate(Object original, Transform parent)
        {
            var copy = Instantiate(original);
            var t = copy is GameObject g ? g.transform : (copy as Component)?.transform;
            if (t != null) t.SetParent(parent, false);
            return copy;
        }

        // Copies a GameObject (a component's, for a component) as Unity does: with its whole hierarchy and components,
        // references inside the copied hierarchy pointing at their copies. The project copies nothing else.
        public static Object Instantiate(Object original)
        {
            // Unity copies any Object; here anything but a GameObject or Component leaves source
            // null, and the next line throws.
            var source = original is Component c ? c.gameObject : original as GameObject;
            var map = new Dictionary<Object, Object>();
            var copy = source.CloneHierarchy(null, map);
            copy.name = source.name + "(Clone)";
            foreach (var pair in map) RemapFields(pair.Value, map);
            copy.ActivateHierarchy();
            return original is Component ? map[original] : copy;
        }

        internal Object CloneObject()
        {
            var copy = (Object)MemberwiseClone();
            typeof(Object).GetField("m_InstanceId", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(copy, ++s_NextId);
            copy.OnCloned();
            return copy;
        }

        // Lets a type give its copy its own collections.
        internal virtual void OnCloned() { }

        static void RemapFields(Object target, Dictionary<Object, Object> map)
        {
            for (var type = target.GetType(); type != typeof(Object) && type != null; type = type.BaseType)
            {
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Object).IsAssignableFrom(f.FieldType))
                    {
                        var v = f.GetValue(target) as Object;
                        if (!ReferenceEquals(v, null) && map.TryGetValue(v, out var nv)) f.SetValue(target, nv);
                    }
                    else if (f.FieldType.IsArray && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()) && f.GetValue(target) is Array arr)
                    {
                        var na = (Array)arr.Clone();
                        for (int i = 0; i < na.Length; i++)
                            if (na.GetValue(i) is Object o && map.TryGetValue(o, out var no)) na.SetValue(no, i);
                        f.SetValue(target, na);
                    }
                    else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)
                        && typeof(Object).IsAssignableFrom(f.FieldType.GetGenericArguments()[0]) && f.GetValue(target) is IList list)
                    {
                        var nl = (IList)Activator.CreateInstance(f.FieldType);
                        foreach (var item in list) nl.Add(item is Object o && map.TryGetValue(o, out var no) ? no : item);
                        f.SetValue(target, nl);
                    }
                }
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            var all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var go in GameObject.s_All.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T t) found.Add(t);
                foreach (var comp in go.m_Components)
                    if (comp is T tc && !comp.m_Destroyed) found.Add(tc);
            }
            return found.ToArray();
        }
    }
}
