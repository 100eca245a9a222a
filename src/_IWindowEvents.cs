/*
 * Declares the managed side of the control's outgoing window events: ten delegates matching the
 * ten source methods, the IDispatch source interface the control calls on each sink, and the event
 * interface callers subscribe through. It also declares a sink helper implementing that interface
 * with one delegate field per method, and the provider's teardown. The teardown unadvises every
 * helper's cookie on the stored connection point and then releases the point.
 */
namespace WFICALib
{
    /// <summary>
    /// This OnMove is separate from the mouse interface's OnMove: it takes two ints instead of four
    /// and is raised through the window interface's own connection point.
    /// </summary>
    public delegate void _IWindowEvents_OnMoveEventHandler(int a, int b);

    /// <summary>
    /// In the example, OnSize(1024, 768) reaches the handler as a 1024, b 768 and prints OnSize
    /// 1024x768.
    /// </summary>
    public delegate void _IWindowEvents_OnSizeEventHandler(int a, int b);

    public delegate void _IWindowEvents_OnActivateEventHandler();

    public delegate void _IWindowEvents_OnDeactivateEventHandler();

    public delegate void _IWindowEvents_OnMinimizeEventHandler();

    /// <summary>
    /// OnCaptionChange, OnSmallIconChange and OnLargeIconChange are the events here that carry a
    /// string; OnCaptionChange("Session 1") in the example prints OnCaptionChange "Session 1".
    /// </summary>
    public delegate void _IWindowEvents_OnCaptionChangeEventHandler(string a);

    public delegate void _IWindowEvents_OnStyleChangeEventHandler(int a, int b);

    public delegate void _IWindowEvents_OnSmallIconChangeEventHandler(string a);

    public delegate void _IWindowEvents_OnLargeIconChangeEventHandler(string a);

    public delegate void _IWindowEvents_OnDestroyEventHandler();

    /// <summary>
    /// The control's outgoing window event interface; the control calls every advised sink
    /// through it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("49813E6D-17FF-41A1-9A7B-95C3D5B44185")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWindowEvents
    {
        /// <summary>
        /// These are the calls the control makes on every advised sink; a sink must implement this
        /// interface, since ConnectableControl's Advise refuses any other object with
        /// CONNECT_E_CANNOTCONNECT.
        /// </summary>
        void OnMove(int a, int b);

        void OnSize(int a, int b);

        void OnActivate();

        void OnDeactivate();

        void OnMinimize();

        void OnCaptionChange(string a);

        void OnStyleChange(int a, int b);

        void OnSmallIconChange(string a);

        void OnLargeIconChange(string a);

        void OnDestroy();
    }

    /// <summary>
    /// The events a caller subscribes to; the runtime routes += and -= to the provider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IWindowEvents), typeof(_IWindowEvents_EventProvider))]
    public interface _IWindowEvents_Event
    {
        /// <summary>
        /// Each event must keep the name of its source method, because subscribing ties the handler
        /// to the method of that name.
        /// </summary>
        event _IWindowEvents_OnMoveEventHandler OnMove;

        event _IWindowEvents_OnSizeEventHandler OnSize;

        event _IWindowEvents_OnActivateEventHandler OnActivate;

        event _IWindowEvents_OnDeactivateEventHandler OnDeactivate;

        event _IWindowEvents_OnMinimizeEventHandler OnMinimize;

        event _IWindowEvents_OnCaptionChangeEventHandler OnCaptionChange;

        event _IWindowEvents_OnStyleChangeEventHandler OnStyleChange;

        event _IWindowEvents_OnSmallIconChangeEventHandler OnSmallIconChange;

        event _IWindowEvents_OnLargeIconChangeEventHandler OnLargeIconChange;

        event _IWindowEvents_OnDestroyEventHandler OnDestroy;
    }

    public sealed partial class _IWindowEvents_SinkHelper : _IWindowEvents
    {
        /// <summary>
        /// The cookie from Advise; the teardown below passes it to Unadvise to disconnect this
        /// helper alone.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// One field per source method, typed with that method's delegate so arguments pass through
        /// in the same order.
        /// </summary>
        public _IWindowEvents_OnMoveEventHandler m_OnMoveDelegate;
        public _IWindowEvents_OnSizeEventHandler m_OnSizeDelegate;
        public _IWindowEvents_OnActivateEventHandler m_OnActivateDelegate;
        public _IWindowEvents_OnDeactivateEventHandler m_OnDeactivateDelegate;
        public _IWindowEvents_OnMinimizeEventHandler m_OnMinimizeDelegate;
        public _IWindowEvents_OnCaptionChangeEventHandler m_OnCaptionChangeDelegate;
        public _IWindowEvents_OnStyleChangeEventHandler m_OnStyleChangeDelegate;
        public _IWindowEvents_OnSmallIconChangeEventHandler m_OnSmallIconChangeDelegate;
        public _IWindowEvents_OnLargeIconChangeEventHandler m_OnLargeIconChangeDelegate;
        public _IWindowEvents_OnDestroyEventHandler m_OnDestroyDelegate;
    }

    internal sealed partial class _IWindowEvents_EventProvider
    {
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        System.Collections.ArrayList m_aEventSinkHelpers;
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Run by Dispose: unadvises every helper still listed and releases the connection point.
        /// Any exception is dropped.
        /// </summary>
        void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // Count is read once; the loop never removes list entries, so indexes stay
                    // valid. A throwing Unadvise ends the loop, and the point is then not
                    // released.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    }

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
