/*
 * Declares a managed wrapper for a COM class whose members take channel and axis numbers, file
 * names and table types, and return counts, names and success flags. Every method is an extern
 * InternalCall stub with no managed body. The runtime forwards each call through COM interop to
 * the native object created from the class GUID. Callers reach that object through these virtual
 * members or through the interfaces the class implements.
 */
namespace CalleTec
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// When this type is constructed, the runtime activates the COM class named by the Guid.
    /// FCanCreate marks that class as creatable. ClassInterfaceType.None means no class interface
    /// is generated, so COM sees the members only through the implemented interfaces.
    /// </summary>
    [Guid("150BCB77-311A-4504-BC9F-924DA6687528")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AxisParaClass : IAxisPara, AxisPara
    {
        /// <summary>
        /// Each DispId is the number that late-bound IDispatch callers use to invoke the member, so
        /// renumbering one breaks those callers. fileName crosses as a COM BSTR, and tableType
        /// crosses as the tvTypes enum value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void XMLDescFile([ComAliasName("CalleTec.tvTypes")] tvTypes tableType, [MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ClearAllData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetLanguageId([In] short LanguageId);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetUserLevel([In] short UserLevel);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern bool LoadParaList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int MaxAxes();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int MaxChannels();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int SetSelectedList([In] short Channel, [In] short Axis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern bool SaveSMFile([In] bool RestartTC);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int LoadXMLParaDesc();
        /// <summary>
        /// The marshaler turns the returned BSTR into a managed string and frees the native copy,
        /// so callers get an ordinary string to keep.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAxisName([In] short Axis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void ExpandCollapseList([In] bool Expand);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void ViewOnlyUsedParameters([In] bool View);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetChannelName([In] short Channel);
        /// <summary>
        /// pParaDescTable is passed by ref, so the COM side can replace the interface reference
        /// held in the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetVisibleCols([In][ComAliasName("CalleTec.tvTypes")] tvTypes TableViewType, [In][ComAliasName("CalleTec.ISGParaDescTable")] ref ISGParaDescTable pParaDescTable);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void InitParaGrid();
        /// <summary>
        /// The three IntPtr arguments cross as raw pointer values, with no marshaling or reference
        /// counting by the runtime. The caller must therefore keep the objects they point to alive
        /// during the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern int SetSystemManagerInterface([In] IntPtr spSysMan, [In] IntPtr spTreeItem, [In] IntPtr spExtension);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void UpdateParaList();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool DownloadParamList();
    }
}
