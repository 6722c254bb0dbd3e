/*
 * Exposes the grid's event interface as .NET events and gives the provider a cleanup routine.
 * Adding or removing a handler through the interface runs the provider's locked add_ or remove_
 * method for that event. Finalize undoes every advise still in the list at once.
 */
namespace CalleTec {
    
    
    /// <summary>
    /// The grid's events as .NET events; the runtime serves them on a grid object through
    /// _IGridEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComEventInterface(typeof(CalleTec._IGridEvents), typeof(CalleTec._IGridEvents_EventProvider))]
    public interface _IGridEvents_Event {
        /// <summary>
        /// SelChanging and SelChanged use their own delegate types here, not the
        /// System.EventHandler used for the same events on AxParaGrid.
        /// </summary>
        event CalleTec._IGridEvents_BeforeEditEventHandler BeforeEdit;
        event CalleTec._IGridEvents_ValidateEditEventHandler ValidateEdit;
        event CalleTec._IGridEvents_AfterEditEventHandler AfterEdit;
        event CalleTec._IGridEvents_EnterCellEventHandler EnterCell;
        event CalleTec._IGridEvents_LeaveCellEventHandler LeaveCell;
        event CalleTec._IGridEvents_ColumnClickEventHandler ColumnClick;
        event CalleTec._IGridEvents_RowClickEventHandler RowClick;
        event CalleTec._IGridEvents_SelChangingEventHandler SelChanging;
        event CalleTec._IGridEvents_SelChangedEventHandler SelChanged;
        event CalleTec._IGridEvents_CellDblClickEventHandler CellDblClick;
    }
    
    internal sealed partial class _IGridEvents_EventProvider {
        
        /// <summary>
        /// These are explicit implementations, so the events can be reached only through
        /// _IGridEvents_Event. The accessors take no lock themselves because the add_ and remove_
        /// methods they call do.
        /// </summary>
        event CalleTec._IGridEvents_BeforeEditEventHandler _IGridEvents_Event.BeforeEdit { add { add_BeforeEdit(value); } remove { remove_BeforeEdit(value); } }
        event CalleTec._IGridEvents_ValidateEditEventHandler _IGridEvents_Event.ValidateEdit { add { add_ValidateEdit(value); } remove { remove_ValidateEdit(value); } }
        event CalleTec._IGridEvents_AfterEditEventHandler _IGridEvents_Event.AfterEdit { add { add_AfterEdit(value); } remove { remove_AfterEdit(value); } }
        event CalleTec._IGridEvents_EnterCellEventHandler _IGridEvents_Event.EnterCell { add { add_EnterCell(value); } remove { remove_EnterCell(value); } }
        event CalleTec._IGridEvents_LeaveCellEventHandler _IGridEvents_Event.LeaveCell { add { add_LeaveCell(value); } remove { remove_LeaveCell(value); } }
        event CalleTec._IGridEvents_ColumnClickEventHandler _IGridEvents_Event.ColumnClick { add { add_ColumnClick(value); } remove { remove_ColumnClick(value); } }
        event CalleTec._IGridEvents_RowClickEventHandler _IGridEvents_Event.RowClick { add { add_RowClick(value); } remove { remove_RowClick(value); } }
        event CalleTec._IGridEvents_SelChangingEventHandler _IGridEvents_Event.SelChanging { add { add_SelChanging(value); } remove { remove_SelChanging(value); } }
        event CalleTec._IGridEvents_SelChangedEventHandler _IGridEvents_Event.SelChanged { add { add_SelChanged(value); } remove { remove_SelChanged(value); } }
        event CalleTec._IGridEvents_CellDblClickEventHandler _IGridEvents_Event.CellDblClick { add { add_CellDblClick(value); } remove { remove_CellDblClick(value); } }
        
        /// <summary>
        /// Unadvises every sink helper still in the list and releases the connection point, under
        /// the same lock as the add_ and remove_ methods; Dispose calls it.
        /// </summary>
        public void Finalize() {
            // Locking the instance waits for any add_ or remove_ call in progress, so the list
            // cannot change while it is being enumerated.
            System.Threading.Monitor.Enter(this);
            try {
                // When the connection point is null there is nothing to unadvise, but both fields
                // are still set to null below.
                if ((m_ConnectionPoint != null)) {
                    // Unadvise runs once per list entry, so a handler added twice is unadvised
                    // twice, each time with its own cookie.
                    foreach (_IGridEvents_SinkHelper tmp_sink in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                    }
                    // The connection point is released only after every helper is unadvised,
                    // because each Unadvise call goes through this object.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
                // With both fields cleared, a second Finalize or Dispose skips the loop, and a
                // later add_ runs Init again.
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
