/*
 * Top-bar widget that turns each ThreeStateButton into a toggle for one panel. Clicking an
 * unchosen button pushes its widget onto WidgetManager and marks only that button chosen, while
 * clicking a chosen one pops the top widget and clears every choice. The cash button always pushes
 * the shop instead of toggling. Awake wires the click handlers and stores the static instance;
 * Start clears choices, registers notifications and the DailyBonusControl reward event, and sets
 * the daily light; OnDestroy removes the handlers and that event.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using milaTor.Widget;
public class TopBarW : Widget
{
    /// <summary>
    /// Set in Awake; if several top bars exist, the last one to wake wins.
    /// </summary>
    public static TopBarW instance;
	public ThreeStateButton dailyButton;
	public ThreeStateButton dailySpinButton;
	public ThreeStateButton outletsButton;
	public ThreeStateButton firstPuechaseButton;
	public ThreeStateButton settingButton;
	public Button cashButton;

	protected override void Awake()
	{
		AddListener(dailyButton, OnDailyClick);
		AddListener(dailySpinButton, OnDailySpinClick);
		AddListener(outletsButton, OnOutlestClick);
		AddListener(firstPuechaseButton, OnFirstPuechaseClick);
		AddListener(settingButton, OnSettingClick);
		AddListener(cashButton, OnCashClick);
        instance = this;
	}

	// Use this for initialization
	void Start()
	{
		SetAllUnchoosed();
		NotificationCenter.DefaultCenter
			.AddObserver(this, "SetAllUnchoosed");
		NotificationCenter.DefaultCenter
			.AddObserver(this, "FreshRedPointSymbol");
		DailyBonusControl.OnGetReward += FreshRedPointSymbol;
		FreshDailyLightState();
	}

    public void FreshDailyLightState()
    {
		// The light is on while HasGotAdsReward reports false.
		ThreeStateButton.SetLight(dailyButton ,!DailyBonusControl.HasGotAdsReward());
    }

    public void FreshRedPointSymbol()
    {
        // Waits 3 seconds, ignoring Time.timeScale, before refreshing the light; it runs on
        // DailyBonusControl.OnGetReward and is also registered under its own name as a
        // notification.
        DOVirtual.DelayedCall(3, ()=> { FreshDailyLightState(); }, true);
    }

	public void OnBack()
	{
		SetAllUnchoosed();
		// Pops only when the stack is non-empty, so a back with nothing pushed just clears the
		// choices.
		if (WidgetManager.Instance.nowStackSize >= 1)
		{
			WidgetManager.Instance.Pop(true);
		}
	}


	void OnDestroy()
	{
		RemoveListener(dailyButton, OnDailyClick);
        RemoveListener(dailySpinButton, OnDailySpinClick);
		RemoveListener(outletsButton, OnOutlestClick);
		RemoveListener(firstPuechaseButton, OnFirstPuechaseClick);
		RemoveListener(settingButton, OnSettingClick);
		RemoveListener(cashButton, OnCashClick);
		DailyBonusControl.OnGetReward -= FreshRedPointSymbol;
		base.DestroyWidget();
	}

	void OnShopClick()
	{
		SetAllUnchoosed();
		WidgetManager.Instance.Push(WidgetName.ShopPanle, true, false, false, false);
	}
	public void OnCashClick()
	{
		OnShopClick();
	}

	public void OnDailyClick()
	{
		WidgetDialogButtonClick(dailyButton, WidgetName.DailyPanel);
	}
    public void OnDailySpinClick()
    {
        WidgetDialogButtonClick(dailySpinButton, WidgetName.SpinPrizeWheelPanel);
    }
    
	public void OnSettingClick()
	{
		WidgetDialogButtonClick(settingButton, WidgetName.SettingPanel, "SettingButton");
	}
	public void OnFirstPuechaseClick()
	{
		WidgetDialogButtonClick(firstPuechaseButton, WidgetName.FirstPurchasePanel);
	}
	public void OnOutlestClick()
	{
		WidgetDialogButtonClick(outletsButton, WidgetName.OutletsPanel);
	}

	/// <summary>
	/// Example: with settings unchosen, a click pushes SettingPanel, clears all choices, marks
	/// settings and shows the "SettingButton" tween; a second click calls OnBack, which pops it,
	/// and then the tween is hidden.
	/// </summary>
	public void WidgetDialogButtonClick(ThreeStateButton dialogButton, WidgetName id, string tweenName = "")
	{
		if (dialogButton == null)
			return;
		if (!dialogButton.choosed)
		{
			WidgetManager.Instance.Push(id, true, false, false, false);
			// Clearing after the push and before SetChoosed leaves exactly this button chosen.
			SetAllUnchoosed();
			dialogButton.SetChoosed(true);
			if (!string.IsNullOrEmpty(tweenName))
			{
				UITween.ShowTween(tweenName);
			}
		}
		else
		{
			OnBack();
			if (!string.IsNullOrEmpty(tweenName))
			{
				UITween.HideTween(tweenName);
			}

		}
		// Called by name through Invoke after 0.6 seconds, so renaming ChechTweenOverButtonState
		// stops this check without any error at compile time.
		Invoke("ChechTweenOverButtonState", 0.6f);
	}

	// 反选
	public void SetAllUnchoosed()
	{
		ThreeStateButton.SetChoosed(false, new ThreeStateButton[]
		{
			dailyButton,dailySpinButton,settingButton,firstPuechaseButton,outletsButton
		});
	}

	public void ChechTweenOverButtonState()
	{


		// If the stack holds a widget whose object is inactive, its Id goes to SetPopOver and all
		// choices are cleared.
		if (WidgetManager.Instance.nowStackSize >= 1 && !WidgetManager.Instance.GetTopWidget().gameObject.activeSelf)
		{
            WidgetManager.Instance.SetPopOver(WidgetManager.Instance.GetTopWidget().Id);
			SetAllUnchoosed();
		}
	}

	/// <summary>
	/// These helpers do nothing for a null item; the ThreeStateButton overloads act on its inner
	/// _button.
	/// </summary>
	public static void AddListener(ThreeStateButton item, UnityEngine.Events.UnityAction action)
	{
		if (item != null)
		{
			AddListener(item._button, action);
		}
	}
	public static void AddListener(Button item, UnityEngine.Events.UnityAction action)
	{
		if (item != null)
		{
			item.onClick.AddListener(action);
		}
	}

	public static void RemoveListener(ThreeStateButton item, UnityEngine.Events.UnityAction action)
	{
		if (item != null)
		{
			RemoveListener(item._button, action);
		}
	}
	public static void RemoveListener(Button item, UnityEngine.Events.UnityAction action)
	{
		if (item != null)
		{
			item.onClick.RemoveListener(action);
		}
	}
}
