/*
 * Plain stand-in for the event logger's proxy (TcEventLogAdsProxyClass), a COM server of the host
 * program that these machines lack. Connect(address) connects to the logger stand-in registered at
 * that AMS net id; then the logger's calls go through the proxy and its events reach the proxy's
 * own _ITcEventLogEvents sinks, the logger's event sources (ITcEventLogC3) and the logger as a
 * collection of its active events (ITcEnumEventsExServed) included. Before Connect and after
 * Disconnect the calls fail with a COM error; Disconnect raises OnDisconnect(DR_USER).
 */
using System;
using System.Runtime.InteropServices;
using TCEVENTLOGGERLib;
using TCSYSTEMLib;
using TcEventLogProxyLib;

namespace Stubs
{
    public class EventLogProxyStandIn : ConnectionPointContainer, ITcEventLogAdsProxy, ITcEventLog, ITcEventLogC3, ITcEnumEvents, ITcEnumEventsExServed
    {
        const int E_FAIL = unchecked((int)0x80004005), E_INVALIDARG = unchecked((int)0x80070057);
        readonly ConnectionPoint disconnects;
        readonly ConnectionPoint loggerEvents;
        EventLoggerStandIn logger;

        public EventLogProxyStandIn()
        {
            disconnects = AddConnectionPoint(typeof(_ITcEventLogAdsProxyEvents));
            loggerEvents = AddConnectionPoint(typeof(_ITcEventLogEvents));
        }

        void Forward(Action<_ITcEventLogEvents> call) => loggerEvents.Sinks<_ITcEventLogEvents>().ForEach(call);

        EventLoggerStandIn Logger => logger ?? throw new COMException("The proxy is not connected", E_FAIL);

        public void Connect(string Address)
        {
            byte[] netId = EventLoggerStandIn.ParseNetId(Address) ?? throw new COMException("Not an AMS net id: " + Address, E_INVALIDARG);
            EventLoggerStandIn found = EventLoggerStandIn.At(netId) ?? throw new COMException("No logger at " + Address, E_FAIL);
            Disconnect();
            logger = found;
            logger.Raised += Forward;
        }

        public void Disconnect()
        {
            if (logger == null)
                return;
            logger.Raised -= Forward;
            logger = null;
            disconnects.Sinks<_ITcEventLogAdsProxyEvents>().ForEach(sink => sink.OnDisconnect(DisconnectReason.DR_USER));
        }

        public void ReportEvent(ref Array eventHead, ref Array eventData) => Logger.ReportEvent(ref eventHead, ref eventData);
        public void ClearActiveEvents() => Logger.ClearActiveEvents();
        public object GetLastEvent() => Logger.GetLastEvent();
        public object EnumActiveEvents() => Logger.EnumActiveEvents();
        public object EnumLoggedEvents() => Logger.EnumLoggedEvents();
        public void Export(object pExport) => Logger.Export(pExport);
        public void ExportText(int langId, string szFile) => Logger.ExportText(langId, szFile);
        public int get_ActiveEvents() => Logger.get_ActiveEvents();
        public int get_LoggedEvents() => Logger.get_LoggedEvents();
        public void ClearLoggedEvents() => Logger.ClearLoggedEvents();
        public void GetVersion(ref int pVersion, ref int pRevision, ref int pBuild) => Logger.GetVersion(ref pVersion, ref pRevision, ref pBuild);
        public ITcEnumEventsEx EnumActiveEventsEx() => Logger.EnumActiveEventsEx();
        public ITcEnumEventsEx EnumLoggedEventsEx() => Logger.EnumLoggedEventsEx();
        public void ReportEvent(ref TcEventHeader pEventHead, ref Array pEventData) => Logger.ReportEvent(ref pEventHead, ref pEventData);
        public TcEvent ReportEventEx(ref TcEventHeader pEventHead, ref Array pEventData) => Logger.ReportEventEx(ref pEventHead, ref pEventData);
        public IEnumSTATSTG EnumEventSources() => Logger.EnumEventSources();
        public IStorage OpenEventSource(string strSource) => Logger.OpenEventSource(strSource);
        public IStorage CreateEventSource(string strSource) => Logger.CreateEventSource(strSource);
        public void RemoveEventSource(string strSource) => Logger.RemoveEventSource(strSource);
        public void RenameEventSource(string strOld, string strNew) => Logger.RenameEventSource(strOld, strNew);
        public int Next(int celt, out object ppElements) => Logger.Next(celt, out ppElements);
        public void Reset() => Logger.Reset();
        public ITcEnumEvents Clone() => Logger.Clone();
        public void Skip(int cSkipElem) => Logger.Skip(cSkipElem);
        public int VbNext(int celt, ref Array elements) => Logger.VbNext(celt, ref elements);
        public TcEvent Item(int Index) => Logger.Item(Index);
        public void Add(TcEvent pNewVal) => Logger.Add(pNewVal);
        public int get_Count() => Logger.get_Count();
        public void Remove(int Index) => Logger.Remove(Index);
        public IntPtr GetEnumerator() => Logger.GetEnumerator();
    }
}
