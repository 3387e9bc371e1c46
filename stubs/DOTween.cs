// Small working replacement for the DOTween library: linear fades, intervals and sequences, on
// scaled or unscaled time.
using System;
using System.Collections.Generic;
using UnityEngine;
namespace DG.Tweening;

public delegate void TweenCallback();

public abstract class Tween
{
    internal bool isIndependentUpdate;
    internal TweenCallback onStart;
    internal TweenCallback onComplete;
    private bool done;

    public void Play() => DOTween.playing.Add(this);
    public void Complete(bool withCallbacks) => Advance(float.PositiveInfinity, withCallbacks);

    /// <summary>
    /// Returns the seconds left over once the tween has ended, else a negative number.
    /// </summary>
    internal float Advance(float seconds, bool withCallbacks)
    {
        if (done)
        {
            return seconds;
        }
        if (withCallbacks)
        {
            onStart?.Invoke();
        }
        onStart = null;
        seconds = Run(seconds, withCallbacks);
        done = seconds >= 0;
        if (done)
        {
            DOTween.playing.Remove(this);
            if (withCallbacks)
            {
                onComplete?.Invoke();
            }
        }
        return seconds;
    }
    protected abstract float Run(float seconds, bool withCallbacks);
}

/// <summary>
/// Fades the target's alpha from its value at the start; without a target it is an interval.
/// </summary>
public class Tweener(CanvasGroup target, float endValue, float duration) : Tween
{
    private float startValue;
    private float elapsed;

    protected override float Run(float seconds, bool withCallbacks)
    {
        if (elapsed == 0 && target != null)
        {
            startValue = target.alpha;
        }
        elapsed += seconds;
        if (target != null)
        {
            target.alpha = startValue + (endValue - startValue) * Math.Min(elapsed / duration, 1);
        }
        return elapsed - duration;
    }
}

public class Sequence : Tween
{
    private readonly List<Tween> parts = new List<Tween>();
    private int current;

    public Sequence Append(Tween tween)
    {
        parts.Add(tween);
        return this;
    }
    public Sequence AppendInterval(float interval) => Append(new Tweener(null, 0, interval));

    protected override float Run(float seconds, bool withCallbacks)
    {
        while (current < parts.Count && (seconds = parts[current].Advance(seconds, withCallbacks)) >= 0)
        {
            current++;
        }
        return seconds;
    }
}

public static class DOTween
{
    internal static readonly List<Tween> playing = new List<Tween>();

    public static Sequence Sequence() => new Sequence();
    public static void CompleteAll(bool withCallbacks) => new List<Tween>(playing).ForEach(tween => tween.Complete(withCallbacks));
    internal static void Update(float seconds) => new List<Tween>(playing).ForEach(tween => tween.Advance(tween.isIndependentUpdate ? seconds : seconds * Time.timeScale, true));
    public static T SetUpdate<T>(this T tween, bool isIndependentUpdate) where T : Tween
    {
        tween.isIndependentUpdate = isIndependentUpdate;
        return tween;
    }
    public static T OnStart<T>(this T tween, TweenCallback action) where T : Tween
    {
        tween.onStart = action;
        return tween;
    }
    public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
    {
        tween.onComplete = action;
        return tween;
    }
    public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) => new Tweener(target, endValue, duration);
}
