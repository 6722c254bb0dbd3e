/*
 * Declares the COM interop surface for a device-communication runtime and a helper that subscribes
 * to its project events. The provider takes any object that exposes connection points. Init then
 * looks up the project-event connection point by a fixed interface ID and starts an empty list of
 * event sinks. The structs fix exact unmanaged layouts for addresses, symbol records, version
 * data, value unions and notification buffers. The interfaces mirror COM vtables for asynchronous
 * device calls and structured storage. Every interface method lacks PreserveSig, so a failing
 * HRESULT surfaces as a .NET exception and success codes return normally.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace TCSYSTEMLib
{
    /// <summary>
    /// A sink object that can be handed to a connection point; ClassInterfaceType.None exposes only
    /// the _ITcProjectEvents interface to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _ITcProjectEvents_SinkHelper : _ITcProjectEvents
    {
        /// <summary>
        /// Per-sink cookie, public and writable from outside the class; the constructor starts it
        /// at zero.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal _ITcProjectEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    internal sealed partial class _ITcProjectEvents_EventProvider : _ITcProjectEvents_Event, IDisposable
    {
        /// <summary>
        /// Must run after the constructor has stored the container, otherwise the
        /// FindConnectionPoint call below throws NullReferenceException.
        /// </summary>
        private void Init()
        {
            Guid riid = typeof(_ITcProjectEvents).GUID;
            
            // The interop signature has no PreserveSig, so if the container has no point for this
            // IID the call throws instead of leaving m_ConnectionPoint null.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
            // A fresh list is made on every Init, so calling Init twice drops any sinks tracked by
            // the earlier list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Set only in the constructor; Init depends on it.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Untyped list for sink helpers; it stays null until Init runs.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Filled by Init from the container lookup.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Casting a COM object queries for IConnectionPointContainer and throws
        /// InvalidCastException if it is unsupported; no connection point is looked up yet.
        /// </summary>
        public _ITcProjectEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs the finalization logic directly, then SuppressFinalize stops the garbage collector
        /// from running it a second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Unlike the other structs this uses Pack = 8: nTimeStamp sits at offset 0, hNotification at
    /// 8, cbSampleSize at 12 and data at 16. Marshal.SizeOf gives 24 because 17 bytes are rounded
    /// up to a multiple of 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct AdsNotificationHeader2
    {
        public long nTimeStamp;
        public int hNotification;
        public int cbSampleSize;
        /// <summary>
        /// SizeConst = 1 copies only the first sample byte during marshaling; a sample with
        /// cbSampleSize 4 occupies offsets 16 to 19 and has to be read from the native pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] data;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Packed to 8 bytes: the 6-byte net ID followed directly by the 2-byte port.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AmsAddr
    {
        public TCSYSTEMLib.AmsNetId netId;
        /// <summary>
        /// Signed short, so port numbers above 32767 read as negative values.
        /// </summary>
        public short port;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// A union: every field starts at offset 0, so the struct is 8 bytes, the size of dVal and
    /// i64Val. Writing one field and reading another reinterprets the same bits. For example, lVal
    /// = -1 reads back as ulVal 4294967295. Writing a narrow field leaves the upper bytes alone, so
    /// on little-endian hardware setting i64Val = 0x100 and then ucVal = 5 gives i64Val 0x105.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    public struct ADST_VALUE
    {
        [FieldOffset(0)]
        public double dVal;
        [FieldOffset(0)]
        public float fVal;
        [FieldOffset(0)]
        public int lVal;
        [FieldOffset(0)]
        public uint ulVal;
        [FieldOffset(0)]
        public sbyte cVal;
        [FieldOffset(0)]
        public byte ucVal;
        [FieldOffset(0)]
        public short iVal;
        [FieldOffset(0)]
        public ushort uiVal;
        [FieldOffset(0)]
        public long i64Val;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// The method order must match the COM vtable; reordering or inserting methods makes calls land
    /// in the wrong slots.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000000D-0000-0000-C000-000000000046")]
    public interface IEnumSTATSTG
    {
        /// <summary>
        /// rgelt holds exactly one tagSTATSTG. Reaching the end is a success code, so no exception
        /// is raised; pceltFetched reports how many elements were actually returned.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteNext([In] uint celt, [Out] out TCSYSTEMLib.tagSTATSTG rgelt, [Out] out uint pceltFetched);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Skip([In] uint celt);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Reset();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IEnumSTATSTG ppenum);
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// .NET interop does not inherit base vtable slots, so GetClassID from IPersist is declared
    /// again first to keep the slot order.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000010a-0000-0000-C000-000000000046")]
    public interface IPersistStorage : IPersist
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetClassID(out System.Guid pClassID);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void IsDirty();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void InitNew([In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStg);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Load([In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStg);
        /// <summary>
        /// fSameAsLoad is a Win32 BOOL: nonzero means pStgSave is the storage that was loaded or
        /// initialized.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Save([In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStgSave, [In] int fSameAsLoad);
        /// <summary>
        /// In the IPersistStorage protocol this follows Save, and HandsOffStorage asks the object
        /// to release its storage before that.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SaveCompleted([In, MarshalAs(UnmanagedType.Interface)] TCSYSTEMLib.IStorage pStgNew);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void HandsOffStorage();
    }
}
namespace TCSYSTEMLib
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000010c-0000-0000-C000-000000000046")]
    public interface IPersist
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetClassID(out System.Guid pClassID);
    }
}
namespace TCSYSTEMLib
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0c733a30-2a1c-11ce-ade5-00aa0044773d")]
    public interface ISequentialStream
    {
        /// <summary>
        /// cb is the requested byte count and pcbRead the count actually transferred; pv is
        /// declared as a single byte.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteRead([Out] out byte pv, [In] uint cb, [Out] out uint pcbRead);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
    }
}
namespace TCSYSTEMLib
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000000b-0000-0000-C000-000000000046")]
    public interface IStorage
    {
        /// <summary>
        /// The reserved arguments are passed through unchanged; COM storage expects them to be
        /// zero.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CreateStream([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint grfMode, [In] uint reserved1, [In] uint reserved2, [MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IStream ppstm);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteOpenStream([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint cbReserved1, [In] ref byte reserved1, [In] uint grfMode, [In] uint reserved2, [MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IStream ppstm);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CreateStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] uint grfMode, [In] uint reserved1, [In] uint reserved2, [MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IStorage ppstg);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OpenStorage([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [MarshalAs(UnmanagedType.Interface), In] TCSYSTEMLib.IStorage pstgPriority, [In] uint grfMode, [ComAliasName("TCSYSTEMLib.wireSNB"), In] ref TCSYSTEMLib.tagRemSNB snbExclude, [In] uint reserved, [MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IStorage ppstg);
        /// <summary>
        /// ciidExclude gives how many GUIDs start at rgiidExclude; it is passed by ref to the first
        /// element.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void CopyTo([In] uint ciidExclude, [In] ref System.Guid rgiidExclude, [ComAliasName("TCSYSTEMLib.wireSNB"), In] ref TCSYSTEMLib.tagRemSNB snbExclude, [MarshalAs(UnmanagedType.Interface), In] TCSYSTEMLib.IStorage pstgDest);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void MoveElementTo([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [MarshalAs(UnmanagedType.Interface), In] TCSYSTEMLib.IStorage pstgDest, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, [In] uint grfFlags);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Commit([In] uint grfCommitFlags);
        /// <summary>
        /// Discards changes made since the last Commit on a transacted storage.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Revert();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteEnumElements([In] uint reserved1, [In] uint cbReserved2, [In] ref byte reserved2, [In] uint reserved3, [MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IEnumSTATSTG ppenum);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DestroyElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RenameElement([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [In, MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetElementTimes([In, MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [In] ref TCSYSTEMLib._FILETIME pctime, [In] ref TCSYSTEMLib._FILETIME patime, [In] ref TCSYSTEMLib._FILETIME pmtime);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetClass([In] ref System.Guid clsid);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetStateBits([In] uint grfStateBits, [In] uint grfMask);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// RemoteRead and RemoteWrite repeat ISequentialStream in the same order so the inherited
    /// vtable slots come first.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0000000c-0000-0000-C000-000000000046")]
    public interface IStream : ISequentialStream
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteRead([Out] out byte pv, [In] uint cb, [Out] out uint pcbRead);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteWrite([In] ref byte pv, [In] uint cb, out uint pcbWritten);
        /// <summary>
        /// dwOrigin 0, 1 and 2 measure from the start, the current position and the end; a move of
        /// -4 from origin 2 lands 4 bytes before the end.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteSeek([In] TCSYSTEMLib._LARGE_INTEGER dlibMove, [In] uint dwOrigin, [Out] out TCSYSTEMLib._ULARGE_INTEGER plibNewPosition);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetSize([In] TCSYSTEMLib._ULARGE_INTEGER libNewSize);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RemoteCopyTo([MarshalAs(UnmanagedType.Interface), In] TCSYSTEMLib.IStream pstm, [In] TCSYSTEMLib._ULARGE_INTEGER cb, [Out] out TCSYSTEMLib._ULARGE_INTEGER pcbRead, [Out] out TCSYSTEMLib._ULARGE_INTEGER pcbWritten);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Commit([In] uint grfCommitFlags);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Revert();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LockRegion([In] TCSYSTEMLib._ULARGE_INTEGER libOffset, [In] TCSYSTEMLib._ULARGE_INTEGER cb, [In] uint dwLockType);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UnlockRegion([In] TCSYSTEMLib._ULARGE_INTEGER libOffset, [In] TCSYSTEMLib._ULARGE_INTEGER cb, [In] uint dwLockType);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Stat(out tagSTATSTG pstatstg, [In] uint grfStatFlag);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Clone([MarshalAs(UnmanagedType.Interface)] out TCSYSTEMLib.IStream ppstm);
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Same fields as AdsSymbolEntry with hSym added in front; Pack = 1 makes it 34 bytes, against
    /// 30 for AdsSymbolEntry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsSymbolEntry2
    {
        public uint hSym;
        public uint entryLength;
        public uint iGroup;
        public uint iOffs;
        public uint size;
        public uint dataType;
        public uint flags;
        public ushort nameLength;
        public ushort typeLength;
        public ushort commentLength;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// The values are not contiguous or ordered: ADST_INT16 is 2 while ADST_INT8 is 16, and
    /// ADST_BIGTYPE at 65 exceeds ADST_MAXTYPES. Casting an int performs no check; use
    /// Enum.IsDefined to validate.
    /// </summary>
    public enum AdsDataType
    {
        ADST_VOID = 0,
        ADST_INT8 = 16,
        ADST_UINT8 = 17,
        ADST_INT16 = 2,
        ADST_UINT16 = 18,
        ADST_INT32 = 3,
        ADST_UINT32 = 19,
        ADST_INT64 = 20,
        ADST_UINT64 = 21,
        ADST_REAL32 = 4,
        ADST_REAL64 = 5,
        ADST_BIGTYPE = 65, 
        ADST_STRING = 30, 
        ADST_WSTRING = 31, 
        ADST_REAL80 = 32,
        ADST_BIT = 33, 
        ADST_MAXTYPES = 34,
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// A 4-byte record; build is a signed short, so values above 32767 read as negative.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsVersion
    {
        public byte version;
        public byte revision;
        public short build;
    }
}
namespace TCSYSTEMLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsSymbolEntry
    {
        public uint entryLength;
        public uint iGroup;
        public uint iOffs;
        public uint size;
        public uint dataType;
        public uint flags;
        public ushort nameLength;
        public ushort typeLength;
        public ushort commentLength;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// An 8-byte header followed by data; as with AdsNotificationHeader2, only the first data byte
    /// is marshaled and cbSampleSize bytes must be read from the pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsNotificationSample
    {
        public int hNotification;
        public int cbSampleSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] data;
    }
}
namespace TCSYSTEMLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AmsNetId
    {
        /// <summary>
        /// The array must have exactly 6 elements when marshaled, otherwise the marshaler throws
        /// ArgumentException. A default-constructed struct leaves b null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] b;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Packed to 32 bytes: four 4-byte fields followed by two 8-byte compare buffers, each of which
    /// must hold exactly 8 elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsNotificationAttrib
    {
        /// <summary>
        /// Kept as a plain int field set by the caller; nothing here computes it.
        /// </summary>
        public int cbLength;
        public nAdsTransMode nTransMode;
        public int nMaxDelay;
        public int nCycleTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] nCmpMax;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] nCmpMin;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Each request takes a caller-supplied invokeId, and no method returns data; Read, for
    /// instance, takes a length but no buffer.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("0A1C64C0-A7CB-11D2-9F2F-00E01890498A")]
    public interface ITcAdsAsync
    {
        /// <summary>
        /// pData is a raw pointer to at least cbLen unmanaged bytes. The marshaler neither copies
        /// nor frees it, so the memory must stay valid for the call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Write([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Read([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] int cbLen);
        /// <summary>
        /// cbWrLen bytes at pData are sent, and cbRdLen is the length requested back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReadWrite([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] int cbRdLen, [In] int cbWrLen, [In] IntPtr pData);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void WriteControl([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int adsState, [In] int deviceState, [In] int cbLength, [In] IntPtr pData);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReadState([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReadDeviceInfo([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AddDeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] ref TCSYSTEMLib.AdsNotificationAttrib pAttrib);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DelDeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int hNote);
        /// <summary>
        /// Only the declared layout is marshaled by ref: nStamps plus one stamp holding one sample
        /// header and one data byte.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int cbLength, [In] ref TCSYSTEMLib.AdsNotificationStream notes);
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Packed: the 8-byte timestamp, a 4-byte count, then one 9-byte sample, for 21 bytes in the
    /// marshaled form. nSamples can exceed the single element declared here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsStampHeader
    {
        public long nTimeStamp;
        public int nSamples;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public TCSYSTEMLib.AdsNotificationSample[] tSample;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// 4-byte stamp count followed by one 21-byte stamp header, 25 bytes as marshaled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AdsNotificationStream
    {
        public int nStamps;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public TCSYSTEMLib.AdsStampHeader[] tStamp;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// Repeats every ITcAdsAsync method in the same order so the inherited vtable slots stay
    /// aligned; the new method is appended last.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("F2864294-51A2-4F85-8AE3-56EBA162C65D")]
    public interface ITcAdsAsync2 : ITcAdsAsync
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Write([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] int cbLen, [In] IntPtr pData);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Read([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] int cbLen);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReadWrite([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] int cbRdLen, [In] int cbWrLen, [In] IntPtr pData);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void WriteControl([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int adsState, [In] int deviceState, [In] int cbLength, [In] IntPtr pData);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReadState([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ReadDeviceInfo([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void AddDeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int indexGroup, [In] int indexOffset, [In] ref TCSYSTEMLib.AdsNotificationAttrib pAttrib);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DelDeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int hNote);
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeviceNotification([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int cbLength, [In] ref TCSYSTEMLib.AdsNotificationStream notes);
        /// <summary>
        /// Occupies the slot after all inherited methods; nResult is passed as a plain int.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void DeviceNotificationConfirmation([In] ref TCSYSTEMLib.AmsAddr pAddr, [In] int invokeId, [In] int nResult);
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// The type of AdsNotificationAttrib.nTransMode, an int as the attribute's 32-byte layout
    /// needs; no member is named here, a mode is cast from its number.
    /// </summary>
    public enum nAdsTransMode
    {
    }
}
namespace TCSYSTEMLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct _FILETIME
    {
        public uint dwLowDateTime;
        public uint dwHighDateTime;
    }
}
namespace TCSYSTEMLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _LARGE_INTEGER
    {
        public long QuadPart;
    }
}
namespace TCSYSTEMLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct _ULARGE_INTEGER
    {
        public ulong QuadPart;
    }
}
namespace TCSYSTEMLib
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct tagSTATSTG
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pwcsName;
        public uint type;
        public TCSYSTEMLib._ULARGE_INTEGER cbSize;
        public TCSYSTEMLib._FILETIME mtime;
        public TCSYSTEMLib._FILETIME ctime;
        public TCSYSTEMLib._FILETIME atime;
        public uint grfMode;
        public uint grfLocksSupported;
        public System.Guid clsid;
        public uint grfStateBits;
        public uint reserved;
    }
}
namespace TCSYSTEMLib
{
    /// <summary>
    /// ulCntStr strings of ulCntChar characters in all; rgString is the first of them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRemSNB
    {
        public uint ulCntStr;
        public uint ulCntChar;
        public ushort rgString;
    }
}
