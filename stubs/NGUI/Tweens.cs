// Stand-in for NGUI's tweens: each really moves its value from 'from' to 'to' over its duration
// on the frame loop, then calls its onFinished delegates.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    /// <summary>
    /// NGUI's own Method enum also has BounceIn and BounceOut; this stub offers only these four
    /// curves.
    /// </summary>
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
    public enum Style { Once, Loop, PingPong }

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    private float factor;
    private float amountPerDelta = 1f;
    private float startTime = -1f;

    protected virtual void Start() { Update(); }

    protected void Update()
    {
        float now = ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
        if (startTime < 0f) startTime = now + delay;
        if (now < startTime) return;
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        float step = duration > 0f ? delta / duration : 1000f;
        factor += amountPerDelta * step;
        if (style == Style.Loop)
        {
            if (factor > 1f) factor -= Mathf.Floor(factor);
        }
        else if (style == Style.PingPong)
        {
            if (factor > 1f) { factor = 1f - (factor - 1f); amountPerDelta = -amountPerDelta; }
            else if (factor < 0f) { factor = -factor; amountPerDelta = -amountPerDelta; }
        }
        if (style == Style.Once && (factor > 1f || factor < 0f))
        {
            factor = Mathf.Clamp01(factor);
            Sample(factor, true);
            enabled = false;
            EventDelegate.Execute(onFinished);
            return;
        }
        Sample(factor, false);
    }

    public void Sample(float f, bool isFinished)
    {
        float val = Mathf.Clamp01(f);
        if (method == Method.EaseIn) val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
        else if (method == Method.EaseOut) val = Mathf.Sin(0.5f * Mathf.PI * val);
        else if (method == Method.EaseInOut) val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
        // NGUI passes the eased value through the tween's animationCurve before OnUpdate; this
        // stub has no curve and passes the value straight on.
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void Play(bool forward)
    {
        amountPerDelta = forward ? Mathf.Abs(amountPerDelta) : -Mathf.Abs(amountPerDelta);
        startTime = -1f;
        enabled = true;
    }

    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }

    public void Reset()
    {
        factor = amountPerDelta < 0f ? 1f : 0f;
        startTime = -1f;
        Sample(factor, false);
    }
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float f, bool isFinished) { transform.localPosition = from + (to - from) * f; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(float f, bool isFinished) { transform.localScale = from + (to - from) * f; }
}

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(float f, bool isFinished)
    {
        transform.localRotation = Quaternion.Euler(from + (to - from) * f);
    }
}

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float f, bool isFinished)
    {
        foreach (UIWidget w in GetComponents<UIWidget>()) w.alpha = from + (to - from) * f;
    }
}

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(float f, bool isFinished)
    {
        foreach (UIWidget w in GetComponents<UIWidget>()) w.color = Color.Lerp(from, to, f);
    }
}

public class TweenVolume : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(float f, bool isFinished)
    {
        AudioSource source = GetComponent<AudioSource>();
        if (source != null) source.volume = from + (to - from) * f;
    }
}
