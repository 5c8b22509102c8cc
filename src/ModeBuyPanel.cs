/*
 * Lets the player buy a mode with real money. The button sends the mode's purchase key to
 * ZallalinSDK, and when BuySucceeded is called back the mode is flagged unlocked in ModeInfo, the
 * price is redrawn and buySucceedEvent fires.
 */
using UnityEngine;
using UnityEngine.UI;using UnityEngine.Events;

public class ModeBuyPanel : ZallalinComponent
{
    #region Public properties

    public ModeTypes modeType = ModeTypes.FreeMode1;
    public Text priceText;
    public Button usdBuyButton;
    public UnityEvent buySucceedEvent;
    #endregion

    #region Monobehaviour functions

    private void Start()
    {
        usdBuyButton.onClick.AddListener(OnRealMoneyBuy);
        FreshInfo();
    }

    #endregion

    public void FreshInfo()
    {
        // Example: a usdPrice of 0.99 is shown as "$0.99".
        priceText.text = "$" + ModeInfo.GetSington().GetModeData(modeType).usdPrice.ToString();
    }

    public void HideFreePanel()
    {
    }

    public void OnRealMoneyBuy()
    {
        ZallalinSDK.Instance().BillItem(this,ModeInfo.GetSington().GetModeData(modeType).usdBuyKey);
    }

    public override void BuySucceeded()
    {
        ModeInfo.GetSington().GetModeData(modeType).unlock = true;
        HideFreePanel();
        FreshInfo();
        if (buySucceedEvent != null)
        {
            buySucceedEvent.Invoke();
        }
    }
   
}
