/*
 * Tests drive the grid and axis COM classes, and the AxParaGrid wrapper, through objects obtained
 * with ComHost.StandIn. Grid events reach the test through one sink on a connection point, which
 * ComHost.Events looks up when the first handler is added. Removing the last handler releases that
 * sink, and Dispose unadvises the rest. The standIn's Edit, ClickRow and ChangeSelection calls
 * raise the events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using CalleTec;
using Stubs;
using TCEVENTLOGGERLib;
using Xunit;

public class GridTests
{
    /// <summary>
    /// Registers, creates the COM object and returns the object behind it, so tests can raise
    /// events and inspect sinks.
    /// </summary>
    static ParaGridClass NewGrid(out ParaGridStandIn standIn)
    {
        ParaGridStandIn.Register();
        var grid = new ParaGridClass();
        standIn = ComHost.StandIn<ParaGridStandIn>(grid);
        return grid;
    }

    [Fact]
    public void CellTextFollowsInsertedAndDeletedRows()
    {
        var grid = NewGrid(out _);
        Assert.True(Marshal.IsComObject(grid));
        grid.set_Text(1, 2, "feed");
        grid.set_Text(2, 2, "speed");
        // Inserting at row 1 moves rows 1 and 2 down to rows 2 and 3 and leaves row 1 empty.
        grid.InsertRow(1, "new");
        Assert.Equal("", grid.get_Text(1, 2));
        Assert.Equal("feed", grid.get_Text(2, 2));
        Assert.Equal("speed", grid.get_Text(3, 2));
        // Deleting row 2 removes "feed", so "speed" moves from row 3 to row 2.
        grid.DeleteRow(2);
        Assert.Equal("speed", grid.get_Text(2, 2));
    }

    [Fact]
    public void EventsBoundThroughTheEventInterfaceSeeEditsClicksAndSelection()
    {
        var grid = NewGrid(out var standIn);
        var events = ComHost.Events<_IGridEvents_Event>(grid);
        bool cancelBefore = true, cancelValidate = false;
        var seen = new List<string>();
        // Setting the ref flag to true cancels the edit at that step.
        events.BeforeEdit += (int row, int col, ref bool cancel) => cancel = cancelBefore;
        events.ValidateEdit += (int row, int col, ref bool cancel) => cancel = cancelValidate;
        events.AfterEdit += (row, col) => seen.Add($"edited {row},{col}");
        events.RowClick += row => seen.Add($"row {row}");
        events.SelChanged += () => seen.Add("selection " + string.Join(",", standIn.SelectedRows));
        grid.set_Text(1, 1, "old");

        // Cancelled at BeforeEdit: Edit returns false and the text stays unchanged.
        Assert.False(standIn.Edit(1, 1, "new"));
        Assert.Equal("old", grid.get_Text(1, 1));
        cancelBefore = false;
        cancelValidate = true;
        // This time the edit passes BeforeEdit and is cancelled at ValidateEdit instead.
        Assert.False(standIn.Edit(1, 1, "new"));
        Assert.Equal("old", grid.get_Text(1, 1));
        cancelValidate = false;
        Assert.True(standIn.Edit(1, 1, "new"));
        Assert.Equal("new", grid.get_Text(1, 1));
        standIn.ClickRow(3);
        standIn.ChangeSelection(3);

        // AfterEdit fired only for the edit that went through.
        Assert.Equal(new[] { "edited 1,1", "row 3", "selection 3" }, seen);
    }

    [Fact]
    public void LastRemovalReleasesTheConnectionPointAndDisposeUnadvisesTheRest()
    {
        var grid = NewGrid(out var standIn);
        var events = ComHost.Events<_IGridEvents_Event>(grid);
        // Kept in variables so that -= removes the very delegate that was added.
        _IGridEvents_RowClickEventHandler onRow = row => { };
        _IGridEvents_SelChangedEventHandler onSelection = () => { };
        events.RowClick += onRow;
        events.SelChanged += onSelection;
        events.RowClick -= onRow;
        // One sink serves every event of the interface, so it stays while SelChanged still has a
        // handler.
        Assert.Single(standIn.Events.Sinks<object>());
        events.SelChanged -= onSelection;
        Assert.Empty(standIn.Events.Sinks<object>());
        // The two adds above needed only one connection point lookup.
        Assert.Equal(1, standIn.Lookups);

        events.RowClick += onRow;
        events.SelChanged += onSelection;
        // After the release, the first add looks the connection point up again.
        Assert.Equal(2, standIn.Lookups);
        ((IDisposable)events).Dispose();
        Assert.Empty(standIn.Events.Sinks<object>());
    }

    [Fact]
    public void ProvidersIgnoreUnknownHandlersAndRecoverFromAMissingConnectionPoint()
    {
        var grid = NewGrid(out var standIn);
        var events = ComHost.Events<_IGridEvents_Event>(grid);
        _IGridEvents_RowClickEventHandler onRow = row => { };
        // Removing a handler that was never added raises no error and leaves the sinks unchanged.
        events.RowClick -= onRow;
        events.RowClick += row => { };
        events.RowClick -= onRow;
        events.ColumnClick -= col => { };
        Assert.Single(standIn.Events.Sinks<object>());

        var loggerEvents = ComHost.Events<_ITcEventLogEvents_Event>(grid);
        _ITcEventLogEvents_OnShutdownEventHandler onShutdown = parameter => { };
        // The grid has no logger connection point at first, so the add throws. Once the point
        // exists, the same add succeeds.
        Assert.Throws<COMException>(() => loggerEvents.OnShutdown += onShutdown);
        ConnectionPoint point = standIn.AddConnectionPoint(typeof(_ITcEventLogEvents));
        loggerEvents.OnShutdown += onShutdown;
        Assert.Single(point.Sinks<object>());
    }

    [Fact]
    public void AxisParaGivesItsAxesChannelsAndSelection()
    {
        AxisParaStandIn.Register(new[] { "X", "Y", "Z" }, new[] { "Main" });
        var para = new AxisParaClass();
        Assert.Equal(3, para.MaxAxes());
        Assert.Equal(1, para.MaxChannels());
        Assert.Equal("Y", para.GetAxisName(1));
        Assert.Equal("Main", para.GetChannelName(0));
        // The call for (1, 0) returns -1 and leaves the kept selection at (0, 2).
        Assert.Equal(0, para.SetSelectedList(0, 2));
        Assert.Equal(-1, para.SetSelectedList(1, 0));
        Assert.Equal(((short)0, (short)2), ComHost.StandIn<AxisParaStandIn>(para).Selection);
    }

    [Fact]
    public void AxParaGridRaisesTheGridsEventsAsNetEvents()
    {
        var control = new AxCalleTec.AxParaGrid();
        var grid = NewGrid(out var standIn);
        var seen = new List<string>();
        control.BeforeEdit += (sender, e) => seen.Add($"before {e.row},{e.col} {sender == control}");
        control.ValidateEdit += (sender, e) => e.cancel = true;
        control.SelChanged += (sender, e) => seen.Add("selection changed");
        // What AxHost.ConnectionPointCookie does on a real host, which Mono never gets to.
        Guid iid = typeof(_IGridEvents).GUID;
        ((IConnectionPointContainer)grid).FindConnectionPoint(ref iid, out IConnectionPoint point);
        // The multicaster turns the grid's COM events into the control's .NET events, with the
        // control as sender.
        point.Advise(new AxCalleTec.AxParaGridEventMulticaster(control), out _);

        // The ValidateEdit handler cancels, so Edit returns false, the cell stays empty and only
        // BeforeEdit is recorded.
        Assert.False(standIn.Edit(2, 3, "x"));
        Assert.Equal("", grid.get_Text(2, 3));
        standIn.ChangeSelection(2);
        Assert.Equal(new[] { "before 2,3 True", "selection changed" }, seen);
    }
}
