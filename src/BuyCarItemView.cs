using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// A cell of the garage's car list, marked while its entry is locked.
/// </summary>
public class BuyCarItemView : EnhancedScrollerCellView
{
    public GDECarData _data;
    public GameObject lockMark;

    public void SetData(GDECarData data)
    {
        _data = data;
        RefreshCellView();
    }

    public override void RefreshCellView()
    {
        if (lockMark != null)
        {
            lockMark.SetActive(!_data.isunlcok);
        }
    }
}
