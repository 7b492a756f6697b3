/*
 * Receives calls for a tree view event interface and forwards each one to a matching delegate
 * field, doing nothing when that field is null. The constructor clears the cookie and every
 * delegate, so a helper forwards only the events whose fields a caller sets later. Parameters
 * received by ref are passed on by ref, so values a handler writes, such as Cancel or Effect, go
 * back to whoever called the sink method.
 */
namespace MSComctlLib {
    using System.Runtime.InteropServices;
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class ITreeViewEvents_SinkHelper {
        /// <summary>
        /// Connection cookie; it stays 0 from the constructor until a caller stores one here.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check makes an event with no handler a no-op instead of a
        /// NullReferenceException.
        /// </summary>
        public void OLEDragDrop(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y) {
            if ((this.m_OLEDragDropDelegate != null)) {
                this.m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
            }
        }

        public void OLEDragOver(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State) {
            if ((this.m_OLEDragOverDelegate != null)) {
                this.m_OLEDragOverDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y, ref State);
            }
        }

        public void OLECompleteDrag(ref int Effect) {
            if ((this.m_OLECompleteDragDelegate != null)) {
                this.m_OLECompleteDragDelegate(ref Effect);
            }
        }

        public void OLESetData(ref MSComctlLib.DataObject Data, ref short DataFormat) {
            if ((this.m_OLESetDataDelegate != null)) {
                this.m_OLESetDataDelegate(ref Data, ref DataFormat);
            }
        }

        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors) {
            if ((this.m_OLEGiveFeedbackDelegate != null)) {
                this.m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors);
            }
        }

        public void OLEStartDrag(ref MSComctlLib.DataObject Data, ref int AllowedEffects) {
            if ((this.m_OLEStartDragDelegate != null)) {
                this.m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
            }
        }

        /// <summary>
        /// Node is passed by value: the handler gets the same reference, but reassigning the
        /// parameter does not go back to the caller.
        /// </summary>
        public void NodeCheck(MSComctlLib.Node Node) {
            if ((this.m_NodeCheckDelegate != null)) {
                this.m_NodeCheckDelegate(Node);
            }
        }

        public void DblClick() {
            if ((this.m_DblClickDelegate != null)) {
                this.m_DblClickDelegate();
            }
        }

        public void Click() {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate();
            }
        }

        /// <summary>
        /// Mouse arguments are passed by value, so handler changes to them are not seen by the
        /// caller.
        /// </summary>
        public void MouseUp(short Button, short Shift, int x, int y) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(Button, Shift, x, y);
            }
        }

        public void MouseMove(short Button, short Shift, int x, int y) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(Button, Shift, x, y);
            }
        }

        public void MouseDown(short Button, short Shift, int x, int y) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(Button, Shift, x, y);
            }
        }

        /// <summary>
        /// KeyAscii is passed by ref, so a value the handler assigns replaces the caller's.
        /// </summary>
        public void KeyPress(ref short KeyAscii) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref KeyAscii);
            }
        }

        /// <summary>
        /// KeyCode is passed by ref and Shift by value, so only a new KeyCode goes back to the
        /// caller.
        /// </summary>
        public void KeyUp(ref short KeyCode, short Shift) {
            if ((this.m_KeyUpDelegate != null)) {
                this.m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }

        public void KeyDown(ref short KeyCode, short Shift) {
            if ((this.m_KeyDownDelegate != null)) {
                this.m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

        public void NodeClick(MSComctlLib.Node Node) {
            if ((this.m_NodeClickDelegate != null)) {
                this.m_NodeClickDelegate(Node);
            }
        }

        public void Expand(MSComctlLib.Node Node) {
            if ((this.m_ExpandDelegate != null)) {
                this.m_ExpandDelegate(Node);
            }
        }

        public void Collapse(MSComctlLib.Node Node) {
            if ((this.m_CollapseDelegate != null)) {
                this.m_CollapseDelegate(Node);
            }
        }

        /// <summary>
        /// Both Cancel and NewString are passed by ref, so a handler can set Cancel or replace
        /// NewString.
        /// </summary>
        public void AfterLabelEdit(ref short Cancel, ref string NewString) {
            if ((this.m_AfterLabelEditDelegate != null)) {
                this.m_AfterLabelEditDelegate(ref Cancel, ref NewString);
            }
        }

        public void BeforeLabelEdit(ref short Cancel) {
            if ((this.m_BeforeLabelEditDelegate != null)) {
                this.m_BeforeLabelEditDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// Internal constructor. The explicit assignments match the default values the fields would
        /// get anyway, so a new helper forwards nothing until a delegate field is assigned.
        /// </summary>
        internal ITreeViewEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OLEDragDropDelegate = null;
            this.m_OLEDragOverDelegate = null;
            this.m_OLECompleteDragDelegate = null;
            this.m_OLESetDataDelegate = null;
            this.m_OLEGiveFeedbackDelegate = null;
            this.m_OLEStartDragDelegate = null;
            this.m_NodeCheckDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ClickDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_NodeClickDelegate = null;
            this.m_ExpandDelegate = null;
            this.m_CollapseDelegate = null;
            this.m_AfterLabelEditDelegate = null;
            this.m_BeforeLabelEditDelegate = null;
        }
    }
}
