/*
 * Declares the managed view of two COM components so .NET code can drive them: an axis-parameter
 * object reached through IAxisPara, and a grid control reached through IParaGrid whose user
 * actions come back as calls on the _IGridEvents dispinterface. Every interface and class member
 * is implemented by the runtime, which forwards each call to the COM object, converts strings to
 * and from BSTRs and turns a failing HRESULT into an exception. AxisPara and ParaGrid carry
 * CoClass attributes so `new` on them creates the matching class. ParaGridClass exposes the grid's
 * notifications as .NET events typed by the delegates at the end. ISGParaDescTable is the one
 * plain structure, passed by reference into SetVisibleCols.
 */
namespace CalleTec {
    /// <summary>
    /// No InterfaceType is set, so the runtime binds this dual interface through the vtable. The
    /// declaration order of the methods below must match the COM vtable slot order, and reordering,
    /// inserting or removing a member shifts every later call to the wrong slot. DispId values
    /// matter only to late-bound callers going through IDispatch. PreserveSig is not set, so each
    /// call's HRESULT is checked and a failure surfaces as a COMException, while the declared
    /// return type is the COM [out, retval] value.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("62074D14-503F-4E9E-A19B-C104C81BF147")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAxisPara {
        /// <summary>
        /// tableType crosses as the integer value of the tvTypes enumeration. fileName is converted
        /// to a BSTR allocated for this call and freed when it returns, so anything the component
        /// wants to keep must be copied during the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void XMLDescFile([System.Runtime.InteropServices.ComAliasName("CalleTec.tvTypes")] CalleTec.tvTypes tableType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Takes and returns nothing, so the exception raised from a failing HRESULT is the only
        /// sign that the call did not succeed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearAllData();
        /// <summary>
        /// Int16 maps to COM SHORT, so only -32768 through 32767 can be sent. A C# int cast to
        /// short beyond that range wraps in unchecked code; for example, 40000 arrives as -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLanguageId([System.Runtime.InteropServices.In()] System.Int16 LanguageId);
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUserLevel([System.Runtime.InteropServices.In()] System.Int16 UserLevel);
        /// <summary>
        /// A bool result on a COM interface is marshaled from VARIANT_BOOL, where true is -1 and
        /// false is 0; the runtime turns any nonzero value into true before returning.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LoadParaList();
        /// <summary>
        /// MaxAxes and MaxChannels return 32-bit counts, while the Channel and Axis arguments of
        /// SetSelectedList, GetAxisName and GetChannelName are Int16. An index taken from these
        /// counts therefore needs an explicit cast, and only values up to 32767 survive that cast
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int MaxAxes();
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int MaxChannels();
        /// <summary>
        /// The int result is the component's own return value, not the HRESULT, which has already
        /// been checked and turned into an exception on failure by the time this value arrives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetSelectedList([System.Runtime.InteropServices.In()] System.Int16 Channel, [System.Runtime.InteropServices.In()] System.Int16 Axis);
        /// <summary>
        /// RestartTC goes out as a VARIANT_BOOL, with true as -1 and false as 0, and the bool
        /// result comes back the same way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool SaveSMFile([System.Runtime.InteropServices.In()] bool RestartTC);
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LoadXMLParaDesc();
        /// <summary>
        /// The return attribute makes the runtime copy the component's BSTR into a managed string
        /// and then free the BSTR, so the caller holds only the managed copy; a null BSTR comes
        /// back as null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetAxisName([System.Runtime.InteropServices.In()] System.Int16 Axis);
        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ExpandCollapseList([System.Runtime.InteropServices.In()] bool Expand);
        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewOnlyUsedParameters([System.Runtime.InteropServices.In()] bool View);
        /// <summary>
        /// Uses the same string return handling as GetAxisName, keyed by an Int16 channel rather
        /// than an axis.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string GetChannelName([System.Runtime.InteropServices.In()] System.Int16 Channel);
        /// <summary>
        /// The table entry is passed by reference but marked In only. Its sName field means the
        /// struct needs conversion, so the runtime builds a native copy for the call and does not
        /// copy any changes the component makes back into the caller's variable. Each call passes
        /// one ISGParaDescTable, not an array.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetVisibleCols(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("CalleTec.tvTypes")] 
                    CalleTec.tvTypes TableViewType, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("CalleTec.ISGParaDescTable")] 
                    ref CalleTec.ISGParaDescTable pParaDescTable);
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitParaGrid();
        /// <summary>
        /// The three arguments are raw pointers passed through unchanged, and the runtime performs
        /// no AddRef or Release on them. The caller must obtain them, for example with
        /// Marshal.GetIUnknownForObject, whose added reference the caller must release, and must
        /// keep the objects alive while the pointers are in use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetSystemManagerInterface(
                    [System.Runtime.InteropServices.In()] System.IntPtr spSysMan, 
                    [System.Runtime.InteropServices.In()] System.IntPtr spTreeItem, 
                    [System.Runtime.InteropServices.In()] System.IntPtr spExtension);
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateParaList();
        /// <summary>
        /// Like LoadParaList, the VARIANT_BOOL result is converted to bool, with any nonzero value
        /// meaning true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DownloadParamList();
    }

    /// <summary>
    /// This is also a dual interface bound through the vtable, so the component fixes the member
    /// order: each get_/set_ pair sits in consecutive slots, and moving one accessor shifts every
    /// later slot. The two accessors of a pair share one DispId because, to IDispatch, they are the
    /// get and the put of one property.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3B1CCC51-58C4-11D3-B221-006097FEBF00")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IParaGrid {
        /// <summary>
        /// DispId -512 is the standard DISPID_FONT for an object's font property. FBindable marks
        /// the property as sending change notifications, and FRequestEdit marks it as asking its
        /// container through OnRequestEdit before a change. let_ is a put by value, as opposed to a
        /// put by reference, of the IFontDisp.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-512)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable | System.Runtime.InteropServices.TypeLibFuncFlags.FRequestEdit)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void let_Font(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] 
                    stdole.IFontDisp ppFont);
        /// <summary>
        /// No C# property is declared for this pair, so callers call get_Text and set_Text as
        /// methods and pass Row and Col each time. The returned BSTR is copied into a managed
        /// string and freed by the runtime.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        string get_Text([System.Runtime.InteropServices.In()] System.Int32 Row, [System.Runtime.InteropServices.In()] System.Int32 Col);
        /// <summary>
        /// pVal comes last because a COM property put takes the new value after the index
        /// arguments. It is sent as a BSTR allocated for the call and freed afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_Text(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] System.Int32 Col, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                    string pVal);
        /// <summary>
        /// caption is converted to a temporary BSTR the same way as the value in set_Text.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InsertRow(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                    string caption);
        /// <summary>
        /// Row height is an indexed property: get_RowHeight and set_RowHeight share DispId 6 and
        /// take the row index first, followed by the new height for the put. Column width below
        /// follows the same pattern with a column index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_RowHeight([System.Runtime.InteropServices.In()] System.Int32 nRow);
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_RowHeight(
                    [System.Runtime.InteropServices.In()] System.Int32 nRow, 
                    [System.Runtime.InteropServices.In()] System.Int32 pVal);
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        int get_ColumnWidth([System.Runtime.InteropServices.In()] System.Int32 Col);
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_ColumnWidth([System.Runtime.InteropServices.In()] System.Int32 Col, [System.Runtime.InteropServices.In()] System.Int32 pVal);
        /// <summary>
        /// The IFontDisp comes back wrapped in a runtime callable wrapper, so the caller holds a
        /// .NET reference to the component's font object and works with it through IDispatch. A
        /// null interface pointer arrives as null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        stdole.IFontDisp get_CellFont([System.Runtime.InteropServices.In()] System.Int32 Row, [System.Runtime.InteropServices.In()] System.Int32 Col);
        /// <summary>
        /// pVal crosses as an interface pointer. A font obtained from get_CellFont goes back as its
        /// original COM pointer, while a managed object is exposed to the component through a COM
        /// callable wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_CellFont(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] System.Int32 Col, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] 
                    stdole.IFontDisp pVal);
        /// <summary>
        /// AutoSize takes no index, while AutosizeColumn and AutosizeRow each act on the single
        /// column or row they are given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoSize();
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutosizeColumn([System.Runtime.InteropServices.In()] System.Int32 Col);
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutosizeRow([System.Runtime.InteropServices.In()] System.Int32 Row);
        /// <summary>
        /// The enabled flag travels as a VARIANT_BOOL, so any nonzero value the grid returns
        /// becomes true, and true is sent as -1 on the put.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        bool get_CellEnabled([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_CellEnabled(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] System.Int32 Col, 
                    [System.Runtime.InteropServices.In()] bool pVal);
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteRow([System.Runtime.InteropServices.In()] System.Int32 Row);
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteColumn([System.Runtime.InteropServices.In()] int Col);
        /// <summary>
        /// OLE_COLOR is carried as a uint. For a plain color, the low three bytes hold red, green
        /// and blue starting from the lowest byte, so pure red is 0x000000FF and pure blue is
        /// 0x00FF0000; a high byte of 0x80 instead selects a system color by index.
        /// System.Drawing.ColorTranslator.ToOle and FromOle convert between this form and Color
        /// using int, so an explicit cast to or from uint is needed.
        /// </summary>
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        uint get_CellFgColor([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_CellFgColor(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] System.Int32 Col, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] 
                    uint pVal);
        /// <summary>
        /// The background color uses the same OLE_COLOR encoding as the foreground color, under its
        /// own DispId 36.
        /// </summary>
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        uint get_CellBgColor([System.Runtime.InteropServices.In()] System.Int32 Row, [System.Runtime.InteropServices.In()] System.Int32 Col);
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_CellBgColor(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] System.Int32 Col, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] 
                    uint pVal);
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SimpleConf();
        /// <summary>
        /// The cell comes back as a bare IDispatch (see GridCell), so its members can only be
        /// reached late-bound, for example through dynamic or Type.InvokeMember; a null pointer
        /// comes back as null.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        CalleTec.GridCell get_Cell([System.Runtime.InteropServices.In()] System.Int32 Row, [System.Runtime.InteropServices.In()] System.Int32 Col);
        /// <summary>
        /// set_Cell puts an IDispatch object into the cell at Row, Col by value, using the same
        /// DispId 38 as the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        void set_Cell(
                    [System.Runtime.InteropServices.In()] System.Int32 Row, 
                    [System.Runtime.InteropServices.In()] System.Int32 Col, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    CalleTec.GridCell pVal);
        [System.Runtime.InteropServices.DispId(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Refresh();
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectAllCells();
        /// <summary>
        /// SelectRow and a few other members declare int where their neighbours write System.Int32;
        /// these are the same 32-bit type, so the two spellings are interchangeable in these
        /// declarations.
        /// </summary>
        [System.Runtime.InteropServices.DispId(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelectRow([System.Runtime.InteropServices.In()] int Row);
    }

    /// <summary>
    /// CoClass lets C# code write new AxisPara(), which the compiler turns into creating
    /// AxisParaClass and returning it as this interface. It shares its GUID with IAxisPara, so a
    /// cast or QueryInterface for either one asks the object for the same interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("62074D14-503F-4E9E-A19B-C104C81BF147")]
    [System.Runtime.InteropServices.CoClass(typeof(CalleTec.AxisParaClass))]
    public interface AxisPara : CalleTec.IAxisPara {
    }

    /// <summary>
    /// Follows the same pattern for the grid: new ParaGrid() creates ParaGridClass. Inheriting
    /// _IGridEvents_Event puts the grid's events on the interface, so handlers can be attached
    /// without naming the class.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("3B1CCC51-58C4-11D3-B221-006097FEBF00")]
    [System.Runtime.InteropServices.CoClass(typeof(CalleTec.ParaGridClass))]
    public interface ParaGrid : CalleTec.IParaGrid, CalleTec._IGridEvents_Event {
    }

    /// <summary>
    /// What get_Cell hands back: any automation object, so no member is declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface GridCell {
    }

    /// <summary>
    /// Sequential layout with Pack=4 means no field is aligned beyond 4 bytes. In a 32-bit process
    /// the offsets are nSize 0, sName 4, nVisible 8 and bEnableCell 12, then two padding bytes and
    /// nID at 16, for 20 bytes in all. In a 64-bit process the BSTR pointer grows to 8 bytes,
    /// giving sName 4, nVisible 12, bEnableCell 16 and nID 20, for 24 bytes in all. Reordering
    /// fields or changing their types changes the native layout the component reads.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct ISGParaDescTable {
        public int nSize;
        /// <summary>
        /// The field is marshaled as a BSTR pointer, so the runtime allocates a BSTR copy of the
        /// string when it builds the native struct and frees it after the call; a null string
        /// becomes a null pointer.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string sName;
        public int nVisible;
        /// <summary>
        /// The field is declared short rather than bool because a bool field in a marshaled struct
        /// defaults to a 4-byte Win32 BOOL, which would move nID and change the struct size.
        /// </summary>
        public short bEnableCell;
        public int nID;
    }
    
    /// <summary>
    /// A ComImport class has no managed body: new ParaGridClass() asks COM to create the object
    /// registered under this class GUID, and each member forwards to that object.
    /// ClassInterfaceType.None means no class interface is generated, so the grid is reached only
    /// through the interfaces listed. The ComSourceInterfaces string lists source interfaces
    /// separated by null characters and ends with two of them; here it names only _IGridEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, 
     System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), 
     System.Runtime.InteropServices.ComSourceInterfaces("CalleTec._IGridEvents\x0\x0"), 
     System.Runtime.InteropServices.Guid("466C80A1-58C4-11D3-B221-006097FEBF00"), 
     System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ParaGridClass : IParaGrid, ParaGrid, _IGridEvents_Event {
        /// <summary>
        /// Calls to extern members of this class go to the COM object through the interface each
        /// one implements, here IParaGrid, so their order in the class does not set vtable slots.
        /// Their signatures must still match IParaGrid exactly, or the class no longer implements
        /// that interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-512)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FBindable | System.Runtime.InteropServices.TypeLibFuncFlags.FRequestEdit)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void let_Font(
                    [System.Runtime.InteropServices.In()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] 
                    stdole.IFontDisp ppFont);
        
        /// <summary>
        /// The return attribute follows the same BSTR rule as IParaGrid.get_Text: the runtime
        /// copies the string and frees the native buffer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern string get_Text([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Text(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] int Col, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                    string pVal);
        
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void InsertRow(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                    string caption);
        
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_RowHeight([System.Runtime.InteropServices.In()] int nRow);
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_RowHeight(
                    [System.Runtime.InteropServices.In()] int nRow, 
                    [System.Runtime.InteropServices.In()] int pVal);
        
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_ColumnWidth([System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_ColumnWidth([System.Runtime.InteropServices.In()] int Col, [System.Runtime.InteropServices.In()] int pVal);
        
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern stdole.IFontDisp get_CellFont([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_CellFont(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] int Col, 
                    [System.Runtime.InteropServices.In()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    [System.Runtime.InteropServices.ComAliasName("stdole.IFontDisp")] 
                    stdole.IFontDisp pVal);
        
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AutoSize();
        
        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AutosizeColumn([System.Runtime.InteropServices.In()] int Col);
        
        [System.Runtime.InteropServices.DispId(19)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AutosizeRow([System.Runtime.InteropServices.In()] int Row);
        
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_CellEnabled([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_CellEnabled(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] int Col, 
                    [System.Runtime.InteropServices.In()] bool pVal);
        
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteRow([System.Runtime.InteropServices.In()] int Row);
        
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeleteColumn([System.Runtime.InteropServices.In()] int Col);
        
        [System.Runtime.InteropServices.DispId(35)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern uint get_CellFgColor([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_CellFgColor(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] int Col, 
                    [System.Runtime.InteropServices.In()] 
                    [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] 
                    uint pVal);
        
        [System.Runtime.InteropServices.DispId(36)]
        [return: System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern uint get_CellBgColor([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_CellBgColor(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] int Col, 
                    [System.Runtime.InteropServices.In()] 
                    [System.Runtime.InteropServices.ComAliasName("stdole.OLE_COLOR")] 
                    uint pVal);
        
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SimpleConf();
        
        /// <summary>
        /// Calling get_Cell on the class or through IParaGrid reaches the same COM method and
        /// returns the same late-bound IDispatch object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern CalleTec.GridCell get_Cell([System.Runtime.InteropServices.In()] int Row, [System.Runtime.InteropServices.In()] int Col);
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Cell(
                    [System.Runtime.InteropServices.In()] int Row, 
                    [System.Runtime.InteropServices.In()] int Col, 
                    [System.Runtime.InteropServices.In()] 
                    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] 
                    CalleTec.GridCell pVal);
        
        [System.Runtime.InteropServices.DispId(40)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();
        
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectAllCells();
        
        [System.Runtime.InteropServices.DispId(44)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SelectRow([System.Runtime.InteropServices.In()] int Row);
        
        /// <summary>
        /// Each event is tied to the _IGridEvents source interface. Adding a handler connects a
        /// sink to the grid's connection point, and the grid then raises the event by invoking the
        /// matching DispId on that sink.
        /// </summary>
        public virtual extern event CalleTec._IGridEvents_BeforeEditEventHandler BeforeEdit;
        /// <summary>
        /// ValidateEdit and BeforeEdit are the only events whose _IGridEvents methods take ref bool
        /// Cancel, so any value a handler leaves in Cancel is passed back to the grid.
        /// </summary>
        public virtual extern event CalleTec._IGridEvents_ValidateEditEventHandler ValidateEdit;
        public virtual extern event CalleTec._IGridEvents_AfterEditEventHandler AfterEdit;
        public virtual extern event CalleTec._IGridEvents_EnterCellEventHandler EnterCell;
        public virtual extern event CalleTec._IGridEvents_LeaveCellEventHandler LeaveCell;
        public virtual extern event CalleTec._IGridEvents_ColumnClickEventHandler ColumnClick;
        public virtual extern event CalleTec._IGridEvents_RowClickEventHandler RowClick;
        /// <summary>
        /// SelChanging and SelChanged carry no arguments; the selection itself is not passed with
        /// them.
        /// </summary>
        public virtual extern event CalleTec._IGridEvents_SelChangingEventHandler SelChanging;
        public virtual extern event CalleTec._IGridEvents_SelChangedEventHandler SelChanged;
        public virtual extern event CalleTec._IGridEvents_CellDblClickEventHandler CellDblClick;
    }

    /// <summary>
    /// This is a pure dispinterface: the grid calls these methods through IDispatch::Invoke by
    /// DispId. Here the DispId values 1 to 10, not the declaration order, must match what the grid
    /// sends.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("466C80A2-58C4-11D3-B221-006097FEBF00")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _IGridEvents {
        /// <summary>
        /// Cancel arrives by reference, so a value written to it goes back to the grid when the
        /// call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeforeEdit(
                    int Row, int Col, 
                    ref bool Cancel);
        /// <summary>
        /// It has the same shape as BeforeEdit: the cell coordinates plus a by-reference Cancel.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ValidateEdit(
                    int Row, int Col, 
                    ref bool Cancel);
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterEdit(int Row, int Col);
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EnterCell(int Row, int Col);
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LeaveCell(int Row, int Col);
        /// <summary>
        /// ColumnClick and RowClick carry only the single index that was clicked, unlike the cell
        /// events, which pass both Row and Col.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColumnClick(int Col);
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RowClick(int Row);
        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelChanging();
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SelChanged();
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CellDblClick(int Row, int Col);
    }

    /// <summary>
    /// Each delegate gives the .NET signature of one event. ComVisible(false) keeps these delegate
    /// types out of what this assembly exposes to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_AfterEditEventHandler(int Row, int Col);
    /// <summary>
    /// When several handlers are attached, the multicast delegate runs them in order and passes the
    /// same Cancel variable to each, so the value the last handler leaves is the one returned. For
    /// example, if the first handler sets Cancel to true and the second sets it to false, the grid
    /// sees false.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_BeforeEditEventHandler(int Row, int Col, ref bool Cancel);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_CellDblClickEventHandler(int Row, int Col);
    /// <summary>
    /// Takes only the column index, matching ColumnClick in _IGridEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_ColumnClickEventHandler(int Col);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_EnterCellEventHandler(int Row, int Col);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_LeaveCellEventHandler(int Row, int Col);
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_RowClickEventHandler(int Row);
    /// <summary>
    /// Takes no arguments, matching the parameterless SelChanged in _IGridEvents.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _IGridEvents_SelChangedEventHandler();
}
