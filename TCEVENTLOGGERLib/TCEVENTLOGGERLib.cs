/*
 * Declares managed views of COM types from an event-logger type library: a creatable collection
 * class, an event class, and the enums and structs they exchange. No member has a managed body:
 * each extern InternalCall method is forwarded by the runtime through COM interop to the
 * underlying object. Callers reach events through the collection's Item or by enumeration, then
 * read them with GetHeader, GetData or GetMsgString. The struct layouts and field order must match
 * the native definitions for marshaling to work.
 */
namespace TCEVENTLOGGERLib
{
    /// <summary>
    /// The Guid is the CLSID the runtime activates when this class is constructed with new;
    /// FCanCreate marks it creatable. ClassInterfaceType.None means no class interface is
    /// generated, so callers go through the implemented interfaces. DefaultMember lets late-bound
    /// callers index the object directly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D3CAF510-953D-11D2-9F28-1F1D4AC1D611")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Reflection.DefaultMemberAttribute("Item")]
    public class TcEnumEventsExClass : TCEVENTLOGGERLib.ITcEnumEventsEx, TCEVENTLOGGERLib.TcEnumEventsEx, System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is the dispatch default member, which matches the DefaultMember attribute on
        /// the class; the returned event arrives as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern TCEVENTLOGGERLib.TcEvent Item([System.Runtime.InteropServices.InAttribute()] int Index);

        /// <summary>
        /// The new event crosses the boundary as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] TCEVENTLOGGERLib.TcEvent pNewVal);

        /// <summary>
        /// Count is exposed as a get_ method rather than a C# property, so callers must call it
        /// explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int get_Count();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int Index);

        /// <summary>
        /// DispId -4 is the standard new-enum member, and FRestricted hides it from scripting
        /// clients. The custom marshaler turns the returned IEnumVARIANT into an IEnumerator, which
        /// is what lets foreach work through the class's IEnumerable implementation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FRestricted)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Values run contiguously from 0 to 9; TCEVENTCLASS_MAX is 9, one above the highest other
    /// value, 8.
    /// </summary>
    public enum TcEventClass
    {	
        TCEVENTCLASS_NONE = 0,	
        TCEVENTCLASS_MAINTENANCE = 1,	
        TCEVENTCLASS_MESSAGE = 2,	
        TCEVENTCLASS_HINT = 3,	
        TCEVENTCLASS_STATEINFO = 4,	
        TCEVENTCLASS_INSTRUCTION = 5,	
        TCEVENTCLASS_WARNING = 6,	
        TCEVENTCLASS_ALARM = 7,	
        TCEVENTCLASS_PARAMERROR = 8,	
        TCEVENTCLASS_MAX = 9,
    }

    /// <summary>
    /// Unlike the collection class, this one carries no TypeLibType creatable flag; it exposes its
    /// members through three interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("DFA6BE07-6CB7-11D2-9E84-00E01890498A")]
    public class TcEventClass_2 : TCEVENTLOGGERLib.ITcEvent, TCEVENTLOGGERLib.TcEvent, TCEVENTLOGGERLib.ITcEventC
    {	 	
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetMsgString([System.Runtime.InteropServices.InAttribute()] int langId);

        /// <summary>
        /// The combination of In, Out and ref marshals the array in both directions, so the callee
        /// can replace or fill it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void GetData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref System.Array data);

        /// <summary>
        /// This overload returns the header as a generic array; the overload below returns it as a
        /// typed struct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void GetHeader(out System.Array data);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void Confirm([System.Runtime.InteropServices.InAttribute()] int code);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern void Reset();

        /// <summary>
        /// The result is an untyped IUnknown; callers must cast it to the interface they need.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object EnumDocLinks([System.Runtime.InteropServices.InAttribute()] int langId);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void Signal();

        /// <summary>
        /// This overload has no DispId, so it is reachable only through early binding on its
        /// interface, not through late-bound dispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetHeader(out TCEVENTLOGGERLib.TcEventHeader pHead);
    }

    /// <summary>
    /// Four contiguous codes, 0 through 3.
    /// </summary>
    public enum TcEventConCodes
    {	
        TCEVENTCON_OK = 0,	
        TCEVENTCON_ABORT = 1,	
        TCEVENTCON_IGNORE = 2,	
        TCEVENTCON_RETRY = 3,
    }

    /// <summary>
    /// Both fields are marshaled as BSTR pointers, packed on 4-byte boundaries.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct TcEventDocLink
    {	
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string strDocType;
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string strDocLink;
    }

    /// <summary>
    /// Every value is a single bit, so values combine with OR: for example, OvrClass | OvrPrio is
    /// 3. The enum lacks [Flags], so ToString on a combined value prints the number.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("FB50E07F-F3DC-4693-90CC-4DE81CB029D1")]
    public enum TcEventFlagOverride
    {	
        OvrNone = 0,	
        OvrClass = 1,	
        OvrPrio = 2,	
        OvrUserFlags = 4,	
        OvrFlagReqMustCon = 8,	
        OvrFlagPrioClass = 16,	
        OvrFlagLog = 32,	
        OvrFlagMsgBox = 64,	
        OvrFlagSelfReset = 128,
    }

    /// <summary>
    /// Each value is a distinct bit; 16384 is skipped, so TCEVENTFLAG_EX is 8192 and the next
    /// value, TCEVENTFLAG_ADS, is 32768.
    /// </summary>
    public enum TcEventFlags
    {	
        TCEVENTFLAG_REQ = 1,	
        TCEVENTFLAG_REQMUSTCON = 2,	
        TCEVENTFLAG_CON = 4,	
        TCEVENTFLAG_RESET = 8,	
        TCEVENTFLAG_PRIOCLASS = 16,	
        TCEVENTFLAG_FMTSELF = 32,	
        TCEVENTFLAG_LOG = 64,	
        TCEVENTFLAG_MSGBOX = 128,	
        TCEVENTFLAG_SRCID = 256,	
        TCEVENTFLAG_SELFRESET = 512,	
        TCEVENTFLAG_TCID = 1024,	
        TCEVENTFLAG_SIGNAL = 2048,	
        TCEVENTFLAG_AUTOFMTALL = 4096,	
        TCEVENTFLAG_EX = 8192,	
        TCEVENTFLAG_ADS = 32768,
    }

    /// <summary>
    /// Field order and Pack=8 must match the native header layout, or every field after the first
    /// mismatch reads garbage.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    public struct TcEventHeader
    {	
        public TCEVENTLOGGERLib.TcEventClass nClass;
        public TCEVENTLOGGERLib.TcEventPriority nPriority;
        /// <summary>
        /// The flags are held as a plain int, so bits are tested with casts, as in (dwFlags &amp;
        /// (int)TcEventFlags.TCEVENTFLAG_LOG) != 0.
        /// </summary>
        public int dwFlags;
        public int dwUserData;
        public int nId;
        public int nInvokeId;
        /// <summary>
        /// A DateTime struct field is marshaled as an OLE DATE by default.
        /// </summary>
        public System.DateTime fDate;
        public int nMs;
        /// <summary>
        /// UnmanagedType.Struct on an object field marshals it as a VARIANT, so any variant type
        /// may arrive and callers must check the runtime type.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public object varSource;
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string szFmtProgId;
    }
}
