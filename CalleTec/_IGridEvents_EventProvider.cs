/*
 * Connects .NET handlers to a COM grid control's outgoing event interface through the
 * connection-point protocol. The constructor stores the control as an IConnectionPointContainer,
 * and the first add_ call runs Init, which looks up one connection point and creates the shared
 * list of sink helpers. Every add_ method advises a fresh sink helper, records its cookie and its
 * one handler, and appends it to the list. Every remove_ method unadvises the first helper holding
 * an equal handler; when the last helper goes, the connection point is released and both fields
 * are cleared, so the next add_ runs Init again. All adds and removes lock on the provider
 * instance, so they run one at a time.
 */
#pragma warning disable 1591

namespace CalleTec {
    
    
    internal sealed partial class _IGridEvents_EventProvider : _IGridEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and never cleared; Init asks it for the connection point
        /// each time the subscription list starts over from empty.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per successful add_ call, in subscription order, across all event
        /// types. It is null until the first add_ and again after the last remove, and a handler
        /// added twice has two entries.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The connection point every sink helper is advised on. It is null before the first add_
        /// and after the last helper is removed, and add_ methods test this field, not the list, to
        /// decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from add_ methods while the instance lock is held and m_ConnectionPoint is
        /// null. In the code shown the list is null whenever the connection point is, so creating a
        /// new list here drops no helpers.
        /// </summary>
        private void Init() {
            // Interface ID of the outgoing event interface whose connection point is requested.
            System.Guid tmp_iid = typeof(_IGridEvents).GUID;
            // A failing result from the container surfaces as an exception, which leaves the
            // calling add_ before any sink is advised; the caller's finally block still releases
            // the lock.
            // The field is null whenever Init runs, so a failed lookup leaves it null and the next
            // add_ tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_iid, out m_ConnectionPoint);
            // A new empty list on every Init is correct because Init only runs after the previous
            // connection was released and its list set to null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one BeforeEdit handler by giving it its own sink helper and its own advise
        /// cookie. Every add_ method below follows the same steps in the same order.
        /// </summary>
        public void add_BeforeEdit(_IGridEvents_BeforeEditEventHandler handler) {
            // Locks the provider instance itself; every add_ and remove_ for every event takes
            // this same lock, so the list and connection point are never changed by two calls at
            // once.
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy start: the connection point is looked up only when the first handler
                // arrives, or the first one after a remove_ released it.
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                // Advise registers the helper with the control and returns the cookie Unadvise
                // later needs. If it throws, the helper is never added to the list and nothing
                // changes apart from a possible Init.
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                // Only the BeforeEdit field of this helper is set and the other delegate fields
                // stay null, which is how remove_ methods tell which event a helper belongs to.
                tmp_sinkHelper.m_BeforeEditDelegate = handler;
                // Appended only after Advise succeeded, so every list entry carries the cookie of
                // a live advise.
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose BeforeEdit delegate equals the handler. A handler
        /// never added, a null list, or a handler added only to another event leaves every field as
        /// it is.
        /// </summary>
        public void remove_BeforeEdit(_IGridEvents_BeforeEditEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // The count is read before any removal; it bounds the loop and also decides
                    // whether this helper is the last one. The break after RemoveAt stops the loop
                    // before it reaches the shortened end of the list.
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // The null check skips helpers made for other events. Delegate Equals
                        // compares target and method, so a new delegate built from the same method
                        // on the same object still matches.
                        if (((tmp_sink.m_BeforeEditDelegate != null) 
                                    && tmp_sink.m_BeforeEditDelegate.Equals(handler))) {
                            // The helper was already read into tmp_sink, so removing its list
                            // entry does not lose the cookie passed to Unadvise next.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            // Example: with one BeforeEdit and one AfterEdit helper the count is
                            // 2, so removing the BeforeEdit handler unadvises it and keeps the
                            // connection point; a later remove_AfterEdit sees a count of 1,
                            // unadvises, then releases the connection point and nulls both fields.
                            if ((tmp_helperCount == 1)) {
                                // Drops this wrapper's reference to the connection point; the
                                // field is set to null right after so nothing calls the released
                                // object again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing the list too makes later remove_ calls stop at the null
                                // check and makes the next add_ rebuild the list through Init.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ValidateEdit handler with the same steps as add_BeforeEdit: lazy Init, one
        /// advised helper per call, cookie stored, and only m_ValidateEditDelegate set.
        /// </summary>
        public void add_ValidateEdit(_IGridEvents_ValidateEditEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_ValidateEditDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one ValidateEdit subscription. Helpers for other events have this delegate field
        /// null and are skipped even when they sit earlier in the list.
        /// </summary>
        public void remove_ValidateEdit(_IGridEvents_ValidateEditEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_ValidateEditDelegate != null) 
                                    && tmp_sink.m_ValidateEditDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            // The last-helper test counts helpers of every event, not only
                            // ValidateEdit, so the connection point stays open while any other
                            // event still has a subscriber.
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Adding the same AfterEdit handler twice advises two helpers with two cookies, so two
        /// remove_AfterEdit calls are needed to drop both.
        /// </summary>
        public void add_AfterEdit(_IGridEvents_AfterEditEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_AfterEditDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only the first matching helper in list order is removed per call; with two identical
        /// subscriptions the second stays advised until the next call.
        /// </summary>
        public void remove_AfterEdit(_IGridEvents_AfterEditEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_AfterEditDelegate != null) 
                                    && tmp_sink.m_AfterEditDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an EnterCell handler; like every add_ it assumes the constructor stored a
        /// container, since Init calls it without a null test.
        /// </summary>
        public void add_EnterCell(_IGridEvents_EnterCellEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_EnterCellDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Example: with list [A for BeforeEdit, B for EnterCell, C for EnterCell with the same
        /// handler], the count is 3, index 0 is skipped because its EnterCell field is null, index
        /// 1 matches, B is removed and unadvised, and C stays subscribed.
        /// </summary>
        public void remove_EnterCell(_IGridEvents_EnterCellEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_EnterCellDelegate != null) 
                                    && tmp_sink.m_EnterCellDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a LeaveCell handler; each call makes one Advise round trip to the control,
        /// even when the same handler is already subscribed.
        /// </summary>
        public void add_LeaveCell(_IGridEvents_LeaveCellEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_LeaveCellDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one LeaveCell subscription; the connection point is released here only if this
        /// helper was the only entry left of any event type.
        /// </summary>
        public void remove_LeaveCell(_IGridEvents_LeaveCellEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_LeaveCellDelegate != null) 
                                    && tmp_sink.m_LeaveCellDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a ColumnClick handler. The helper is appended only after Advise returned its
        /// cookie, so a failed Advise leaves no half-registered entry in the list.
        /// </summary>
        public void add_ColumnClick(_IGridEvents_ColumnClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_ColumnClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first ColumnClick helper whose delegate equals the handler; if none matches,
        /// the loop runs to the stored count and returns without changes.
        /// </summary>
        public void remove_ColumnClick(_IGridEvents_ColumnClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_ColumnClickDelegate != null) 
                                    && tmp_sink.m_ColumnClickDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RowClick handler on the shared connection point, starting it through Init
        /// if no subscription is active.
        /// </summary>
        public void add_RowClick(_IGridEvents_RowClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_RowClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one RowClick subscription. When the list held only this helper, the connection
        /// point is released and the next add_ of any event looks it up again.
        /// </summary>
        public void remove_RowClick(_IGridEvents_RowClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_RowClickDelegate != null) 
                                    && tmp_sink.m_RowClickDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SelChanging handler with its own advised helper and cookie.
        /// </summary>
        public void add_SelChanging(_IGridEvents_SelChangingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_SelChangingDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one SelChanging subscription; a handler added only through another event's add_
        /// method is never found here.
        /// </summary>
        public void remove_SelChanging(_IGridEvents_SelChangingEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_SelChangingDelegate != null) 
                                    && tmp_sink.m_SelChangingDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SelChanged handler; the list keeps SelChanging and SelChanged helpers side
        /// by side, told apart only by which delegate field is set.
        /// </summary>
        public void add_SelChanged(_IGridEvents_SelChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_SelChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one SelChanged subscription, unadvising its cookie before any release of the
        /// connection point, so the control drops the sink first.
        /// </summary>
        public void remove_SelChanged(_IGridEvents_SelChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_SelChangedDelegate != null) 
                                    && tmp_sink.m_SelChangedDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a CellDblClick handler with its own advised helper, cookie and CellDblClick
        /// delegate.
        /// </summary>
        public void add_CellDblClick(_IGridEvents_CellDblClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IGridEvents_SinkHelper tmp_sinkHelper = new _IGridEvents_SinkHelper();
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_sinkHelper.m_dwCookie);
                tmp_sinkHelper.m_CellDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one CellDblClick subscription and releases the connection point when this was
        /// the last helper of any event type.
        /// </summary>
        public void remove_CellDblClick(_IGridEvents_CellDblClickEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int tmp_helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_helperCount); i = (i + 1)) {
                        _IGridEvents_SinkHelper tmp_sink = ((_IGridEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((tmp_sink.m_CellDblClickDelegate != null) 
                                    && tmp_sink.m_CellDblClickDelegate.Equals(handler))) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sink.m_dwCookie);
                            if ((tmp_helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast asks the control object for IConnectionPointContainer, so an object without it
        /// fails here rather than on the first add_. No connection is made until an add_ method
        /// runs.
        /// </summary>
        public _IGridEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs the instance's Finalize method directly, then tells the garbage collector not to
        /// run the finalizer again for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
