// Stand-in for EnhancedScroller's cell-view base class: one shown cell.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;

        public virtual void RefreshCellView() { }
    }
}
