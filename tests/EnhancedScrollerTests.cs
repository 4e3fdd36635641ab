/*
 * Checks EnhancedScroller's layout, cell recycling, position-to-index mapping, looping, snapping
 * and delete animation. The test class itself serves as the scroller's delegate. The sizes list is
 * the data: GetNumberOfCells and GetCellViewSize read it, so it must be filled before Load calls
 * ReloadData. Every cell view comes from the one prefab. Each test gets a fresh instance whose
 * constructor resets the engine host and builds a 200 × 290 scroller.
 */
using System.Collections.Generic;
using System.Linq;
using FrameWorkUI;
using LuaInterface;
using UnityEngine;
using Xunit;
using static FrameWorkUI.EnhancedScroller;

public class EnhancedScrollerTests : IEnhancedScrollerDelegate
{
    readonly List<float> sizes = new List<float>();
    readonly EnhancedScrollerCellView prefab;
    readonly EnhancedScroller scroller;

    public EnhancedScrollerTests()
    {
        EngineHost.Reset();
        prefab = new GameObject("cell", typeof(RectTransform)).AddComponent<EnhancedScrollerCellView>();
        prefab.cellIdentifier = "cell";
        var go = new GameObject("scroller", typeof(RectTransform));
        ((RectTransform)go.transform).sizeDelta = new Vector2(200, 290);
        scroller = go.AddComponent<EnhancedScroller>();
        scroller.Delegate = this;
    }

    public int GetNumberOfCells(EnhancedScroller s) { return sizes.Count; }
    public float GetCellViewSize(EnhancedScroller s, int dataIndex) { return sizes[dataIndex]; }
    public EnhancedScrollerCellView GetCellView(EnhancedScroller s, int dataIndex, int cellIndex) { return s.GetCellView(prefab); }

    /// <summary>
    /// Returns the sorted data indices of the cell views now under the content, so tests compare
    /// which cells are alive regardless of sibling order.
    /// </summary>
    int[] Alive() { return scroller.ScrollRect.content.GetComponentsInChildren<EnhancedScrollerCellView>().Select(v => v.dataIndex).OrderBy(d => d).ToArray(); }

    void Load(int count, float size)
    {
        sizes.AddRange(Enumerable.Repeat(size, count));
        scroller.ReloadData();
        // One frame lets the reloaded layout settle before the tests read it.
        EngineHost.RunFrame();
    }

    [Fact]
    public void ShowsOnlyTheCellsInViewAndRecyclesThem()
    {
        for (int i = 0; i < 100; i++) sizes.Add(50 + i % 2 * 20); // starts: 20 + 140m and 80 + 140m
        scroller.spacing = 10;
        scroller.padding = new RectOffset(5, 5, 20, 20);
        // The sizes are already in the list, so this only reloads.
        Load(0, 0);
        // The 50 cells of 50 and 50 cells of 70 make 6000. Add 99 gaps of 10 and padding of 20 top
        // and bottom: 6000 + 990 + 40 = 7030.
        Assert.Equal(7030, scroller.ScrollRect.content.rect.height);
        // Cell 3 spans 220 to 290 and ends exactly at the bottom of the 290-high view, so four
        // cells show.
        Assert.Equal(new[] { 0, 1, 2, 3 }, Alive());
        scroller.ScrollPosition = 1001;
        // The view spans 1001 to 1291. Cell 14 ends at 1050 and cell 18 starts at 1280, so cells
        // 14 to 18 are alive.
        Assert.Equal(new[] { 14, 15, 16, 17, 18 }, Alive());
        var corners = new Vector3[4];
        ((RectTransform)scroller.GetActiveCellView(15).transform).GetWorldCorners(corners);
        // Corner 1 is the top-left. The left edge is -100 plus the left padding of 5. Cell 15
        // starts at 1060, which is 59 below the view top at 145.
        Assert.Equal(new Vector3(-95, 145 - 59, 0), corners[1]);

        // The engine's inertia carries the content on; the cells follow it.
        scroller.Velocity = new Vector2(0, 600);
        // The velocity of 600 moves the content with no further input; the range allows for the
        // engine's deceleration.
        EngineHost.RunFrames(30);
        Assert.InRange(scroller.ScrollPosition, 1150, 1250);
        Assert.Equal(scroller.StartDataIndex, Alive()[0]);
        // Views are reused, so after scrolling past dozens of cells the content still holds no
        // more than seven.
        Assert.True(scroller.ScrollRect.content.childCount <= 7);
    }

    [Fact]
    public void PositionsAndIndicesAgreeBeforeAndAfter()
    {
        scroller.spacing = 10;
        Load(20, 30);
        for (int i = 0; i < 20; i++)
        {
            // With 20 cells of 30 and spacing 10, cell i spans 40i to 40i + 30. Both its start and
            // its end must map back to i.
            Assert.Equal(i, scroller.GetCellViewIndexAtPosition(scroller.GetScrollPositionForCellViewIndex(i, CellViewPositionEnum.Before)));
            Assert.Equal(i, scroller.GetCellViewIndexAtPosition(scroller.GetScrollPositionForCellViewIndex(i, CellViewPositionEnum.After)));
        }
        // Cell 2 spans 80 to 110, so After gives its far edge, 110.
        Assert.Equal(110, scroller.GetScrollPositionForDataIndex(2, CellViewPositionEnum.After));
    }

    [Fact]
    public void LoopBringsTheFirstCellBackAfterTheLast()
    {
        Load(10, 100);
        scroller.Loop = true;
        Assert.Equal(0, scroller.StartDataIndex);
        scroller.ScrollPosition = scroller.GetScrollPositionForDataIndex(9, CellViewPositionEnum.Before) + 50;
        // Cell 9 starts at 900 and the view is 290 high. From 950, the view shows the second half
        // of cell 9, then cells 0, 1 and 2 of the next round.
        Assert.Equal(new[] { 0, 1, 2, 9 }, Alive());
        scroller.ScrollPosition += 100;
        Assert.Equal(new[] { 0, 1, 2, 3 }, Alive());
        Assert.Equal(0, scroller.StartDataIndex);
        // The position is not wrapped back: 1050 lies 50 into the cell 0 that follows cell 9, and
        // the start index reports that cell as 0.
        Assert.Equal(1050, scroller.ScrollPosition);
    }

    [Fact]
    public void SnapTweensTheWatchedCellToTheJumpOffset()
    {
        Load(20, 100);
        scroller.snapping = true;
        scroller.snapVelocityThreshold = 100;
        // All three are 0.5: the view's middle is watched, and the watched cell's middle is moved
        // to the view's middle.
        scroller.snapWatchOffset = scroller.snapJumpToOffset = scroller.snapCellCenterOffset = 0.5f;
        scroller.snapTweenType = TweenType.linear;
        scroller.snapTweenTime = 0.2f;
        var snapped = new List<int>();
        scroller.scrollerSnapped = (s, cell, data) => snapped.Add(data);
        scroller.ScrollPosition = 430; // the view's middle, 575, is in cell 5
        // A speed below snapVelocityThreshold lets the snap tween start.
        scroller.LinearVelocity = 50;
        EngineHost.RunFrames(7);
        Assert.True(scroller.IsTweening);
        // This is halfway through the linear tween from 430 to 405.
        Assert.Equal(417.5f, scroller.ScrollPosition, 3);
        EngineHost.RunFrames(10);
        Assert.Equal(405, scroller.ScrollPosition, 3); // cell 5's middle, 550, in the view's middle
        // The snapped callback fires once, with the data index of the cell it centred.
        Assert.Equal(new[] { 5 }, snapped);
    }

    [Fact]
    public void DeletingCellShrinksAndIsReported()
    {
        Load(5, 100);
        scroller.CellViewDeleteTime = 0.5f;
        int deleted = -1;
        // The callback removes the data, so the delegate's count drops with it; deleted records
        // which index was reported.
        scroller.cellViewDeleted = (s, d) => sizes.RemoveAt(deleted = d);
        scroller.AddDeletingDataIndex(1);
        EngineHost.RunFrames(15);
        scroller.UpdateDeletingAnim();
        // Halfway through the 0.5 s delete, cell 1 has shrunk from 100 to 50, so cell 2 begins at
        // 150 instead of 200.
        Assert.Equal(50, scroller.GetScrollPositionForDataIndex(2, CellViewPositionEnum.Before) - 100, 3);
        Assert.Equal(50, ((RectTransform)scroller.GetActiveCellView(1).transform).rect.height, 3);
        EngineHost.RunFrames(15);
        scroller.UpdateDeletingAnim();
        Assert.Equal(1, deleted);
        Assert.False(scroller.HaveDeletingData());
        Assert.Equal(4, scroller.NumberOfCells);
    }

    [Fact]
    public void LuaSetsScrollPositionAndReadsStartDataIndex()
    {
        Load(20, 100);
        // This class is not a LuaTest, so it builds, binds, starts and disposes its own LuaState.
        using (var lua = new LuaState())
        {
            LuaBinder.Bind(lua);
            lua.Start();
            lua["scroller"] = scroller;
            // Lua numbers come back as doubles. Position 750 falls in cell 7, which spans 700 to
            // 800.
            Assert.Equal(new object[] { 7.0 }, lua.DoString("scroller.ScrollPosition = 750 return scroller.StartDataIndex"));
        }
        // The view spans 750 to 1040, which covers cells 7 to 10.
        Assert.Equal(new[] { 7, 8, 9, 10 }, Alive());
    }
}
