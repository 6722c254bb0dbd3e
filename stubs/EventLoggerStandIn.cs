/*
 * Plain stand-in for the event logger, a COM server of the host program that these machines lack:
 * the logger (TcEventLogClass), its event objects and collections, and the log formatter
 * (TcLogFormatterClass). EventLoggerStandIn.Register puts a logger at an AMS net id and registers
 * the logger, proxy and formatter stand-ins. Another program reports an event with Report (the
 * logger's ReportEvent takes SAFEARRAYs, which Mono cannot pass); the logger keeps active and
 * logged events and raises _ITcEventLogEvents through its connection point. It keeps no
 * documentation links and offers none of the host's event-source storage (ITcEventLogC..C3).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using TCEVENTLOGGERLib;
using TCSYSTEMLib;

namespace Stubs
{
    public class EventLoggerStandIn : ConnectionPointContainer, ITcEventLog, ITcServer
    {
        static readonly Dictionary<string, EventLoggerStandIn> loggers = new Dictionary<string, EventLoggerStandIn>();
        readonly List<EventStandIn> active = new List<EventStandIn>();
        readonly List<EventStandIn> logged = new List<EventStandIn>();

        EventLoggerStandIn()
        {
            Events = AddConnectionPoint(typeof(_ITcEventLogEvents));
        }

        /// <summary>
        /// Puts a new logger at the AMS net id (six numbers from 0 to 255 with dots) and registers the
        /// logger, proxy and formatter stand-ins; `new TcEventLogClass()` then gets this logger.
        /// </summary>
        public static EventLoggerStandIn Register(string netId)
        {
            var logger = new EventLoggerStandIn();
            lock (loggers)
                loggers[string.Join(".", ParseNetId(netId))] = logger;
            ComHost.Register(typeof(TcEventLogClass).GUID, () => logger);
            ComHost.Register(typeof(TcLogFormatterClass).GUID, () => new LogFormatterStandIn());
            ComHost.Register(typeof(TcEventLogProxyLib.TcEventLogAdsProxyClass).GUID, () => new EventLogProxyStandIn());
            return logger;
        }

        /// <summary>The net id's six numbers as AmsNetId holds them, or null when it is not one.</summary>
        internal static byte[] ParseNetId(string netId)
        {
            string[] parts = (netId ?? "").Split('.');
            var bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                if (parts[i].Length == 0 || !parts[i].All(char.IsDigit) || !byte.TryParse(parts[i], out bytes[i]))
                    return null;
            return parts.Length == 6 ? bytes : null;
        }

        internal static EventLoggerStandIn At(byte[] netId)
        {
            lock (loggers)
                return loggers.TryGetValue(string.Join(".", netId), out var logger) ? logger : null;
        }

        public ConnectionPoint Events { get; }

        /// <summary>The last server call (Init, Start, Stop, Shutdown, Reset) that the logger was given.</summary>
        public string ServerState { get; private set; } = "created";
        public IStorage Config { get; private set; }
        public bool SystemRunning { get; private set; }
        public object ExportedTo { get; private set; }

        /// <summary>Proxies connected to this logger hear each of its events.</summary>
        internal event Action<Action<_ITcEventLogEvents>> Raised;

        internal void Raise(Action<_ITcEventLogEvents> call)
        {
            foreach (var sink in Events.Sinks<_ITcEventLogEvents>())
                call(sink);
            Raised?.Invoke(call);
        }

        /// <summary>Another program reports an event: it becomes active and logged, and OnNewEvent is raised.</summary>
        public EventStandIn Report(TcEventHeader header, params object[] data)
        {
            var reported = new EventStandIn(this, header, data);
            lock (logged)
            {
                active.Add(reported);
                logged.Add(reported);
            }
            Raise(sink => sink.OnNewEvent(reported));
            return reported;
        }

        public void ReportEvent(ref Array eventHead, ref Array eventData) =>
            Report(EventStandIn.HeaderOf(eventHead), eventData.Cast<object>().ToArray());

        public void ClearActiveEvents()
        {
            lock (logged)
                active.Clear();
            Raise(sink => sink.OnActiveEventsCleared());
        }

        public void ClearLoggedEvents()
        {
            lock (logged)
                logged.Clear();
            Raise(sink => sink.OnLoggedEventsCleared());
        }

        public object GetLastEvent()
        {
            lock (logged)
                return logged.LastOrDefault();
        }

        List<EventStandIn> Copy(List<EventStandIn> events)
        {
            lock (logged)
                return new List<EventStandIn>(events);
        }

        public object EnumActiveEvents() => new EventCollectionStandIn(Copy(active));
        public object EnumLoggedEvents() => new EventCollectionStandIn(Copy(logged));
        public ITcEnumEventsEx EnumActiveEventsEx() => new EventCollectionStandIn(Copy(active));
        public ITcEnumEventsEx EnumLoggedEventsEx() => new EventCollectionStandIn(Copy(logged));
        public int get_ActiveEvents()
        {
            lock (logged)
                return active.Count;
        }

        public int get_LoggedEvents()
        {
            lock (logged)
                return logged.Count;
        }

        public void Export(object pExport) => ExportedTo = pExport;

        /// <summary>One line per logged event: its date, id, source and message in that language.</summary>
        public void ExportText(int langId, string szFile) =>
            File.WriteAllLines(szFile, Copy(logged).Select(e => $"{e.Header.fDate:s}\t{e.Header.nId}\t{e.SourceId}\t{e.GetMsgString(langId)}"));

        public void GetVersion(ref int pVersion, ref int pRevision, ref int pBuild)
        {
            Version version = typeof(EventLoggerStandIn).Assembly.GetName().Version;
            (pVersion, pRevision, pBuild) = (version.Major, version.Minor, version.Build);
        }

        public void Init(object initParm) => ServerState = "initialized";
        public void Start(object startParm) => ServerState = "started";
        public void Stop(object stopParm) => ServerState = "stopped";
        public void Reset(object resetParm) => ServerState = "reset";

        public void Shutdown(object shutdownParm)
        {
            ServerState = "shut down";
            Raise(sink => sink.OnShutdown(shutdownParm));
        }

        public void LoadConfig(IStorage config) => Config = config;
        public void SaveConfig(IStorage config) => Config = config;
        public void OnTcSysStart() => SystemRunning = true;
        public void OnTcSysStop() => SystemRunning = false;
    }

    /// <summary>A reported event: its header, data and state; Confirm, Reset and Signal raise the logger's events.</summary>
    public class EventStandIn : TcEvent, ITcEventC
    {
        readonly EventLoggerStandIn logger;
        readonly object[] data;

        internal EventStandIn(EventLoggerStandIn logger, TcEventHeader header, object[] data)
        {
            this.logger = logger;
            this.data = data;
            Header = header;
        }

        public TcEventHeader Header { get; }
        public TcEventStates State { get; private set; } = TcEventStates.TCEVENTSTATE_SIGNALED;
        public int ConfirmCode { get; private set; }
        public int SourceId => Header.varSource is IConvertible source && !(source is string) ? source.ToInt32(null) : 0;

        /// <summary>The header's fields in their order, as ReportEvent's eventHead and GetHeader give them.</summary>
        internal static TcEventHeader HeaderOf(Array head) => new TcEventHeader
        {
            nClass = (TcEventClass)Convert.ToInt32(head.GetValue(0)),
            nPriority = (TcEventPriority)Convert.ToInt32(head.GetValue(1)),
            dwFlags = Convert.ToInt32(head.GetValue(2)),
            dwUserData = Convert.ToInt32(head.GetValue(3)),
            nId = Convert.ToInt32(head.GetValue(4)),
            nInvokeId = Convert.ToInt32(head.GetValue(5)),
            fDate = Convert.ToDateTime(head.GetValue(6)),
            nMs = Convert.ToInt32(head.GetValue(7)),
            varSource = head.GetValue(8),
            szFmtProgId = (string)head.GetValue(9),
        };

        public string GetMsgString(int langId) => LogFormatterStandIn.Complete(Header.nId, SourceId, langId, data);
        public void GetData(ref Array data) => data = (object[])this.data.Clone();

        public void GetHeader(out Array data) => data = new object[]
        {
            Header.nClass, Header.nPriority, Header.dwFlags, Header.dwUserData, Header.nId, Header.nInvokeId, Header.fDate, Header.nMs, Header.varSource, Header.szFmtProgId,
        };

        public void GetHeader(out TcEventHeader pHead) => pHead = Header;

        public void Confirm(int code)
        {
            State = (State & TcEventStates.TCEVENTSTATE_RESET) | TcEventStates.TCEVENTSTATE_CONFIRMED;
            ConfirmCode = code;
            logger.Raise(sink => sink.OnConfirmEvent(this));
        }

        public void Reset()
        {
            State = (State & TcEventStates.TCEVENTSTATE_CONFIRMED) | TcEventStates.TCEVENTSTATE_RESET;
            logger.Raise(sink => sink.OnResetEvent(this));
        }

        public void Signal()
        {
            State = TcEventStates.TCEVENTSTATE_SIGNALED;
            logger.Raise(sink => sink.OnSignalEvent(this));
        }

        public object EnumDocLinks(int langId) => null;
    }

    /// <summary>A collection of events, as EnumActiveEvents(Ex) and EnumLoggedEvents(Ex) give it; Item and Remove count from 0.</summary>
    public class EventCollectionStandIn : ITcEnumEvents, ITcEnumEventsEx
    {
        readonly List<TcEvent> events;
        int position;

        internal EventCollectionStandIn(IEnumerable<TcEvent> events)
        {
            this.events = events.ToList();
        }

        public TcEvent Item(int Index) => events[Index];
        public void Add(TcEvent pNewVal) => events.Add(pNewVal);
        public int get_Count() => events.Count;
        public void Remove(int Index) => events.RemoveAt(Index);
        public IEnumerator GetEnumerator() => events.GetEnumerator();

        /// <summary>Hands out the next event, one a call: gives 1, or 0 at the end.</summary>
        public int Next(int celt, out object ppElements)
        {
            ppElements = celt > 0 && position < events.Count ? events[position++] : null;
            return ppElements == null ? 0 : 1;
        }

        public void Reset() => position = 0;
        public ITcEnumEvents Clone() => new EventCollectionStandIn(events) { position = position };
        public void Skip(int cSkipElem) => position = Math.Min(events.Count, position + cSkipElem);

        public int VbNext(int celt, ref Array elements)
        {
            object[] next = events.Skip(position).Take(celt).Cast<object>().ToArray();
            position += next.Length;
            elements = next;
            return next.Length;
        }
    }

    /// <summary>
    /// The log formatter. Its format strings, classes, priorities and source names are the host's,
    /// shared by every formatter object; "{0}", "{1}", ... in a format string take the event's data.
    /// </summary>
    public class LogFormatterStandIn : ITcLogFormatter, ITcLogFormatterC
    {
        static readonly Dictionary<(int Event, int Source, int Language), string> formats = new Dictionary<(int, int, int), string>();
        static readonly Dictionary<(int Event, int Source), (int Class, int Priority)> classes = new Dictionary<(int, int), (int, int)>();
        static readonly Dictionary<(int Source, int Language), string> sourceNames = new Dictionary<(int, int), string>();

        /// <summary>Gives an event its class and priority, as the host's configuration would.</summary>
        public static void SetClassPrio(int eventId, int sourceId, TcEventClass eventClass, int priority)
        {
            lock (formats)
                classes[(eventId, sourceId)] = ((int)eventClass, priority);
        }

        /// <summary>Names a source in a language, as the host's configuration would.</summary>
        public static void SetSourceName(int sourceId, int langId, string name)
        {
            lock (formats)
                sourceNames[(sourceId, langId)] = name;
        }

        internal static string Complete(int eventId, int sourceId, int langId, IEnumerable data)
        {
            string text;
            lock (formats)
                formats.TryGetValue((eventId, sourceId, langId), out text);
            int i = 0;
            foreach (object value in data ?? new object[0])
                text = text?.Replace("{" + i++ + "}", Convert.ToString(value));
            return text ?? "";
        }

        public string GetFormatString(int nEventId, int nSrcId, int langId) => Complete(nEventId, nSrcId, langId, null);
        public string GetCompleteString(int nEventId, int nSrcId, int langId, ref Array eventHead, ref Array eventData) => Complete(nEventId, nSrcId, langId, eventData);
        public string GetCompleteString(int nEventId, int nSrcId, int langId, ref TcEventHeader eventHead, ref Array eventData) => Complete(nEventId, nSrcId, langId, eventData);

        public void SetFormatString(int nEventId, int nSrcId, int langId, string szFormatString)
        {
            lock (formats)
                formats[(nEventId, nSrcId, langId)] = szFormatString;
        }

        public void GetClassPrio(int nEventId, int nSrcId, ref int pClass, ref int pPriority)
        {
            lock (formats)
                if (classes.TryGetValue((nEventId, nSrcId), out var given))
                    (pClass, pPriority) = given;
        }

        public void GetClassPrio(int nEventId, int nSrcId, ref TcEventClass pClass, ref int pPriority)
        {
            int eventClass = (int)pClass;
            GetClassPrio(nEventId, nSrcId, ref eventClass, ref pPriority);
            pClass = (TcEventClass)eventClass;
        }

        public string GetSourceName(int nSrcId, int nLangId)
        {
            lock (formats)
                return sourceNames.TryGetValue((nSrcId, nLangId), out string name) ? name : "";
        }

        public string GetSourceNameC(int nSrcId, int nLangId) => GetSourceName(nSrcId, nLangId);
        public object EnumDocLinks(int nEventId, int nSrcId, int langId) => null;
        ITcEnumEventDocLink ITcLogFormatterC.EnumDocLinks(int nEventId, int nSrcId, int langId) => null;
    }
}
