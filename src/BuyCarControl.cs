using EnhancedUI.EnhancedScroller;

/// <summary>
/// Fills the garage's car list with the entries of the type being shown.
/// </summary>
public class BuyCarControl : GarageListControl
{
    public BuyCarItemView cellViewPrefab;

    public void freshData(bool reload = false)
    {
        Fresh(reload);
    }

    public override int GetNumberOfCells(EnhancedScroller scroller)
    {
        return garage.cars.Count;
    }

    public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        BuyCarItemView cellView = scroller.GetCellView(cellViewPrefab) as BuyCarItemView;
        cellView.SetData(garage.cars[dataIndex]);
        return cellView;
    }
}
