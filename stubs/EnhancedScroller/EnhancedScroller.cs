// Stand-in for EnhancedScroller: a looping list centred on one data index, showing the cells around it; the host ends drags with EndDragAt.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour
    {
        public IEnhancedScrollerDelegate Delegate;
        /// <summary>
        /// A fixed seven cells are built regardless of viewport; EnhancedScroller makes as many as
        /// fit in view.
        /// </summary>
        const int visibleCellCount = 7;
        public List<EnhancedScrollerCellView> activeCellViews = new List<EnhancedScrollerCellView>();
        public event Action<int> DragEndEvent;

        readonly List<EnhancedScrollerCellView> recycledCellViews = new List<EnhancedScrollerCellView>();

        int NumberOfCells { get { return Delegate == null ? 0 : Delegate.GetNumberOfCells(this); } }
        int centerDataIndex;

        public void ReloadData()
        {
            JumpToDataIndex(0);
        }

        public void JumpToDataIndex(int dataIndex)
        {
            int count = NumberOfCells;
            // Indices wrap both ways (-1 of 10 cells gives 9), so this list always loops;
            // EnhancedScroller loops only with Loop on.
            centerDataIndex = count == 0 ? 0 : ((dataIndex % count) + count) % count;
            ShowCells();
        }

        public void RefreshActive()
        {
            foreach (EnhancedScrollerCellView cellView in activeCellViews)
                cellView.RefreshCellView();
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView cellView = recycledCellViews.Find(c => c != null && c.cellIdentifier == cellPrefab.cellIdentifier);
            if (cellView != null)
            {
                recycledCellViews.Remove(cellView);
            }
            else
            {
                cellView = Instantiate(cellPrefab);
                cellView.transform.SetParent(transform, false);
            }
            cellView.gameObject.SetActive(true);
            return cellView;
        }

        public void EndDragAt(int dataIndex)
        {
            JumpToDataIndex(dataIndex);
            if (DragEndEvent != null) DragEndEvent(centerDataIndex);
        }

        void ShowCells()
        {
            foreach (EnhancedScrollerCellView cellView in activeCellViews)
            {
                if (cellView == null) continue;
                cellView.gameObject.SetActive(false);
                recycledCellViews.Add(cellView);
            }
            activeCellViews.Clear();
            int count = NumberOfCells;
            if (count == 0) return;
            int half = visibleCellCount / 2;
            for (int i = 0; i < visibleCellCount; i++)
            {
                int dataIndex = (((centerDataIndex - half + i) % count) + count) % count;
                EnhancedScrollerCellView cellView = Delegate.GetCellView(this, dataIndex, i);
                activeCellViews.Add(cellView);
            }
        }
    }
}
