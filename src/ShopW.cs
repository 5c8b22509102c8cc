/*
 * Shop widget that hides the "CoinAdder" tween while it is shown and shows it again when hidden,
 * through listeners added in Awake.
 */
using UnityEngine;
using DG.Tweening;
using milaTor.Widget;

public class ShopW : Widget
{
    public GameObject closeBtn;
    public GameObject coinBtn;
    public ShopW()
	{
	}

	protected override void Awake()
	{
		OnShow.AddListener(OnShopShow);
		OnHide.AddListener(OnShopHide);
	}

	public void Start()
	{
	}

	void OnDestroy()
	{
		base.DestroyWidget();
	}

    void Update()
    {
        // Polled every frame: the close and coin buttons are visible only while the loaded level
        // is "ingame".
        if (Application.loadedLevelName == "ingame")
        {
            closeBtn.SetActive(true);
            coinBtn.SetActive(true);
        }
        else
        {
            closeBtn.SetActive(false);
            coinBtn.SetActive(false);
        }
    }
	public void OnShopShow()
	{
		UITween.HideTween("CoinAdder");
	}

	public void OnShopHide()
	{
		UITween.ShowTween("CoinAdder");
	}

}
