// Stand-in for the NGUI user-interface package (no namespace, as in the package): widgets keep
// their text, sprite, colour, alpha and fill; the tweens move their value over their duration in
// Update, end on the target value and call their onFinished delegates. Nothing is drawn: the host's
// show prints the widgets.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();
    readonly Callback callback;
    public EventDelegate(Callback call) { callback = call; }
    public void Execute() => callback?.Invoke();

    public static EventDelegate Add(List<EventDelegate> list, Callback call)
    {
        foreach (var d in list) if (d.callback == call) return d;
        var ed = new EventDelegate(call);
        list.Add(ed);
        return ed;
    }

    public static bool Remove(List<EventDelegate> list, Callback call) => list.RemoveAll(d => d.callback == call) > 0;

    public static void Execute(List<EventDelegate> list)
    {
        foreach (var d in list.ToArray()) d.Execute();
    }
}

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
    public int width = 100, height = 100;

    public float alpha
    {
        get => color.a;
        set => color.a = value;
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public float fillAmount = 1;
}

public static class NGUITools
{
    /// <summary>Instantiates the prefab under the parent, keeping the prefab's local pose and the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        var go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        go.name = prefab.name;
        go.transform.SetParent(parent.transform, false);
        go.transform.localPosition = prefab.transform.localPosition;
        go.transform.localRotation = prefab.transform.localRotation;
        go.transform.localScale = prefab.transform.localScale;
        go.layer = parent.layer;
        return go;
    }
}

/// <summary>Keeps a UI object over a target in the game world.</summary>
public class UIFollowTarget : MonoBehaviour
{
    public Transform target;
    public Camera gameCamera;
    public Camera uiCamera;
    public Vector3 offsetToTarget;

    /// <summary>
    /// This stub leaves the object where it is while either camera is unset, and it keeps the
    /// object shown when the target is off screen; NGUI's UIFollowTarget looks up both cameras
    /// itself when they are unset, and it can hide the object while the target is out of view.
    /// </summary>
    void LateUpdate()
    {
        if (target == null || gameCamera == null || uiCamera == null) return;
        var viewport = gameCamera.WorldToViewportPoint(target.position + offsetToTarget);
        var p = uiCamera.ViewportToWorldPoint(viewport);
        p.z = transform.position.z;
        transform.position = p;
    }
}

/// <summary>Base of the tweens: moves a factor from 0 to 1 over duration and applies it.</summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
    /// <summary>Once ends at the target; Loop restarts; PingPong goes back and forth for ever;
    /// PingPongOnce goes to the target and back, then ends.</summary>
    public enum Style { Once, Loop, PingPong, PingPongOnce }

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public bool ignoreTimeScale = true;
    public float delay;
    public float duration = 1;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    float factor;
    float direction = 1;
    float waited;

    /// <summary>Finds or adds the tween on the object and restarts it from its current value.</summary>
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        var tween = go.GetComponent<T>() ?? go.AddComponent<T>();
        tween.duration = duration;
        tween.style = Style.Once;
        tween.method = Method.Linear;
        tween.factor = 0;
        tween.direction = 1;
        tween.waited = 0;
        tween.enabled = true;
        return tween;
    }

    /// <summary>A zero duration applies the target at once.</summary>
    protected void FinishIfInstant()
    {
        if (duration > 0) return;
        Sample(1);
        enabled = false;
    }

    void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (waited < delay) { waited += dt; return; }
        factor += direction * (duration > 0 ? dt / duration : 1);
        bool finished = false;
        switch (style)
        {
            case Style.Once:
                if (factor >= 1) { factor = 1; finished = true; }
                break;
            case Style.Loop:
                if (factor >= 1) factor -= (float)Math.Floor(factor);
                break;
            case Style.PingPong:
                if (factor >= 1) { factor = 2 - factor; direction = -1; }
                else if (factor <= 0) { factor = -factor; direction = 1; }
                break;
            case Style.PingPongOnce:
                if (factor >= 1) { factor = 2 - factor; direction = -1; }
                else if (factor <= 0 && direction < 0) { factor = 0; finished = true; }
                break;
        }
        Sample(factor);
        if (finished)
        {
            enabled = false;
            EventDelegate.Execute(onFinished);
        }
    }

    void Sample(float f) => OnUpdate(Ease(Mathf.Clamp01(f)));

    float Ease(float f)
    {
        switch (method)
        {
            case Method.EaseIn: return 1 - Mathf.Cos(f * Mathf.PI / 2);
            case Method.EaseOut: return Mathf.Sin(f * Mathf.PI / 2);
            // NGUI's EaseInOut is f - sin(2πf)/2π, while this stub uses a half cosine; both start
            // at 0 and end at 1, but the curve between differs slightly.
            case Method.EaseInOut: return (1 - Mathf.Cos(f * Mathf.PI)) / 2;
            default: return f;
        }
    }

    protected abstract void OnUpdate(float f);
}

public class TweenAlpha : UITweener
{
    public float from = 1, to = 1;

    public float value
    {
        get => GetComponent<UIWidget>() is UIWidget w ? w.alpha : to;
        set { if (GetComponent<UIWidget>() is UIWidget w) w.alpha = value; }
    }

    protected override void OnUpdate(float f) => value = Mathf.Lerp(from, to, f);

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        var t = Begin<TweenAlpha>(go, duration);
        t.from = t.value;
        t.to = alpha;
        t.FinishIfInstant();
        return t;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white, to = Color.white;

    public Color value
    {
        get => GetComponent<UIWidget>() is UIWidget w ? w.color : to;
        // This stub colours only a UIWidget: on an object without one, the setter does nothing and
        // the getter gives the target. NGUI's TweenColor also colours a light or a renderer's
        // material.
        set { if (GetComponent<UIWidget>() is UIWidget w) w.color = value; }
    }

    protected override void OnUpdate(float f) => value = Color.Lerp(from, to, f);

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        var t = Begin<TweenColor>(go, duration);
        t.from = t.value;
        t.to = color;
        t.FinishIfInstant();
        return t;
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from, to;
    public bool worldSpace;

    public Vector3 value
    {
        get => worldSpace ? transform.position : transform.localPosition;
        set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
    }

    protected override void OnUpdate(float f) => value = from + (to - from) * f;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        var t = Begin<TweenPosition>(go, duration);
        t.from = t.value;
        t.to = pos;
        t.FinishIfInstant();
        return t;
    }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one, to = Vector3.one;

    public Vector3 value
    {
        get => transform.localScale;
        set => transform.localScale = value;
    }

    protected override void OnUpdate(float f) => value = from + (to - from) * f;

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        var t = Begin<TweenScale>(go, duration);
        t.from = t.value;
        t.to = scale;
        t.FinishIfInstant();
        return t;
    }
}

public class TweenRotation : UITweener
{
    public Quaternion from = Quaternion.identity, to = Quaternion.identity;

    public Quaternion value
    {
        get => transform.localRotation;
        set => transform.localRotation = value;
    }

    protected override void OnUpdate(float f) => value = Quaternion.Slerp(from, to, f);

    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        var t = Begin<TweenRotation>(go, duration);
        t.from = t.value;
        t.to = rot;
        t.FinishIfInstant();
        return t;
    }
}
