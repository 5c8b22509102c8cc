/*
 * Sets up the coin purchase buttons under this object from parallel inspector lists and handles
 * leaving the shop. GetCashButtons collects BuyCashButton children in hierarchy order, then
 * FillInfos copies key, price, coin amount and icon into each by index, so the lists must be
 * filled in that same order. ChangeCoin adds coins to the user's money and plays the purchase
 * sound.
 */
using System.Collections.Generic;
using Fyber;
using UnityEngine;


public class Shop : MonoBehaviour
{
    public List<BuyCashButton> cashButtons = new List<BuyCashButton>();
    public List<Sprite> cashButtonsIcons = new List<Sprite>();

    public List<string> itemsPurchaseKey = new List<string>();
    public List<float> itemsPurchasePrice = new List<float>();
    public List<int> itemsAddCoinCount = new List<int>();
    /// <summary>
    /// Number of buttons, counted from the end of the list, that show the hot marker.
    /// </summary>
    public int hotCount = 3;

    // Use this for initialization
    void Start()
    {

    }

    [ContextMenu("GetCashButtons")]
    public void GetCashButtons()
    {
        cashButtons.Clear();
        cashButtons.AddRange(gameObject.GetComponentsInChildren<BuyCashButton>());
        cashButtons.Sort((BuyCashButton a, BuyCashButton b) => 
        {
            // Sorting by sibling index makes list position match on-screen order, which the
            // parallel lists rely on.
            return a.transform.GetSiblingIndex() - b.transform.GetSiblingIndex();
        });
    }

    [ContextMenu("FillInfos")]
    public void FillInfos()
    {
        // Each list must hold at least as many entries as cashButtons, or indexing throws.
        for (int i = 0; i < cashButtons.Count; i++)
        {
            cashButtons[i].key = itemsPurchaseKey[i];
            cashButtons[i].price = itemsPurchasePrice[i];
            cashButtons[i].AddCoin = itemsAddCoinCount[i];
            cashButtons[i].FillInfo();
            cashButtons[i].icon.sprite = cashButtonsIcons[i];
            cashButtons[i].icon.SetNativeSize();
            // With 6 buttons and hotCount 3, indices 0 to 2 hide the marker and 3 to 5 show it.
            if (i < cashButtons.Count - hotCount)
            {
                if (cashButtons[i].hotImage)
                    cashButtons[i].hotImage.gameObject.SetActive(false);
            }
            else
            {
                if (cashButtons[i].hotImage)
                    cashButtons[i].hotImage.gameObject.SetActive(true);
            }
        }
    }

    public void Back()
    {
        // Garage is reached through the Loading scene; any other previous scene goes through
        // ChangeScene.StartChange.
        if (ChangeScene.lastSceneName == "Garage")
        {
            Loading.LoadScene(ChangeScene.lastSceneName, "Loading");
        }
        else
        {
            ChangeScene.StartChange(ChangeScene.lastSceneName, 2);
        }
    }

    void OnBuy1()
    {

    }

    void OnBuy2()
    {

    }

    void OnBuy3()
    {

    }

    void OnBuy4()
    {

    }

    void OnBuy5()
    {

    }

    void OnBuy6()
    {

    }

    public void ChangeCoin(int count)
    {
        Main.Sington().GetUserData().money += count;
        MasterAudio.PlaySound("Buy", 1f, null, 0f, null, false, false);

    }

}
