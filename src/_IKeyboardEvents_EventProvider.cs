/*
 * Connects .NET key-up and key-down handlers to a COM event source through its connection point.
 * The constructor keeps the source's container, and the first add runs Init to find the connection
 * point and start the helper list. Each add advises a new sink helper that carries one delegate,
 * and keeps it with its cookie in that list. Each remove unadvises the first helper whose delegate
 * equals its argument, and releases the connection point once the list empties. Add and remove
 * lock the provider instance, so they never interleave on one provider.
 */
namespace WFICALib
{
    sealed partial class _IKeyboardEvents_EventProvider : System.IDisposable
    {
        /// <summary>
        /// Runs under the caller's lock whenever m_ConnectionPoint is null, which holds at first
        /// use and again after the last helper is removed.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint comp;
            System.Guid guid = new System.Guid(new byte[16] { 0xdf, 0x61, 0x59, 0x8a, 0x4e, 0x31, 0x7c, 0x4b, 0xb5, 0x7f, 0xaa, 0xf3, 0x5e, 0xa3, 0x30, 0x79 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out comp);
            m_ConnectionPoint = comp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnKeyUp(_IKeyboardEvents_OnKeyUpEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IKeyboardEvents_SinkHelper sh = new _IKeyboardEvents_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is what Unadvise needs later; if Advise throws, the
                // helper is not listed and the finally block still releases the lock.
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnKeyUpDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnKeyUp(_IKeyboardEvents_OnKeyUpEventHandler eh)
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
                    _IKeyboardEvents_SinkHelper sh = (_IKeyboardEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate Equals compares target and method, and key-down helpers are skipped
                    // by the null check; only the first match is removed, so a handler added twice
                    // needs two removes.
                    if ((sh.m_OnKeyUpDelegate != null) && (sh.m_OnKeyUpDelegate.Equals(eh)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        // count was read before RemoveAt, so 1 means the list is now empty;
                        // nulling both fields makes the next add run Init again.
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
        public void add_OnKeyDown(_IKeyboardEvents_OnKeyDownEventHandler eh)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                _IKeyboardEvents_SinkHelper sh = new _IKeyboardEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sh, out cookie);
                sh.m_dwCookie = cookie;
                sh.m_OnKeyDownDelegate = eh;

                m_aEventSinkHelpers.Add(sh);
                return;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnKeyDown(_IKeyboardEvents_OnKeyDownEventHandler eh)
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
                    _IKeyboardEvents_SinkHelper sh = (_IKeyboardEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Key-up helpers share this list but have a null m_OnKeyDownDelegate, so they
                    // are passed over.
                    if ((sh.m_OnKeyDownDelegate != null) && (sh.m_OnKeyDownDelegate.Equals(eh)))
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
        public _IKeyboardEvents_EventProvider(object cpc)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)cpc;
        }


        /// <summary>
        /// SuppressFinalize after the direct Finalize call keeps the garbage collector from running
        /// the finalizer a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
