/*
 * Serves as the COM sink that IStatusBarEvents_EventProvider registers with Advise, one instance
 * per subscribed handler. Each public method receives one status bar event and calls the matching
 * delegate field only when it is set. The provider sets a single delegate on each helper, so a
 * helper ignores every other event. m_dwCookie holds the cookie from Advise, which the provider
 * later passes to Unadvise.
 */
namespace MSComctlLib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class IStatusBarEvents_SinkHelper
    {
        /// <summary>
        /// Set to 0 by the constructor until the provider writes in the cookie that Advise
        /// returned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// By-ref arguments let a handler's changes to Data, Effect, Button, Shift and the
        /// coordinates reach the caller once this method returns.
        /// </summary>
        public void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y)
        {
            if (this.m_OLEDragDropDelegate != null)
            {
                this.m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
            }
        }

        public void OLEDragOver(ref DataObject Data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state)
        {
            if (this.m_OLEDragOverDelegate != null)
            {
                this.m_OLEDragOverDelegate(ref Data, ref effect, ref button, ref shift, ref x, ref y, ref state);
            }
        }

        public void OLECompleteDrag(ref int Effect)
        {
            if (this.m_OLECompleteDragDelegate != null)
            {
                this.m_OLECompleteDragDelegate(ref Effect);
            }
        }

        public void OLESetData(ref DataObject Data, ref short DataFormat)
        {
            if (this.m_OLESetDataDelegate != null)
            {
                this.m_OLESetDataDelegate(ref Data, ref DataFormat);
            }
        }

        /// <summary>
        /// A handler can change Effect and DefaultCursors here; the caller sees the updated values
        /// when the call returns.
        /// </summary>
        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors)
        {
            if (this.m_OLEGiveFeedbackDelegate != null)
            {
                this.m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors);
            }
        }

        public void OLEStartDrag(ref DataObject Data, ref int AllowedEffects)
        {
            if (this.m_OLEStartDragDelegate != null)
            {
                this.m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
            }
        }

        /// <summary>
        /// The events that take no arguments just invoke their delegate when it is set.
        /// </summary>
        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate();
            }
        }

        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }

        /// <summary>
        /// Mouse events pass every argument by value, and X and Y are ints here, unlike the float
        /// coordinates of the drag events.
        /// </summary>
        public void MouseUp(short Button, short Shift, int X, int Y)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseMove(short Button, short Shift, int X, int Y)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseDown(short Button, short Shift, int X, int Y)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }

        /// <summary>
        /// Panel is passed straight through, so a null Panel reaches the handler as null.
        /// </summary>
        public void PanelDblClick(Panel Panel)
        {
            if (this.m_PanelDblClickDelegate != null)
            {
                this.m_PanelDblClickDelegate(Panel);
            }
        }

        public void PanelClick(Panel Panel)
        {
            if (this.m_PanelClickDelegate != null)
            {
                this.m_PanelClickDelegate(Panel);
            }
        }

        /// <summary>
        /// Zeroes the cookie and nulls every delegate; the provider then sets exactly one delegate,
        /// after Advise has run.
        /// </summary>
        internal IStatusBarEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OLEDragDropDelegate = null;
            this.m_OLEDragOverDelegate = null;
            this.m_OLECompleteDragDelegate = null;
            this.m_OLESetDataDelegate = null;
            this.m_OLEGiveFeedbackDelegate = null;
            this.m_OLEStartDragDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ClickDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_PanelDblClickDelegate = null;
            this.m_PanelClickDelegate = null;
        }
    }
}
