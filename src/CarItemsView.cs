using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// A paint or wheel cell of the garage lists. Tapping it tells the garage which item was chosen.
/// </summary>
public class CarItemsView : EnhancedScrollerCellView
{
    public enum ItemType
    {
        paint,
        wheel,
    }

    public GDEItemData _data;
    public ItemType type;
    public GameObject lockMark;

    public void SetData(GDEItemData data, ItemType itemType)
    {
        _data = data;
        type = itemType;
        RefreshCellView();
    }

    public override void RefreshCellView()
    {
        if (lockMark != null)
        {
            lockMark.SetActive(!_data.isunlcok);
        }
    }

    public void OnClick()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, type == ItemType.paint ? "ChangeColor" : "ChangeWheel");
    }
}
