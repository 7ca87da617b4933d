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
    /// <summary>
    /// An unset ease stays Linear in this stub, while DOTween applies its default ease, OutQuad.
    /// </summary>
    Ease ease;
    Action complete;
    bool done;

    public Tweener SetDelay(float delay)
    {
        this.delay = delay;
        return this;
    }

    public Tweener SetEase(Ease ease)
    {
        this.ease = ease;
        return this;
    }

    public Tweener OnComplete(Action action)
    {
        complete = action;
        return this;
    }

    public void Kill(bool complete)
    {
        if (!done && complete)
        {
            target.color.a = to;
            this.complete?.Invoke();
        }
        done = true;
    }

    internal IEnumerator Run()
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
    public static Tweener DOFade(this Image target, float endValue, float duration)
    {
        var tweener = new Tweener(target, endValue, duration);
        MonoBehaviour.coroutines.Add(tweener.Run());
        return tweener;
    }
}
