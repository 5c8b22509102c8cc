/*
 * Sells ad removal through the SDK. On pointer release it bills key, and BuySucceeded stores a
 * PlayerPrefs flag and adds coinNumber coins. It also turns off banner, house and interstitial
 * ads, shows the tip widget and closes the panel. While FirstPurchaseSingleton's
 * FirstPurchaseReward is false, the tip is queued as that singleton's follow-up action and direct
 * showing is switched off. showedItemAniamtor true means the tip may still be shown, and showing
 * it sets it false.
 */
using milaTor.Widget;
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;
using UnityEngine.Events;

public class UsdRemoveADButton : ZallalinComponent, IPointerUpHandler
{
    public string key = "RemoveAD";
    public int coinNumber = 60000;
    public UnityEvent closeAdditionAction = new UnityEvent();
    public bool showedItemAniamtor = true;

    void Start()
    {
        UITween.HideTween("RemoveAdPanel");
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if(!FirstPurchaseSingleton.instance.FirstPurchaseReward)
        {
            showedItemAniamtor = false;
            FirstPurchaseSingleton.instance.actionAfterFirstRewardTip = ShowItemAniamtorWithoutCheck;
        }

        ZallalinSDK.Instance().BillItem(this, key);
    }

    public override void BuySucceeded()
    {
        PlayerPrefs.SetInt("RemoveLargeHouseAD", 1);
        Main.Sington().GetUserData().money += coinNumber;
        ZallalinSDK.Instance().CloseAdMobeBannerAllTheTime();
        ZallalinSDK.Instance().CloseHouseAdAllTheTime();
        ZallalinSDK.Instance().CloseAdMobeInterstitialAllTheTime();
        ShowItemAniamtor();
        Close();
    }
    
    public void Close()
    {
        UITween.HideTween("RemoveAdPanel");

        if (closeAdditionAction != null)
        {
            closeAdditionAction.Invoke();
        }
    }

    public void ShowItemAniamtor()
    {
        if (!showedItemAniamtor)
            return;
        ShowItemAniamtorWithoutCheck();
    }
    public void ShowItemAniamtorWithoutCheck()
    {
        // This half-second delay is not linked to the object, so the tip still opens if the button
        // is destroyed meanwhile.
        DOVirtual.DelayedCall(0.5f, () => { ShowItemAniamtorWithoutDelay(); });
    }

    void ShowItemAniamtorWithoutDelay()
    {
        showedItemAniamtor = false;
        WidgetManager.Instance.Push(WidgetName.RemoveAdTipPanel, true, true, false, false);
        var RemoveAD = WidgetManager.Instance.GetWidget(WidgetName.RemoveAdTipPanel) as RemoveAdTipW;
    }
}
