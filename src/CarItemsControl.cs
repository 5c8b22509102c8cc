/*
 * Base for the paint and wheel lists. Subclasses supply the item type and which list of a car
 * record to show. Both the cell count and each cell's data read that list from
 * garage.cars[garage.nowCar], so they stay in step only while nowCar is unchanged between
 * refreshes.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;

/// <summary>
/// Fills a garage item list (paints or wheels) from the shown entry.
/// </summary>
public abstract class CarItemsControl : GarageListControl
{
    public CarItemsView cellViewPrefab;

    protected abstract CarItemsView.ItemType ItemType { get; }
    protected abstract List<GDEItemData> Items(GDECarData car);

    public void FreshView(bool reload = false)
    {
        Fresh(reload);
    }

    public override int GetNumberOfCells(EnhancedScroller scroller)
    {
        return Items(garage.cars[garage.nowCar]).Count;
    }

    public override EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        CarItemsView cellView = scroller.GetCellView(cellViewPrefab) as CarItemsView;
        cellView.SetData(Items(garage.cars[garage.nowCar])[dataIndex], ItemType);
        return cellView;
    }
}
