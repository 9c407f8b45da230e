// Stand-in for the LeanTween tweening plug-in: a small working tween engine written for this project
// from the calls in src/. It is not the plug-in maker's code. Only the members src/ calls exist.
// Host hooks: LeanTween.Tick() (the engine calls it once per frame, after Updates and coroutines)
// and LeanTween.Reset() (drops every tween).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>Easing curves named in src/, plus linear (the default).</summary>
public enum LeanTweenType { linear, easeInOutSine, easeInOutBounce, easeOutBack, easeSpring, easeInCubic, easeOutQuint }

/// <summary>One running tween; the set* calls configure it and return it for chaining.</summary>
public class LTDescr {
    internal GameObject owner;
    internal float time, delay, elapsed;
    internal bool ignoreTimeScale, started, backward, done, pingPong;
    /// <summary>Legs still to run (one leg = from-to or to-from); below 0 runs without end.</summary>
    internal int legs = 1;
    internal LeanTweenType ease = LeanTweenType.linear;
    internal Action begin;          // captures the start value when the tween starts (after its delay)
    internal Action<float> apply;   // sets the value at progress p (0 = start, 1 = end, may overshoot)

    public LTDescr setEase(LeanTweenType e) { ease = e; return this; }
    public LTDescr setDelay(float d) { delay = d; return this; }
    public LTDescr setIgnoreTimeScale(bool b) { ignoreTimeScale = b; return this; }
    /// <summary>n there-and-back trips; 0 loops without end.</summary>
    public LTDescr setLoopPingPong(int n) { pingPong = true; legs = n <= 0 ? -1 : 2 * n; return this; }
    /// <summary>Restarts from the start value after each pass, without end.</summary>
    public LTDescr setLoopClamp() { pingPong = false; legs = -1; return this; }
    /// <summary>n passes restarting from the start value; a negative n repeats without end.</summary>
    public LTDescr setRepeat(int n) { pingPong = false; legs = n < 0 ? -1 : Math.Max(n, 1); return this; }

    /// <summary>Advances by dt seconds; returns false once the tween is finished.</summary>
    internal bool Advance(float dt) {
        if (delay > 0f) {
            delay -= dt;
            if (delay > 0f) return true;
            dt = -delay;
            delay = 0f;
        }
        if (!started) { started = true; begin(); }
        elapsed += dt;
        while (elapsed >= time - 1e-5f) {
            if (legs == 1) { apply(backward ? 0f : 1f); return false; }
            if (legs > 0) legs--;
            elapsed = Math.Max(0f, elapsed - time);
            if (pingPong) backward = !backward;
        }
        float t = elapsed / time;
        apply(LeanTween.Ease(ease, backward ? 1f - t : t));
        return true;
    }
}

public static class LeanTween {
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    // ---- host hooks ----

    /// <summary>Advances every tween one frame (unscaled step for tweens that ignore time scale).</summary>
    public static void Tick() {
        var now = tweens.ToArray();
        foreach (var d in now) {
            if (d.done) continue;
            if (d.owner == null) { d.done = true; continue; } // destroyed objects are dropped silently
            if (!d.Advance(d.ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime)) d.done = true;
        }
        tweens.RemoveAll(d => d.done);
    }

    /// <summary>Drops every tween.</summary>
    public static void Reset() { tweens.Clear(); }

    // ---- tweens src/ starts ----

    public static LTDescr move(GameObject go, Vector3 to, float time) {
        Transform tr = go.transform;
        Vector3 from = Vector3.zero;
        return Add(go, time, () => from = tr.position, p => tr.position = Lerp(from, to, p));
    }

    /// <summary>Moves a UI element's local (anchored) position.</summary>
    public static LTDescr move(RectTransform rt, Vector3 to, float time) {
        Vector3 from = Vector3.zero;
        return Add(rt.gameObject, time, () => from = rt.localPosition, p => rt.localPosition = Lerp(from, to, p));
    }

    public static LTDescr scaleX(GameObject go, float to, float time) {
        Transform tr = go.transform;
        float from = 0f;
        return Add(go, time, () => from = tr.localScale.x, p => {
            Vector3 s = tr.localScale; s.x = from + (to - from) * p; tr.localScale = s;
        });
    }

    public static LTDescr scaleY(GameObject go, float to, float time) {
        Transform tr = go.transform;
        float from = 0f;
        return Add(go, time, () => from = tr.localScale.y, p => {
            Vector3 s = tr.localScale; s.y = from + (to - from) * p; tr.localScale = s;
        });
    }

    /// <summary>Turns by <paramref name="add"/> degrees about the object's own axis.</summary>
    public static LTDescr rotateAround(GameObject go, Vector3 axis, float add, float time) {
        return RotateAround(go.transform, axis, add, time);
    }

    public static LTDescr rotateAround(RectTransform rt, Vector3 axis, float add, float time) {
        return RotateAround(rt, axis, add, time);
    }

    /// <summary>Fades the colour of the UI Text on the element.</summary>
    public static LTDescr textColor(RectTransform rt, Color to, float time) {
        Text txt = rt.gameObject.GetComponent<Text>();
        Color from = to;
        return Add(rt.gameObject, time, () => { if (txt != null) from = txt.color; }, p => {
            if (txt != null)
                txt.color = new Color(from.r + (to.r - from.r) * p, from.g + (to.g - from.g) * p,
                    from.b + (to.b - from.b) * p, from.a + (to.a - from.a) * p);
        });
    }

    public static void cancel(GameObject go) {
        foreach (var d in tweens)
            if (ReferenceEquals(d.owner, go)) d.done = true;
        tweens.RemoveAll(d => d.done);
    }

    // ---- internals ----

    static LTDescr RotateAround(Transform tr, Vector3 axis, float add, float time) {
        Quaternion from = Quaternion.identity;
        return Add(tr.gameObject, time, () => from = tr.localRotation,
            p => tr.localRotation = from * Quaternion.AngleAxis(add * p, axis));
    }

    /// <summary>Zero-duration tweens apply their end value at once and are not kept.</summary>
    static LTDescr Add(GameObject owner, float time, Action begin, Action<float> apply) {
        var d = new LTDescr { owner = owner, time = time, begin = begin, apply = apply };
        if (time <= 0f) {
            d.started = d.done = true;
            begin();
            apply(1f);
            return d;
        }
        tweens.Add(d);
        return d;
    }

    static Vector3 Lerp(Vector3 a, Vector3 b, float p) {
        return new Vector3(a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p);
    }

    /// <summary>Maps linear progress t (0..1) through the named curve.</summary>
    internal static float Ease(LeanTweenType type, float t) {
        switch (type) {
            case LeanTweenType.easeInOutSine: return -(float)(Math.Cos(Math.PI * t) - 1.0) / 2f;
            case LeanTweenType.easeInCubic: return t * t * t;
            case LeanTweenType.easeOutQuint: { float u = 1f - t; return 1f - u * u * u * u * u; }
            case LeanTweenType.easeOutBack: {
                const float s = 1.70158f;
                float u = t - 1f;
                return 1f + (s + 1f) * u * u * u + s * u * u;
            }
            case LeanTweenType.easeInOutBounce:
                return t < 0.5f ? (1f - BounceOut(1f - 2f * t)) / 2f : (1f + BounceOut(2f * t - 1f)) / 2f;
            case LeanTweenType.easeSpring:
                // A damped oscillation about the end value: 0 at t = 0, exactly 1 at t = 1.
                return 1f - (float)(Math.Cos(t * Math.PI * 2.5) * Math.Exp(-4.0 * t));
            default: return t;
        }
    }

    static float BounceOut(float x) {
        const float n = 7.5625f, d = 2.75f;
        if (x < 1f / d) return n * x * x;
        if (x < 2f / d) { x -= 1.5f / d; return n * x * x + 0.75f; }
        if (x < 2.5f / d) { x -= 2.25f / d; return n * x * x + 0.9375f; }
        x -= 2.625f / d;
        return n * x * x + 0.984375f;
    }
}
