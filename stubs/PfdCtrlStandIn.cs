// A plain stand-in for the native PFD control and for the runtime's part in binding its events:
// this machine has no COM, so the example and the tests create this class where a caller would
// create the control.
namespace PfdCtrlStubs
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using HysysPfdCtrlLib;

    public class PfdCtrlStandIn : HysysPfdCtrl, IConnectionPointContainer, IConnectionPoint, IDisposable
    {
        private readonly _DHysysPfdCtrlEvents_Event events;
        private readonly SortedDictionary<int, _DHysysPfdCtrlEvents> sinks = new SortedDictionary<int, _DHysysPfdCtrlEvents>();
        private int lastCookie;
        private double zoom = 1;
        private string dropped;

        /// <summary>
        /// As the runtime does for the control, creates the provider that the events interface names,
        /// with this control as its connection point container.
        /// </summary>
        public PfdCtrlStandIn()
        {
            ComEventInterfaceAttribute binding = typeof(_DHysysPfdCtrlEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            this.events = (_DHysysPfdCtrlEvents_Event)Activator.CreateInstance(binding.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }

        public event _DHysysPfdCtrlEvents_OnObjectCommandEventHandler OnObjectCommand
        {
            add { this.events.OnObjectCommand += value; }
            remove { this.events.OnObjectCommand -= value; }
        }

        public event _DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler CreateMDIWPFWindow
        {
            add { this.events.CreateMDIWPFWindow += value; }
            remove { this.events.CreateMDIWPFWindow -= value; }
        }

        public void Dispose()
        {
            ((IDisposable)this.events).Dispose();
        }

        /// <summary>
        /// Calls each advised sink, as the control does when the user acts on an object.
        /// </summary>
        public void RaiseObjectCommand(string command, string path)
        {
            foreach (_DHysysPfdCtrlEvents sink in new List<_DHysysPfdCtrlEvents>(this.sinks.Values))
            {
                sink.OnObjectCommand(command, path);
            }
        }

        /// <summary>
        /// Asks each advised sink for a window in advise order and returns the child that the last
        /// one handed back, or 0 when no sink is advised.
        /// </summary>
        public int RaiseCreateMDIWPFWindow(int parent, string title, string view, string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum)
        {
            int child = 0;
            foreach (_DHysysPfdCtrlEvents sink in new List<_DHysysPfdCtrlEvents>(this.sinks.Values))
            {
                sink.CreateMDIWPFWindow(parent, title, view, odf, style, X, y, width, height, viewable, defaultLayout, scale, enforceMinimum, out child);
            }
            return child;
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_DHysysPfdCtrlEvents).GUID)
            {
                throw new NotSupportedException();
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.lastCookie;
            this.sinks.Add(pdwCookie, (_DHysysPfdCtrlEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            this.sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();

        public void Zoom(double factor)
        {
            this.zoom *= factor;
        }

        public double CurrentZoom()
        {
            return this.zoom;
        }

        public void ZoomToFit()
        {
            this.zoom = 1;
        }

        public int DropTest(string objectValue, double X, double y)
        {
            return string.IsNullOrEmpty(objectValue) ? 0 : 1;
        }

        public void DoDrop(string objectValue, double X, double y)
        {
            this.dropped = objectValue;
        }

        public int DropTest2(long viewable, string var)
        {
            return string.IsNullOrEmpty(var) ? 0 : 1;
        }

        public void DoDrop2(long viewable, string var)
        {
            this.dropped = var;
        }

        public int HasPFD()
        {
            return this.dropped == null ? 0 : 1;
        }

        public void AboutBox()
        {
        }

        public int GetClientWindow()
        {
            return 0;
        }

        public long OnChildMessage(ref _RemotableHandle hwnd, uint msg, ulong wparam, long lparam)
        {
            return 0;
        }

        public void DoKeyScroll(int eventcode)
        {
        }

        public void SetOverlayWindow(int hwnd)
        {
        }
    }
}
