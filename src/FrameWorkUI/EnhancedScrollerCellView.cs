using UnityEngine;

namespace FrameWorkUI
{
    /// <summary>
    /// The base of the cell prefabs an EnhancedScroller shows. Cells with the same cellIdentifier are recycled for
    /// one another; the scroller sets the indices and the active flag as the cell comes into view and leaves it.
    /// </summary>
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        public int cellIndex;
        public int dataIndex;
        public bool active;

        /// <summary>Called by EnhancedScroller.RefreshActiveCellViews: show the data again.</summary>
        public virtual void RefreshCellView()
        {
        }
    }
}
