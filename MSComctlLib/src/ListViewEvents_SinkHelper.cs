/*
 * Implements the sink side of the list view events. The control calls these methods through the
 * ListViewEvents interface, and each one invokes the delegate field of the same event, skipping
 * the call when that field is null. The provider's finalizer reads m_dwCookie from each listed
 * helper to unadvise it.
 */
namespace MSComctlLib {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class ListViewEvents_SinkHelper {
        /// <summary>
        /// Starts at 0 in the constructor. The provider's finalizer passes it to Unadvise, which
        /// needs the cookie that Advise returned for this helper.
        /// </summary>
        public int m_dwCookie;
        public void ItemCheck(MSComctlLib.ListItem Item) {
            // The null check lets the control raise an event that has no subscriber. Without it,
            // invoking a null delegate would throw NullReferenceException back into the COM call.
            if ((m_ItemCheckDelegate != null)) {
                m_ItemCheckDelegate(Item);
            }
        }
        public void OLEDragDrop(ref MSComctlLib.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y) {
            if ((m_OLEDragDropDelegate != null)) {
                // Passing each argument by ref again keeps the handler's writes visible to the
                // control. For example, a handler that sets effect to 0 makes this method return 0
                // to its caller.
                m_OLEDragDropDelegate(ref data, ref effect, ref button, ref shift, ref x, ref y);
            }
        }
        public void OLEDragOver(ref MSComctlLib.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state) {
            if ((m_OLEDragOverDelegate != null)) {
                m_OLEDragOverDelegate(ref data, ref effect, ref button, ref shift, ref x, ref y, ref state);
            }
        }
        public void OLECompleteDrag(ref int effect) {
            if ((m_OLECompleteDragDelegate != null)) {
                m_OLECompleteDragDelegate(ref effect);
            }
        }
        public void OLESetData(ref MSComctlLib.DataObject data, ref short dataFormat) {
            if ((m_OLESetDataDelegate != null)) {
                m_OLESetDataDelegate(ref data, ref dataFormat);
            }
        }
        public void OLEGiveFeedback(ref int effect, ref bool defaultCursors) {
            if ((m_OLEGiveFeedbackDelegate != null)) {
                m_OLEGiveFeedbackDelegate(ref effect, ref defaultCursors);
            }
        }
        public void OLEStartDrag(ref MSComctlLib.DataObject data, ref int effect) {
            if ((m_OLEStartDragDelegate != null)) {
                m_OLEStartDragDelegate(ref data, ref effect);
            }
        }
        public void DblClick() {
            if ((m_DblClickDelegate != null)) {
                m_DblClickDelegate();
            }
        }
        public void Click() {
            if ((m_ClickDelegate != null)) {
                m_ClickDelegate();
            }
        }
        public void MouseUp(short Button, short Shift, int X, int Y) {
            if ((m_MouseUpDelegate != null)) {
                m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }
        public void MouseMove(short Button, short Shift, int X, int Y) {
            if ((m_MouseMoveDelegate != null)) {
                m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }
        public void MouseDown(short Button, short Shift, int X, int Y) {
            if ((m_MouseDownDelegate != null)) {
                m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }
        /// <summary>
        /// KeyAscii goes to the handler by ref. If no handler is attached, it returns exactly as
        /// the control sent it.
        /// </summary>
        public void KeyPress(ref short KeyAscii) {
            if ((m_KeyPressDelegate != null)) {
                m_KeyPressDelegate(ref KeyAscii);
            }
        }
        public void KeyUp(ref short KeyCode, short Shift) {
            if ((m_KeyUpDelegate != null)) {
                m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }
        public void KeyDown(ref short KeyCode, short Shift) {
            if ((m_KeyDownDelegate != null)) {
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }
        public void ItemClick(MSComctlLib.ListItem Item) {
            if ((m_ItemClickDelegate != null)) {
                m_ItemClickDelegate(Item);
            }
        }
        public void ColumnClick(MSComctlLib.ColumnHeader ColumnHeader) {
            if ((m_ColumnClickDelegate != null)) {
                m_ColumnClickDelegate(ColumnHeader);
            }
        }
        /// <summary>
        /// NewString and Cancel both flow back. For example, a handler that sets NewString to
        /// "Total" makes the control receive "Total" when this method returns.
        /// </summary>
        public void AfterLabelEdit(ref short Cancel, ref string NewString) {
            if ((m_AfterLabelEditDelegate != null)) {
                m_AfterLabelEditDelegate(ref Cancel, ref NewString);
            }
        }
        /// <summary>
        /// Cancel reaches the control with whatever value the last handler left in it, or unchanged
        /// when no delegate is set.
        /// </summary>
        public void BeforeLabelEdit(ref short Cancel) {
            if ((m_BeforeLabelEditDelegate != null)) {
                m_BeforeLabelEditDelegate(ref Cancel);
            }
        }
        /// <summary>
        /// Every field starts cleared, with cookie 0 and no delegates, so a new helper ignores all
        /// events until a delegate field is set.
        /// </summary>
        internal ListViewEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ItemCheckDelegate = null;
            m_OLEDragDropDelegate = null;
            m_OLEDragOverDelegate = null;
            m_OLECompleteDragDelegate = null;
            m_OLESetDataDelegate = null;
            m_OLEGiveFeedbackDelegate = null;
            m_OLEStartDragDelegate = null;
            m_DblClickDelegate = null;
            m_ClickDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyDownDelegate = null;
            m_ItemClickDelegate = null;
            m_ColumnClickDelegate = null;
            m_AfterLabelEditDelegate = null;
            m_BeforeLabelEditDelegate = null;
        }
    }
}
