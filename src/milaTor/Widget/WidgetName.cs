/*
 * Panel ids that WidgetManager keys on; most also name the prefab loaded from UIPrefabs.
 */
namespace milaTor.Widget
{
	public enum WidgetName
	{
		DailyPanel,
		ShopPanle,
		SpinPrizeWheelPanel,
		SettingPanel,
		FirstPurchasePanel,
		OutletsPanel,
		RemoveAdTipPanel
	}
}
