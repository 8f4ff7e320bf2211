// Stand-in for DOTween (DG.Tweening, a tween plug-in DLL): DOTween.To, DOLocalMoveZ, DOScale and
// OnComplete. A tween moves its value linearly over the frames of its duration, then calls its
// completion. A hidden "[DOTween]" object, made on first use, advances the tweens in its Update.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    // Advances every running tween by Time.deltaTime each frame.
    internal sealed class DOTweenRunner : MonoBehaviour
    {
        private static DOTweenRunner instance;
        private static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (instance == null)
            {
                // A scene reset drops the runner; tweens of the old scene go with it.
                tweens.Clear();
                instance = new GameObject("[DOTween]").AddComponent<DOTweenRunner>();
            }
            tweens.Add(tween);
        }

        private void Update()
        {
            if (instance != this)
            {
                return;
            }
            foreach (Tween tween in tweens.ToArray())
            {
                bool done;
                try
                {
                    done = tween.Step(Time.deltaTime);
                }
                catch (Exception e)
                {
                    // A tween whose target has gone is dropped, as DOTween's safe mode does.
                    Debug.LogWarning("DOTween: tween dropped: " + e.Message);
                    done = true;
                }
                if (done)
                {
                    tweens.Remove(tween);
                }
            }
        }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal TweenCallback onComplete;
        private readonly float duration;
        private float elapsed;
        private bool started;

        internal Tween(float duration)
        {
            this.duration = duration;
            DOTweenRunner.Add(this);
        }

        // Reads the start value (on the first frame, as DOTween does).
        internal abstract void Begin();

        // Sets the value at fraction t (0..1) of the way.
        internal abstract void Apply(float t);

        internal virtual bool TargetGone { get { return false; } }

        // Returns true when the tween has ended.
        internal bool Step(float dt)
        {
            if (TargetGone)
            {
                return true;
            }
            if (!started)
            {
                started = true;
                Begin();
            }
            elapsed += dt;
            if (elapsed < duration)
            {
                Apply(elapsed / duration);
                return false;
            }
            Apply(1f);
            if (onComplete != null)
            {
                onComplete();
            }
            return true;
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener(float duration) : base(duration) { }
    }

    internal sealed class FloatTweener : Tweener
    {
        private readonly DOGetter<float> getter;
        private readonly DOSetter<float> setter;
        private readonly float end;
        private float start;

        internal FloatTweener(DOGetter<float> getter, DOSetter<float> setter, float end, float duration) : base(duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.end = end;
        }

        internal override void Begin() { start = getter(); }

        internal override void Apply(float t) { setter(start + (end - start) * t); }
    }

    internal sealed class Vector3Tweener : Tweener
    {
        private readonly Transform target;
        private readonly Func<Vector3> getter;
        private readonly Action<Vector3> setter;
        private readonly Vector3 end;
        private Vector3 start;

        internal Vector3Tweener(Transform target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration) : base(duration)
        {
            this.target = target;
            this.getter = getter;
            this.setter = setter;
            this.end = end;
        }

        internal override bool TargetGone { get { return target == null; } }

        internal override void Begin() { start = getter(); }

        internal override void Apply(float t) { setter(start + (end - start) * t); }
    }

    public class DOTween
    {
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new FloatTweener(getter, setter, endValue, duration);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            Vector3 end = target.localPosition;
            end.z = snapping ? (float)Math.Round(endValue) : endValue;
            // Only z moves: x and y are read again each frame so other changes to them stand.
            return new Vector3Tweener(target, () => target.localPosition,
                v => { Vector3 p = target.localPosition; p.z = v.z; target.localPosition = p; }, end, duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Vector3Tweener(target, () => target.localScale, v => target.localScale = v, endValue, duration);
        }
    }
}
