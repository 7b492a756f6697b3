/*
 * Carries the slider control's COM events to .NET handlers. A caller casts the control to
 * ISliderEvents_Event, and the runtime then creates ISliderEvents_EventProvider, whose explicit
 * event accessors pass each handler to an add_ or remove_ method. ISliderEvents_SinkHelper
 * implements ISliderEvents and holds one delegate per event. When the provider is finalized, it
 * locks itself, unadvises every listed helper by its cookie, and then drops the connection point
 * and the helper list.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib {
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that ISliderEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("F08DF953-8592-11D1-B16A-00C0F0283628")]
    public interface ISliderEvents {
        /// <summary>
        /// The drag and drop methods pass everything by ref, with X and Y as float. A value a sink
        /// writes, such as a changed Effect, goes back to the control when the call returns.
        /// </summary>
        void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float X, ref float Y);
        void OLEDragOver(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float X, ref float Y, ref short State);
        void OLECompleteDrag(ref int Effect);
        void OLESetData(ref DataObject Data, ref short DataFormat);
        void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
        void OLEStartDrag(ref DataObject Data, ref int AllowedEffects);
        /// <summary>
        /// Change and Scroll take no arguments, so a handler receives only the fact that the event
        /// fired.
        /// </summary>
        void Change();
        void Scroll();
        /// <summary>
        /// The mouse events pass Button, Shift, X and Y by value, as short and int. Nothing a
        /// handler assigns to them returns to the control.
        /// </summary>
        void MouseUp(short Button, short Shift, int X, int Y);
        void MouseMove(short Button, short Shift, int X, int Y);
        void MouseDown(short Button, short Shift, int X, int Y);
        /// <summary>
        /// KeyUp and KeyDown take KeyCode by ref but Shift by value, and KeyPress takes KeyAscii by
        /// ref. A sink can therefore alter the key value the control reads back, but not the shift
        /// state.
        /// </summary>
        void KeyUp(ref short KeyCode, short Shift);
        void KeyPress(ref short KeyAscii);
        void KeyDown(ref short KeyCode, short Shift);
        void Click();
    }

    /// <summary>
    /// Fifteen delegates, each copying the parameter list and ref modifiers of one ISliderEvents
    /// method, so a handler sees the same arguments and can write the same ref values.
    /// </summary>
    public delegate void ISliderEvents_OLEDragDropEventHandler(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float X, ref float Y);
    public delegate void ISliderEvents_OLEDragOverEventHandler(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float X, ref float Y, ref short State);
    public delegate void ISliderEvents_OLECompleteDragEventHandler(ref int Effect);
    public delegate void ISliderEvents_OLESetDataEventHandler(ref DataObject Data, ref short DataFormat);
    public delegate void ISliderEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
    public delegate void ISliderEvents_OLEStartDragEventHandler(ref DataObject Data, ref int AllowedEffects);
    public delegate void ISliderEvents_ChangeEventHandler();
    public delegate void ISliderEvents_ScrollEventHandler();
    public delegate void ISliderEvents_MouseUpEventHandler(short Button, short Shift, int X, int Y);
    public delegate void ISliderEvents_MouseMoveEventHandler(short Button, short Shift, int X, int Y);
    public delegate void ISliderEvents_MouseDownEventHandler(short Button, short Shift, int X, int Y);
    public delegate void ISliderEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
    public delegate void ISliderEvents_KeyPressEventHandler(ref short KeyAscii);
    public delegate void ISliderEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
    public delegate void ISliderEvents_ClickEventHandler();

    internal sealed partial class ISliderEvents_SinkHelper : ISliderEvents {
        /// <summary>
        /// One delegate per event, fifteen in all, matching the interface. Each is null until a
        /// handler is stored, and the field's type decides which handlers fit.
        /// </summary>
        public ISliderEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public ISliderEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public ISliderEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public ISliderEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public ISliderEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public ISliderEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public ISliderEvents_ChangeEventHandler m_ChangeDelegate;
        public ISliderEvents_ScrollEventHandler m_ScrollDelegate;
        public ISliderEvents_MouseUpEventHandler m_MouseUpDelegate;
        public ISliderEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public ISliderEvents_MouseDownEventHandler m_MouseDownDelegate;
        public ISliderEvents_KeyUpEventHandler m_KeyUpDelegate;
        public ISliderEvents_KeyPressEventHandler m_KeyPressDelegate;
        public ISliderEvents_KeyDownEventHandler m_KeyDownDelegate;
        public ISliderEvents_ClickEventHandler m_ClickDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates ISliderEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(ISliderEvents), typeof(ISliderEvents_EventProvider))]
    public interface ISliderEvents_Event {
        /// <summary>
        /// Fifteen events, in the same order as the ISliderEvents methods. Callers add and remove
        /// handlers through this interface, not through the provider class.
        /// </summary>
        event ISliderEvents_OLEDragDropEventHandler OLEDragDrop;
        event ISliderEvents_OLEDragOverEventHandler OLEDragOver;
        event ISliderEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event ISliderEvents_OLESetDataEventHandler OLESetData;
        event ISliderEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event ISliderEvents_OLEStartDragEventHandler OLEStartDrag;
        event ISliderEvents_ChangeEventHandler Change;
        event ISliderEvents_ScrollEventHandler Scroll;
        event ISliderEvents_MouseUpEventHandler MouseUp;
        event ISliderEvents_MouseMoveEventHandler MouseMove;
        event ISliderEvents_MouseDownEventHandler MouseDown;
        event ISliderEvents_KeyUpEventHandler KeyUp;
        event ISliderEvents_KeyPressEventHandler KeyPress;
        event ISliderEvents_KeyDownEventHandler KeyDown;
        event ISliderEvents_ClickEventHandler Click;
    }

    internal sealed partial class ISliderEvents_EventProvider : ISliderEvents_Event {
        /// <summary>
        /// Explicit implementation means these events are reachable only through
        /// ISliderEvents_Event. Add and remove just forward the handler to the add_ or remove_
        /// method named after the event; no lock is taken at this level.
        /// </summary>
        event ISliderEvents_OLEDragDropEventHandler ISliderEvents_Event.OLEDragDrop {
            add { this.add_OLEDragDrop(value); }
            remove { this.remove_OLEDragDrop(value); }
        }

        event ISliderEvents_OLEDragOverEventHandler ISliderEvents_Event.OLEDragOver {
            add { this.add_OLEDragOver(value); }
            remove { this.remove_OLEDragOver(value); }
        }

        event ISliderEvents_OLECompleteDragEventHandler ISliderEvents_Event.OLECompleteDrag {
            add { this.add_OLECompleteDrag(value); }
            remove { this.remove_OLECompleteDrag(value); }
        }

        event ISliderEvents_OLESetDataEventHandler ISliderEvents_Event.OLESetData {
            add { this.add_OLESetData(value); }
            remove { this.remove_OLESetData(value); }
        }

        event ISliderEvents_OLEGiveFeedbackEventHandler ISliderEvents_Event.OLEGiveFeedback {
            add { this.add_OLEGiveFeedback(value); }
            remove { this.remove_OLEGiveFeedback(value); }
        }

        event ISliderEvents_OLEStartDragEventHandler ISliderEvents_Event.OLEStartDrag {
            add { this.add_OLEStartDrag(value); }
            remove { this.remove_OLEStartDrag(value); }
        }

        event ISliderEvents_ChangeEventHandler ISliderEvents_Event.Change {
            add { this.add_Change(value); }
            remove { this.remove_Change(value); }
        }

        event ISliderEvents_ScrollEventHandler ISliderEvents_Event.Scroll {
            add { this.add_Scroll(value); }
            remove { this.remove_Scroll(value); }
        }

        event ISliderEvents_MouseUpEventHandler ISliderEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event ISliderEvents_MouseMoveEventHandler ISliderEvents_Event.MouseMove {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        event ISliderEvents_MouseDownEventHandler ISliderEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event ISliderEvents_KeyUpEventHandler ISliderEvents_Event.KeyUp {
            add { this.add_KeyUp(value); }
            remove { this.remove_KeyUp(value); }
        }

        event ISliderEvents_KeyPressEventHandler ISliderEvents_Event.KeyPress {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event ISliderEvents_KeyDownEventHandler ISliderEvents_Event.KeyDown {
            add { this.add_KeyDown(value); }
            remove { this.remove_KeyDown(value); }
        }

        /// <summary>
        /// Click is the last pair. Each event has five pieces: the interface method, the delegate,
        /// the sink field, the event and this pair. Keeping them in the same name and signature is
        /// what lets a subscription reach the control's call.
        /// </summary>
        event ISliderEvents_ClickEventHandler ISliderEvents_Event.Click {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~ISliderEvents_EventProvider() {
            // Takes the provider's monitor before the try. If Enter throws, the finally does not
            // run, so Exit is never called without the lock held.
            Monitor.Enter(this);
            try {
                // There is nothing to do when the connection point is null. Since it is set to
                // null at the end, a second run stops here.
                if (this.m_ConnectionPoint != null) {
                    // Reads the count once. The list must hold only ISliderEvents_SinkHelper
                    // entries, because any other type makes the cast throw.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ISliderEvents_SinkHelper helper = (ISliderEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Calling Unadvise with a helper's own cookie ends only that helper's
                        // connection. For four listed helpers, the loop makes four calls with four
                        // cookies.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Cleared after the loop finishes, so a throw from Unadvise leaves the
                    // connection point and list set as they were.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                // Releases the monitor whether the teardown finishes or throws.
                Monitor.Exit(this);
            }
        }
    }
}
