using EnhancedUI.EnhancedScroller;
using UnityEngine;

/// <summary>
/// A garage list: fills its scroller as the scroller's delegate.
/// </summary>
public abstract class GarageListControl : MonoBehaviour, IEnhancedScrollerDelegate
{
    public Garage garage;
    public EnhancedScroller scroller;

    /// <summary>
    /// reload rebuilds the list (the entries changed); otherwise the shown cells only redraw.
    /// </summary>
    protected void Fresh(bool reload)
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

    public abstract int GetNumberOfCells(EnhancedScroller scroller);
    public abstract EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
}
