using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// Fills a garage item list (paints or wheels) from the shown entry.
/// </summary>
public abstract class CarItemsControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public Garage garage;
    public EnhancedScroller scroller;
    public CarItemsView cellViewPrefab;

    protected abstract CarItemsView.ItemType ItemType { get; }
    protected abstract List<GDEItemData> Items(GDECarData car);

    /// <summary>
    /// reload rebuilds the list (another entry is shown); otherwise the shown cells only redraw.
    /// </summary>
    public void FreshView(bool reload = false)
    {
        scroller.Delegate = this;
        if (reload)
        {
            scroller.ReloadData();
        }
        else
        {
            scroller.RefreshActive();
        }
    }

    public void JumpTo(int index)
    {
        scroller.JumpToDataIndex(index);
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return Items(garage.cars[garage.nowCar]).Count;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        CarItemsView cellView = scroller.GetCellView(cellViewPrefab) as CarItemsView;
        cellView.SetData(Items(garage.cars[garage.nowCar])[dataIndex], ItemType);
        return cellView;
    }
}
