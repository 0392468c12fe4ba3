/*
 * Routes COM connection-point events for two events, OnObjectCommand and CreateMDIWPFWindow, to
 * .NET delegates. The COM container is held weakly, and its connection point is looked up on the
 * first add. Each add creates a sink helper, registers it with Advise, and stores the returned
 * cookie and the handler. Each remove unregisters the first helper holding an equal delegate, and
 * removing the last helper releases the connection point so the next add looks it up again. Every
 * add and remove locks on the provider instance.
 */
namespace HysysPfdCtrlLib {
    internal sealed partial class _DHysysPfdCtrlEvents_EventProvider : _DHysysPfdCtrlEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive; Init reads Target, so the
        /// container must still exist when a handler is first added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per add call; it is null before the first add and after the last
        /// helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Add checks this for null to decide whether Init must run again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        private void Init() {
            // The event interface's GUID picks which connection point the container returns.
            System.Guid iid = typeof(_DHysysPfdCtrlEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        public void add_OnObjectCommand(_DHysysPfdCtrlEvents_OnObjectCommandEventHandler handler) {
            // The lock keeps Init, Advise and the list change together when threads add or remove
            // at the same time.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHysysPfdCtrlEvents_SinkHelper helper = new _DHysysPfdCtrlEvents_SinkHelper();
                // The cookie is stored on the helper so that remove can unregister exactly this
                // registration.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnObjectCommandDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_OnObjectCommand(_DHysysPfdCtrlEvents_OnObjectCommandEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DHysysPfdCtrlEvents_SinkHelper helper = ((_DHysysPfdCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate Equals compares target and method, so a handler added twice has
                        // two helpers, and each remove takes only the first.
                        if (((helper.m_OnObjectCommandDelegate != null) 
                                    && helper.m_OnObjectCommandDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Count is the size before removal; if other helpers remain, the
                            // connection point stays.
                            if ((count > 1)) {
                                break;
                            }
                            // Count 1 means the list is now empty. For example, after two adds,
                            // the first remove sees 2 and stops, and the second sees 1 and tears
                            // down.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void add_CreateMDIWPFWindow(_DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHysysPfdCtrlEvents_SinkHelper helper = new _DHysysPfdCtrlEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_CreateMDIWPFWindowDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public void remove_CreateMDIWPFWindow(_DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DHysysPfdCtrlEvents_SinkHelper helper = ((_DHysysPfdCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only helpers created by add_CreateMDIWPFWindow have this delegate set,
                        // so helpers for the other event are skipped.
                        if (((helper.m_CreateMDIWPFWindowDelegate != null) 
                                    && helper.m_CreateMDIWPFWindowDelegate.Equals(handler))) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        public _DHysysPfdCtrlEvents_EventProvider(object connectionPointContainer) {
            // The cast fails unless the object implements IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)));
        }
        
        public void Dispose() {
            this.Finalize();
            // This stops the finalizer from running again after Dispose has called it.
            System.GC.SuppressFinalize(this);
        }
    }
}
