// Stand-in for the Unity engine (UnityEngine.Events): runtime listeners, called in the order they were added.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        readonly List<Delegate> m_Calls = new List<Delegate>();

        protected void AddCall(Delegate call) { m_Calls.Add(call); }
        protected void RemoveCall(Delegate call) { m_Calls.Remove(call); }
        public void RemoveAllListeners() { m_Calls.Clear(); }

        // A snapshot, so listeners added or removed during an invoke take effect on the next one.
        protected Delegate[] Calls { get { return m_Calls.ToArray(); } }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddCall(call); }

        public void Invoke()
        {
            foreach (UnityAction call in Calls) call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddCall(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in Calls) call(arg0);
        }
    }
}
