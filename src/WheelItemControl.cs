/*
 * Gives the shared CarItemsControl logic a car's wheel_list records, under the wheel item type.
 */
using System.Collections.Generic;
using GameDataEditor;

public class WheelItemControl : CarItemsControl
{
    protected override CarItemsView.ItemType ItemType { get { return CarItemsView.ItemType.wheel; } }

    protected override List<GDEItemData> Items(GDECarData car)
    {
        return car.wheel_list;
    }
}
