/*
 * Tests drive the event logger classes, the ADS proxy, the formatter and the event collections
 * against an EventLoggerStandIn registered under a net id string. Each test uses its own id, so
 * logged events and sources don't carry over between tests. Report puts an event into the logger.
 * The test then sees it through handlers bound with ComHost.Events, through counters and through
 * collection calls. The proxy tests show that Connect picks a logger by that same id string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Stubs;
using TCEVENTLOGGERLib;
using TcEventLogProxyLib;
using Xunit;

public class EventLogTests
{
    /// <summary>
    /// Only nId is checked later; class, source 3 and time just fill the header.
    /// </summary>
    static TcEventHeader Header(int id) =>
        new TcEventHeader { nClass = TcEventClass.TCEVENTCLASS_WARNING, nId = id, varSource = 3, fDate = DateTime.Now };

    [Fact]
    public void LoggerRaisesNewEventsCountsThemAndClearsTheActiveOnes()
    {
        EventLoggerStandIn standIn = EventLoggerStandIn.Register("10.1.2.3.1.1");
        var log = new TcEventLogClass();
        // Gives the event interface of log, so handlers attach with += and -=.
        var events = ComHost.Events<TCEVENTLOGGERLib._ITcEventLogEvents_Event>(log);
        var seen = new List<object>();
        int cleared = 0;
        events.OnNewEvent += seen.Add;
        events.OnActiveEventsCleared += () => cleared++;

        standIn.Report(Header(1));
        standIn.Report(Header(2));
        // Events arrive in the order they were reported, and their headers are read through the
        // EventStandIn cast.
        Assert.Equal(new[] { 1, 2 }, seen.ConvertAll(e => ((EventStandIn)e).Header.nId));
        Assert.Equal(2, log.get_ActiveEvents());
        // GetLastEvent returns the very object that was passed to the second OnNewEvent.
        Assert.Same(seen[1], log.GetLastEvent());

        // Clearing drops the active count to 0, keeps the logged count at 2 and raises
        // OnActiveEventsCleared exactly once.
        log.ClearActiveEvents();
        Assert.Equal(0, log.get_ActiveEvents());
        Assert.Equal(2, log.get_LoggedEvents());
        Assert.Equal(1, cleared);
    }

    [Fact]
    public void ProxyConnectsToALoggerCarriesItsEventsAndTellsOfDisconnecting()
    {
        EventLoggerStandIn logger = EventLoggerStandIn.Register("10.1.2.4.1.1");
        var proxy = new TcEventLogAdsProxyClass();
        var loggerEvents = ComHost.Events<TCEVENTLOGGERLib._ITcEventLogEvents_Event>(proxy);
        var proxyEvents = ComHost.Events<_ITcEventLogAdsProxyEvents_Event>(proxy);
        var seen = new List<string>();
        loggerEvents.OnNewEvent += e => seen.Add("event " + ((EventStandIn)e).Header.nId);
        proxyEvents.OnDisconnect += reason => seen.Add(reason.ToString());

        // Before Connect, calls on the proxy throw.
        Assert.Throws<COMException>(() => proxy.get_ActiveEvents());
        const int E_INVALIDARG = unchecked((int)0x80070057);
        // An id with five parts, or with a part of 256, is rejected with E_INVALIDARG. A
        // well-formed id with no registered logger throws COMException instead.
        Assert.Equal(E_INVALIDARG, Assert.ThrowsAny<Exception>(() => proxy.Connect("10.1.2.4.1")).HResult);
        Assert.Equal(E_INVALIDARG, Assert.ThrowsAny<Exception>(() => proxy.Connect("10.1.2.4.1.256")).HResult);
        Assert.Throws<COMException>(() => proxy.Connect("10.1.2.99.1.1"));
        proxy.Connect("10.1.2.4.1.1");
        logger.Report(Header(7));
        Assert.Equal(1, proxy.get_ActiveEvents());
        // Disconnect raises OnDisconnect with DR_USER, and calls throw again afterwards.
        proxy.Disconnect();
        Assert.Throws<COMException>(() => proxy.get_ActiveEvents());

        Assert.Equal(new[] { "event 7", "DR_USER" }, seen);
        // A dual interface: Connect comes after IUnknown's three slots and IDispatch's four.
        Assert.Equal(7, Marshal.GetComSlotForMethodInfo(typeof(ITcEventLogAdsProxy).GetMethod("Connect")));
    }

    [Fact]
    public void FormatterKeepsAFormatStringPerLanguage()
    {
        EventLoggerStandIn.Register("10.1.2.5.1.1");
        var formatter = new TcLogFormatterClass();
        // Strings are kept per (12, 3, language), so 1031 and 1033 don't overwrite each other.
        formatter.SetFormatString(12, 3, 1031, "Achse {0} steht");
        formatter.SetFormatString(12, 3, 1033, "Axis {0} stopped");
        Assert.Equal("Achse {0} steht", formatter.GetFormatString(12, 3, 1031));
        Assert.Equal("Axis {0} stopped", formatter.GetFormatString(12, 3, 1033));
    }

    [Fact]
    public void EventObjectsConfirmAndCollectionsCountIndexAndRemove()
    {
        EventLoggerStandIn standIn = EventLoggerStandIn.Register("10.1.2.6.1.1");
        var log = new TcEventLogClass();
        var events = ComHost.Events<TCEVENTLOGGERLib._ITcEventLogEvents_Event>(log);
        var confirmed = new List<object>();
        events.OnConfirmEvent += confirmed.Add;
        standIn.Report(Header(1));
        // The extra argument "X" is what fills {0} in the message below.
        standIn.Report(Header(2), "X");
        // The string is set on a separate formatter object, yet the event's GetMsgString finds it.
        // So format strings are not held per formatter instance.
        new TcLogFormatterClass().SetFormatString(2, 3, 1033, "Axis {0} stopped");

        var last = (TcEvent)log.GetLastEvent();
        Assert.Equal("Axis X stopped", last.GetMsgString(1033));
        // Confirm raises OnConfirmEvent with the event itself and sets its state to confirmed.
        last.Confirm(0);
        Assert.Equal(new object[] { last }, confirmed);
        Assert.Equal(TcEventStates.TCEVENTSTATE_CONFIRMED, ((EventStandIn)last).State);

        // The active collection indexes from 0; removing item 0 shifts the second event down to
        // index 0.
        ITcEnumEventsEx active = log.EnumActiveEventsEx();
        Assert.Equal(2, active.get_Count());
        Assert.Same(last, active.Item(1));
        active.Remove(0);
        Assert.Equal(1, active.get_Count());
        Assert.Same(last, active.Item(0));

        // Removing from the active collection leaves the log's own count at 2.
        Assert.Equal(2, log.get_Count());
        Assert.Same(last, log.Item(1));
        // After skipping one, Next hands back the second event and reports 1 fetched.
        log.Skip(1);
        Assert.Equal(1, log.Next(1, out object next));
        Assert.Same(last, next);
        var all = new List<object>();
        // foreach starts from the first event even after Skip and Next.
        foreach (TcEvent e in log)
            all.Add(e);
        Assert.Equal(new object[] { log.Item(0), last }, all);
        var made = new TcEnumEventsExClass();
        made.Add(log.Item(0));
        made.Add(last);
        Assert.Equal(2, made.get_Count());
    }

    /// <summary>
    /// Fetches one entry at a time until fewer than one comes back; an empty enumeration gives an
    /// empty list.
    /// </summary>
    static List<string> Names(TCSYSTEMLib.IEnumSTATSTG sources)
    {
        var names = new List<string>();
        for (sources.RemoteNext(1, out var stat, out uint fetched); fetched == 1; sources.RemoteNext(1, out stat, out fetched))
            names.Add(stat.pwcsName);
        return names;
    }

    [Fact]
    public void EventSourcesAreCreatedListedRenamedAndRemovedAlsoThroughTheProxy()
    {
        const int STG_E_FILENOTFOUND = unchecked((int)0x80030002), STG_E_FILEALREADYEXISTS = unchecked((int)0x80030050);
        EventLoggerStandIn.Register("10.1.2.7.1.1");
        var log = new TcEventLogClass();
        // Sources are listed in creation order.
        log.CreateEventSource("Press");
        log.CreateEventSource("Saw");
        Assert.Equal(new[] { "Press", "Saw" }, Names(log.EnumEventSources()));
        log.RenameEventSource("Press", "Lathe");
        log.RemoveEventSource("Saw");
        Assert.Equal(new[] { "Lathe" }, Names(log.EnumEventSources()));

        log.OpenEventSource("Lathe").Stat(out TCSYSTEMLib.tagSTATSTG stat, 0);
        Assert.Equal("Lathe", stat.pwcsName);
        // Opening a removed name fails with STG_E_FILENOTFOUND, and creating an existing one fails
        // with STG_E_FILEALREADYEXISTS.
        Assert.Equal(STG_E_FILENOTFOUND, Assert.ThrowsAny<Exception>(() => log.OpenEventSource("Saw")).HResult);
        Assert.Equal(STG_E_FILEALREADYEXISTS, Assert.ThrowsAny<Exception>(() => log.CreateEventSource("Lathe")).HResult);

        var proxy = new TcEventLogAdsProxyClass();
        // The proxy reaches the same registered logger, so it lists the source renamed through
        // log.
        proxy.Connect("10.1.2.7.1.1");
        Assert.Equal(new[] { "Lathe" }, Names(proxy.EnumEventSources()));
    }
}
