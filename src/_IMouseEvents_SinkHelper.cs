/*
 * Forwards four mouse callbacks from the COM source to whichever delegate the event provider
 * assigned; the provider sets one delegate per helper, so each helper answers one event and
 * ignores the others.
 */
namespace WFICALib
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed partial class _IMouseEvents_SinkHelper
    {
        /// <summary>
        /// x, y, Button and Shift are passed in the source's order; OnMouseDown and OnMouseUp use
        /// the same shape.
        /// </summary>
        public void OnMove(int x, int y, int Button, int Shift)
        {
            if (m_OnMoveDelegate != null)
            {
                m_OnMoveDelegate(x, y, Button, Shift);
            }
        }

        public void OnMouseDown(int x, int y, int Button, int Shift)
        {
            if (m_OnMouseDownDelegate != null)
            {
                m_OnMouseDownDelegate(x, y, Button, Shift);
            }
        }

        public void OnMouseUp(int x, int y, int Button, int Shift)
        {
            if (m_OnMouseUpDelegate != null)
            {
                m_OnMouseUpDelegate(x, y, Button, Shift);
            }
        }

        /// <summary>
        /// Unlike the other three callbacks, a double click carries no coordinates or button state.
        /// </summary>
        public void OnDoubleClick()
        {
            if (m_OnDoubleClickDelegate != null)
            {
                m_OnDoubleClickDelegate();
            }
        }

        /// <summary>
        /// Internal, so only the provider in this assembly creates helpers; all delegates start
        /// null and the cookie 0 until Advise succeeds.
        /// </summary>
        internal _IMouseEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnMoveDelegate = null;
            this.m_OnMouseDownDelegate = null;
            this.m_OnMouseUpDelegate = null;
            this.m_OnDoubleClickDelegate = null;
        }

    }
}
