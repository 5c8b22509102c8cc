// Stand-in for DOTween's Tween, Tweener and TweenCallback (DG.Tweening): tweens run on the engine's frame hook, scaled or unscaled.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();

        internal readonly float duration;
        internal Object target;
        internal bool isIndependentUpdate;
        internal TweenCallback onComplete;
        float elapsed;

        static Tween()
        {
            EngineHost.Frame += Advance;
            EngineHost.Cleared += running.Clear;
        }

        internal Tween(float duration, Object target)
        {
            this.duration = duration;
            this.target = target;
            running.Add(this);
        }

        protected virtual void Apply(float t) { }

        static void Advance(float scaledDt, float unscaledDt)
        {
            foreach (Tween tween in running.ToArray())
            {
                if (!running.Contains(tween)) continue;
                if ((object)tween.target != null && tween.target == null)
                {
                    running.Remove(tween);
                    continue;
                }
                tween.elapsed += tween.isIndependentUpdate ? unscaledDt : scaledDt;
                bool finished = tween.elapsed >= tween.duration;
                tween.Apply(finished || tween.duration <= 0f ? 1f : tween.elapsed / tween.duration);
                if (!finished) continue;
                running.Remove(tween);
                if (tween.onComplete != null) tween.onComplete();
            }
        }
    }

    public class Tweener : Tween
    {
        readonly System.Func<Vector3> getter;
        readonly System.Action<Vector3> setter;
        readonly Vector3 endValue;
        Vector3 startValue;
        bool started;

        internal Tweener(Object target, System.Func<Vector3> getter, System.Action<Vector3> setter, Vector3 endValue, float duration)
            : base(duration, target)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
        }

        protected override void Apply(float t)
        {
            if (!started)
            {
                startValue = getter();
                started = true;
            }
            // Always linear in t here, whereas DOTween eases with OutQuad unless told otherwise.
            setter(startValue + (endValue - startValue) * t);
        }
    }
}
