/*
 * Plain stand-in for the event logger, a COM server of the host program that these machines lack:
 * the logger (TcEventLogClass), its event objects and collections, and the log formatter
 * (TcLogFormatterClass). EventLoggerStandIn.Register puts a logger at an AMS net id and registers
 * the logger, proxy and formatter stand-ins. Another program reports an event with Report (the
 * logger's ReportEvent takes SAFEARRAYs, which Mono cannot pass); the logger keeps active and
 * logged events and raises _ITcEventLogEvents through its connection point. The logger is also a
 * collection of its active events (ITcEnumEventsEx, ITcEnumEvents), and keeps event sources by name
 * (ITcEventLogC3), each with a plain stand-in of its storage. It keeps no documentation links.
 * Register also registers the collection stand-in as TcEnumEventsExClass, empty when created.
 * Mono cannot hand a managed enumerator out through COM, so the logger's GetEnumerator gives a
 * native IEnumVARIANT (EventEnumVariant), which Mono turns into an enumerator for the caller.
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
    public class EventLoggerStandIn : ConnectionPointContainer, ITcEventLog, ITcServer, ITcEventLogC3, ITcEnumEvents, ITcEnumEventsExServed
    {
        const int STG_E_FILENOTFOUND = unchecked((int)0x80030002), STG_E_FILEALREADYEXISTS = unchecked((int)0x80030050);
        static readonly Dictionary<string, EventLoggerStandIn> loggers = new Dictionary<string, EventLoggerStandIn>();
        readonly List<TcEvent> active = new List<TcEvent>();
        readonly List<EventStandIn> logged = new List<EventStandIn>();
        readonly EventCollectionStandIn activeEvents;
        readonly SortedDictionary<string, EventSourceStandIn> sources = new SortedDictionary<string, EventSourceStandIn>(StringComparer.Ordinal);

        EventLoggerStandIn()
        {
            Events = AddConnectionPoint(typeof(_ITcEventLogEvents));
            activeEvents = new EventCollectionStandIn(active);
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
            ComHost.Register(typeof(TcEnumEventsExClass).GUID, () => new EventCollectionStandIn(new List<TcEvent>()));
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

        public void ReportEvent(ref TcEventHeader pEventHead, ref Array pEventData) => ReportEventEx(ref pEventHead, ref pEventData);
        public TcEvent ReportEventEx(ref TcEventHeader pEventHead, ref Array pEventData) => Report(pEventHead, pEventData.Cast<object>().ToArray());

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

        List<TcEvent> Copy(IEnumerable<TcEvent> events)
        {
            lock (logged)
                return new List<TcEvent>(events);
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
            File.WriteAllLines(szFile, Copy(logged).Cast<EventStandIn>().Select(e => $"{e.Header.fDate:s}\t{e.Header.nId}\t{e.SourceId}\t{e.GetMsgString(langId)}"));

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

        // The logger as a collection of its active events: activeEvents works on the list itself,
        // with a position of its own.
        T OnActive<T>(Func<EventCollectionStandIn, T> call)
        {
            lock (logged)
                return call(activeEvents);
        }

        void OnActive(Action<EventCollectionStandIn> call)
        {
            lock (logged)
                call(activeEvents);
        }

        public TcEvent Item(int Index) => OnActive(c => c.Item(Index));
        public void Add(TcEvent pNewVal) => OnActive(c => c.Add(pNewVal));
        public int get_Count() => OnActive(c => c.get_Count());
        public void Remove(int Index) => OnActive(c => c.Remove(Index));
        public IntPtr GetEnumerator() => new EventEnumVariant(new EventCollectionStandIn(Copy(active))).Pointer;

        public int Next(int celt, out object ppElements)
        {
            lock (logged)
                return activeEvents.Next(celt, out ppElements);
        }

        public void Reset() => OnActive(c => c.Reset());
        public ITcEnumEvents Clone() => OnActive(c => c.Clone());
        public void Skip(int cSkipElem) => OnActive(c => c.Skip(cSkipElem));

        public int VbNext(int celt, ref Array elements)
        {
            lock (logged)
                return activeEvents.VbNext(celt, ref elements);
        }

        EventSourceStandIn Source(string name) =>
            sources.TryGetValue(name, out var source) ? source : throw new COMException("No event source " + name, STG_E_FILENOTFOUND);

        void Absent(string name)
        {
            if (sources.ContainsKey(name))
                throw new COMException("The event source exists: " + name, STG_E_FILEALREADYEXISTS);
        }

        public IStorage CreateEventSource(string strSource)
        {
            lock (sources)
            {
                Absent(strSource);
                return sources[strSource] = new EventSourceStandIn(strSource);
            }
        }

        public IStorage OpenEventSource(string strSource)
        {
            lock (sources)
                return Source(strSource);
        }

        public void RemoveEventSource(string strSource)
        {
            lock (sources)
                sources.Remove(Source(strSource).Name);
        }

        public void RenameEventSource(string strOld, string strNew)
        {
            lock (sources)
            {
                EventSourceStandIn source = Source(strOld);
                Absent(strNew);
                sources.Remove(strOld);
                sources[source.Name = strNew] = source;
            }
        }

        public IEnumSTATSTG EnumEventSources()
        {
            lock (sources)
                return new EventSourceEnumStandIn(sources.Keys.ToList());
        }
    }

    /// <summary>
    /// An event source's storage, a plain stand-in of the host's structured storage: Stat gives the
    /// source's name as a storage's; the rest is the host's and fails with STG_E_INVALIDFUNCTION.
    /// </summary>
    public class EventSourceStandIn : IStorage
    {
        const int STG_E_INVALIDFUNCTION = unchecked((int)0x80030001);
        const uint STGTY_STORAGE = 1;

        internal EventSourceStandIn(string name)
        {
            Name = name;
        }

        public string Name { get; internal set; }

        internal static tagSTATSTG StatOf(string name) => new tagSTATSTG { pwcsName = name, type = STGTY_STORAGE };
        static COMException HostOnly => new COMException("The host's structured storage is not stood in for", STG_E_INVALIDFUNCTION);

        public void Stat(out tagSTATSTG pstatstg, uint grfStatFlag) => pstatstg = StatOf(Name);
        public void CreateStream(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStream ppstm) => throw HostOnly;
        public void RemoteOpenStream(string pwcsName, uint cbReserved1, ref byte reserved1, uint grfMode, uint reserved2, out IStream ppstm) => throw HostOnly;
        public void CreateStorage(string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg) => throw HostOnly;
        public void OpenStorage(string pwcsName, IStorage pstgPriority, uint grfMode, ref tagRemSNB snbExclude, uint reserved, out IStorage ppstg) => throw HostOnly;
        public void CopyTo(uint ciidExclude, ref Guid rgiidExclude, ref tagRemSNB snbExclude, IStorage pstgDest) => throw HostOnly;
        public void MoveElementTo(string pwcsName, IStorage pstgDest, string pwcsNewName, uint grfFlags) => throw HostOnly;
        public void Commit(uint grfCommitFlags) => throw HostOnly;
        public void Revert() => throw HostOnly;
        public void RemoteEnumElements(uint reserved1, uint cbReserved2, ref byte reserved2, uint reserved3, out IEnumSTATSTG ppenum) => throw HostOnly;
        public void DestroyElement(string pwcsName) => throw HostOnly;
        public void RenameElement(string pwcsOldName, string pwcsNewName) => throw HostOnly;
        public void SetElementTimes(string pwcsName, ref _FILETIME pctime, ref _FILETIME patime, ref _FILETIME pmtime) => throw HostOnly;
        public void SetClass(ref Guid clsid) => throw HostOnly;
        public void SetStateBits(uint grfStateBits, uint grfMask) => throw HostOnly;
    }

    /// <summary>The names of the logger's event sources, as EnumEventSources gives them; RemoteNext gives one a call.</summary>
    public class EventSourceEnumStandIn : IEnumSTATSTG
    {
        readonly List<string> names;
        int position;

        internal EventSourceEnumStandIn(List<string> names)
        {
            this.names = names;
        }

        public void RemoteNext(uint celt, out tagSTATSTG rgelt, out uint pceltFetched)
        {
            pceltFetched = celt > 0 && position < names.Count ? 1u : 0u;
            rgelt = pceltFetched == 1 ? EventSourceStandIn.StatOf(names[position++]) : default;
        }

        public void Skip(uint celt) => position = (int)Math.Min(names.Count, position + celt);
        public void Reset() => position = 0;
        public void Clone(out IEnumSTATSTG ppenum) => ppenum = new EventSourceEnumStandIn(names) { position = position };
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

    /// <summary>
    /// A collection of events, as EnumActiveEvents(Ex) and EnumLoggedEvents(Ex) give it, over the list
    /// it is given (the logger's own active events, for the logger as a collection); Item and Remove count from 0.
    /// </summary>
    public class EventCollectionStandIn : ITcEnumEvents, ITcEnumEventsEx
    {
        readonly List<TcEvent> events;
        int position;

        internal EventCollectionStandIn(List<TcEvent> events)
        {
            this.events = events;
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
        public ITcEnumEvents Clone() => new EventCollectionStandIn(events.ToList()) { position = position };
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
    /// ITcEnumEventsEx as the logger and proxy stand-ins serve it through COM: Mono's marshaler of
    /// GetEnumerator's enumerator only turns a native IEnumVARIANT into one, for the caller.
    /// </summary>
    [ComImport, Guid("8773504E-E4E3-49A1-BD66-3E38CE5F6CDB")]
    public interface ITcEnumEventsExServed
    {
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TcEvent Item([In] int Index);
        [DispId(1)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] TcEvent pNewVal);
        [DispId(2)]
        int get_Count();
        [DispId(3)]
        void Remove([In] int Index);
        [DispId(-4)]
        IntPtr GetEnumerator();
    }

    /// <summary>Events as a native IEnumVARIANT over a collection of its own: Next writes one event a call into a VARIANT.</summary>
    public sealed class EventEnumVariant : NativeComObject
    {
        const int S_FALSE = 1;

        delegate int NextMethod(IntPtr self, int celt, IntPtr rgVar, IntPtr pCeltFetched);
        delegate int SkipMethod(IntPtr self, int celt);
        delegate int CloneMethod(IntPtr self, out IntPtr ppEnum);

        // Kept for the whole process: every native enumerator's vtable points at them.
        static readonly Delegate[] methods =
        {
            new NextMethod((self, celt, rgVar, pCeltFetched) => Of<EventEnumVariant>(self).Next(celt, rgVar, pCeltFetched)),
            new SkipMethod((self, celt) => { Of<EventEnumVariant>(self).events.Skip(celt); return 0; }),
            new CountMethod(self => { Of<EventEnumVariant>(self).events.Reset(); return 0; }),
            new CloneMethod((IntPtr self, out IntPtr ppEnum) => { ppEnum = new EventEnumVariant((EventCollectionStandIn)Of<EventEnumVariant>(self).events.Clone()).Pointer; return 0; }),
        };

        static readonly IntPtr vtable = MakeVtable(methods);
        readonly EventCollectionStandIn events;

        internal EventEnumVariant(EventCollectionStandIn events) : base(vtable, typeof(System.Runtime.InteropServices.ComTypes.IEnumVARIANT).GUID)
        {
            this.events = events;
        }

        int Next(int celt, IntPtr rgVar, IntPtr pCeltFetched)
        {
            int fetched = events.Next(celt, out object next);
            if (fetched == 1)
                Marshal.GetNativeVariantForObject(next, rgVar);
            if (pCeltFetched != IntPtr.Zero)
                Marshal.WriteInt32(pCeltFetched, fetched);
            return fetched == celt ? 0 : S_FALSE;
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
