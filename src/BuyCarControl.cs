using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>
/// Fills the garage's car list with the entries of the type being shown.
/// </summary>
public class BuyCarControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public Garage garage;
    public EnhancedScroller scroller;
    public BuyCarItemView cellViewPrefab;

    /// <summary>
    /// reload rebuilds the list (the entries changed); otherwise the shown cells only redraw.
    /// </summary>
    public void freshData(bool reload = false)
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
        return garage.cars.Count;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        BuyCarItemView cellView = scroller.GetCellView(cellViewPrefab) as BuyCarItemView;
        cellView.SetData(garage.cars[dataIndex]);
        return cellView;
    }
}
