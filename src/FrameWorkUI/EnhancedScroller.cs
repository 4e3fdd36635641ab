/*
 * Keeps a ScrollRect's content as long as all the cells together, while only the cells in view are
 * shown; the others are hidden and pooled for reuse by cellIdentifier. ReloadData asks the
 * delegate for the count, and Resize measures each cell index into m_Sizes and m_Starts. Every
 * move ends in Scrolled, whether it is a drag through OnValueChanged, the ScrollPosition setter, a
 * snap tween or a deletion step. Scrolled wraps a looping list back into its middle copy and then
 * lets RefreshActive recycle, fetch and place cells. Update watches the velocity to report
 * scrolling and to start a snap as it slows, and cells being deleted shrink over
 * CellViewDeleteTime until UpdateDeletingAnim drops them and reloads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FrameWorkUI
{
    /// <summary>
    /// Called with a cell as it is shown or recycled; the cell's active flag tells which.
    /// </summary>
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    /// <summary>
    /// val is the ScrollRect's normalizedPosition; scrollPosition is the distance from the
    /// content's start.
    /// </summary>
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    /// <summary>
    /// cellIndex counts over all copies in loop mode; dataIndex is it modulo the cell count.
    /// </summary>
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);
    /// <summary>
    /// Reported once for each data index whose shrink has ended in UpdateDeletingAnim.
    /// </summary>
    public delegate void CellViewDeletedDelegate(EnhancedScroller scroller, int dataIndex);

    /// <summary>The data source of an EnhancedScroller.</summary>
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        /// <summary>
        /// cellIndex is the place among all cells, which in loop mode is dataIndex plus 0, 1 or 2
        /// times the cell count.
        /// </summary>
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
    }

    /// <summary>
    /// A long list in a ScrollRect that keeps alive only the cells in view and recycles the others. Positions are
    /// distances from the start (top or left) of the content along scrollDirection. With Loop the cells are the
    /// data three times over and the view is kept in the middle copy, so that the first cell follows the last.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class EnhancedScroller : MonoBehaviour
    {
        public enum ScrollDirectionEnum
        {
            Vertical,
            Horizontal
        }

        public enum CellViewPositionEnum
        {
            Before,
            After
        }

        public enum ScrollbarVisibilityEnum
        {
            OnlyIfNeeded,
            Always,
            Never
        }

        public enum TweenType
        {
            immediate, linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
            easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint
        }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public RectOffset padding = new RectOffset();
        public bool snapping;
        /// <summary>
        /// A snap starts only when the speed along the scroll axis is non-zero and at most this.
        /// </summary>
        public float snapVelocityThreshold;
        /// <summary>
        /// Fractions of the view's size: the point watched for the cell to snap to, and the point
        /// that cell is moved to; snapCellCenterOffset is the fraction of the cell (with its
        /// spacing, if snapUseCellSpacing) that lands there.
        /// </summary>
        public float snapWatchOffset;
        public float snapJumpToOffset;
        public float snapCellCenterOffset;
        public bool snapUseCellSpacing;
        public TweenType snapTweenType;
        public float snapTweenTime;
        /// <summary>
        /// Seconds a deleting cell takes to shrink to zero.
        /// </summary>
        public float CellViewDeleteTime = 0.3f;
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrolledDelegate scrollerScrolled;
        public ScrollerSnappedDelegate scrollerSnapped;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerTweeningChangedDelegate scrollerTweeningChanged;
        public CellViewDeletedDelegate cellViewDeleted;
        [SerializeField] bool loop;
        [SerializeField] ScrollbarVisibilityEnum scrollbarVisibility;

        ScrollRect m_ScrollRect;
        // Per cell index: its size and where it starts; m_Starts has one more entry, where a next cell would start.
        readonly List<float> m_Sizes = new List<float>();
        readonly List<float> m_Starts = new List<float>();
        readonly List<EnhancedScrollerCellView> m_Active = new List<EnhancedScrollerCellView>();
        readonly List<EnhancedScrollerCellView> m_Recycled = new List<EnhancedScrollerCellView>();
        readonly Dictionary<int, float> m_Deleting = new Dictionary<int, float>(); // data index -> time its deletion began
        /// <summary>
        /// Cells in one copy of the data, as last given by the delegate; the layout has three times
        /// as many in loop mode.
        /// </summary>
        int m_Count;
        /// <summary>
        /// The cell being snapped to and the tween's ends; Scrolled shifts all three when a loop
        /// wrap moves the view by one copy, so a running tween continues in the new copy.
        /// </summary>
        int m_SnapCell;
        float m_Position;
        /// <summary>
        /// The position last reported through scrollerScrolled, so an unchanged position reports
        /// nothing.
        /// </summary>
        float m_LastPosition;
        float m_ContentSize;
        float m_TweenFrom;
        float m_TweenTo;
        float m_TweenElapsed;

        public IEnhancedScrollerDelegate Delegate { get; set; }

        public ScrollRect ScrollRect
        {
            get { return m_ScrollRect; }
        }

        public bool IsScrolling { get; private set; }
        public bool IsTweening { get; private set; }
        public bool SnapJumping { get; private set; }

        public int NumberOfCells
        {
            get { return m_Count; }
        }

        public int StartCellViewIndex
        {
            get { return GetCellViewIndexAtPosition(m_Position); }
        }

        public int EndCellViewIndex
        {
            get { return GetCellViewIndexAtPosition(m_Position + ScrollRectSize); }
        }

        public int StartDataIndex
        {
            // Math.Max keeps an empty list from dividing by zero; in loop mode the modulo turns a
            // cell index into its data index.
            get { return StartCellViewIndex % Math.Max(m_Count, 1); }
        }

        public int EndDataIndex
        {
            get { return EndCellViewIndex % Math.Max(m_Count, 1); }
        }

        bool Vertical
        {
            get { return scrollDirection == ScrollDirectionEnum.Vertical; }
        }

        float ScrollSize
        {
            // How far the view can move: zero when the content fits in the view.
            get { return Mathf.Max(0, m_ContentSize - ScrollRectSize); }
        }

        float LoopLength
        {
            // One copy's length, with the spacing after its last cell; five cells of 100 with
            // spacing 10 give 550.
            get { return loop && m_Count > 0 ? m_Starts[m_Count] - m_Starts[0] : 0; }
        }

        public float ScrollRectSize
        {
            get
            {
                // The viewport, or this object when there is none, is the visible area.
                var r = (m_ScrollRect.viewport != null ? m_ScrollRect.viewport : (RectTransform)transform).rect;
                return Vertical ? r.height : r.width;
            }
        }

        /// <summary>Where the view starts, clamped to the scrollable range.</summary>
        public float ScrollPosition
        {
            get { return m_Position; }
            set
            {
                float size = ScrollSize;
                // Going through the normalized value clamps any value into 0..ScrollSize: with
                // content 1000 and view 400, 900 becomes 600.
                float n = size > 0 ? Mathf.Clamp01(value / size) : 0;
                m_Position = n * size;
                // A ScrollRect's vertical value is 1 at the top, so it is inverted to count from
                // the top.
                if (Vertical) m_ScrollRect.verticalNormalizedPosition = 1 - n;
                else m_ScrollRect.horizontalNormalizedPosition = n;
                Scrolled();
            }
        }

        public bool Loop
        {
            get { return loop; }
            set
            {
                if (loop == value) return;
                float p = m_Position - LoopLength; // the same view in the first copy, which both layouts have
                loop = value;
                ReloadData();
                // When turning loop on, LoopLength was still 0, so p stays in the first copy and
                // the setter's Scrolled moves it into the middle one.
                ScrollPosition = p;
            }
        }

        public ScrollbarVisibilityEnum ScrollbarVisibility
        {
            get { return scrollbarVisibility; }
            set
            {
                scrollbarVisibility = value;
                ShowScrollbar();
            }
        }

        public Vector2 Velocity
        {
            get { return m_ScrollRect.velocity; }
            set { m_ScrollRect.velocity = value; }
        }

        /// <summary>The ScrollRect's velocity along scrollDirection.</summary>
        public float LinearVelocity
        {
            get { return Vertical ? m_ScrollRect.velocity.y : m_ScrollRect.velocity.x; }
            set { m_ScrollRect.velocity = Vertical ? new Vector2(0, value) : new Vector2(value, 0); }
        }

        void Awake()
        {
            m_ScrollRect = GetComponent<ScrollRect>();
            // A ScrollRect without content gets an empty Container under the viewport (or this
            // object), which Resize then sizes.
            if (m_ScrollRect.content == null)
            {
                var container = new GameObject("Container", typeof(RectTransform)).transform;
                container.SetParent(m_ScrollRect.viewport != null ? m_ScrollRect.viewport : transform, false);
                m_ScrollRect.content = (RectTransform)container;
            }
            m_ScrollRect.onValueChanged.AddListener(OnValueChanged);
        }

        void Update()
        {
            if (IsTweening) StepTween();
            // Any non-zero speed along the axis counts as scrolling; the event fires only on a
            // change.
            bool scrolling = LinearVelocity != 0;
            if (scrolling != IsScrolling)
            {
                IsScrolling = scrolling;
                if (scrollerScrollingChanged != null) scrollerScrollingChanged(this, scrolling);
            }
            // Snap sets the velocity to zero and SnapJumping blocks a second start, so this starts
            // once per slowdown.
            if (snapping && !SnapJumping && scrolling && Mathf.Abs(LinearVelocity) <= snapVelocityThreshold) Snap();
        }

        // The ScrollRect moved its content (by its velocity): follow it.
        void OnValueChanged(Vector2 val)
        {
            // The normalized value, inverted vertically, times ScrollSize gives the distance from
            // the start; changes under 0.01 are ignored, so a value that already matches
            // m_Position does not run Scrolled again.
            float p = (Vertical ? 1 - m_ScrollRect.verticalNormalizedPosition : m_ScrollRect.horizontalNormalizedPosition) * ScrollSize;
            if (Mathf.Abs(p - m_Position) < 0.01f) return;
            m_Position = p;
            Scrolled();
        }

        void Scrolled()
        {
            float length = LoopLength;
            float middle = length > 0 ? m_Starts[m_Count] : 0;
            // In loop mode the view is held in the middle copy: before it, it moves forward one
            // copy; at or past its end, back one. With five cells of 100 and no spacing or padding
            // the middle starts at 500, so 450 becomes 950 and 1000 becomes 500.
            float jump = length <= 0 ? 0 : m_Position < middle ? length : m_Position >= middle + length ? -length : 0;
            // A jump that would leave the scroll range is not taken.
            if (jump != 0 && m_Position + jump <= ScrollSize)
            {
                m_TweenFrom += jump;
                m_TweenTo += jump;
                m_SnapCell += jump > 0 ? m_Count : -m_Count;
                // The setter calls Scrolled again with the moved position, which does the refresh,
                // so this call returns.
                ScrollPosition = m_Position + jump;
                return;
            }
            RefreshActive();
            // Cells are refreshed even when the position is unchanged, since ReloadData recycles
            // all of them and relies on this to show them again; only the event waits for a
            // change.
            if (m_Position == m_LastPosition) return;
            m_LastPosition = m_Position;
            if (scrollerScrolled != null) scrollerScrolled(this, m_ScrollRect.normalizedPosition, m_Position);
        }

        /// <summary>Asks the delegate again for the cells and their sizes, and shows those in view.</summary>
        public void ReloadData()
        {
            m_Count = Delegate != null ? Delegate.GetNumberOfCells(this) : 0;
            // Backwards, since Recycle removes from m_Active.
            for (int i = m_Active.Count - 1; i >= 0; i--) Recycle(m_Active[i]);
            Resize();
            // Setting the position again clamps it to the new size and, through Scrolled, fetches
            // the cells in view.
            ScrollPosition = m_Position;
        }

        void Resize()
        {
            m_Sizes.Clear();
            m_Starts.Clear();
            // Three copies in loop mode; m_Count is non-zero whenever the loop body runs, so the
            // modulo cannot divide by zero.
            int n = m_Count * (loop ? 3 : 1);
            float at = Vertical ? padding.top : padding.left;
            for (int c = 0; c < n; c++)
            {
                int d = c % m_Count;
                m_Starts.Add(at);
                // A deleting cell's size is scaled by its shrink ratio.
                m_Sizes.Add(Delegate.GetCellViewSize(this, d) * GetDeletingCellViewSizeRatio(d));
                at += m_Sizes[c] + spacing;
            }
            m_Starts.Add(at);
            // The last spacing is taken off and the end padding added: three cells of 100, spacing
            // 10, padding 5 and 5 give 5+100+10+100+10+100+5 = 330.
            m_ContentSize = at - (n > 0 ? spacing : 0) + (Vertical ? padding.bottom : padding.right);
            m_ScrollRect.vertical = Vertical;
            m_ScrollRect.horizontal = !Vertical;
            Lay(m_ScrollRect.content, m_ContentSize, 0);
            ShowScrollbar();
        }

        // Anchors rt to the start of its parent, stretched across it less the inset, with the given size along.
        void Lay(RectTransform rt, float size, float inset)
        {
            // Vertical: anchored across the top edge, width the parent's less inset, height size.
            // Horizontal: anchored down the left edge, height the parent's less inset, width size.
            // The pivot is top-left either way.
            rt.anchorMin = Vertical ? new Vector2(0, 1) : Vector2.zero;
            rt.anchorMax = Vertical ? Vector2.one : new Vector2(0, 1);
            rt.pivot = new Vector2(0, 1);
            rt.sizeDelta = Vertical ? new Vector2(-inset, size) : new Vector2(size, -inset);
        }

        void ShowScrollbar()
        {
            // OnlyIfNeeded shows the bar only when the content is longer than the view.
            var bar = Vertical ? m_ScrollRect.verticalScrollbar : m_ScrollRect.horizontalScrollbar;
            if (bar != null)
                bar.gameObject.SetActive(scrollbarVisibility == ScrollbarVisibilityEnum.Always
                    || scrollbarVisibility == ScrollbarVisibilityEnum.OnlyIfNeeded && m_ContentSize > ScrollRectSize);
        }

        // Recycles the cells that left the view, asks the delegate for those that came in, and lays them all out.
        void RefreshActive()
        {
            // With no cells, first 0 and last -1 make every active cell recycle and none be
            // fetched.
            int first = m_Count > 0 ? StartCellViewIndex : 0;
            int last = m_Count > 0 ? EndCellViewIndex : -1;
            for (int i = m_Active.Count - 1; i >= 0; i--)
                if (m_Active[i].cellIndex < first || m_Active[i].cellIndex > last) Recycle(m_Active[i]);
            for (int c = first; c <= last; c++)
            {
                // Only indices with no active cell are asked of the delegate; HasActiveCellView
                // scans m_Active for each index.
                if (HasActiveCellView(c)) continue;
                var view = Delegate.GetCellView(this, c % m_Count, c);
                view.cellIndex = c;
                view.dataIndex = c % m_Count;
                view.active = true;
                view.transform.SetParent(m_ScrollRect.content, false);
                m_Active.Add(view);
                if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
            }
            foreach (var view in m_Active)
            {
                var rt = (RectTransform)view.transform;
                // All active cells are laid out again each time, so size changes from Resize reach
                // cells already shown; the inset is the padding on both sides across the scroll
                // axis.
                Lay(rt, m_Sizes[view.cellIndex], Vertical ? padding.left + padding.right : padding.top + padding.bottom);
                float at = m_Starts[view.cellIndex];
                // Pivot and anchor are top-left, so a negative y moves down: vertically the cell
                // sits padding.left in and its start down; horizontally its start along and
                // padding.top down.
                rt.anchoredPosition = Vertical ? new Vector2(padding.left, -at) : new Vector2(at, -padding.top);
            }
        }

        bool HasActiveCellView(int cellIndex)
        {
            foreach (var view in m_Active)
            {
                if (view.cellIndex == cellIndex)
                {
                    return true;
                }
            }
            return false;
        }

        void Recycle(EnhancedScrollerCellView view)
        {
            m_Active.Remove(view);
            view.active = false;
            // Hidden and pooled, not destroyed; ClearRecycled destroys the pool.
            view.gameObject.SetActive(false);
            m_Recycled.Add(view);
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
        }

        /// <summary>A recycled cell with the prefab's cellIdentifier, or a new copy of the prefab.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            EnhancedScrollerCellView view = null;
            foreach (var recycled in m_Recycled)
            {
                if (recycled.cellIdentifier == cellPrefab.cellIdentifier)
                {
                    view = recycled;
                    break;
                }
            }
            if (view != null) m_Recycled.Remove(view);
            else view = Instantiate(cellPrefab, m_ScrollRect.content);
            // Pooled cells were hidden by Recycle, so each returned cell is made active.
            view.gameObject.SetActive(true);
            return view;
        }

        public void RefreshActiveCellViews()
        {
            foreach (var view in m_Active) view.RefreshCellView();
        }

        public void ClearRecycled()
        {
            foreach (var view in m_Recycled) Destroy(view.gameObject);
            m_Recycled.Clear();
        }

        public EnhancedScrollerCellView GetActiveCellView(int dataIndex)
        {
            foreach (var view in m_Active)
            {
                // In loop mode several cells can share a data index; the first one in m_Active is
                // returned.
                if (view.dataIndex == dataIndex)
                {
                    return view;
                }
            }
            return null;
        }

        public void ToggleLoop()
        {
            Loop = !loop;
        }

        public float GetScrollPositionForCellViewIndex(int cellViewIndex, CellViewPositionEnum insertPosition)
        {
            // Before gives the cell's start, After its end without the spacing that follows.
            return m_Starts[cellViewIndex] + (insertPosition == CellViewPositionEnum.After ? m_Sizes[cellViewIndex] : 0);
        }

        public float GetScrollPositionForDataIndex(int dataIndex, CellViewPositionEnum insertPosition)
        {
            // In loop mode the data index is taken in the middle copy.
            return GetScrollPositionForCellViewIndex(loop ? dataIndex + m_Count : dataIndex, insertPosition);
        }

        /// <summary>The cell at a position; the spacing after a cell counts as the cell's.</summary>
        public int GetCellViewIndexAtPosition(float position)
        {
            // Searches the starts of the m_Sizes.Count cells, leaving out the extra end entry. On
            // a miss ~i is the first start past position, so ~i - 1 is the cell that began before
            // it: with starts 0, 110, 220, position 105 gives 0; a position before the first start
            // (in padding) clamps to 0, as does an empty list.
            int i = m_Starts.BinarySearch(0, m_Sizes.Count, position, null);
            return Mathf.Clamp(i < 0 ? ~i - 1 : i, 0, Math.Max(m_Sizes.Count - 1, 0));
        }

        /// <summary>Tweens the cell under snapWatchOffset of the view to snapJumpToOffset of the view.</summary>
        public void Snap()
        {
            if (m_Count == 0) return;
            SnapJumping = true;
            m_ScrollRect.velocity = Vector2.zero;
            float view = ScrollRectSize;
            // With snapUseCellSpacing the spacing is split on both sides of the cell, so the cell
            // plus its spacing is what gets placed.
            float gap = snapUseCellSpacing ? spacing : 0;
            m_SnapCell = GetCellViewIndexAtPosition(m_Position + view * snapWatchOffset);
            m_TweenFrom = m_Position;
            // With a view of 400, all offsets at 0.5, cells of 100 without spacing and position
            // 130, the watch point 330 finds cell 3 at 300, and the target 300 + 50 - 200 = 150
            // puts its centre at the view's centre.
            m_TweenTo = m_Starts[m_SnapCell] - gap / 2 + (m_Sizes[m_SnapCell] + gap) * snapCellCenterOffset - view * snapJumpToOffset;
            m_TweenElapsed = 0;
            IsTweening = true;
            if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, true);
            // An immediate tween is finished here, in the same call.
            if (snapTweenType == TweenType.immediate || snapTweenTime <= 0) StepTween();
        }

        void StepTween()
        {
            m_TweenElapsed += Time.deltaTime;
            float t = snapTweenType == TweenType.immediate || snapTweenTime <= 0 ? 1 : Mathf.Clamp01(m_TweenElapsed / snapTweenTime);
            // The setter clamps the eased position to the scroll range.
            ScrollPosition = Mathf.LerpUnclamped(m_TweenFrom, m_TweenTo, Ease(t));
            if (t < 1) return;
            IsTweening = false;
            SnapJumping = false;
            if (scrollerTweeningChanged != null) scrollerTweeningChanged(this, false);
            if (scrollerSnapped != null) scrollerSnapped(this, m_SnapCell, m_SnapCell % m_Count);
        }

        // The easings: in, out and in-out of the powers 2 (Quad) to 5 (Quint).
        float Ease(float t)
        {
            // k counts from easeInQuad, so immediate and linear fall below 0 and stay linear. p =
            // 2 + k/3 in integer division picks the power, and k % 3 picks in, out or in-out. For
            // easeOutCubic, k = 4 and p = 3, so t = 0.5 gives 1 - 0.125 = 0.875.
            int k = (int)snapTweenType - (int)TweenType.easeInQuad;
            if (k < 0) return t;
            float p = 2 + k / 3;
            switch (k % 3)
            {
                case 0: return Mathf.Pow(t, p);
                case 1: return 1 - Mathf.Pow(1 - t, p);
                // Both halves give 0.5 at t = 0.5.
                default: return t < 0.5f ? Mathf.Pow(2 * t, p) / 2 : 1 - Mathf.Pow(2 - 2 * t, p) / 2;
            }
        }

        public bool HaveDeletingData()
        {
            return m_Deleting.Count > 0;
        }

        public bool IsDeletingData(int dataIndex)
        {
            return m_Deleting.ContainsKey(dataIndex);
        }

        public void RemoveDeletingDataIndex(int dataIndex)
        {
            m_Deleting.Remove(dataIndex);
        }

        public void AddDeletingDataIndex(int dataIndex)
        {
            // A repeated add keeps the first start time, so the shrink does not restart.
            if (!m_Deleting.ContainsKey(dataIndex)) m_Deleting[dataIndex] = Time.time;
        }

        /// <summary>1 for a cell not being deleted; for one being deleted, 1 down to 0 over CellViewDeleteTime.</summary>
        public float GetDeletingCellViewSizeRatio(int dataIndex)
        {
            float start;
            // With CellViewDeleteTime 0.3, 0.15 s after the add gives 0.5.
            return m_Deleting.TryGetValue(dataIndex, out start) ? 1 - Mathf.Clamp01((Time.time - start) / CellViewDeleteTime) : 1;
        }

        /// <summary>
        /// Called by the caller each frame: the deleting cells shrink and the layout follows; those whose time is up
        /// leave the deleting set and are reported through cellViewDeleted, and then the data is reloaded.
        /// </summary>
        public void UpdateDeletingAnim()
        {
            if (m_Deleting.Count == 0) return;
            // Measuring again with the shrunken sizes and setting the position again clamp the
            // range and lay out the shown cells again.
            Resize();
            ScrollPosition = m_Position;
            // The finished indices are gathered first, since m_Deleting cannot change while its
            // keys are enumerated.
            var done = new List<int>();
            foreach (var d in m_Deleting.Keys)
                if (!(GetDeletingCellViewSizeRatio(d) > 0)) done.Add(d);
            foreach (var d in done)
            {
                m_Deleting.Remove(d);
                if (cellViewDeleted != null) cellViewDeleted(this, d);
            }
            // The reload asks the delegate for the count and sizes again.
            if (done.Count > 0) ReloadData();
        }
    }
}
