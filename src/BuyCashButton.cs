/*
 * A coin-pack button. FillInfo shows its price with a dollar sign and its coin count, a tap asks
 * the SDK instance to bill its key, and BuySucceeded adds the coins through the parent Shop.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BuyCashButton : ZallalinComponent, IPointerClickHandler
{
    public string key;
    public float price;
    public int AddCoin;
    public Image icon;
    public Image hotImage;
    public Text priceText;
    public Text coinText;

    public void FillInfo()
    {
        priceText.text = "$" + price;
        coinText.text = AddCoin.ToString();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        ZallalinSDK.Instance().BillItem(this, key);
    }

    public override void BuySucceeded()
    {
        GetComponentInParent<Shop>().ChangeCoin(AddCoin);
    }
}
