// Stand-in for the DOTween tween library (DG.Tweening): plain, linear tweens advanced once a frame by a hidden
// component, and sequences that play their tweens one after the other. As in DOTween, a sequence takes appends
// only until it starts, on the first update after its creation.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public abstract class ABSSequentiable
    {
    }

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public abstract class Tween : ABSSequentiable
    {
        internal bool autoKill = true;
        internal bool started;

        // Advances by dt and returns the time left over once the tween is complete, or a negative number.
        internal abstract float Advance(float dt);
    }

    public sealed class Tweener : Tween
    {
        readonly DOSetter<float> m_Setter;
        readonly float m_From, m_To, m_Duration;
        float m_Elapsed;

        internal Tweener(DOSetter<float> setter, float from, float to, float duration)
        {
            m_Setter = setter;
            m_From = from;
            m_To = to;
            m_Duration = duration;
        }

        internal override float Advance(float dt)
        {
            m_Elapsed += dt;
            float t = m_Duration <= 0f ? 1f : Mathf.Clamp01(m_Elapsed / m_Duration);
            m_Setter(m_From + (m_To - m_From) * t);
            return m_Elapsed >= m_Duration ? m_Elapsed - m_Duration : -1f;
        }
    }

    public sealed class Sequence : Tween
    {
        readonly Queue<Tween> m_Queue = new Queue<Tween>();

        public Sequence Append(Tween t)
        {
            if (started)
            {
                Debug.LogWarning("DOTween: a Sequence can't take new elements once it has started");
                return this;
            }
            DOTween.s_Playing.Remove(t);
            m_Queue.Enqueue(t);
            if (!DOTween.s_Playing.Contains(this)) DOTween.s_Playing.Add(this);
            return this;
        }

        internal override float Advance(float dt)
        {
            while (m_Queue.Count > 0)
            {
                dt = m_Queue.Peek().Advance(dt);
                if (dt < 0f) return -1f;
                m_Queue.Dequeue();
            }
            return dt;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> s_Playing = new List<Tween>();
        static DOTweenComponent s_Component;

        public static Sequence Sequence()
        {
            var s = new Sequence();
            Play(s);
            return s;
        }

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            var t = new Tweener(setter, startValue, endValue, duration);
            Play(t);
            return t;
        }

        static void Play(Tween t)
        {
            if (s_Component == null)
            {
                s_Playing.Clear();
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                s_Component = go.AddComponent<DOTweenComponent>();
            }
            s_Playing.Add(t);
        }

        // Called once a frame: a complete tween stops, and is forgotten unless auto-kill is off.
        internal static void Update(float dt)
        {
            foreach (var t in s_Playing.ToArray())
            {
                t.started = true;
                if (t.Advance(dt) >= 0f && t.autoKill) s_Playing.Remove(t);
            }
        }
    }

    sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class TweenExtensions
    {
        // With complete, the tween first jumps to its end values.
        public static void Kill(this Tween t, bool complete = false)
        {
            if (complete) t.Advance(float.MaxValue);
            t.started = true;
            DOTween.s_Playing.Remove(t);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }
    }
}
