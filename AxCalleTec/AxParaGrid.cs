/*
 * Hosts the grid's ActiveX control in a Windows Forms window. CreateSink connects an
 * AxParaGridEventMulticaster to the control's _IGridEvents connection point, and the multicaster
 * raises the grid's callbacks as the .NET events below. The grid's own methods are reached through
 * GetOcx().
 */
namespace AxCalleTec {
    
    
    /// <summary>
    ///The Windows Forms wrapper of the grid's ActiveX control.
    ///</summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{466c80a1-58c4-11d3-b221-006097febf00}")]
    public class AxParaGrid : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// AttachInterfaces sets this from GetOcx(). CreateSink passes it as the object whose
        /// connection point is advised, so it must be set before CreateSink runs.
        /// </summary>
        private CalleTec.IParaGrid ocx;
        
        /// <summary>
        /// Each CreateSink call builds a new one with this control as its owner, so grid callbacks
        /// come back through the internal RaiseOn methods below.
        /// </summary>
        private AxParaGridEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Holds the advise made in CreateSink. DetachSink calls Disconnect on it directly, so
        /// DetachSink expects CreateSink to have run first.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// The CLSID string matches the ClsidAttribute value without braces, and AxHost uses it to
        /// create the ActiveX control.
        /// </summary>
        public AxParaGrid() : 
                base("466c80a1-58c4-11d3-b221-006097febf00") {
        }
        
        /// <summary>
        /// Each event is raised by its RaiseOn method. SelChanging and SelChanged use plain
        /// EventHandler and carry only EventArgs, while the others carry a per-event argument type.
        /// </summary>
        public event AxCalleTec._IGridEvents_BeforeEditEventHandler BeforeEdit;
        public event AxCalleTec._IGridEvents_ValidateEditEventHandler ValidateEdit;
        public event AxCalleTec._IGridEvents_AfterEditEventHandler AfterEdit;
        public event AxCalleTec._IGridEvents_EnterCellEventHandler EnterCell;
        public event AxCalleTec._IGridEvents_LeaveCellEventHandler LeaveCell;
        public event AxCalleTec._IGridEvents_ColumnClickEventHandler ColumnClick;
        public event AxCalleTec._IGridEvents_RowClickEventHandler RowClick;
        public event System.EventHandler SelChanging;
        public event System.EventHandler SelChanged;
        public event AxCalleTec._IGridEvents_CellDblClickEventHandler CellDblClick;
        
        /// <summary>
        /// ConnectionPointCookie takes ocx as the source and typeof(_IGridEvents) as the interface
        /// the multicaster is advised for. The resulting cookie is kept for DetachSink.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxParaGridEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CalleTec._IGridEvents));
        }
        
        protected override void DetachSink() {
            // This stops the control from calling the multicaster, and the multicaster and cookie
            // fields keep their values.
            this.cookie.Disconnect();
        }
        
        protected override void AttachInterfaces() {
            // The cast queries the control for IParaGrid, so a control without that interface
            // throws InvalidCastException here.
            this.ocx = ((CalleTec.IParaGrid)(this.GetOcx()));
        }
        
        internal void RaiseOnBeforeEdit(object sender, AxCalleTec._IGridEvents_BeforeEditEvent e) {
            // An event with no subscribers is null, so this test turns a grid callback with no
            // .NET handler into a no-op. Every RaiseOn method below follows the same pattern.
            if ((this.BeforeEdit != null)) {
                this.BeforeEdit(sender, e);
            }
        }
        
        internal void RaiseOnValidateEdit(object sender, AxCalleTec._IGridEvents_ValidateEditEvent e) {
            if ((this.ValidateEdit != null)) {
                this.ValidateEdit(sender, e);
            }
        }
        
        internal void RaiseOnAfterEdit(object sender, AxCalleTec._IGridEvents_AfterEditEvent e) {
            if ((this.AfterEdit != null)) {
                this.AfterEdit(sender, e);
            }
        }
        
        internal void RaiseOnEnterCell(object sender, AxCalleTec._IGridEvents_EnterCellEvent e) {
            if ((this.EnterCell != null)) {
                this.EnterCell(sender, e);
            }
        }
        
        internal void RaiseOnLeaveCell(object sender, AxCalleTec._IGridEvents_LeaveCellEvent e) {
            if ((this.LeaveCell != null)) {
                this.LeaveCell(sender, e);
            }
        }
        
        internal void RaiseOnColumnClick(object sender, AxCalleTec._IGridEvents_ColumnClickEvent e) {
            if ((this.ColumnClick != null)) {
                this.ColumnClick(sender, e);
            }
        }
        
        internal void RaiseOnRowClick(object sender, AxCalleTec._IGridEvents_RowClickEvent e) {
            if ((this.RowClick != null)) {
                this.RowClick(sender, e);
            }
        }
        
        internal void RaiseOnSelChanging(object sender, System.EventArgs e) {
            // SelChanging and SelChanged pass the EventArgs on as given, so handlers learn nothing
            // beyond the sender.
            if ((this.SelChanging != null)) {
                this.SelChanging(sender, e);
            }
        }
        
        internal void RaiseOnSelChanged(object sender, System.EventArgs e) {
            if ((this.SelChanged != null)) {
                this.SelChanged(sender, e);
            }
        }
        
        internal void RaiseOnCellDblClick(object sender, AxCalleTec._IGridEvents_CellDblClickEvent e) {
            if ((this.CellDblClick != null)) {
                this.CellDblClick(sender, e);
            }
        }
    }
}
