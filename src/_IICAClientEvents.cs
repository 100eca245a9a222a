/*
 * Declares the managed side of the control's main outgoing event interface: one delegate per
 * event, the IDispatch source interface the control calls on each sink, the event interface
 * callers subscribe through, a sink helper with one delegate field per event, and the provider's
 * teardown. Subscribing to _IICAClientEvents_Event is sent by the ComEventInterface attribute to
 * _IICAClientEvents_EventProvider. The provider's state ties the parts together: the control as a
 * connection point container, the point found in it for this interface's IID, and the advised sink
 * helpers, each holding its cookie. On finalization the provider hands every cookie back to the
 * point and only then releases the point.
 */
namespace WFICALib
{
    /// <summary>
    /// Each delegate here has the same name stem and parameter list as a method of
    /// _IICAClientEvents, so a handler receives the control's arguments unchanged and in order.
    /// Changing a method's parameters means changing its delegate, its event and its helper field
    /// together.
    /// </summary>
    public delegate void _IICAClientEvents_OnLogoffSessionsEventHandler(int reason);

    public delegate void _IICAClientEvents_OnLogoffSessionsFailedEventHandler(int error);

    public delegate void _IICAClientEvents_OnSessionSwitchEventHandler(int opcode, int data);

    public delegate void _IICAClientEvents_OnSessionEventPendingEventHandler(int pending_status, int pending_state);

    public delegate void _IICAClientEvents_OnSessionAttachEventHandler(int sessionType);

    public delegate void _IICAClientEvents_OnSessionDetachEventHandler(int sessionType);

    /// <summary>
    /// OnCGPWarn through OnACRReconnectFailed take no parameters, as do most delegates below, so
    /// their handlers learn only that the control called the method.
    /// </summary>
    public delegate void _IICAClientEvents_OnCGPWarnEventHandler();

    public delegate void _IICAClientEvents_OnCGPUnwarnEventHandler();

    public delegate void _IICAClientEvents_OnCGPDisconnectEventHandler();

    public delegate void _IICAClientEvents_OnCGPReconnectEventHandler();

    public delegate void _IICAClientEvents_OnACRReconnectedEventHandler();

    public delegate void _IICAClientEvents_OnACRReconnectFailedEventHandler();

    public delegate void _IICAClientEvents_OnReadyStateChangeEventHandler(int newState);

    /// <summary>
    /// Same four ints as the mouse interface's OnMouseDown, but this belongs to _IICAClientEvents
    /// and its own connection point, so only handlers added to _IICAClientEvents_Event.OnClick
    /// receive it.
    /// </summary>
    public delegate void _IICAClientEvents_OnClickEventHandler(int x, int y, int nButton, int nShift);

    public delegate void _IICAClientEvents_OnConnectEventHandler();

    public delegate void _IICAClientEvents_OnConnectFailedEventHandler();

    public delegate void _IICAClientEvents_OnLogonEventHandler();

    public delegate void _IICAClientEvents_OnLogonFailedEventHandler();

    public delegate void _IICAClientEvents_OnDisconnectEventHandler();

    public delegate void _IICAClientEvents_OnPublishedAppEventHandler();

    public delegate void _IICAClientEvents_OnPublishedAppFailedEventHandler();

    public delegate void _IICAClientEvents_OnICAFileEventHandler();

    public delegate void _IICAClientEvents_OnICAFileFailedEventHandler();

    public delegate void _IICAClientEvents_OnInitializingEventHandler();

    public delegate void _IICAClientEvents_OnConnectingEventHandler();

    public delegate void _IICAClientEvents_OnInitialPropEventHandler();

    public delegate void _IICAClientEvents_OnDisconnectFailedEventHandler();

    public delegate void _IICAClientEvents_OnLogoffFailedEventHandler();

    /// <summary>
    /// The only event of this interface that carries a string; the example raises it with "channel
    /// data" and its handler prints OnChannelDataReceived "channel data".
    /// </summary>
    public delegate void _IICAClientEvents_OnChannelDataReceivedEventHandler(string chanData);

    public delegate void _IICAClientEvents_OnWindowSizedEventHandler(int width, int height, int reason);

    /// <summary>
    /// Parameter order differs between the window delegates: screenid is last here but first in
    /// OnWindowCreated, and OnWindowSized puts reason after width and height, so each handler must
    /// follow its own delegate's order.
    /// </summary>
    public delegate void _IICAClientEvents_OnWindowMovedEventHandler(int x, int y, int screenid);

    /// <summary>
    /// Example: the control's OnWindowCreated(1, 10, 20, 800, 600) reaches a handler as screenid 1,
    /// x 10, y 20, cx 800, cy 600, which the example prints as screen 1 at 10,20 size 800x600.
    /// </summary>
    public delegate void _IICAClientEvents_OnWindowCreatedEventHandler(int screenid, int x, int y, int cx, int cy);

    public delegate void _IICAClientEvents_OnWindowDestroyedEventHandler(int screenid);

    public delegate void _IICAClientEvents_OnWindowDockedEventHandler();

    public delegate void _IICAClientEvents_OnWindowUndockedEventHandler();

    public delegate void _IICAClientEvents_OnWindowMinimizedEventHandler();

    public delegate void _IICAClientEvents_OnWindowMaximizedEventHandler();

    public delegate void _IICAClientEvents_OnWindowRestoredEventHandler();

    public delegate void _IICAClientEvents_OnWindowFullscreenedEventHandler();

    public delegate void _IICAClientEvents_OnWindowHiddenEventHandler(int screenid);

    public delegate void _IICAClientEvents_OnWindowDisplayedEventHandler(int screenid);

    public delegate void _IICAClientEvents_OnWindowCloseRequestEventHandler();

    public delegate void _IICAClientEvents_OnDisconnectSessionsEventHandler(int error);

    public delegate void _IICAClientEvents_OnDisconnectSessionsFailedEventHandler(int error);

    /// <summary>
    /// The control's own outgoing event interface; the control calls every advised sink
    /// through it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("238F6F82-B8B4-11CF-8771-00A024541EE3")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IICAClientEvents
    {
        /// <summary>
        /// These methods are what the control calls on every advised sink. The IID in the Guid
        /// attribute above is the key the connection point is looked up by; ConnectableControl keys
        /// its points by Type.GUID, which returns that attribute's value, and its Advise accepts
        /// only sinks implementing this interface. Because the interface is IDispatch-based, the
        /// calls reach sinks late-bound through IDispatch.
        /// </summary>
        void OnLogoffSessions(int reason);

        void OnLogoffSessionsFailed(int error);

        void OnSessionSwitch(int opcode, int data);

        void OnSessionEventPending(int pending_status, int pending_state);

        void OnSessionAttach(int sessionType);

        void OnSessionDetach(int sessionType);

        void OnCGPWarn();

        void OnCGPUnwarn();

        void OnCGPDisconnect();

        void OnCGPReconnect();

        void OnACRReconnected();

        void OnACRReconnectFailed();

        void OnReadyStateChange(int newState);

        void OnClick(int x, int y, int nButton, int nShift);

        void OnConnect();

        void OnConnectFailed();

        void OnLogon();

        void OnLogonFailed();

        void OnDisconnect();

        void OnPublishedApp();

        void OnPublishedAppFailed();

        void OnICAFile();

        void OnICAFileFailed();

        void OnInitializing();

        void OnConnecting();

        void OnInitialProp();

        void OnDisconnectFailed();

        void OnLogoffFailed();

        void OnChannelDataReceived(string chanData);

        void OnWindowSized(int width, int height, int reason);

        void OnWindowMoved(int x, int y, int screenid);

        void OnWindowCreated(int screenid, int x, int y, int cx, int cy);

        void OnWindowDestroyed(int screenid);

        void OnWindowDocked();

        void OnWindowUndocked();

        void OnWindowMinimized();

        void OnWindowMaximized();

        void OnWindowRestored();

        void OnWindowFullscreened();

        void OnWindowHidden(int screenid);

        void OnWindowDisplayed(int screenid);

        void OnWindowCloseRequest();

        void OnDisconnectSessions(int error);

        void OnDisconnectSessionsFailed(int error);
    }

    /// <summary>
    /// The events a caller subscribes to; the runtime routes += and -= to the provider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IICAClientEvents), typeof(_IICAClientEvents_EventProvider))]
    public interface _IICAClientEvents_Event
    {
        /// <summary>
        /// Each event pairs with the source method of the same name. The runtime uses the attribute
        /// above to send adding a handler to the provider's add method for that event, and removing
        /// one to its remove method.
        /// </summary>
        event _IICAClientEvents_OnLogoffSessionsEventHandler OnLogoffSessions;

        event _IICAClientEvents_OnLogoffSessionsFailedEventHandler OnLogoffSessionsFailed;

        event _IICAClientEvents_OnSessionSwitchEventHandler OnSessionSwitch;

        event _IICAClientEvents_OnSessionEventPendingEventHandler OnSessionEventPending;

        event _IICAClientEvents_OnSessionAttachEventHandler OnSessionAttach;

        event _IICAClientEvents_OnSessionDetachEventHandler OnSessionDetach;

        event _IICAClientEvents_OnCGPWarnEventHandler OnCGPWarn;

        event _IICAClientEvents_OnCGPUnwarnEventHandler OnCGPUnwarn;

        event _IICAClientEvents_OnCGPDisconnectEventHandler OnCGPDisconnect;

        event _IICAClientEvents_OnCGPReconnectEventHandler OnCGPReconnect;

        event _IICAClientEvents_OnACRReconnectedEventHandler OnACRReconnected;

        event _IICAClientEvents_OnACRReconnectFailedEventHandler OnACRReconnectFailed;

        event _IICAClientEvents_OnReadyStateChangeEventHandler OnReadyStateChange;

        event _IICAClientEvents_OnClickEventHandler OnClick;

        event _IICAClientEvents_OnConnectEventHandler OnConnect;

        event _IICAClientEvents_OnConnectFailedEventHandler OnConnectFailed;

        event _IICAClientEvents_OnLogonEventHandler OnLogon;

        event _IICAClientEvents_OnLogonFailedEventHandler OnLogonFailed;

        event _IICAClientEvents_OnDisconnectEventHandler OnDisconnect;

        event _IICAClientEvents_OnPublishedAppEventHandler OnPublishedApp;

        event _IICAClientEvents_OnPublishedAppFailedEventHandler OnPublishedAppFailed;

        event _IICAClientEvents_OnICAFileEventHandler OnICAFile;

        event _IICAClientEvents_OnICAFileFailedEventHandler OnICAFileFailed;

        event _IICAClientEvents_OnInitializingEventHandler OnInitializing;

        event _IICAClientEvents_OnConnectingEventHandler OnConnecting;

        event _IICAClientEvents_OnInitialPropEventHandler OnInitialProp;

        event _IICAClientEvents_OnDisconnectFailedEventHandler OnDisconnectFailed;

        event _IICAClientEvents_OnLogoffFailedEventHandler OnLogoffFailed;

        event _IICAClientEvents_OnChannelDataReceivedEventHandler OnChannelDataReceived;

        event _IICAClientEvents_OnWindowSizedEventHandler OnWindowSized;

        event _IICAClientEvents_OnWindowMovedEventHandler OnWindowMoved;

        event _IICAClientEvents_OnWindowCreatedEventHandler OnWindowCreated;

        event _IICAClientEvents_OnWindowDestroyedEventHandler OnWindowDestroyed;

        event _IICAClientEvents_OnWindowDockedEventHandler OnWindowDocked;

        event _IICAClientEvents_OnWindowUndockedEventHandler OnWindowUndocked;

        event _IICAClientEvents_OnWindowMinimizedEventHandler OnWindowMinimized;

        event _IICAClientEvents_OnWindowMaximizedEventHandler OnWindowMaximized;

        event _IICAClientEvents_OnWindowRestoredEventHandler OnWindowRestored;

        event _IICAClientEvents_OnWindowFullscreenedEventHandler OnWindowFullscreened;

        event _IICAClientEvents_OnWindowHiddenEventHandler OnWindowHidden;

        event _IICAClientEvents_OnWindowDisplayedEventHandler OnWindowDisplayed;

        event _IICAClientEvents_OnWindowCloseRequestEventHandler OnWindowCloseRequest;

        event _IICAClientEvents_OnDisconnectSessionsEventHandler OnDisconnectSessions;

        event _IICAClientEvents_OnDisconnectSessionsFailedEventHandler OnDisconnectSessionsFailed;
    }

    public sealed partial class _IICAClientEvents_SinkHelper
    {
        /// <summary>
        /// The cookie the connection point returned when this helper was advised; Unadvise takes it
        /// back to disconnect exactly this helper. ConnectableControl's points number cookies 1, 2,
        /// 3 and so on per point and throw on a cookie they do not hold.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// One field per source method, each typed with that method's delegate, so each event's
        /// handler is kept with the exact signature of the method it answers.
        /// </summary>
        public _IICAClientEvents_OnLogoffSessionsEventHandler m_OnLogoffSessionsDelegate;
        public _IICAClientEvents_OnLogoffSessionsFailedEventHandler m_OnLogoffSessionsFailedDelegate;
        public _IICAClientEvents_OnSessionSwitchEventHandler m_OnSessionSwitchDelegate;
        public _IICAClientEvents_OnSessionEventPendingEventHandler m_OnSessionEventPendingDelegate;
        public _IICAClientEvents_OnSessionAttachEventHandler m_OnSessionAttachDelegate;
        public _IICAClientEvents_OnSessionDetachEventHandler m_OnSessionDetachDelegate;
        public _IICAClientEvents_OnCGPWarnEventHandler m_OnCGPWarnDelegate;
        public _IICAClientEvents_OnCGPUnwarnEventHandler m_OnCGPUnwarnDelegate;
        public _IICAClientEvents_OnCGPDisconnectEventHandler m_OnCGPDisconnectDelegate;
        public _IICAClientEvents_OnCGPReconnectEventHandler m_OnCGPReconnectDelegate;
        public _IICAClientEvents_OnACRReconnectedEventHandler m_OnACRReconnectedDelegate;
        public _IICAClientEvents_OnACRReconnectFailedEventHandler m_OnACRReconnectFailedDelegate;
        public _IICAClientEvents_OnReadyStateChangeEventHandler m_OnReadyStateChangeDelegate;
        public _IICAClientEvents_OnClickEventHandler m_OnClickDelegate;
        public _IICAClientEvents_OnConnectEventHandler m_OnConnectDelegate;
        public _IICAClientEvents_OnConnectFailedEventHandler m_OnConnectFailedDelegate;
        public _IICAClientEvents_OnLogonEventHandler m_OnLogonDelegate;
        public _IICAClientEvents_OnLogonFailedEventHandler m_OnLogonFailedDelegate;
        public _IICAClientEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;
        public _IICAClientEvents_OnPublishedAppEventHandler m_OnPublishedAppDelegate;
        public _IICAClientEvents_OnPublishedAppFailedEventHandler m_OnPublishedAppFailedDelegate;
        public _IICAClientEvents_OnICAFileEventHandler m_OnICAFileDelegate;
        public _IICAClientEvents_OnICAFileFailedEventHandler m_OnICAFileFailedDelegate;
        public _IICAClientEvents_OnInitializingEventHandler m_OnInitializingDelegate;
        public _IICAClientEvents_OnConnectingEventHandler m_OnConnectingDelegate;
        public _IICAClientEvents_OnInitialPropEventHandler m_OnInitialPropDelegate;
        public _IICAClientEvents_OnDisconnectFailedEventHandler m_OnDisconnectFailedDelegate;
        public _IICAClientEvents_OnLogoffFailedEventHandler m_OnLogoffFailedDelegate;
        public _IICAClientEvents_OnChannelDataReceivedEventHandler m_OnChannelDataReceivedDelegate;
        public _IICAClientEvents_OnWindowSizedEventHandler m_OnWindowSizedDelegate;
        public _IICAClientEvents_OnWindowMovedEventHandler m_OnWindowMovedDelegate;
        public _IICAClientEvents_OnWindowCreatedEventHandler m_OnWindowCreatedDelegate;
        public _IICAClientEvents_OnWindowDestroyedEventHandler m_OnWindowDestroyedDelegate;
        public _IICAClientEvents_OnWindowDockedEventHandler m_OnWindowDockedDelegate;
        public _IICAClientEvents_OnWindowUndockedEventHandler m_OnWindowUndockedDelegate;
        public _IICAClientEvents_OnWindowMinimizedEventHandler m_OnWindowMinimizedDelegate;
        public _IICAClientEvents_OnWindowMaximizedEventHandler m_OnWindowMaximizedDelegate;
        public _IICAClientEvents_OnWindowRestoredEventHandler m_OnWindowRestoredDelegate;
        public _IICAClientEvents_OnWindowFullscreenedEventHandler m_OnWindowFullscreenedDelegate;
        public _IICAClientEvents_OnWindowHiddenEventHandler m_OnWindowHiddenDelegate;
        public _IICAClientEvents_OnWindowDisplayedEventHandler m_OnWindowDisplayedDelegate;
        public _IICAClientEvents_OnWindowCloseRequestEventHandler m_OnWindowCloseRequestDelegate;
        public _IICAClientEvents_OnDisconnectSessionsEventHandler m_OnDisconnectSessionsDelegate;
        public _IICAClientEvents_OnDisconnectSessionsFailedEventHandler m_OnDisconnectSessionsFailedDelegate;
    }

    internal sealed partial class _IICAClientEvents_EventProvider
    {
        /// <summary>
        /// The control seen as a connection point container; the point for this interface is found
        /// through it.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The advised sink helpers, untyped. The finalizer casts each element to
        /// _IICAClientEvents_SinkHelper, so only such helpers may be stored; anything else makes
        /// the cast throw and ends teardown at that element.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The point for _IICAClientEvents in the container; while it is null, the finalizer treats
        /// nothing as advised and does no work.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Unadvises every helper still listed and releases the connection point. Any exception is
        /// dropped, since this can run on the finalizer thread.
        /// </summary>
        ~_IICAClientEvents_EventProvider()
        {
            // Holds the provider's own monitor during teardown, so teardown does not interleave
            // with other code that locks this provider. The finally releases the monitor even when
            // a step below throws.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    // Count is read once. The loop only unadvises and never changes the list, so
                    // each index below count stays valid. With two helpers holding cookies 1 and
                    // 2, Unadvise(1) then Unadvise(2) is called.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // If Unadvise throws, for example on a cookie the point no longer holds,
                        // the catch below ends the loop there, so later helpers stay advised and
                        // ReleaseComObject is not reached.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }

                    // Must come after the loop, since every Unadvise call goes through this
                    // reference; once the runtime wrapper is released it can no longer be called.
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
