/*
 * Receives events from a COM event source through the _IICAClientEvents interface and hands each
 * one to a .NET delegate. Every interface method follows one pattern: if the matching
 * m_On...Delegate field is assigned, it is invoked with the event's arguments in the same order,
 * otherwise the event is dropped without error. The only state is those delegate fields plus
 * m_dwCookie, all cleared by the internal constructor, so an instance does nothing until code in
 * this assembly assigns a delegate. The attributes hide the class in type libraries and stop COM
 * from generating a class interface, so COM reaches it only through _IICAClientEvents.
 */
namespace WFICALib
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IICAClientEvents_SinkHelper : _IICAClientEvents
    {
        /// <summary>
        /// reason is forwarded as a raw int with no check or mapping, so any meaning of its values
        /// lives in the handler.
        /// </summary>
        public void OnLogoffSessions(int reason)
        {
            // The null test is what makes unassigned events harmless: a helper may have only some
            // delegates set, and every other callback returns at once without telling the source.
            if (m_OnLogoffSessionsDelegate != null)
            {
                m_OnLogoffSessionsDelegate(reason);
            }
        }

        /// <summary>
        /// error passes through unchanged, zero included; nothing here turns it into an exception.
        /// </summary>
        public void OnLogoffSessionsFailed(int error)
        {
            if (m_OnLogoffSessionsFailedDelegate != null)
            {
                m_OnLogoffSessionsFailedDelegate(error);
            }
        }

        /// <summary>
        /// opcode and data are both int, so a delegate type declared with them swapped would still
        /// compile; the order used here must be kept.
        /// </summary>
        public void OnSessionSwitch(int opcode, int data)
        {
            if (m_OnSessionSwitchDelegate != null)
            {
                m_OnSessionSwitchDelegate(opcode, data);
            }
        }

        /// <summary>
        /// As with OnSessionSwitch, pending_status precedes pending_state and the compiler cannot
        /// catch a mismatch between two int parameters.
        /// </summary>
        public void OnSessionEventPending(int pending_status, int pending_state)
        {
            if (m_OnSessionEventPendingDelegate != null)
            {
                m_OnSessionEventPendingDelegate(pending_status, pending_state);
            }
        }

        /// <summary>
        /// sessionType is forwarded as received; attach and detach use the same single-int shape.
        /// </summary>
        public void OnSessionAttach(int sessionType)
        {
            if (m_OnSessionAttachDelegate != null)
            {
                m_OnSessionAttachDelegate(sessionType);
            }
        }

        public void OnSessionDetach(int sessionType)
        {
            if (m_OnSessionDetachDelegate != null)
            {
                m_OnSessionDetachDelegate(sessionType);
            }
        }

        /// <summary>
        /// The CGP callbacks carry no arguments, so a handler only learns that the event occurred.
        /// </summary>
        public void OnCGPWarn()
        {
            if (m_OnCGPWarnDelegate != null)
            {
                m_OnCGPWarnDelegate();
            }
        }

        public void OnCGPUnwarn()
        {
            if (m_OnCGPUnwarnDelegate != null)
            {
                m_OnCGPUnwarnDelegate();
            }
        }

        public void OnCGPDisconnect()
        {
            if (m_OnCGPDisconnectDelegate != null)
            {
                m_OnCGPDisconnectDelegate();
            }
        }

        public void OnCGPReconnect()
        {
            if (m_OnCGPReconnectDelegate != null)
            {
                m_OnCGPReconnectDelegate();
            }
        }

        /// <summary>
        /// No argument is passed, so a handler cannot tell from this call why a reconnect succeeded
        /// or failed.
        /// </summary>
        public void OnACRReconnected()
        {
            if (m_OnACRReconnectedDelegate != null)
            {
                m_OnACRReconnectedDelegate();
            }
        }

        public void OnACRReconnectFailed()
        {
            if (m_OnACRReconnectFailedDelegate != null)
            {
                m_OnACRReconnectFailedDelegate();
            }
        }

        /// <summary>
        /// newState arrives with no range check; any value the source sends reaches the handler.
        /// </summary>
        public void OnReadyStateChange(int newState)
        {
            if (m_OnReadyStateChangeDelegate != null)
            {
                m_OnReadyStateChangeDelegate(newState);
            }
        }

        /// <summary>
        /// Four ints in the order x, y, nButton, nShift; their order is the only thing that keeps
        /// them apart.
        /// </summary>
        public void OnClick(int x, int y, int nButton, int nShift)
        {
            if (m_OnClickDelegate != null)
            {
                m_OnClickDelegate(x, y, nButton, nShift);
            }
        }

        public void OnConnect()
        {
            if (m_OnConnectDelegate != null)
            {
                m_OnConnectDelegate();
            }
        }

        public void OnConnectFailed()
        {
            if (m_OnConnectFailedDelegate != null)
            {
                m_OnConnectFailedDelegate();
            }
        }

        /// <summary>
        /// Success and failure are separate callbacks with no arguments, so a handler that needs
        /// both must be assigned to both fields.
        /// </summary>
        public void OnLogon()
        {
            if (m_OnLogonDelegate != null)
            {
                m_OnLogonDelegate();
            }
        }

        public void OnLogonFailed()
        {
            if (m_OnLogonFailedDelegate != null)
            {
                m_OnLogonFailedDelegate();
            }
        }

        public void OnDisconnect()
        {
            if (m_OnDisconnectDelegate != null)
            {
                m_OnDisconnectDelegate();
            }
        }

        public void OnPublishedApp()
        {
            if (m_OnPublishedAppDelegate != null)
            {
                m_OnPublishedAppDelegate();
            }
        }

        public void OnPublishedAppFailed()
        {
            if (m_OnPublishedAppFailedDelegate != null)
            {
                m_OnPublishedAppFailedDelegate();
            }
        }

        public void OnICAFile()
        {
            if (m_OnICAFileDelegate != null)
            {
                m_OnICAFileDelegate();
            }
        }

        public void OnICAFileFailed()
        {
            if (m_OnICAFileFailedDelegate != null)
            {
                m_OnICAFileFailedDelegate();
            }
        }

        public void OnInitializing()
        {
            if (m_OnInitializingDelegate != null)
            {
                m_OnInitializingDelegate();
            }
        }

        public void OnConnecting()
        {
            if (m_OnConnectingDelegate != null)
            {
                m_OnConnectingDelegate();
            }
        }

        public void OnInitialProp()
        {
            if (m_OnInitialPropDelegate != null)
            {
                m_OnInitialPropDelegate();
            }
        }

        public void OnDisconnectFailed()
        {
            if (m_OnDisconnectFailedDelegate != null)
            {
                m_OnDisconnectFailedDelegate();
            }
        }

        public void OnLogoffFailed()
        {
            if (m_OnLogoffFailedDelegate != null)
            {
                m_OnLogoffFailedDelegate();
            }
        }

        /// <summary>
        /// chanData is handed over exactly as the interop layer produced it; a null string reaches
        /// the handler as null.
        /// </summary>
        public void OnChannelDataReceived(string chanData)
        {
            if (m_OnChannelDataReceivedDelegate != null)
            {
                m_OnChannelDataReceivedDelegate(chanData);
            }
        }

        /// <summary>
        /// width, height and reason are forwarded in that order with no validation of negative or
        /// zero sizes.
        /// </summary>
        public void OnWindowSized(int width, int height, int reason)
        {
            if (m_OnWindowSizedDelegate != null)
            {
                m_OnWindowSizedDelegate(width, height, reason);
            }
        }

        /// <summary>
        /// OnWindowMoved puts screenid last while OnWindowCreated puts it first; copying one
        /// signature to the other would scramble the values.
        /// </summary>
        public void OnWindowMoved(int x, int y, int screenid)
        {
            if (m_OnWindowMovedDelegate != null)
            {
                m_OnWindowMovedDelegate(x, y, screenid);
            }
        }

        /// <summary>
        /// screenid first, then position x, y and size cx, cy: five ints whose order only
        /// convention protects.
        /// </summary>
        public void OnWindowCreated(int screenid, int x, int y, int cx, int cy)
        {
            if (m_OnWindowCreatedDelegate != null)
            {
                m_OnWindowCreatedDelegate(screenid, x, y, cx, cy);
            }
        }

        /// <summary>
        /// Only the screen id is passed; the same single-int shape is used by OnWindowHidden and
        /// OnWindowDisplayed.
        /// </summary>
        public void OnWindowDestroyed(int screenid)
        {
            if (m_OnWindowDestroyedDelegate != null)
            {
                m_OnWindowDestroyedDelegate(screenid);
            }
        }

        /// <summary>
        /// The docking and window-state callbacks below carry no arguments, so a handler must query
        /// any state it needs elsewhere.
        /// </summary>
        public void OnWindowDocked()
        {
            if (m_OnWindowDockedDelegate != null)
            {
                m_OnWindowDockedDelegate();
            }
        }

        public void OnWindowUndocked()
        {
            if (m_OnWindowUndockedDelegate != null)
            {
                m_OnWindowUndockedDelegate();
            }
        }

        public void OnWindowMinimized()
        {
            if (m_OnWindowMinimizedDelegate != null)
            {
                m_OnWindowMinimizedDelegate();
            }
        }

        public void OnWindowMaximized()
        {
            if (m_OnWindowMaximizedDelegate != null)
            {
                m_OnWindowMaximizedDelegate();
            }
        }

        public void OnWindowRestored()
        {
            if (m_OnWindowRestoredDelegate != null)
            {
                m_OnWindowRestoredDelegate();
            }
        }

        public void OnWindowFullscreened()
        {
            if (m_OnWindowFullscreenedDelegate != null)
            {
                m_OnWindowFullscreenedDelegate();
            }
        }

        public void OnWindowHidden(int screenid)
        {
            if (m_OnWindowHiddenDelegate != null)
            {
                m_OnWindowHiddenDelegate(screenid);
            }
        }

        public void OnWindowDisplayed(int screenid)
        {
            if (m_OnWindowDisplayedDelegate != null)
            {
                m_OnWindowDisplayedDelegate(screenid);
            }
        }

        /// <summary>
        /// The method returns nothing and has no out parameter, so a handler cannot refuse the
        /// close through this call.
        /// </summary>
        public void OnWindowCloseRequest()
        {
            if (m_OnWindowCloseRequestDelegate != null)
            {
                m_OnWindowCloseRequestDelegate();
            }
        }

        /// <summary>
        /// Both this and OnDisconnectSessionsFailed name their int error and forward it unchanged.
        /// </summary>
        public void OnDisconnectSessions(int error)
        {
            if (m_OnDisconnectSessionsDelegate != null)
            {
                m_OnDisconnectSessionsDelegate(error);
            }
        }

        public void OnDisconnectSessionsFailed(int error)
        {
            if (m_OnDisconnectSessionsFailedDelegate != null)
            {
                m_OnDisconnectSessionsFailedDelegate(error);
            }
        }

        /// <summary>
        /// Internal, so only this assembly can create sinks; whatever the field declarations
        /// initialise, the body leaves a fresh helper with cookie 0 and every forwarder unassigned,
        /// so no event reaches any handler until a delegate is set.
        /// </summary>
        internal _IICAClientEvents_SinkHelper()
        {
            // The cookie stays 0 until the code that connects this helper stores the value it
            // receives from the source.
            this.m_dwCookie = 0;
            this.m_OnLogoffSessionsDelegate = null;
            this.m_OnLogoffSessionsFailedDelegate = null;
            this.m_OnSessionSwitchDelegate = null;
            this.m_OnSessionEventPendingDelegate = null;
            this.m_OnSessionAttachDelegate = null;
            this.m_OnSessionDetachDelegate = null;
            this.m_OnCGPWarnDelegate = null;
            this.m_OnCGPUnwarnDelegate = null;
            this.m_OnCGPDisconnectDelegate = null;
            this.m_OnCGPReconnectDelegate = null;
            this.m_OnACRReconnectedDelegate = null;
            this.m_OnACRReconnectFailedDelegate = null;
            this.m_OnReadyStateChangeDelegate = null;
            this.m_OnClickDelegate = null;
            this.m_OnConnectDelegate = null;
            this.m_OnConnectFailedDelegate = null;
            this.m_OnLogonDelegate = null;
            this.m_OnLogonFailedDelegate = null;
            this.m_OnDisconnectDelegate = null;
            this.m_OnPublishedAppDelegate = null;
            this.m_OnPublishedAppFailedDelegate = null;
            this.m_OnICAFileDelegate = null;
            this.m_OnICAFileFailedDelegate = null;
            this.m_OnInitializingDelegate = null;
            this.m_OnConnectingDelegate = null;
            this.m_OnInitialPropDelegate = null;
            this.m_OnDisconnectFailedDelegate = null;
            this.m_OnLogoffFailedDelegate = null;
            this.m_OnChannelDataReceivedDelegate = null;
            this.m_OnWindowSizedDelegate = null;
            this.m_OnWindowMovedDelegate = null;
            this.m_OnWindowCreatedDelegate = null;
            this.m_OnWindowDestroyedDelegate = null;
            this.m_OnWindowDockedDelegate = null;
            this.m_OnWindowUndockedDelegate = null;
            this.m_OnWindowMinimizedDelegate = null;
            this.m_OnWindowMaximizedDelegate = null;
            this.m_OnWindowRestoredDelegate = null;
            this.m_OnWindowFullscreenedDelegate = null;
            this.m_OnWindowHiddenDelegate = null;
            this.m_OnWindowDisplayedDelegate = null;
            this.m_OnWindowCloseRequestDelegate = null;
            this.m_OnDisconnectSessionsDelegate = null;
            this.m_OnDisconnectSessionsFailedDelegate = null;
        }

    }
}
