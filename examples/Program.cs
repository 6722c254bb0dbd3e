// Drives the grid, an ADS device and the event logger as a program of the host would, here against
// the stand-ins of stubs/, registered first as the host's servers would be there.
using System;
using CalleTec;
using Stubs;
using TCEVENTLOGGERLib;
using TCSYSTEMLib;

static class Example
{
    static void Main()
    {
        ParaGridStandIn.Register();
        AdsRouter.Register(801, "Stand-in device", new AdsVersion { version = 1, revision = 0, build = 1 });
        EventLoggerStandIn logger = EventLoggerStandIn.Register("127.0.0.1.1.1");

        // The grid: bind its events, write and read a cell.
        var grid = new ParaGridClass();
        var gridEvents = ComHost.Events<_IGridEvents_Event>(grid);
        gridEvents.AfterEdit += (row, col) => Console.WriteLine($"grid: cell {row},{col} edited to \"{grid.get_Text(row, col)}\"");
        grid.set_Text(1, 1, "Feed rate");
        Console.WriteLine($"grid: cell 1,1 reads \"{grid.get_Text(1, 1)}\"");
        ComHost.StandIn<ParaGridStandIn>(grid).Edit(1, 2, "250");

        // An ADS device: connect, write a value and read it back.
        var client = new TcAdsClientClass();
        var netId = new AmsNetId { b = new byte[] { 127, 0, 0, 1, 1, 1 } };
        ITcAdsSync device = null;
        ITcAdsAsync deviceAsync = null;
        client.ConnectTo(ref netId, 801, null, ref device, ref deviceAsync);
        byte[] written = BitConverter.GetBytes(4711), read = new byte[4];
        AdsRouter.WithBuffer(written, data => device.Write(0x4020, 0, written.Length, data));
        AdsRouter.WithBuffer(read, data => device.Read(0x4020, 0, read.Length, data));
        Console.WriteLine($"ads: wrote 4711, read back {BitConverter.ToInt32(read, 0)}");

        // The logger: bind its events and show an event that it is told of.
        var log = new TcEventLogClass();
        var logEvents = ComHost.Events<_ITcEventLogEvents_Event>(log);
        new TcLogFormatterClass().SetFormatString(100, 1, 1033, "Axis {0} reached its limit");
        logEvents.OnNewEvent += e => Console.WriteLine("logger: new event: " + ((TcEvent)e).GetMsgString(1033));
        logger.Report(new TcEventHeader { nClass = TcEventClass.TCEVENTCLASS_WARNING, nId = 100, varSource = 1, fDate = DateTime.Now }, "X");
        Console.WriteLine($"logger: {log.get_ActiveEvents()} active event(s)");
    }
}
