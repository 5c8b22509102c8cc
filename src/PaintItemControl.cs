/*
 * Gives the shared CarItemsControl logic a car's paint_list records, under the paint item type.
 */
using System.Collections.Generic;
using GameDataEditor;

public class PaintItemControl : CarItemsControl
{
    protected override CarItemsView.ItemType ItemType { get { return CarItemsView.ItemType.paint; } }

    protected override List<GDEItemData> Items(GDECarData car)
    {
        return car.paint_list;
    }
}
