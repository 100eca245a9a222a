/*
 * Connects .NET handlers for ten window events (move, size, activate, deactivate, minimize,
 * caption, style, small icon, large icon and destroy) to a COM event source through one connection
 * point. All ten kinds share a single helper list: each add advises a fresh sink helper holding
 * one delegate, and each remove unadvises the first matching helper. The connection point is
 * released only when the last helper of any kind goes. With one OnMove and one OnSize handler,
 * removing the OnMove one sees count 2 and keeps the connection for OnSize. Every add and remove
 * locks the provider instance, and Init runs lazily on the first add.
 */
namespace WFICALib
{
    sealed partial class _IWindowEvents_EventProvider : System.IDisposable
    {
        /// <summary>
        /// Asks the container for the connection point whose interface id is built from the 16
        /// bytes below, and gives it a new empty helper list; callers run it under their lock only
        /// while m_ConnectionPoint is null.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint comp;
            System.Guid guid = new System.Guid(new byte[16] { 0x6d, 0x3e, 0x81, 0x49, 0xff, 0x17, 0xa1, 0x41, 0x9a, 0x7b, 0x95, 0xc3, 0xd5, 0xb4, 0x41, 0x85 });
            // If FindConnectionPoint throws, m_ConnectionPoint stays null and the exception leaves
            // the add method after its finally block releases the lock, so a later add simply
            // tries Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out comp);
            m_ConnectionPoint = comp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes eh to OnMove. The null check on m_ConnectionPoint, which is set and cleared
        /// together with the list, decides whether this is the first subscription since
        /// construction or teardown and so needs Init.
        /// </summary>
        public void add_OnMove(_IWindowEvents_OnMoveEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                // Advise returns the cookie that names this helper's subscription; it is stored on
                // the helper so remove_OnMove can later hand it to Unadvise.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnMoveDelegate = eh;

                // The helper is listed only after Advise returns, so a failed Advise leaves no
                // entry that a remove could try to unadvise.
                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes eh from OnMove by scanning the shared list for the first helper whose
        /// m_OnMoveDelegate equals it; when none matches, the list and connection point are left as
        /// they were.
        /// </summary>
        public void remove_OnMove(_IWindowEvents_OnMoveEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after a full teardown, so a remove then
                // returns at once.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers made by the other nine add methods have a null m_OnMoveDelegate, so
                    // the null test skips them before Equals is reached.
                    if ((sh.m_OnMoveDelegate != null) && (sh.m_OnMoveDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        // count is the size before RemoveAt, so 1 means no helper of any kind
                        // remains: the connection point wrapper is released and both fields are
                        // nulled so the next add runs Init.
                        if (count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        // Breaking right after RemoveAt stops the loop from indexing past the
                        // shortened list and removes at most one helper, so a handler added twice
                        // needs two removes.
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Follows the same steps as add_OnMove but fills m_OnSizeDelegate, so the new helper
        /// passes on only OnSize callbacks.
        /// </summary>
        public void add_OnSize(_IWindowEvents_OnSizeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                // Each add advises its own helper, so the source holds one sink per subscription,
                // and two handlers for OnSize mean two advises with two cookies.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnSizeDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example: with A for OnSize and B for OnMove, removing A finds count 2, unadvises A's
        /// cookie and keeps the connection point; removing B afterwards finds count 1 and releases
        /// it.
        /// </summary>
        public void remove_OnSize(_IWindowEvents_OnSizeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate Equals compares the target and method, so a newly built delegate
                    // for the same method on the same object finds the helper that was added with
                    // an earlier one.
                    if ((sh.m_OnSizeDelegate != null) && (sh.m_OnSizeDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Activate handlers take no arguments; the helper's OnActivate invokes this delegate with
        /// none.
        /// </summary>
        public void add_OnActivate(_IWindowEvents_OnActivateEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnActivateDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scanning from index 0 means that, when the same handler was added more than once, the
        /// earliest-added helper is the one removed.
        /// </summary>
        public void remove_OnActivate(_IWindowEvents_OnActivateEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnActivateDelegate != null) && (sh.m_OnActivateDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // The helper is already out of the list when Unadvise runs with the cookie
                        // that add_OnActivate stored.
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscriptions of different kinds are independent helpers, so adding a deactivate handler
        /// never changes which helper receives activate callbacks.
        /// </summary>
        public void add_OnDeactivate(_IWindowEvents_OnDeactivateEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnDeactivateDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Teardown does not depend on which kind is removed last; whichever remove method sees
        /// count 1 releases the shared connection point.
        /// </summary>
        public void remove_OnDeactivate(_IWindowEvents_OnDeactivateEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnDeactivateDelegate != null) && (sh.m_OnDeactivateDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Minimize handlers, like activate and deactivate ones, take no arguments.
        /// </summary>
        public void add_OnMinimize(_IWindowEvents_OnMinimizeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnMinimizeDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Handlers for other kinds are never touched here, because only helpers with a non-null
        /// m_OnMinimizeDelegate are compared.
        /// </summary>
        public void remove_OnMinimize(_IWindowEvents_OnMinimizeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnMinimizeDelegate != null) && (sh.m_OnMinimizeDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Caption handlers receive the string the helper's OnCaptionChange gets from the source,
        /// passed on as is.
        /// </summary>
        public void add_OnCaptionChange(_IWindowEvents_OnCaptionChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnCaptionChangeDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The same lock as the add methods covers the whole scan, so count and the indices cannot
        /// change under another add or remove on this provider during the loop.
        /// </summary>
        public void remove_OnCaptionChange(_IWindowEvents_OnCaptionChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnCaptionChangeDelegate != null) && (sh.m_OnCaptionChangeDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            // ReleaseComObject drops the runtime callable wrapper's reference to
                            // the connection point, and nulling the field right after keeps later
                            // code from calling through the released wrapper.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Style handlers get the two int values the source passes to the helper's OnStyleChange.
        /// </summary>
        public void add_OnStyleChange(_IWindowEvents_OnStyleChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                // The stored cookie is the only link remove_OnStyleChange needs to end this
                // subscription at the source.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnStyleChangeDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing a handler that was never added for OnStyleChange scans the whole list, finds no
        /// match, and returns without unadvising anything.
        /// </summary>
        public void remove_OnStyleChange(_IWindowEvents_OnStyleChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnStyleChangeDelegate != null) && (sh.m_OnStyleChangeDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Small icon handlers receive the helper's string argument unchanged.
        /// </summary>
        public void add_OnSmallIconChange(_IWindowEvents_OnSmallIconChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnSmallIconChangeDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When a match is found, the list shrinks by one before Unadvise, and the shared
        /// connection point is kept while other helpers remain.
        /// </summary>
        public void remove_OnSmallIconChange(_IWindowEvents_OnSmallIconChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnSmallIconChangeDelegate != null) && (sh.m_OnSmallIconChangeDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Large icon handlers also take one string but are stored in their own field, so small and
        /// large icon subscriptions never match each other on remove.
        /// </summary>
        public void add_OnLargeIconChange(_IWindowEvents_OnLargeIconChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnLargeIconChangeDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only helpers created by add_OnLargeIconChange, since only those have
        /// m_OnLargeIconChangeDelegate set.
        /// </summary>
        public void remove_OnLargeIconChange(_IWindowEvents_OnLargeIconChangeEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                // count is fixed before the loop and stays valid because the loop breaks right
                // after the only RemoveAt it performs.
                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnLargeIconChangeDelegate != null) && (sh.m_OnLargeIconChangeDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Destroy handlers take no arguments; like every add, this call runs Init first if the
        /// connection point was torn down.
        /// </summary>
        public void add_OnDestroy(_IWindowEvents_OnDestroyEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IWindowEvents_SinkHelper sh = new _IWindowEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnDestroyDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// If the matching helper is the last one in the list, this remove also releases the
        /// connection point, so a later add of any kind runs Init again.
        /// </summary>
        public void remove_OnDestroy(_IWindowEvents_OnDestroyEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    _IWindowEvents_SinkHelper sh = (_IWindowEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnDestroyDelegate != null) && (sh.m_OnDestroyDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only keeps the container; the cast throws InvalidCastException when cpc does not
        /// implement IConnectionPointContainer, and no connection point is requested until the
        /// first add.
        /// </summary>
        public _IWindowEvents_EventProvider(object cpc)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)cpc;
        }


        /// <summary>
        /// Runs Finalize directly and then calls SuppressFinalize so the garbage collector does not
        /// run the finalizer again for this instance.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
