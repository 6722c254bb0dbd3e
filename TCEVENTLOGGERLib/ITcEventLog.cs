/*
 * The first commit holds none of these interfaces' IIDs: each GUID in this file is new, made for
 * these declarations. The members are the ones the classes that implement them declare.
 */
namespace TCEVENTLOGGERLib {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;


  /// <summary>
  /// Dual interface: late-bound callers reach each method through IDispatch by its DispId, and
  /// early-bound callers go through the vtable. The vtable slots follow the order of declaration
  /// here, after the IUnknown and IDispatch methods, so reordering, inserting or removing a method
  /// shifts every later slot and sends calls to the wrong native method.
  /// </summary>
  [ComImport, Guid("F3FC944D-CE2B-4E7A-A4FD-DF7C878171BE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface ITcEventLog {
    /// <summary>
    /// Header and data both travel as SAFEARRAYs; ITcEventLogC.ReportEvent takes the header as a
    /// TcEventHeader structure instead of an array.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReportEvent([In] ref Array eventHead, [In] ref Array eventData);
    /// <summary>
    /// None of these methods is marked PreserveSig, so a failing HRESULT surfaces as a COMException
    /// and any non-void return value is the native method's final retval parameter.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ClearActiveEvents();
    /// <summary>
    /// The result is typed only as an IDispatch object; to use it as an event it needs a cast such
    /// as (TcEvent), which queries the object for that interface.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object GetLastEvent();
    /// <summary>
    /// This and EnumLoggedEvents hand back a bare IUnknown, while the Ex forms at DispIds 12 and 13
    /// return the typed ITcEnumEventsEx collection with Item, get_Count and GetEnumerator.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object EnumActiveEvents();
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object EnumLoggedEvents();
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Export([In, MarshalAs(UnmanagedType.IUnknown)] object pExport);
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ExportText([In] int langId, [In, MarshalAs(UnmanagedType.BStr)] string szFile);
    /// <summary>
    /// These counts are declared as methods, not properties, so C# callers write
    /// log.get_ActiveEvents() rather than reading a property.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_ActiveEvents();
    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_LoggedEvents();
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ClearLoggedEvents();
    /// <summary>
    /// Version, revision and build come back through the three ref ints; as with any C# ref
    /// argument, the caller's variables must be assigned before the call.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetVersion(ref int pVersion, ref int pRevision, ref int pBuild);
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ITcEnumEventsEx EnumActiveEventsEx();
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ITcEnumEventsEx EnumLoggedEventsEx();
  }

  /// <summary>
  /// Shares ITcEventLog's IID; the CoClass attribute lets C# code write new TcEventLog() to create
  /// a TcEventLogClass, and inheriting _ITcEventLogEvents_Event puts the logger's .NET events on
  /// the same type.
  /// </summary>
  [ComImport, Guid("F3FC944D-CE2B-4E7A-A4FD-DF7C878171BE"), CoClass(typeof(TcEventLogClass))]
  public interface TcEventLog : ITcEventLog, _ITcEventLogEvents_Event {
  }

  /// <summary>
  /// IUnknown-only, so it cannot be called late-bound, and its slots follow IUnknown's three
  /// methods in the order declared. Event sources are reached as structured storage: an
  /// IEnumSTATSTG lists them, and OpenEventSource returns one source's IStorage by name.
  /// </summary>
  [ComImport, Guid("8B6987A4-B035-4DF0-B818-1BEEF6DB49BA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcEventLogC {
    [MethodImpl(MethodImplOptions.InternalCall)]
    void ReportEvent([In] ref TcEventHeader pEventHead, [In] ref Array pEventData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    TCSYSTEMLib.IEnumSTATSTG EnumEventSources();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    TCSYSTEMLib.IStorage OpenEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
  }

  /// <summary>
  /// Redeclares its base's three methods with new, first and in the same order, because .NET builds
  /// an imported interface's vtable only from that interface's own declarations; without them,
  /// CreateEventSource would take ReportEvent's slot.
  /// </summary>
  [ComImport, Guid("0F93E408-EF72-4F19-830B-6FA8E0EBD9CD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcEventLogC2 : ITcEventLogC {
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void ReportEvent([In] ref TcEventHeader pEventHead, [In] ref Array pEventData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new TCSYSTEMLib.IEnumSTATSTG EnumEventSources();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new TCSYSTEMLib.IStorage OpenEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    TCSYSTEMLib.IStorage CreateEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RenameEventSource([In, MarshalAs(UnmanagedType.BStr)] string strOld, [In, MarshalAs(UnmanagedType.BStr)] string strNew);
  }

  /// <summary>
  /// Repeats all six methods of ITcEventLogC2 in order for the same vtable reason, then adds
  /// ReportEventEx, which returns the reported event as a TcEvent.
  /// </summary>
  [ComImport, Guid("3A10B59A-7AFC-4D16-A5F8-7FC4C56651CB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcEventLogC3 : ITcEventLogC2 {
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void ReportEvent([In] ref TcEventHeader pEventHead, [In] ref Array pEventData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new TCSYSTEMLib.IEnumSTATSTG EnumEventSources();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new TCSYSTEMLib.IStorage OpenEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    new TCSYSTEMLib.IStorage CreateEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void RemoveEventSource([In, MarshalAs(UnmanagedType.BStr)] string strSource);
    [MethodImpl(MethodImplOptions.InternalCall)]
    new void RenameEventSource([In, MarshalAs(UnmanagedType.BStr)] string strOld, [In, MarshalAs(UnmanagedType.BStr)] string strNew);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    TcEvent ReportEventEx([In] ref TcEventHeader pEventHead, [In] ref Array pEventData);
  }

  /// <summary>
  /// Slot order is Next, Reset, Clone, Skip and then VbNext; VbNext fills the caller's array in
  /// place through its [In, Out] ref parameter.
  /// </summary>
  [ComImport, Guid("BE72198E-7653-4812-B0B8-8BAEEC166944"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcEnumEvents {
    [MethodImpl(MethodImplOptions.InternalCall)]
    int Next([In] int celt, [MarshalAs(UnmanagedType.IDispatch)] out object ppElements);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Reset();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ITcEnumEvents Clone();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Skip([In] int cSkipElem);
    [MethodImpl(MethodImplOptions.InternalCall)]
    int VbNext([In] int celt, [In, Out] ref Array elements);
  }

  /// <summary>
  /// DispId 0 makes Item the default member for late-bound callers; the element count is read
  /// through get_Count.
  /// </summary>
  [ComImport, Guid("8773504E-E4E3-49A1-BD66-3E38CE5F6CDB"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface ITcEnumEventsEx {
    [DispId(0)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    TcEvent Item([In] int Index);
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] TcEvent pNewVal);
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_Count();
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Remove([In] int Index);
    /// <summary>
    /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the returned IEnumVARIANT as a .NET
    /// IEnumerator, which is what lets foreach walk the collection, and FRestricted hides the
    /// member from scripting clients.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    System.Collections.IEnumerator GetEnumerator();
  }

  /// <summary>
  /// Like TcEventLog, it shares its interface's IID, and new TcEnumEventsEx() creates a
  /// TcEnumEventsExClass.
  /// </summary>
  [ComImport, Guid("8773504E-E4E3-49A1-BD66-3E38CE5F6CDB"), CoClass(typeof(TcEnumEventsExClass))]
  public interface TcEnumEventsEx : ITcEnumEventsEx {
  }

  /// <summary>
  /// DispIds here are not contiguous (1, 12 to 15, 23, 25). Late-bound callers depend on these
  /// numbers, while vtable slots still follow declaration order, so both the numbers and the order
  /// must be kept.
  /// </summary>
  [ComImport, Guid("1886EB71-834E-40B1-BD5B-6DC9B3E19BB3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface ITcEvent {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetMsgString([In] int langId);
    /// <summary>
    /// GetData fills a caller-supplied array in place, whereas GetHeader returns a new array
    /// through out.
    /// </summary>
    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetData([In, Out] ref Array data);
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetHeader(out Array data);
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Confirm([In] int code);
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Reset();
    [DispId(23)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object EnumDocLinks([In] int langId);
    [DispId(25)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Signal();
  }

  /// <summary>
  /// Makes new TcEvent() create a TcEventClass_2; a cast such as (TcEvent)e on a logger event
  /// queries for this type's IID.
  /// </summary>
  [ComImport, Guid("1886EB71-834E-40B1-BD5B-6DC9B3E19BB3"), CoClass(typeof(TcEventClass_2))]
  public interface TcEvent : ITcEvent {
  }

  /// <summary>
  /// IUnknown-only counterpart that returns the header as a TcEventHeader structure instead of the
  /// array returned by ITcEvent.GetHeader.
  /// </summary>
  [ComImport, Guid("29D499BA-1B51-456B-9405-F8E7A7ECC2DD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcEventC {
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetHeader(out TcEventHeader pHead);
  }

  /// <summary>
  /// Format strings are keyed by event id, source id and language id together; SetFormatString(100,
  /// 1, 1033, ...) stores one such entry, and GetCompleteString takes the same keys plus an event's
  /// header and data arrays.
  /// </summary>
  [ComImport, Guid("76F79CBD-2F0D-4624-B82B-9BABABD214EA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  public interface ITcLogFormatter {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId);
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetCompleteString([In] int nEventId, [In] int nSrcId, [In] int langId, [In] ref Array eventHead, [In] ref Array eventData);
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId, [In, MarshalAs(UnmanagedType.BStr)] string szFormatString);
    /// <summary>
    /// Class and priority are passed as in/out ints here; ITcLogFormatterC's version types the
    /// class as TcEventClass.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetClassPrio([In] int nEventId, [In] int nSrcId, [In][Out] ref int pClass, [In][Out] ref int pPriority);
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    object EnumDocLinks([In] int nEventId, [In] int nSrcId, [In] int langId);
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSourceName(int nSrcId, int nLangId);
  }

  [ComImport, Guid("76F79CBD-2F0D-4624-B82B-9BABABD214EA"), CoClass(typeof(TcLogFormatterClass))]
  public interface TcLogFormatter : ITcLogFormatter {
  }

  /// <summary>
  /// IUnknown-only twin of ITcLogFormatter with the same method order. It differs in that the
  /// header is a TcEventHeader structure, the class is a TcEventClass, EnumDocLinks returns a typed
  /// ITcEnumEventDocLink and the source name comes from GetSourceNameC.
  /// </summary>
  [ComImport, Guid("E7D954FD-3281-436F-B60B-8A31E881749A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcLogFormatterC {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetCompleteString([In] int nEventId, [In] int nSrcId, [In] int langId, [In] ref TcEventHeader eventHead, [In] ref Array eventData);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetFormatString([In] int nEventId, [In] int nSrcId, [In] int langId, [In, MarshalAs(UnmanagedType.BStr)] string szFormatString);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetClassPrio([In] int nEventId, [In] int nSrcId, [In][Out] ref TcEventClass pClass, [In][Out] ref int pPriority);
    /// <summary>
    /// The attribute order on this member has no effect; the return marshaling and MethodImpl apply
    /// the same either way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    ITcEnumEventDocLink EnumDocLinks([In] int nEventId, [In] int nSrcId, [In] int langId);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSourceNameC([In] int nSrcId, [In] int nLangId);
  }

  [ComImport, Guid("0F68544F-AD8D-43ED-B063-319E7E5C2FF2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITcEnumEventDocLink {
    /// <summary>
    /// ppElements is a raw IntPtr, so the interop layer converts nothing: the caller supplies the
    /// memory and reads whatever the native side writes there.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    int Next([In] int celt, [Out] IntPtr ppElements);
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Reset();
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ITcEnumEventDocLink Clone();
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Skip([In] int cSkipElem);
  }
}
