/*
 * Receives the grid's callbacks through the _IGridEvents interface and turns each one into a call
 * to the matching RaiseOn method of the owning AxParaGrid. Each callback packs its row and column
 * values into an event-argument object, or a plain EventArgs when there are none, and passes the
 * parent as the sender. For the two cancellable callbacks, the cancel flag goes into the argument
 * object and is read back after the handlers run. The only state is the parent reference set at
 * construction, so nothing carries over between calls.
 */
namespace AxCalleTec {
    
    
    /// <summary>
    ///A class representing the AxParaGridEventMulticaster that dispatches ActiveX Events as .NET Events.
    ///</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxParaGridEventMulticaster: CalleTec._IGridEvents {
        
        /// <summary>
        /// Every callback forwards to this wrapper, and nothing here reassigns it, so all events
        /// from one multicaster reach the same AxParaGrid.
        /// </summary>
        private AxCalleTec.AxParaGrid parent;
        
        /// <summary>
        /// No null check is made here, so a null parent only fails with a NullReferenceException
        /// when the first callback arrives.
        /// </summary>
        public AxParaGridEventMulticaster(AxCalleTec.AxParaGrid parent) {
            this.parent = parent;
        }
        
        ///<summary>
        ///This method fires the BeforeEdit event on the parent ActiveX control.
        ///</summary>
        public virtual void BeforeEdit(System.Int32 row, System.Int32 col, ref System.Boolean cancel) {
            // The incoming cancel value seeds e.cancel, so a true value stays true unless a
            // handler clears it.
            _IGridEvents_BeforeEditEvent e = new _IGridEvents_BeforeEditEvent(row, col, cancel);
            parent.RaiseOnBeforeEdit(parent, e);
            // Copying e.cancel back into the ref parameter is what returns a handler's choice to
            // the caller, and without it setting e.cancel would have no effect.
            cancel = e.cancel;
        }
        
        ///<summary>
        ///This method fires the ValidateEdit event on the parent ActiveX control.
        ///</summary>
        public virtual void ValidateEdit(System.Int32 row, System.Int32 col, ref System.Boolean cancel) {
            _IGridEvents_ValidateEditEvent e = new _IGridEvents_ValidateEditEvent(row, col, cancel);
            parent.RaiseOnValidateEdit(parent, e);
            // This is the same round trip as BeforeEdit: cancel arrives false, a handler sets
            // e.cancel to true, and true is passed back out.
            cancel = e.cancel;
        }
        
        ///<summary>
        ///This method fires the AfterEdit event on the parent ActiveX control.
        ///</summary>
        public virtual void AfterEdit(System.Int32 row, System.Int32 col) {
            // No value is read back from e afterwards, so changes handlers make to it do not reach
            // the caller.
            _IGridEvents_AfterEditEvent e = new _IGridEvents_AfterEditEvent(row, col);
            parent.RaiseOnAfterEdit(parent, e);
        }
        
        ///<summary>
        ///This method fires the EnterCell event on the parent ActiveX control.
        ///</summary>
        public virtual void EnterCell(System.Int32 row, System.Int32 col) {
            _IGridEvents_EnterCellEvent e = new _IGridEvents_EnterCellEvent(row, col);
            parent.RaiseOnEnterCell(parent, e);
        }
        
        ///<summary>
        ///This method fires the LeaveCell event on the parent ActiveX control.
        ///</summary>
        public virtual void LeaveCell(System.Int32 row, System.Int32 col) {
            _IGridEvents_LeaveCellEvent e = new _IGridEvents_LeaveCellEvent(row, col);
            parent.RaiseOnLeaveCell(parent, e);
        }
        
        ///<summary>
        ///This method fires the ColumnClick event on the parent ActiveX control.
        ///</summary>
        public virtual void ColumnClick(System.Int32 col) {
            _IGridEvents_ColumnClickEvent e = new _IGridEvents_ColumnClickEvent(col);
            parent.RaiseOnColumnClick(parent, e);
        }
        
        ///<summary>
        ///This method fires the RowClick event on the parent ActiveX control.
        ///</summary>
        public virtual void RowClick(System.Int32 row) {
            _IGridEvents_RowClickEvent e = new _IGridEvents_RowClickEvent(row);
            parent.RaiseOnRowClick(parent, e);
        }
        
        ///<summary>
        ///This method fires the SelChanging event on the parent ActiveX control.
        ///</summary>
        public virtual void SelChanging() {
            // A new EventArgs is created even though it holds no data, so handlers still get the
            // usual sender and arguments pair.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnSelChanging(parent, e);
        }
        
        ///<summary>
        ///This method fires the SelChanged event on the parent ActiveX control.
        ///</summary>
        public virtual void SelChanged() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnSelChanged(parent, e);
        }
        
        ///<summary>
        ///This method fires the CellDblClick event on the parent ActiveX control.
        ///</summary>
        public virtual void CellDblClick(System.Int32 row, System.Int32 col) {
            // As with AfterEdit, handlers only receive the row and column here, and nothing is
            // returned.
            _IGridEvents_CellDblClickEvent e = new _IGridEvents_CellDblClickEvent(row, col);
            parent.RaiseOnCellDblClick(parent, e);
        }
    }
}
