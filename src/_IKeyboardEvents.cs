namespace WFICALib
{
    public delegate void _IKeyboardEvents_OnKeyUpEventHandler(int a, int b);

    public delegate void _IKeyboardEvents_OnKeyDownEventHandler(int a, int b);

    /// <summary>
    /// The control's outgoing keyboard event interface; the control calls every advised sink
    /// through it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8A5961DF-314E-4B7C-B57F-AAF35EA33079")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IKeyboardEvents
    {
        void OnKeyUp(int a, int b);

        void OnKeyDown(int a, int b);
    }

    /// <summary>
    /// The events a caller subscribes to; the runtime routes += and -= to the provider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_IKeyboardEvents), typeof(_IKeyboardEvents_EventProvider))]
    public interface _IKeyboardEvents_Event
    {
        event _IKeyboardEvents_OnKeyUpEventHandler OnKeyUp;

        event _IKeyboardEvents_OnKeyDownEventHandler OnKeyDown;
    }

    public sealed partial class _IKeyboardEvents_SinkHelper : _IKeyboardEvents
    {
        public int m_dwCookie;
        public _IKeyboardEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
        public _IKeyboardEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
    }

    internal sealed partial class _IKeyboardEvents_EventProvider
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
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _IKeyboardEvents_SinkHelper sh = (_IKeyboardEvents_SinkHelper)m_aEventSinkHelpers[i];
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
