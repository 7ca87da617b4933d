// Stand-in for DOTween: the image fade this game uses, a coroutine of the engine stand-in.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening;

public enum Ease
{
    Linear,
    InOutQuart
}

public class Tweener(Image target, float to, float duration)
{
    float delay, time;
    Ease ease;
    Action complete;
    bool done;

    public Tweener SetDelay(float delay) => With(() => this.delay = delay);
    public Tweener SetEase(Ease ease) => With(() => this.ease = ease);
    public Tweener OnComplete(Action action) => With(() => complete = action);

    Tweener With(Action set)
    {
        set();
        return this;
    }

    internal Tweener Start() => With(() => MonoBehaviour.coroutines.Add(Run()));

    public void Kill(bool complete)
    {
        if (!done && (done = true) && complete)
        {
            target.color.a = to;
            this.complete?.Invoke();
        }
    }

    IEnumerator Run()
    {
        while (!done && (time += Time.deltaTime) < delay)
            yield return null;
        for (var from = target.color.a; !done; time += Time.deltaTime)
        {
            var t = Math.Min(1, (time - delay) / duration);
            target.color.a = from + (to - from) * (ease == Ease.Linear ? t : t < .5f ? 8 * t * t * t * t : 1 - MathF.Pow(2 - 2 * t, 4) / 2);
            if (t == 1)
                Kill(true);
            yield return null;
        }
    }
}

public static class DOTweenModuleUI
{
    public static Tweener DOFade(this Image target, float endValue, float duration) => new Tweener(target, endValue, duration).Start();
}
