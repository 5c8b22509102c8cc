/*
 * Slides UI elements between their authored local position, taken as shown, and targetPosition,
 * with a static list so tweens can be driven by name. Each frame, progress moves toward 1 (shown)
 * or 0 (hidden) and the position is lerped; the static calls only set that goal, or also jump to
 * it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITween : MonoBehaviour
{
    public string tweenName;
    public Vector3 targetPosition;
    public float duration = 0.3f;
    public bool isShow = true;

    private static List<UITween> tweens = new List<UITween>();
    private Vector3 showPosition;
    private float progress;

    void Awake()
    {
        showPosition = transform.localPosition;
        progress = isShow ? 1 : 0;
        Apply();
        // Awake runs only once the object has been active, so a tween that was never activated is
        // missing here and ignores the named calls.
        tweens.Add(this);
    }

    void OnDestroy()
    {
        tweens.Remove(this);
    }

    void Update()
    {
        float goal = isShow ? 1 : 0;
        if (progress != goal)
        {
            // Real time, so slides still run at timeScale 0; with duration 0.3, a 1/60 s frame
            // adds about 0.056.
            float step = Time.unscaledDeltaTime / duration;
            progress = Mathf.Clamp01(isShow ? progress + step : progress - step);
            Apply();
        }
    }

    void Apply()
    {
        transform.localPosition = Vector3.Lerp(targetPosition, showPosition, progress);
    }

    static void Play(string name, bool show, bool atOnce)
    {
        // All registered tweens with this name change together, even across panels.
        foreach (UITween tween in tweens)
        {
            if (tween.tweenName == name)
            {
                tween.isShow = show;
                if (atOnce)
                {
                    tween.progress = show ? 1 : 0;
                    tween.Apply();
                }
            }
        }
    }

    public static void ShowTween(string name)
    {
        Play(name, true, false);
    }

    public static void HideTween(string name)
    {
        Play(name, false, false);
    }

    public static void SetTweenShow(string name)
    {
        Play(name, true, true);
    }

    public static void SetTweenTarget(string name)
    {
        Play(name, false, true);
    }
}
