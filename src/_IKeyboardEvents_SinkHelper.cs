/*
 * Serves as the advised COM sink for key events: each callback passes its two ints to the delegate
 * the provider set, and does nothing when that delegate is null. Only this assembly can construct
 * it.
 */
namespace WFICALib
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class _IKeyboardEvents_SinkHelper
    {

        public void OnKeyUp(int a, int b)
        {
            if (m_OnKeyUpDelegate != null)
            {
                m_OnKeyUpDelegate(a, b);
                return;
            }
        }

        public void OnKeyDown(int a, int b)
        {
            if (m_OnKeyDownDelegate != null)
            {
                m_OnKeyDownDelegate(a, b);
                return;
            }
        }

        internal _IKeyboardEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnKeyUpDelegate = null;
            m_OnKeyDownDelegate = null;
        }
    }
}
