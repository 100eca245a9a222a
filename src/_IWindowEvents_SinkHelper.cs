/*
 * Serves as the advised COM sink for window events, with one method per event. Each method calls
 * its delegate field with the source's arguments unchanged, or returns quietly when the field is
 * null. Because each provider add sets one delegate on a fresh helper, a helper reacts to a single
 * event kind. ClassInterfaceType.None stops COM interop from generating a class interface for the
 * type, and FHidden marks it hidden in the type library.
 */
namespace WFICALib
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class _IWindowEvents_SinkHelper
    {

        /// <summary>
        /// Move, size and style callbacks pass their two int values straight through without
        /// checking them.
        /// </summary>
        public void OnMove(int a, int b)
        {
            if (m_OnMoveDelegate != null)
            {
                m_OnMoveDelegate(a, b);
                return;
            }
        }

        public void OnSize(int a, int b)
        {
            if (m_OnSizeDelegate != null)
            {
                m_OnSizeDelegate(a, b);
                return;
            }
        }

        /// <summary>
        /// Activate, deactivate, minimize and destroy callbacks carry no arguments, so their
        /// delegates are invoked with none.
        /// </summary>
        public void OnActivate()
        {
            if (m_OnActivateDelegate != null)
            {
                m_OnActivateDelegate();
                return;
            }
        }

        public void OnDeactivate()
        {
            if (m_OnDeactivateDelegate != null)
            {
                m_OnDeactivateDelegate();
                return;
            }
        }

        public void OnMinimize()
        {
            if (m_OnMinimizeDelegate != null)
            {
                m_OnMinimizeDelegate();
                return;
            }
        }

        /// <summary>
        /// The caption string, and the icon strings below, are passed on as received, null
        /// included.
        /// </summary>
        public void OnCaptionChange(string a)
        {
            if (m_OnCaptionChangeDelegate != null)
            {
                m_OnCaptionChangeDelegate(a);
                return;
            }
        }

        public void OnStyleChange(int a, int b)
        {
            if (m_OnStyleChangeDelegate != null)
            {
                m_OnStyleChangeDelegate(a, b);
                return;
            }
        }

        public void OnSmallIconChange(string a)
        {
            if (m_OnSmallIconChangeDelegate != null)
            {
                m_OnSmallIconChangeDelegate(a);
                return;
            }
        }

        public void OnLargeIconChange(string a)
        {
            if (m_OnLargeIconChangeDelegate != null)
            {
                m_OnLargeIconChangeDelegate(a);
                return;
            }
        }

        public void OnDestroy()
        {
            if (m_OnDestroyDelegate != null)
            {
                m_OnDestroyDelegate();
                return;
            }
        }

        /// <summary>
        /// Everything starts cleared; the provider sets m_dwCookie from Advise and then fills
        /// exactly one delegate.
        /// </summary>
        internal _IWindowEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnMoveDelegate = null;
            m_OnSizeDelegate = null;
            m_OnActivateDelegate = null;
            m_OnDeactivateDelegate = null;
            m_OnMinimizeDelegate = null;
            m_OnCaptionChangeDelegate = null;
            m_OnStyleChangeDelegate = null;
            m_OnSmallIconChangeDelegate = null;
            m_OnLargeIconChangeDelegate = null;
            m_OnDestroyDelegate = null;
        }
    }
}
