/*
 * Runs a timed reward tip. itemAnimDelay after Start it plays the optional UiAnimation.
 * infoShowDuration later it hides the named tween, and itemAnimDuration after that it pops the top
 * widget. With the defaults the tip closes about 6.5 seconds after Start. Each delay is linked to
 * this object, so destroying it cancels any steps still pending.
 */
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
using DG.Tweening;

public class ItemsTipW : Widget {

    public float infoShowDuration = 4.0f;
    public float itemAnimDelay = 0.5f;
    public float itemAnimDuration = 2.0f;
    public Image[] icons;
    public UiAnimation uiAnimation;
    public Text priceText;
    public string hideItemTweenName = "Congratulation";

    /// <summary>
    /// The empty override replaces Widget's Awake, so the base Awake does not run.
    /// </summary>
    protected override void Awake()
    {
    }

    protected virtual void Start()
    {
        DOVirtual.DelayedCall(itemAnimDelay, PlayAnim).SetLink(gameObject);
    }

    void OnDestroy()
    {
        DestroyWidget();
    }

    public void SetIcons(params Sprite[] targetIcons)
    {
        // icons must hold at least as many entries as the sprites passed in, or the loop indexes
        // past its end.
        for (int i = 0; i < targetIcons.Length; i++)
        {
            icons[i].sprite = targetIcons[i];
        }
    }

    public void SetText(Text text)
    {
        priceText.text = text.text;
    }

    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        if(uiAnimation != null)
            uiAnimation.StartPlay();

        DOVirtual.DelayedCall(infoShowDuration, () => { PlayItemAnim(); }).SetLink(gameObject);
    }

    protected virtual void PlayItemAnim()
    {
        if(!string.IsNullOrEmpty(hideItemTweenName))
            UITween.HideTween(hideItemTweenName);
        DOVirtual.DelayedCall(itemAnimDuration, () => { PlayItemAnimFinish(); }).SetLink(gameObject);
    }

    protected virtual void PlayItemAnimFinish()
    {
        CloseTip();
    }

    public void CloseTip()
    {
        // Pops whatever widget is on top of the WidgetManager stack.
        WidgetManager.Instance.Pop(true);
    }
}
