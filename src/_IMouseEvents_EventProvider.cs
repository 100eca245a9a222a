/*
 * Connects .NET handlers to the mouse events of a COM object through the connection-point
 * protocol. The container passed to the constructor is kept, and the connection point itself is
 * looked up lazily by Init on the first add_ call and again after it has been released. Each add_
 * call creates its own _IMouseEvents_SinkHelper, advises it, and records it with its cookie and
 * one delegate in m_aEventSinkHelpers; each remove_ call finds the first helper holding an equal
 * delegate and unadvises it. Once the last helper is gone the connection point is released, so a
 * later add starts over. All list and connection-point changes happen under lock(this).
 */
namespace WFICALib
{

    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _IMouseEvents_EventProvider : IDisposable
    {

        /// <summary>
        /// Fetches the connection point for the event interface identified by the GUID built from
        /// the byte array, then starts an empty helper list; since the list is replaced, the
        /// callers only run this while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            Guid g = new Guid(new byte[] { 19, 54, 1, 36, 81, 255, 80, 75, 152, 50, 55, 250, 86, 21, 148, 237 });
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each subscription gets its own sink and its own Advise call, so three handlers mean
        /// three connections and the source calls each sink separately.
        /// </summary>
        public void add_OnMove(_IMouseEvents_OnMoveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IMouseEvents_SinkHelper helper = new _IMouseEvents_SinkHelper();
                int cookie = 0;
                // Advise comes before the delegate is stored, so an event raised in between
                // reaches a helper whose delegate is still null and is dropped by its null check.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMoveDelegate = handler;
                // If Advise throws, this line is never reached, so no helper without a cookie
                // enters the list.
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes one subscription per call: the first helper whose delegate equals the handler
        /// (same target and method). Adding a handler twice needs two removes; an unknown handler
        /// or a provider with no list is ignored.
        /// </summary>
        public void remove_OnMove(_IMouseEvents_OnMoveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IMouseEvents_SinkHelper helper = (_IMouseEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnMoveDelegate != null) && (helper.m_OnMoveDelegate.Equals(handler)))
                        {
                            // The method returns right after RemoveAt, so the loop never reads
                            // past the shortened list even though count was taken earlier.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so count <= 1 means the list has
                            // just emptied: with count 1, the helper is removed, the connection
                            // point released and both fields nulled.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With m_ConnectionPoint null again, the next add_ calls Init,
                                // which finds a fresh connection point and builds a new list.
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme as add_OnMove, storing the handler in m_OnMouseDownDelegate so only
        /// OnMouseDown callbacks on this helper reach it.
        /// </summary>
        public void add_OnMouseDown(_IMouseEvents_OnMouseDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IMouseEvents_SinkHelper helper = new _IMouseEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches on m_OnMouseDownDelegate only; helpers created for other mouse events keep that
        /// field null and are skipped.
        /// </summary>
        public void remove_OnMouseDown(_IMouseEvents_OnMouseDownEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IMouseEvents_SinkHelper helper = (_IMouseEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnMouseDownDelegate != null) && (helper.m_OnMouseDownDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, with the handler kept in m_OnMouseUpDelegate.
        /// </summary>
        public void add_OnMouseUp(_IMouseEvents_OnMouseUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IMouseEvents_SinkHelper helper = new _IMouseEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnMouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_OnMouseUp(_IMouseEvents_OnMouseUpEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IMouseEvents_SinkHelper helper = (_IMouseEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnMouseUpDelegate != null) && (helper.m_OnMouseUpDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scheme, with the handler kept in m_OnDoubleClickDelegate.
        /// </summary>
        public void add_OnDoubleClick(_IMouseEvents_OnDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IMouseEvents_SinkHelper helper = new _IMouseEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_OnDoubleClick(_IMouseEvents_OnDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IMouseEvents_SinkHelper helper = (_IMouseEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if ((helper.m_OnDoubleClickDelegate != null) && (helper.m_OnDoubleClickDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if container lacks IConnectionPointContainer, so a
        /// wrong object is rejected here rather than at the first add_.
        /// </summary>
        public _IMouseEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Runs Finalize and then suppresses the finalizer so the garbage collector does not run
        /// that cleanup a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
