/*
 * Declares the managed side of the control's outgoing mouse events: four delegates matching the
 * four source methods, the IDispatch source interface the control calls on sinks, and the event
 * interface callers subscribe through. It also declares a sink helper that implements the source
 * interface with one delegate field per method, and the provider's teardown. The provider keeps
 * the container, the connection point for this interface and the advised helpers with their
 * cookies; its Finalize unadvises each cookie and then releases the point.
 */
namespace WFICALib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// OnMove, OnMouseDown and OnMouseUp share one parameter list but remain distinct delegate
    /// types, so a delegate instance typed for one event cannot be added to another's event.
    /// </summary>
    public delegate void _IMouseEvents_OnMoveEventHandler(int x, int y, int Button, int Shift);

    public delegate void _IMouseEvents_OnMouseDownEventHandler(int x, int y, int Button, int Shift);

    public delegate void _IMouseEvents_OnMouseUpEventHandler(int x, int y, int Button, int Shift);

    public delegate void _IMouseEvents_OnDoubleClickEventHandler();

    /// <summary>
    /// The control's outgoing mouse event interface; the control calls every advised sink
    /// through it.
    /// </summary>
    [ComImport]
    [Guid("24013613-FF51-4B50-9832-37FA561594ED")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IMouseEvents
    {
        void OnMove(int x, int y, int Button, int Shift);

        /// <summary>
        /// In the example, OnMouseDown(120, 45, 1, 0) reaches the handler as x 120, y 45, Button 1,
        /// Shift 0.
        /// </summary>
        void OnMouseDown(int x, int y, int Button, int Shift);

        void OnMouseUp(int x, int y, int Button, int Shift);

        void OnDoubleClick();
    }

    /// <summary>
    /// The events a caller subscribes to; the runtime routes += and -= to the provider.
    /// </summary>
    [ComEventInterface(typeof(_IMouseEvents), typeof(_IMouseEvents_EventProvider))]
    public interface _IMouseEvents_Event
    {
        event _IMouseEvents_OnMoveEventHandler OnMove;

        event _IMouseEvents_OnMouseDownEventHandler OnMouseDown;

        event _IMouseEvents_OnMouseUpEventHandler OnMouseUp;

        event _IMouseEvents_OnDoubleClickEventHandler OnDoubleClick;
    }

    public sealed partial class _IMouseEvents_SinkHelper : _IMouseEvents
    {
        public int m_dwCookie;
        public _IMouseEvents_OnMoveEventHandler m_OnMoveDelegate;
        public _IMouseEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
        public _IMouseEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
        public _IMouseEvents_OnDoubleClickEventHandler m_OnDoubleClickDelegate;
    }

    internal sealed partial class _IMouseEvents_EventProvider
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Run by Dispose: unadvises every helper still listed and releases the connection point.
        /// Any exception is dropped.
        /// </summary>
        void Finalize()
        {
            // lock takes and frees the provider's monitor like the Monitor.Enter and Exit pair in
            // the other providers, and it frees the monitor even when the catch inside swallows an
            // exception.
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMouseEvents_SinkHelper helper = (_IMouseEvents_SinkHelper)m_aEventSinkHelpers[i];
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
