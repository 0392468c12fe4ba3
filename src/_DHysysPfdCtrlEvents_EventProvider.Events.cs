namespace HysysPfdCtrlLib {
    internal sealed partial class _DHysysPfdCtrlEvents_EventProvider {
        
        event _DHysysPfdCtrlEvents_OnObjectCommandEventHandler _DHysysPfdCtrlEvents_Event.OnObjectCommand {
            add {
                this.add_OnObjectCommand(value);
            }
            remove {
                this.remove_OnObjectCommand(value);
            }
        }
        
        event _DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler _DHysysPfdCtrlEvents_Event.CreateMDIWPFWindow {
            add {
                this.add_CreateMDIWPFWindow(value);
            }
            remove {
                this.remove_CreateMDIWPFWindow(value);
            }
        }
        
        /// <summary>
        /// Unadvises every sink still in the list and releases the connection point, under the same
        /// lock as the add and remove methods. As the finalizer it lets no exception out.
        /// </summary>
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        _DHysysPfdCtrlEvents_SinkHelper helper = ((_DHysysPfdCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
