// Stand-in for EnhancedScroller's cell-view base class: one shown cell, told which data index it shows.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        public int cellIndex;
        public int dataIndex;
        public bool active;

        public virtual void RefreshCellView() { }
    }
}
