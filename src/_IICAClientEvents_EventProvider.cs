/*
 * Bridges a COM object's outgoing event interface to .NET-style add and remove accessors, one pair
 * per event, all sharing one connection point and one list of sink helpers. The constructor only
 * stores the container. The first add calls Init under the instance lock to look up the connection
 * point and create the list. Every add builds a fresh _IICAClientEvents_SinkHelper, registers it
 * with Advise, records the returned cookie and the handler in it, and appends it. Every remove
 * finds the first helper holding an equal delegate for that event, drops it and calls Unadvise
 * with its cookie; when the last helper goes, the connection point is released and both shared
 * fields return to null, so a later add starts over through Init.
 */
namespace WFICALib
{
    internal sealed partial class _IICAClientEvents_EventProvider : System.IDisposable
    {
        /// <summary>
        /// Looks up the connection point for one outgoing interface on the container given to the
        /// constructor and starts an empty helper list. Callers invoke it only while holding the
        /// lock on this and only when m_ConnectionPoint is null. That happens on the first add, and
        /// again after the last remove has released everything.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint localConnectionPoint = null;
            // Interface ID passed by reference to FindConnectionPoint; it selects which of the
            // container's connection points is returned, and every later Advise and Unadvise in
            // this class goes to that one point.
            System.Guid g = new System.Guid(0x238F6F82,0xB8B4,0x11CF,0x87,0x71,0x00,0xA0,0x24,0x54,0x1E,0xE3);
            // Through the ComTypes interop interface a failing HRESULT surfaces as an exception.
            // If the container has no such connection point, the next assignment is never reached
            // and m_ConnectionPoint stays null; the exception then leaves the calling add
            // accessor, whose finally still releases the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out localConnectionPoint);
            // Storing into the field only after the call has returned keeps m_ConnectionPoint null
            // on failure, so the next add retries Init from the start.
            m_ConnectionPoint = localConnectionPoint;

            // Paired with the connection point: the remove accessors null both fields together, so
            // the two are set and cleared as a unit.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler for OnLogoffSessions by giving it its own sink helper and its own
        /// COM connection. Three handlers added here produce three helpers, three Advise calls and
        /// three distinct cookies, and remove_OnLogoffSessions undoes each one separately. The same
        /// pattern repeats for every other event accessor; the only difference is which delegate
        /// field of the helper is set.
        /// </summary>
        public void add_OnLogoffSessions(_IICAClientEvents_OnLogoffSessionsEventHandler handler)
        {
            // Locking on this serializes every add and remove accessor and Init, because all of
            // them read and change the same two shared fields. The finally below releases the lock
            // even when Init or Advise throws.
            System.Threading.Monitor.Enter(this);
            try 
            {
                // Null here means either no add has yet completed Init, or the last helper was
                // removed and the connection point released. In both cases Init must rebuild both
                // shared fields before Advise can be called.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Each subscription gets a fresh helper rather than sharing one. That gives each
                // its own cookie, so it can be disconnected without affecting other handlers for
                // the same or other events.
                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a sink on the connection point and hands back a
                // cookie identifying this registration. If it throws, the helper is never added to
                // the list, so no removal can find it.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle the remove accessor has for Unadvise, so it must
                // be stored on the helper that goes into the list.
                helper.m_dwCookie = cookie;
                // Only this one delegate field is set here. The remove accessors of other events
                // pass over any helper whose field for their event is null.
                helper.m_OnLogoffSessionsDelegate = handler;
                // Adding to the list last means a helper appears there only after Advise succeeded
                // and both the cookie and the delegate were stored.
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Undoes one earlier add_OnLogoffSessions with an equal handler. It walks the shared list
        /// from the front, stops at the first helper whose OnLogoffSessions delegate equals the
        /// argument, takes it out and disconnects it by cookie. A handler added twice needs two
        /// calls: the first removes the earlier helper, the second the later one. An unknown
        /// handler, or a call when the list is null, changes nothing.
        /// </summary>
        public void remove_OnLogoffSessions(_IICAClientEvents_OnLogoffSessionsEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add has got through Init and again after the last
                // helper was removed. In those states the accessor just releases the lock and
                // returns.
                if (m_aEventSinkHelpers != null)
                {
                    // count is read once, before any removal; it drives both the loop bound and
                    // the last-helper test below.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The list mixes helpers for every event. A helper made for another event
                        // has no delegate in this field, so the null check skips it before Equals
                        // is called.
                        if (helper.m_OnLogoffSessionsDelegate != null)
                        {
                            // Delegate Equals compares target object and method, and for multicast
                            // delegates the invocation list. A separately created delegate for the
                            // same method on the same object therefore still matches the one
                            // stored at add time.
                            if (helper.m_OnLogoffSessionsDelegate.Equals(handler) == true)
                            {
                                // Removing from the list before Unadvise means that if Unadvise
                                // throws, the helper is already gone and the finally still
                                // releases the lock.
                                m_aEventSinkHelpers.RemoveAt(index);
                                // The stored cookie tells the connection point which of possibly
                                // many advised sinks to drop; the other helpers' connections stay
                                // in place.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count still holds the size before RemoveAt, so 1 means the list
                                // is now empty. Example: with two helpers, count is 2 and the
                                // connection point is kept; removing the remaining one later sees
                                // count 1 and releases it.
                                if (count == 1)
                                {
                                    // ReleaseComObject decrements the runtime-callable wrapper's
                                    // reference count on the connection point. After this the old
                                    // reference must not be used, which is why the field is
                                    // cleared next.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // Clearing both fields together restores the state Init
                                    // expects, so the next add on any event looks up the
                                    // connection point again and starts a new list.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // The break is required because RemoveAt shifted later entries
                                // down while count is stale. Example: count 3 and a match at index
                                // 0. Without the break, the loop would next read index 1 and skip
                                // the helper now there. It would then read index 2, which no
                                // longer exists, and throw ArgumentOutOfRangeException.
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a handler to OnLogoffSessionsFailed by storing it in
        /// m_OnLogoffSessionsFailedDelegate of a newly advised helper. If OnLogoffSessions already
        /// has subscribers, this reuses their connection point and only adds another Advise; no new
        /// FindConnectionPoint call happens, since m_ConnectionPoint is already set.
        /// </summary>
        public void add_OnLogoffSessionsFailed(_IICAClientEvents_OnLogoffSessionsFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLogoffSessionsFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks only at m_OnLogoffSessionsFailedDelegate, so a handler that was subscribed only to
        /// a different event finds nothing here and every helper stays connected. A match is
        /// removed from the list, unadvised by its cookie, and the loop stops.
        /// </summary>
        public void remove_OnLogoffSessionsFailed(_IICAClientEvents_OnLogoffSessionsFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnLogoffSessionsFailedDelegate != null)
                        {
                            if (helper.m_OnLogoffSessionsFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds one OnSessionSwitch subscriber with its own helper and cookie. The lock is taken
        /// before the null test of m_ConnectionPoint, so two threads adding at the same time cannot
        /// both run Init and overwrite each other's list.
        /// </summary>
        public void add_OnSessionSwitch(_IICAClientEvents_OnSessionSwitchEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSessionSwitchDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one helper per call: the earliest-added one whose
        /// m_OnSessionSwitchDelegate equals the handler. Example: list [A-switch, B-click,
        /// C-switch] with a handler matching A and C. Index 0 matches, so A is removed and
        /// unadvised, and C stays until a second call.
        /// </summary>
        public void remove_OnSessionSwitch(_IICAClientEvents_OnSessionSwitchEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnSessionSwitchDelegate != null)
                        {
                            if (helper.m_OnSessionSwitchDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Registers an OnSessionEventPending handler. Advise runs before the cookie and delegate
        /// are stored and before the helper joins the list, so a failing Advise leaves the list as
        /// it was. If this was the first add, Init has still already created the list and looked up
        /// the connection point.
        /// </summary>
        public void add_OnSessionEventPending(_IICAClientEvents_OnSessionEventPendingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSessionEventPendingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the helper by m_OnSessionEventPendingDelegate, then detaches it in two steps:
        /// first from the shared list, then from the COM connection point via its cookie. When it
        /// was the sole entry of the list, the connection point is released as well.
        /// </summary>
        public void remove_OnSessionEventPending(_IICAClientEvents_OnSessionEventPendingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnSessionEventPendingDelegate != null)
                        {
                            if (helper.m_OnSessionEventPendingDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnSessionAttach. Every call produces a new helper even for a handler
        /// already subscribed, so adding the same handler twice registers two sinks, each with its
        /// own cookie.
        /// </summary>
        public void add_OnSessionAttach(_IICAClientEvents_OnSessionAttachEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSessionAttachDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans for an m_OnSessionAttachDelegate equal to the handler. With count 1, this helper
        /// was the only one left across all events, so the scan ends by releasing the connection
        /// point and nulling both shared fields.
        /// </summary>
        public void remove_OnSessionAttach(_IICAClientEvents_OnSessionAttachEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnSessionAttachDelegate != null)
                        {
                            if (helper.m_OnSessionAttachDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnSessionDetach by advising a fresh helper whose m_OnSessionDetachDelegate
        /// holds the handler. That helper, carrying its cookie, becomes the record that
        /// remove_OnSessionDetach later searches.
        /// </summary>
        public void add_OnSessionDetach(_IICAClientEvents_OnSessionDetachEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnSessionDetachDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares with Equals rather than reference identity, so a handler rebuilt from the same
        /// method and target as the original still finds the helper. A null handler matches
        /// nothing, because Equals on a non-null delegate returns false for null.
        /// </summary>
        public void remove_OnSessionDetach(_IICAClientEvents_OnSessionDetachEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnSessionDetachDelegate != null)
                        {
                            if (helper.m_OnSessionDetachDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnCGPWarn subscriber. If Init throws on the way, the exception leaves this
        /// accessor before any helper exists, nothing is added, and the finally releases the lock
        /// so later calls can retry.
        /// </summary>
        public void add_OnCGPWarn(_IICAClientEvents_OnCGPWarnEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCGPWarnDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing an OnCGPWarn handler never touches helpers for other events: they fail the null
        /// test on m_OnCGPWarnDelegate and are stepped over. Only the matching helper's cookie is
        /// passed to Unadvise.
        /// </summary>
        public void remove_OnCGPWarn(_IICAClientEvents_OnCGPWarnEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnCGPWarnDelegate != null)
                        {
                            if (helper.m_OnCGPWarnDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnCGPUnwarn. The zero given to cookie is overwritten by the out argument,
        /// so the value stored on the helper is always the one Advise returned.
        /// </summary>
        public void add_OnCGPUnwarn(_IICAClientEvents_OnCGPUnwarnEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCGPUnwarnDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Walks the list from index 0 up to the count read at entry. When no helper holds an equal
        /// m_OnCGPUnwarnDelegate, the loop ends with no removal, no Unadvise and no release, and
        /// all state is unchanged.
        /// </summary>
        public void remove_OnCGPUnwarn(_IICAClientEvents_OnCGPUnwarnEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnCGPUnwarnDelegate != null)
                        {
                            if (helper.m_OnCGPUnwarnDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnCGPDisconnect handler via a new helper. On success the list grows by exactly
        /// one, and this helper's m_OnCGPDisconnectDelegate is the field remove_OnCGPDisconnect
        /// compares.
        /// </summary>
        public void add_OnCGPDisconnect(_IICAClientEvents_OnCGPDisconnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCGPDisconnectDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first helper whose m_OnCGPDisconnectDelegate equals the handler. Example:
        /// list [X], where X is the only subscription of any event, gives count 1. After removal
        /// and Unadvise, the connection point is released and m_ConnectionPoint and
        /// m_aEventSinkHelpers both become null.
        /// </summary>
        public void remove_OnCGPDisconnect(_IICAClientEvents_OnCGPDisconnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnCGPDisconnectDelegate != null)
                        {
                            if (helper.m_OnCGPDisconnectDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnCGPReconnect. After an earlier release m_ConnectionPoint is null again,
        /// so this add triggers a fresh FindConnectionPoint and a new empty list before advising
        /// its helper.
        /// </summary>
        public void add_OnCGPReconnect(_IICAClientEvents_OnCGPReconnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnCGPReconnectDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnCGPReconnect subscription. Because the break follows the removal, the
        /// count captured at entry is never used to index the shortened list.
        /// </summary>
        public void remove_OnCGPReconnect(_IICAClientEvents_OnCGPReconnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnCGPReconnectDelegate != null)
                        {
                            if (helper.m_OnCGPReconnectDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnACRReconnected handler while holding the lock on this for the whole sequence
        /// of Init, Advise and list insertion. A concurrent remove therefore cannot release the
        /// connection point between the Advise call and the helper joining the list.
        /// </summary>
        public void add_OnACRReconnected(_IICAClientEvents_OnACRReconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnACRReconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches helpers by m_OnACRReconnectedDelegate. Adds append and removals keep order, so
        /// if several helpers hold equal delegates, the one nearest the front is the earliest
        /// added, and only it is removed and unadvised.
        /// </summary>
        public void remove_OnACRReconnected(_IICAClientEvents_OnACRReconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnACRReconnectedDelegate != null)
                        {
                            if (helper.m_OnACRReconnectedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnACRReconnectFailed by advising a new helper. The returned cookie
        /// identifies this one registration on the connection point and is the only way Unadvise
        /// can later end it.
        /// </summary>
        public void add_OnACRReconnectFailed(_IICAClientEvents_OnACRReconnectFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnACRReconnectFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends one OnACRReconnectFailed subscription. A call made when no subscription of any
        /// event exists finds m_aEventSinkHelpers null and returns without touching
        /// m_ConnectionPoint.
        /// </summary>
        public void remove_OnACRReconnectFailed(_IICAClientEvents_OnACRReconnectFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnACRReconnectFailedDelegate != null)
                        {
                            if (helper.m_OnACRReconnectFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnReadyStateChange handler. The helper stores only this delegate, so one helper
        /// serves one handler for one event. The number of live Advise registrations equals the
        /// number of successful adds, across all events, not yet removed.
        /// </summary>
        public void add_OnReadyStateChange(_IICAClientEvents_OnReadyStateChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnReadyStateChangeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares each helper's m_OnReadyStateChangeDelegate with the handler after the null
        /// check. Example: list [click, ready(h1), ready(h2)] with handler h2. Index 0 is skipped
        /// as null, index 1 fails Equals, and index 2 matches. It is removed with count 3, so the
        /// connection point stays.
        /// </summary>
        public void remove_OnReadyStateChange(_IICAClientEvents_OnReadyStateChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnReadyStateChangeDelegate != null)
                        {
                            if (helper.m_OnReadyStateChangeDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnClick. m_OnClickDelegate is set after the cookie, and both are set
        /// before the helper is published in the list.
        /// </summary>
        public void add_OnClick(_IICAClientEvents_OnClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first OnClick helper with an equal delegate and disconnects it. The shared
        /// connection point is released only when the list held exactly this one helper.
        /// </summary>
        public void remove_OnClick(_IICAClientEvents_OnClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnClickDelegate != null)
                        {
                            if (helper.m_OnClickDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnConnect handler. Both shared fields are touched only inside the lock, so the
        /// list never sees two concurrent Add calls.
        /// </summary>
        public void add_OnConnect(_IICAClientEvents_OnConnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConnectDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Drops one OnConnect subscription by handler equality. The connection point must stay
        /// alive while other helpers remain, because their cookies belong to it and their later
        /// Unadvise calls go through it.
        /// </summary>
        public void remove_OnConnect(_IICAClientEvents_OnConnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnConnectDelegate != null)
                        {
                            if (helper.m_OnConnectDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnConnectFailed by advising a new helper carrying
        /// m_OnConnectFailedDelegate. Subscriptions to OnConnect and OnConnectFailed stay separate
        /// helpers even when the same object handles both.
        /// </summary>
        public void add_OnConnectFailed(_IICAClientEvents_OnConnectFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConnectFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on m_OnConnectFailedDelegate only. Unadvise receives the matched helper's own
        /// cookie, so an OnConnect subscription with the same target object keeps its connection.
        /// </summary>
        public void remove_OnConnectFailed(_IICAClientEvents_OnConnectFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnConnectFailedDelegate != null)
                        {
                            if (helper.m_OnConnectFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnLogon handler by advising a fresh helper under the lock. If it is the first
        /// subscription of any event, Init runs first.
        /// </summary>
        public void add_OnLogon(_IICAClientEvents_OnLogonEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLogonDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose m_OnLogonDelegate equals the handler, then calls Unadvise
        /// with its cookie. Example: two OnLogon handlers and one OnLogonFailed handler give count
        /// 3. Removing an OnLogon handler leaves two helpers and keeps the connection point.
        /// </summary>
        public void remove_OnLogon(_IICAClientEvents_OnLogonEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnLogonDelegate != null)
                        {
                            if (helper.m_OnLogonDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnLogonFailed. Any exception from Init or Advise propagates to the caller
        /// after the finally releases the lock, and the list is not extended.
        /// </summary>
        public void add_OnLogonFailed(_IICAClientEvents_OnLogonFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLogonFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Walks the list for an equal m_OnLogonFailedDelegate. When the matched helper was the
        /// only entry, the release and the clearing of both fields happen inside the same locked
        /// region. No add can therefore observe a released but non-null connection point.
        /// </summary>
        public void remove_OnLogonFailed(_IICAClientEvents_OnLogonFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnLogonFailedDelegate != null)
                        {
                            if (helper.m_OnLogonFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnDisconnect subscriber with its own helper and cookie. The handler is held in
        /// m_OnDisconnectDelegate for as long as the helper stays in the list.
        /// </summary>
        public void add_OnDisconnect(_IICAClientEvents_OnDisconnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDisconnectDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends one OnDisconnect subscription. The count test uses the size at entry, so count 1
        /// means this helper was the last subscription of any event, not just of OnDisconnect.
        /// </summary>
        public void remove_OnDisconnect(_IICAClientEvents_OnDisconnectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnDisconnectDelegate != null)
                        {
                            if (helper.m_OnDisconnectDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: one OnDisconnect helper plus one OnClick helper gives
                                // count 2 here, so the connection point is kept for the OnClick
                                // subscription.
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnPublishedApp. The helper is connected before it is listed, so the list
        /// holds only helpers that Advise accepted.
        /// </summary>
        public void add_OnPublishedApp(_IICAClientEvents_OnPublishedAppEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPublishedAppDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest helper holding an equal m_OnPublishedAppDelegate. The loop exits
        /// once a match is processed, so the index used for RemoveAt is always valid at that
        /// moment.
        /// </summary>
        public void remove_OnPublishedApp(_IICAClientEvents_OnPublishedAppEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnPublishedAppDelegate != null)
                        {
                            if (helper.m_OnPublishedAppDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnPublishedAppFailed handler, first preparing the shared connection point
        /// through Init if none is held.
        /// </summary>
        public void add_OnPublishedAppFailed(_IICAClientEvents_OnPublishedAppFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnPublishedAppFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches one OnPublishedAppFailed handler. If the same handler's only subscription was
        /// already removed, a second call either scans without a match or, if that removal emptied
        /// the list, returns at once.
        /// </summary>
        public void remove_OnPublishedAppFailed(_IICAClientEvents_OnPublishedAppFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnPublishedAppFailedDelegate != null)
                        {
                            if (helper.m_OnPublishedAppFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnICAFile. The connection point holds the helper, not the handler; the
        /// handler lives in the helper's m_OnICAFileDelegate.
        /// </summary>
        public void add_OnICAFile(_IICAClientEvents_OnICAFileEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnICAFileDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnICAFile subscription whose stored delegate equals the handler, and
        /// unadvises it. Multicast handlers match only when their full invocation lists are equal.
        /// </summary>
        public void remove_OnICAFile(_IICAClientEvents_OnICAFileEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnICAFileDelegate != null)
                        {
                            if (helper.m_OnICAFileDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnICAFileFailed handler. Like every add, it grows both the list and the number
        /// of advised sinks on the shared connection point by one.
        /// </summary>
        public void add_OnICAFileFailed(_IICAClientEvents_OnICAFileFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnICAFileFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Takes the first equal m_OnICAFileFailedDelegate out of the list and off the connection
        /// point. Example: a list holding only icaFailed(h) gives count 1. After Unadvise the
        /// connection point is released, and a later add calls Init again.
        /// </summary>
        public void remove_OnICAFileFailed(_IICAClientEvents_OnICAFileFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnICAFileFailedDelegate != null)
                        {
                            if (helper.m_OnICAFileFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnInitializing with a new helper and a new Advise call. It uses the same
        /// lock that guards Init and every remove accessor.
        /// </summary>
        public void add_OnInitializing(_IICAClientEvents_OnInitializingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnInitializingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnInitializing helper. Helpers for all events share one list, so the scan
        /// length grows with the total number of subscriptions, not just OnInitializing ones.
        /// </summary>
        public void remove_OnInitializing(_IICAClientEvents_OnInitializingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnInitializingDelegate != null)
                        {
                            if (helper.m_OnInitializingDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnConnecting handler. Its helper is distinct from any OnConnect helper, so the
        /// two events can be subscribed and removed independently.
        /// </summary>
        public void add_OnConnecting(_IICAClientEvents_OnConnectingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnConnectingDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends the earliest matching OnConnecting subscription and stops. The connection point
        /// survives unless the list held exactly one helper at entry.
        /// </summary>
        public void remove_OnConnecting(_IICAClientEvents_OnConnectingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnConnectingDelegate != null)
                        {
                            if (helper.m_OnConnectingDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnInitialProp. The cookie is saved on the helper right after Advise
        /// returns, before any remove accessor can see the helper in the list.
        /// </summary>
        public void add_OnInitialProp(_IICAClientEvents_OnInitialPropEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnInitialPropDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks for an equal m_OnInitialPropDelegate. The null test comes first so that Equals is
        /// never called on a helper belonging to another event.
        /// </summary>
        public void remove_OnInitialProp(_IICAClientEvents_OnInitialPropEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnInitialPropDelegate != null)
                        {
                            if (helper.m_OnInitialPropDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnDisconnectFailed handler through a freshly advised helper. If the last remove
        /// released the connection point, this call recreates it via Init.
        /// </summary>
        public void add_OnDisconnectFailed(_IICAClientEvents_OnDisconnectFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDisconnectFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnDisconnectFailed subscription in a fixed order: removal from the list
        /// first, then Unadvise, then the release of the connection point, but only if this was the
        /// last helper.
        /// </summary>
        public void remove_OnDisconnectFailed(_IICAClientEvents_OnDisconnectFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnDisconnectFailedDelegate != null)
                        {
                            if (helper.m_OnDisconnectFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnLogoffFailed. Its helpers are separate from those for
        /// OnLogoffSessionsFailed, and each accessor sets and searches only its own delegate field.
        /// </summary>
        public void add_OnLogoffFailed(_IICAClientEvents_OnLogoffFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnLogoffFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first helper whose m_OnLogoffFailedDelegate equals the handler. Calling it
        /// for a handler that was never added leaves every field as it was.
        /// </summary>
        public void remove_OnLogoffFailed(_IICAClientEvents_OnLogoffFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnLogoffFailedDelegate != null)
                        {
                            if (helper.m_OnLogoffFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnChannelDataReceived handler. Each call advises one more sink, so subscribing N
        /// handlers gives N registrations on the same connection point.
        /// </summary>
        public void add_OnChannelDataReceived(_IICAClientEvents_OnChannelDataReceivedEventHandler handler)
        {
            // Held across Advise, so any call-back into an accessor of this object from another
            // thread waits until this subscription is fully recorded.
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnChannelDataReceivedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends one OnChannelDataReceived subscription matched by delegate equality, then stops
        /// scanning. Remaining helpers for this event keep their connections.
        /// </summary>
        public void remove_OnChannelDataReceived(_IICAClientEvents_OnChannelDataReceivedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnChannelDataReceivedDelegate != null)
                        {
                            if (helper.m_OnChannelDataReceivedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowSized with a new helper. The list keeps insertion order, and that
        /// order decides which of several equal handlers a later remove takes first.
        /// </summary>
        public void add_OnWindowSized(_IICAClientEvents_OnWindowSizedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowSizedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest helper whose m_OnWindowSizedDelegate equals the handler. Example: h
        /// added three times gives three helpers, so three remove calls are needed. Only the call
        /// that empties the whole list releases the connection point.
        /// </summary>
        public void remove_OnWindowSized(_IICAClientEvents_OnWindowSizedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowSizedDelegate != null)
                        {
                            if (helper.m_OnWindowSizedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnWindowMoved handler. Both m_dwCookie and m_OnWindowMovedDelegate are filled in
        /// before the helper is listed.
        /// </summary>
        public void add_OnWindowMoved(_IICAClientEvents_OnWindowMovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowMovedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches one OnWindowMoved subscription. If the helper list is null because nothing is
        /// subscribed, the method returns after releasing the lock.
        /// </summary>
        public void remove_OnWindowMoved(_IICAClientEvents_OnWindowMovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowMovedDelegate != null)
                        {
                            if (helper.m_OnWindowMovedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowCreated. The null test and the Init call are both inside the lock,
        /// so Init runs once per null-to-set transition of m_ConnectionPoint.
        /// </summary>
        public void add_OnWindowCreated(_IICAClientEvents_OnWindowCreatedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowCreatedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching OnWindowCreated helper. Its cookie, stored at add time, is
        /// the only identifier passed to Unadvise.
        /// </summary>
        public void remove_OnWindowCreated(_IICAClientEvents_OnWindowCreatedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowCreatedDelegate != null)
                        {
                            if (helper.m_OnWindowCreatedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnWindowDestroyed handler by advising a new helper that carries it in
        /// m_OnWindowDestroyedDelegate.
        /// </summary>
        public void add_OnWindowDestroyed(_IICAClientEvents_OnWindowDestroyedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowDestroyedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends one OnWindowDestroyed subscription. Example: list [destroyed(h), sized(k)] with
        /// handler h gives count 2. Index 0 matches and that helper is removed and unadvised, while
        /// the connection point stays for k.
        /// </summary>
        public void remove_OnWindowDestroyed(_IICAClientEvents_OnWindowDestroyedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowDestroyedDelegate != null)
                        {
                            if (helper.m_OnWindowDestroyedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowDocked. A failing Advise leaves no trace in the list, though
        /// whatever Init set up, if it ran, stays in place.
        /// </summary>
        public void add_OnWindowDocked(_IICAClientEvents_OnWindowDockedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowDockedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds an equal m_OnWindowDockedDelegate and undoes that single registration; other
        /// OnWindowDocked handlers remain advised.
        /// </summary>
        public void remove_OnWindowDocked(_IICAClientEvents_OnWindowDockedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowDockedDelegate != null)
                        {
                            if (helper.m_OnWindowDockedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnWindowUndocked handler, kept apart from OnWindowDocked handlers in its own
        /// helper and field.
        /// </summary>
        public void add_OnWindowUndocked(_IICAClientEvents_OnWindowUndockedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowUndockedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the earliest OnWindowUndocked helper equal to the handler. If that empties the
        /// list, the connection point is released and both fields are set to null.
        /// </summary>
        public void remove_OnWindowUndocked(_IICAClientEvents_OnWindowUndockedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowUndockedDelegate != null)
                        {
                            if (helper.m_OnWindowUndockedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowMinimized; each successful call leaves exactly one more helper in
        /// the list.
        /// </summary>
        public void add_OnWindowMinimized(_IICAClientEvents_OnWindowMinimizedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowMinimizedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches one OnWindowMinimized subscription. The loop ends at the first match, or after
        /// count iterations with nothing changed.
        /// </summary>
        public void remove_OnWindowMinimized(_IICAClientEvents_OnWindowMinimizedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowMinimizedDelegate != null)
                        {
                            if (helper.m_OnWindowMinimizedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnWindowMaximized handler through a new advised helper, calling Init first when
        /// no connection point is held.
        /// </summary>
        public void add_OnWindowMaximized(_IICAClientEvents_OnWindowMaximizedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowMaximizedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one matching OnWindowMaximized helper from the list and from the connection
        /// point. It releases the connection point only when that helper was the only one.
        /// </summary>
        public void remove_OnWindowMaximized(_IICAClientEvents_OnWindowMaximizedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowMaximizedDelegate != null)
                        {
                            if (helper.m_OnWindowMaximizedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowRestored with its own helper and cookie, under the lock on this.
        /// </summary>
        public void add_OnWindowRestored(_IICAClientEvents_OnWindowRestoredEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowRestoredDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends the earliest OnWindowRestored subscription whose delegate equals the handler.
        /// Helpers for other window events are skipped by the null test.
        /// </summary>
        public void remove_OnWindowRestored(_IICAClientEvents_OnWindowRestoredEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowRestoredDelegate != null)
                        {
                            if (helper.m_OnWindowRestoredDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnWindowFullscreened handler by advising a fresh helper and recording its cookie
        /// and delegate before listing it.
        /// </summary>
        public void add_OnWindowFullscreened(_IICAClientEvents_OnWindowFullscreenedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                // The connection point used here is the shared one set by Init, so this
                // registration sits alongside every other event's helpers on the same point.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowFullscreenedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one matching OnWindowFullscreened helper and unadvises its cookie, then breaks
        /// so the stale count is never used as an index.
        /// </summary>
        public void remove_OnWindowFullscreened(_IICAClientEvents_OnWindowFullscreenedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowFullscreenedDelegate != null)
                        {
                            if (helper.m_OnWindowFullscreenedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowHidden, sharing the single connection point that all other events
        /// use.
        /// </summary>
        public void add_OnWindowHidden(_IICAClientEvents_OnWindowHiddenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowHiddenDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches the first helper whose m_OnWindowHiddenDelegate equals the handler. A handler
        /// never added leaves all state untouched.
        /// </summary>
        public void remove_OnWindowHidden(_IICAClientEvents_OnWindowHiddenEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowHiddenDelegate != null)
                        {
                            if (helper.m_OnWindowHiddenDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnWindowDisplayed handler; the new helper is appended at the end of the shared
        /// list.
        /// </summary>
        public void add_OnWindowDisplayed(_IICAClientEvents_OnWindowDisplayedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowDisplayedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one OnWindowDisplayed subscription. A removal with count 1 also releases the
        /// connection point, so the next add starts again from Init.
        /// </summary>
        public void remove_OnWindowDisplayed(_IICAClientEvents_OnWindowDisplayedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowDisplayedDelegate != null)
                        {
                            if (helper.m_OnWindowDisplayedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnWindowCloseRequest with a new helper, Advise call and cookie. The helper
        /// is appended to the list once all three are in place.
        /// </summary>
        public void add_OnWindowCloseRequest(_IICAClientEvents_OnWindowCloseRequestEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnWindowCloseRequestDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Ends the earliest matching OnWindowCloseRequest subscription. The lock is held through
        /// the scan, the removal, Unadvise and any release.
        /// </summary>
        public void remove_OnWindowCloseRequest(_IICAClientEvents_OnWindowCloseRequestEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnWindowCloseRequestDelegate != null)
                        {
                            if (helper.m_OnWindowCloseRequestDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OnDisconnectSessions handler, kept separate from OnDisconnect handlers in its
        /// own helper field.
        /// </summary>
        public void add_OnDisconnectSessions(_IICAClientEvents_OnDisconnectSessionsEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDisconnectSessionsDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose m_OnDisconnectSessionsDelegate equals the handler and
        /// unadvises it. Its count test covers the list as a whole, across every event.
        /// </summary>
        public void remove_OnDisconnectSessions(_IICAClientEvents_OnDisconnectSessionsEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnDisconnectSessionsDelegate != null)
                        {
                            if (helper.m_OnDisconnectSessionsDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes to OnDisconnectSessionsFailed by advising a new helper that holds the handler
        /// in m_OnDisconnectSessionsFailedDelegate.
        /// </summary>
        public void add_OnDisconnectSessionsFailed(_IICAClientEvents_OnDisconnectSessionsFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                _IICAClientEvents_SinkHelper helper = new _IICAClientEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDisconnectSessionsFailedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Detaches one OnDisconnectSessionsFailed subscription. Example: if it is the only helper
        /// left, count is 1, so the connection point is released and both fields become null.
        /// </summary>
        public void remove_OnDisconnectSessionsFailed(_IICAClientEvents_OnDisconnectSessionsFailedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _IICAClientEvents_SinkHelper helper = (_IICAClientEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if (helper.m_OnDisconnectSessionsFailedDelegate != null)
                        {
                            if (helper.m_OnDisconnectSessionsFailedDelegate.Equals(handler) == true)
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps the COM object as its connection-point container and does nothing else; no
        /// connection point is looked up and no sink is advised until the first add accessor runs
        /// Init. The cast throws InvalidCastException when the object does not expose
        /// IConnectionPointContainer.
        /// </summary>
        public _IICAClientEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// Runs the instance's non-public Finalize method, found by reflection. It then tells the
        /// garbage collector not to finalize this object, so whatever Finalize does runs now and is
        /// not repeated later on the finalizer thread.
        /// </summary>
        public void Dispose()
        {
            this.GetType()
                .GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(this, null);
            // Comes after the Invoke, so if Finalize throws, the object stays registered for
            // finalization.
            System.GC.SuppressFinalize(this);
        }
    }
}
