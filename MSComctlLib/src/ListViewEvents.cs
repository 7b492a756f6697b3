/*
 * Bridges a list view control's COM events to .NET delegates. A caller subscribes through
 * ListViewEvents_Event. ListViewEvents_EventProvider implements each event explicitly and passes
 * the handler to its own add_ or remove_ method for that event. ListViewEvents_SinkHelper
 * implements the outgoing ListViewEvents interface and keeps one delegate field per event, so a
 * call from the control reaches the matching delegate. The provider keeps its helpers in
 * m_aEventSinkHelpers beside m_ConnectionPoint. Its finalizer locks the provider, unadvises each
 * listed helper by its cookie and then drops both references.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib {
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that ListViewEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("BDD1F04A-858B-11D1-B16A-00C0F0283628")]
    public interface ListViewEvents {
        /// <summary>
        /// Each method's parameters must match its delegate below exactly, ref modifiers included,
        /// because ListViewEvents_SinkHelper passes its arguments straight into a field of that
        /// delegate type.
        /// </summary>
        void ItemCheck(MSComctlLib.ListItem Item);
        /// <summary>
        /// The ref parameters let a handler write back: whatever data, effect, button, shift, x and
        /// y hold when the sink method returns is what the control gets. Drag coordinates are float
        /// here, unlike the int X and Y of the mouse events.
        /// </summary>
        void OLEDragDrop(ref MSComctlLib.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y);
        void OLEDragOver(ref MSComctlLib.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
        void OLECompleteDrag(ref int effect);
        void OLESetData(ref MSComctlLib.DataObject data, ref short dataFormat);
        void OLEGiveFeedback(ref int effect, ref bool defaultCursors);
        void OLEStartDrag(ref MSComctlLib.DataObject data, ref int effect);
        /// <summary>
        /// Click and DblClick carry no arguments, so their handlers get no position or item from
        /// the call itself.
        /// </summary>
        void DblClick();
        void Click();
        /// <summary>
        /// Mouse events pass Button and Shift as short and X and Y as int, all by value, so nothing
        /// a handler does to them reaches the control.
        /// </summary>
        void MouseUp(short Button, short Shift, int X, int Y);
        void MouseMove(short Button, short Shift, int X, int Y);
        void MouseDown(short Button, short Shift, int X, int Y);
        /// <summary>
        /// The key arrives by ref, so a handler may replace KeyAscii or KeyCode and the new value
        /// goes back to the control. Shift in KeyUp and KeyDown stays by value.
        /// </summary>
        void KeyPress(ref short KeyAscii);
        void KeyUp(ref short KeyCode, short Shift);
        void KeyDown(ref short KeyCode, short Shift);
        void ItemClick(MSComctlLib.ListItem Item);
        void ColumnClick(MSComctlLib.ColumnHeader ColumnHeader);
        /// <summary>
        /// Cancel and NewString are both ref: a handler can change the edited text or set Cancel,
        /// and the values left after the last handler are what the control reads.
        /// </summary>
        void AfterLabelEdit(ref short Cancel, ref string NewString);
        void BeforeLabelEdit(ref short Cancel);
    }

    /// <summary>
    /// There is one delegate per interface method, with the same parameters in the same order. A
    /// change here must be made in the interface method and the sink helper method too.
    /// </summary>
    public delegate void ListViewEvents_ItemCheckEventHandler(MSComctlLib.ListItem Item);
    /// <summary>
    /// When several handlers are combined into one of these multicast delegates, each handler sees
    /// the ref values left by the one before it, and the last writer decides what goes back.
    /// </summary>
    public delegate void ListViewEvents_OLEDragDropEventHandler(ref MSComctlLib.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y);
    public delegate void ListViewEvents_OLEDragOverEventHandler(ref MSComctlLib.DataObject data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
    public delegate void ListViewEvents_OLECompleteDragEventHandler(ref int effect);
    public delegate void ListViewEvents_OLESetDataEventHandler(ref MSComctlLib.DataObject data, ref short dataFormat);
    public delegate void ListViewEvents_OLEGiveFeedbackEventHandler(ref int effect, ref bool defaultCursors);
    public delegate void ListViewEvents_OLEStartDragEventHandler(ref MSComctlLib.DataObject data, ref int effect);
    public delegate void ListViewEvents_DblClickEventHandler();
    public delegate void ListViewEvents_ClickEventHandler();
    public delegate void ListViewEvents_MouseUpEventHandler(short Button, short Shift, int X, int Y);
    public delegate void ListViewEvents_MouseMoveEventHandler(short Button, short Shift, int X, int Y);
    public delegate void ListViewEvents_MouseDownEventHandler(short Button, short Shift, int X, int Y);
    public delegate void ListViewEvents_KeyPressEventHandler(ref short KeyAscii);
    public delegate void ListViewEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    public delegate void ListViewEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    public delegate void ListViewEvents_ItemClickEventHandler(MSComctlLib.ListItem Item);
    public delegate void ListViewEvents_ColumnClickEventHandler(MSComctlLib.ColumnHeader ColumnHeader);
    public delegate void ListViewEvents_AfterLabelEditEventHandler(ref short Cancel, ref string NewString);
    public delegate void ListViewEvents_BeforeLabelEditEventHandler(ref short Cancel);

    internal sealed partial class ListViewEvents_SinkHelper : ListViewEvents {
        /// <summary>
        /// Each field holds the delegate that the sink method of the same event invokes. While a
        /// field is null, that method returns at once and any ref arguments go back unchanged.
        /// </summary>
        public ListViewEvents_ItemCheckEventHandler m_ItemCheckDelegate;
        public ListViewEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public ListViewEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public ListViewEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public ListViewEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public ListViewEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public ListViewEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public ListViewEvents_DblClickEventHandler m_DblClickDelegate;
        public ListViewEvents_ClickEventHandler m_ClickDelegate;
        public ListViewEvents_MouseUpEventHandler m_MouseUpDelegate;
        public ListViewEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public ListViewEvents_MouseDownEventHandler m_MouseDownDelegate;
        public ListViewEvents_KeyPressEventHandler m_KeyPressDelegate;
        public ListViewEvents_KeyUpEventHandler m_KeyUpDelegate;
        public ListViewEvents_KeyDownEventHandler m_KeyDownDelegate;
        public ListViewEvents_ItemClickEventHandler m_ItemClickDelegate;
        public ListViewEvents_ColumnClickEventHandler m_ColumnClickDelegate;
        public ListViewEvents_AfterLabelEditEventHandler m_AfterLabelEditDelegate;
        public ListViewEvents_BeforeLabelEditEventHandler m_BeforeLabelEditDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates ListViewEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(ListViewEvents), typeof(ListViewEvents_EventProvider))]
    public interface ListViewEvents_Event {
        /// <summary>
        /// Every event here uses the delegate type of the same name above, so a handler attached to
        /// ItemCheck gets the ListItem the control passes to ListViewEvents.ItemCheck.
        /// </summary>
        event ListViewEvents_ItemCheckEventHandler ItemCheck;
        event ListViewEvents_OLEDragDropEventHandler OLEDragDrop;
        event ListViewEvents_OLEDragOverEventHandler OLEDragOver;
        event ListViewEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event ListViewEvents_OLESetDataEventHandler OLESetData;
        event ListViewEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event ListViewEvents_OLEStartDragEventHandler OLEStartDrag;
        event ListViewEvents_DblClickEventHandler DblClick;
        event ListViewEvents_ClickEventHandler Click;
        event ListViewEvents_MouseUpEventHandler MouseUp;
        event ListViewEvents_MouseMoveEventHandler MouseMove;
        event ListViewEvents_MouseDownEventHandler MouseDown;
        event ListViewEvents_KeyPressEventHandler KeyPress;
        event ListViewEvents_KeyUpEventHandler KeyUp;
        event ListViewEvents_KeyDownEventHandler KeyDown;
        event ListViewEvents_ItemClickEventHandler ItemClick;
        event ListViewEvents_ColumnClickEventHandler ColumnClick;
        event ListViewEvents_AfterLabelEditEventHandler AfterLabelEdit;
        event ListViewEvents_BeforeLabelEditEventHandler BeforeLabelEdit;
    }

    internal sealed partial class ListViewEvents_EventProvider : ListViewEvents_Event {
        /// <summary>
        /// These are explicit implementations, so the events are reachable only through a
        /// ListViewEvents_Event reference. Each accessor does nothing but hand the delegate to the
        /// provider's add_ or remove_ method for that event.
        /// </summary>
        event ListViewEvents_ItemCheckEventHandler ListViewEvents_Event.ItemCheck {
            add { this.add_ItemCheck(value); }
            remove { this.remove_ItemCheck(value); }
        }

        event ListViewEvents_OLEDragDropEventHandler ListViewEvents_Event.OLEDragDrop {
            add { this.add_OLEDragDrop(value); }
            remove { this.remove_OLEDragDrop(value); }
        }

        event ListViewEvents_OLEDragOverEventHandler ListViewEvents_Event.OLEDragOver {
            add { this.add_OLEDragOver(value); }
            remove { this.remove_OLEDragOver(value); }
        }

        event ListViewEvents_OLECompleteDragEventHandler ListViewEvents_Event.OLECompleteDrag {
            add { this.add_OLECompleteDrag(value); }
            remove { this.remove_OLECompleteDrag(value); }
        }

        event ListViewEvents_OLESetDataEventHandler ListViewEvents_Event.OLESetData {
            add { this.add_OLESetData(value); }
            remove { this.remove_OLESetData(value); }
        }

        event ListViewEvents_OLEGiveFeedbackEventHandler ListViewEvents_Event.OLEGiveFeedback {
            add { this.add_OLEGiveFeedback(value); }
            remove { this.remove_OLEGiveFeedback(value); }
        }

        event ListViewEvents_OLEStartDragEventHandler ListViewEvents_Event.OLEStartDrag {
            add { this.add_OLEStartDrag(value); }
            remove { this.remove_OLEStartDrag(value); }
        }

        event ListViewEvents_DblClickEventHandler ListViewEvents_Event.DblClick {
            add { this.add_DblClick(value); }
            remove { this.remove_DblClick(value); }
        }

        event ListViewEvents_ClickEventHandler ListViewEvents_Event.Click {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        event ListViewEvents_MouseUpEventHandler ListViewEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event ListViewEvents_MouseMoveEventHandler ListViewEvents_Event.MouseMove {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        event ListViewEvents_MouseDownEventHandler ListViewEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event ListViewEvents_KeyPressEventHandler ListViewEvents_Event.KeyPress {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event ListViewEvents_KeyUpEventHandler ListViewEvents_Event.KeyUp {
            add { this.add_KeyUp(value); }
            remove { this.remove_KeyUp(value); }
        }

        event ListViewEvents_KeyDownEventHandler ListViewEvents_Event.KeyDown {
            add { this.add_KeyDown(value); }
            remove { this.remove_KeyDown(value); }
        }

        event ListViewEvents_ItemClickEventHandler ListViewEvents_Event.ItemClick {
            add { this.add_ItemClick(value); }
            remove { this.remove_ItemClick(value); }
        }

        event ListViewEvents_ColumnClickEventHandler ListViewEvents_Event.ColumnClick {
            add { this.add_ColumnClick(value); }
            remove { this.remove_ColumnClick(value); }
        }

        event ListViewEvents_AfterLabelEditEventHandler ListViewEvents_Event.AfterLabelEdit {
            add { this.add_AfterLabelEdit(value); }
            remove { this.remove_AfterLabelEdit(value); }
        }

        /// <summary>
        /// Adding an event means adding a method to ListViewEvents, a delegate type, a field and a
        /// forwarding method on the sink helper, an event on ListViewEvents_Event and an accessor
        /// pair like this one.
        /// </summary>
        event ListViewEvents_BeforeLabelEditEventHandler ListViewEvents_Event.BeforeLabelEdit {
            add { this.add_BeforeLabelEdit(value); }
            remove { this.remove_BeforeLabelEdit(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~ListViewEvents_EventProvider() {
            // Locks the provider itself, so code that locks the same object cannot change the list
            // or the connection point while the loop runs. The finally block releases the lock
            // even if Unadvise throws.
            Monitor.Enter(this);
            try {
                // After a completed run the connection point is null, so a later run skips the
                // loop and never touches the list it set to null.
                if (this.m_ConnectionPoint != null) {
                    // Count is read once before the loop. With two helpers listed, Unadvise is
                    // called for index 0 and then index 1.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        // The list is indexed and cast, so every element must be a
                        // ListViewEvents_SinkHelper or the cast throws InvalidCastException.
                        ListViewEvents_SinkHelper helper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Unadvise identifies the sink by the cookie that Advise returned, so each
                        // listed helper's m_dwCookie must hold that value. If Unadvise throws, the
                        // remaining helpers stay advised and neither field is cleared.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Clearing the connection point marks cleanup as done for the null check
                    // above. Clearing the list drops the provider's references to its helpers.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
    }
}
