/*
 * Declares the COM interop surface of an ActiveX flowsheet control so that managed code can drive
 * it and receive its events. Calls go out through the IDispatch interface `_DHysysPfdCtrl`, and
 * each method is matched by DispId. `HysysPfdCtrlClass` is the creatable object behind the
 * `HysysPfdCtrl` coclass interface. Events come back through `_DHysysPfdCtrlEvents`: the control
 * calls a `_DHysysPfdCtrlEvents_SinkHelper`, which forwards each call to the delegate held in its
 * fields. The sink's cookie field starts at zero, and its delegate fields start at null.
 */
namespace HysysPfdCtrlLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// An explicit layout at offset 0 overlays `hInproc` and `hRemote` as one 4-byte union, so
    /// writing either field overwrites the other.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Pack=4, Size=4)]
    public struct __MIDL_IWinTypes_0009
    {
        [FieldOffset(0)]
        public int hInproc;
        [FieldOffset(0)]
        public int hRemote;
    }

    /// <summary>
    /// Because the class is marked ComImport, `new` creates the COM object by this CLSID. The
    /// extern InternalCall members get no managed bodies and are forwarded to that object by the
    /// runtime. The ComSourceInterfaces string lists the event interface in its
    /// double-null-terminated form.
    /// </summary>
    [Guid("8BAE3B1D-FBFD-432A-987F-E55CE2397C42"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("HysysPfdCtrlLib._DHysysPfdCtrlEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class HysysPfdCtrlClass : _DHysysPfdCtrl, HysysPfdCtrl, _DHysysPfdCtrlEvents_Event
    {
        /// <summary>
        /// DispId -552 is the standard DISPID_ABOUTBOX, so hosts can reach this method without the
        /// rest of the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Zoom(double factor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int GetClientWindow();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void ZoomToFit();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern double CurrentZoom();
        /// <summary>
        /// `DropTest` and `DoDrop` take the same three arguments: a BSTR and two double
        /// coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int DropTest([MarshalAs(UnmanagedType.BStr)] string objectValue, double X, double y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void DoDrop([MarshalAs(UnmanagedType.BStr)] string objectValue, double X, double y);
        /// <summary>
        /// `hwnd` is passed by reference as the wire form of a window handle. `wparam`, `lparam`
        /// and the result carry pointer-sized aliases but are declared as fixed 64-bit `ulong` and
        /// `long`.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: ComAliasName("HysysPfdCtrlLib.LONG_PTR")]
        public virtual extern long OnChildMessage([ComAliasName("HysysPfdCtrlLib.wireHWND")] ref _RemotableHandle hwnd, uint msg, [ComAliasName("HysysPfdCtrlLib.UINT_PTR")] ulong wparam, [ComAliasName("HysysPfdCtrlLib.LONG_PTR")] long lparam);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int HasPFD();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void DoKeyScroll(int eventcode);
        /// <summary>
        /// Here `viewable` is a 64-bit LONG_PTR, while the `viewable` argument of
        /// `CreateMDIWPFWindow` is a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int DropTest2([ComAliasName("HysysPfdCtrlLib.LONG_PTR")] long viewable, [MarshalAs(UnmanagedType.BStr)] string var);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void DoDrop2([ComAliasName("HysysPfdCtrlLib.LONG_PTR")] long viewable, [MarshalAs(UnmanagedType.BStr)] string var);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SetOverlayWindow(int hwnd);
        /// <summary>
        /// The runtime implements add and remove for these extern events through the provider named
        /// on `_DHysysPfdCtrlEvents_Event`.
        /// </summary>
        public virtual extern event _DHysysPfdCtrlEvents_OnObjectCommandEventHandler OnObjectCommand;
        public virtual extern event _DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler CreateMDIWPFWindow;
    }

    /// <summary>
    /// The coclass interface: a caller creates the control through it, and new HysysPfdCtrl() makes a
    /// HysysPfdCtrlClass.
    /// </summary>
    [Guid("D6EF9AD8-632E-4E44-9D6C-B146E2894486"), CoClass(typeof(HysysPfdCtrlClass)), ComImport]
    public interface HysysPfdCtrl : _DHysysPfdCtrl, _DHysysPfdCtrlEvents_Event
    {
    }

    /// <summary>
    /// Managed view of the control's events; ComEventInterface names the provider that binds them
    /// to the control's connection point.
    /// </summary>
    [ComEventInterface(typeof(_DHysysPfdCtrlEvents), typeof(_DHysysPfdCtrlEvents_EventProvider))]
    public interface _DHysysPfdCtrlEvents_Event
    {
        event _DHysysPfdCtrlEvents_OnObjectCommandEventHandler OnObjectCommand;
        event _DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler CreateMDIWPFWindow;
    }

    /// <summary>
    /// This is the outgoing dispinterface: the control calls DispId 1 and 2 on whatever sink is
    /// connected to it.
    /// </summary>
    [Guid("75EBBB80-1495-479B-8038-00156E5E848F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _DHysysPfdCtrlEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnObjectCommand([MarshalAs(UnmanagedType.BStr)] string command, [MarshalAs(UnmanagedType.BStr)] string path);
        /// <summary>
        /// `child` is an out value that flows from the sink back to the control, so the managed
        /// handler returns a result to native code here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void CreateMDIWPFWindow(int parent, [MarshalAs(UnmanagedType.BStr)] string title, [MarshalAs(UnmanagedType.BStr)] string view, [MarshalAs(UnmanagedType.BStr)] string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child);
    }

    /// <summary>
    /// The sink is the object handed to the control's connection point. Its fields are public so
    /// that code outside the class can set the handlers and the cookie.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DHysysPfdCtrlEvents_SinkHelper : _DHysysPfdCtrlEvents
    {
        /// <summary>
        /// Each sink holds a single delegate per event, and null means the event has no handler.
        /// </summary>
        public _DHysysPfdCtrlEvents_OnObjectCommandEventHandler m_OnObjectCommandDelegate;
        public _DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler m_CreateMDIWPFWindowDelegate;
        /// <summary>
        /// Holds the connection cookie for this sink, starting at zero after construction.
        /// </summary>
        public int m_dwCookie;

        public void OnObjectCommand(string command, string path)
        {
            // With no handler attached, the event is dropped and nothing goes back to the control.
            if (this.m_OnObjectCommandDelegate != null)
            {
                this.m_OnObjectCommandDelegate(command, path);
                return;
            }
        }

        public void CreateMDIWPFWindow(int parent, string title, string view, string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child)
        {
            // If a handler is attached, it alone assigns `child`, and its value goes back to the
            // control unchanged.
            if (this.m_CreateMDIWPFWindowDelegate != null)
            {
                this.m_CreateMDIWPFWindowDelegate(parent, title, view, odf, style, X, y, width, height, viewable, defaultLayout, scale, enforceMinimum, out child);
                return;
            }
            // C# requires the out parameter to be assigned on every path, so an unhandled event
            // reports 0 to the control.
            child = 0;
        }

        /// <summary>
        /// The constructor is internal, so only this assembly creates sinks. Each starts
        /// unconnected, with no handlers.
        /// </summary>
        internal _DHysysPfdCtrlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnObjectCommandDelegate = null;
            this.m_CreateMDIWPFWindowDelegate = null;
        }
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate managed-only. Its signature must match
    /// `_DHysysPfdCtrlEvents.CreateMDIWPFWindow` argument for argument, including the trailing out
    /// `child`, or the sink cannot forward the call.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHysysPfdCtrlEvents_CreateMDIWPFWindowEventHandler(int parent, [MarshalAs(UnmanagedType.BStr)] string title, [MarshalAs(UnmanagedType.BStr)] string view, [MarshalAs(UnmanagedType.BStr)] string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child);

    /// <summary>
    /// This delegate's signature matches `_DHysysPfdCtrlEvents.OnObjectCommand`, which lets
    /// `m_OnObjectCommandDelegate` be invoked with the same two strings.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DHysysPfdCtrlEvents_OnObjectCommandEventHandler([MarshalAs(UnmanagedType.BStr)] string command, [MarshalAs(UnmanagedType.BStr)] string path);

    /// <summary>
    /// This interface shares its GUID with `HysysPfdCtrl`, which inherits from it. A cast or
    /// QueryInterface for either name therefore asks the object for the same IID.
    /// </summary>
    [Guid("D6EF9AD8-632E-4E44-9D6C-B146E2894486"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface _DHysysPfdCtrl
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Zoom(double factor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        int GetClientWindow();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ZoomToFit();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        double CurrentZoom();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        int DropTest([MarshalAs(UnmanagedType.BStr)] string objectValue, double X, double y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DoDrop([MarshalAs(UnmanagedType.BStr)] string objectValue, double X, double y);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: ComAliasName("HysysPfdCtrlLib.LONG_PTR")]
        long OnChildMessage([ComAliasName("HysysPfdCtrlLib.wireHWND")] ref _RemotableHandle hwnd, uint msg, [ComAliasName("HysysPfdCtrlLib.UINT_PTR")] ulong wparam, [ComAliasName("HysysPfdCtrlLib.LONG_PTR")] long lparam);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        int HasPFD();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void DoKeyScroll(int eventcode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        int DropTest2([ComAliasName("HysysPfdCtrlLib.LONG_PTR")] long viewable, [MarshalAs(UnmanagedType.BStr)] string var);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void DoDrop2([ComAliasName("HysysPfdCtrlLib.LONG_PTR")] long viewable, [MarshalAs(UnmanagedType.BStr)] string var);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SetOverlayWindow(int hwnd);
    }

    /// <summary>
    /// Sequential layout with Pack=4 places the 4-byte `fContext` before the 4-byte union, for 8
    /// bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _RemotableHandle
    {
        /// <summary>
        /// `fContext` tells the receiver which overlaid field of `Payload` holds the handle.
        /// </summary>
        public int fContext;
        public __MIDL_IWinTypes_0009 Payload;
    }
}
