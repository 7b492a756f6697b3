/*
 * Routes the outgoing events of a COM control to .NET handlers. The control calls IToolbarEvents
 * methods on each advised sink; IToolbarEvents_SinkHelper implements them and holds one public
 * delegate field per method, which its callbacks invoke when set. Subscription goes through
 * IToolbarEvents_Event, whose explicit events in IToolbarEvents_EventProvider hand every handler
 * to the provider's add_ and remove_ methods. The state these pieces share is the provider's
 * connection point and its list of helpers, each carrying the cookie that the finalizer later
 * passes to Unadvise while holding a lock on the provider.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib {
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that IToolbarEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("66833FE5-8583-11D1-B16A-00C0F0283628")]
    public interface IToolbarEvents {
        /// <summary>
        /// Button and ButtonMenu arrive by value: the sink gets the reference the control passed
        /// but cannot swap in another object for the control to see.
        /// </summary>
        void ButtonDropDown(MSComctlLib.Button Button);
        void ButtonMenuClick(MSComctlLib.ButtonMenu ButtonMenu);
        /// <summary>
        /// No DispId or InterfaceType attribute is given, so the COM layout the runtime builds
        /// follows declaration order and moving a method shifts the ones after it. Data, Effect,
        /// Button, Shift, x and y are all by reference and go back to the control with whatever the
        /// sink leaves in them.
        /// </summary>
        void OLEDragDrop(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
        void OLEDragOver(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
        /// <summary>
        /// OLECompleteDrag and OLEGiveFeedback also take Effect by reference; OLEGiveFeedback adds
        /// DefaultCursors, a bool the sink may change.
        /// </summary>
        void OLECompleteDrag(ref int Effect);
        void OLESetData(ref MSComctlLib.DataObject Data, ref short DataFormat);
        void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
        void OLEStartDrag(ref MSComctlLib.DataObject Data, ref int AllowedEffects);
        /// <summary>
        /// DblClick, Click and Change carry no arguments, so a sink learns only that the event
        /// happened.
        /// </summary>
        void DblClick();
        /// <summary>
        /// Mouse coordinates are int and by value here, while the OLE drag events use float
        /// by-reference x and y.
        /// </summary>
        void MouseUp(short Button, short Shift, int x, int y);
        void MouseMove(short Button, short Shift, int x, int y);
        void MouseDown(short Button, short Shift, int x, int y);
        void Click();
        void Change();
        void ButtonClick(MSComctlLib.Button Button);
    }

    /// <summary>
    /// Every delegate mirrors the interface method of the same name, ref modifiers and all, so the
    /// sink helper can hand its own arguments straight to it.
    /// </summary>
    public delegate void IToolbarEvents_ButtonDropDownEventHandler(MSComctlLib.Button Button);
    public delegate void IToolbarEvents_ButtonMenuClickEventHandler(MSComctlLib.ButtonMenu ButtonMenu);
    public delegate void IToolbarEvents_OLEDragDropEventHandler(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
    public delegate void IToolbarEvents_OLEDragOverEventHandler(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
    public delegate void IToolbarEvents_OLECompleteDragEventHandler(ref int Effect);
    public delegate void IToolbarEvents_OLESetDataEventHandler(ref MSComctlLib.DataObject Data, ref short DataFormat);
    public delegate void IToolbarEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
    public delegate void IToolbarEvents_OLEStartDragEventHandler(ref MSComctlLib.DataObject Data, ref int AllowedEffects);
    public delegate void IToolbarEvents_DblClickEventHandler();
    public delegate void IToolbarEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
    public delegate void IToolbarEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
    public delegate void IToolbarEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);
    public delegate void IToolbarEvents_ClickEventHandler();
    public delegate void IToolbarEvents_ChangeEventHandler();
    public delegate void IToolbarEvents_ButtonClickEventHandler(MSComctlLib.Button Button);

    internal sealed partial class IToolbarEvents_SinkHelper : IToolbarEvents {
        /// <summary>
        /// One public field per IToolbarEvents method, holding the handler its callback runs; a
        /// null field makes that callback do nothing.
        /// </summary>
        public IToolbarEvents_ButtonDropDownEventHandler m_ButtonDropDownDelegate;
        public IToolbarEvents_ButtonMenuClickEventHandler m_ButtonMenuClickDelegate;
        public IToolbarEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public IToolbarEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public IToolbarEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public IToolbarEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public IToolbarEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public IToolbarEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public IToolbarEvents_DblClickEventHandler m_DblClickDelegate;
        public IToolbarEvents_MouseUpEventHandler m_MouseUpDelegate;
        public IToolbarEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public IToolbarEvents_MouseDownEventHandler m_MouseDownDelegate;
        public IToolbarEvents_ClickEventHandler m_ClickDelegate;
        public IToolbarEvents_ChangeEventHandler m_ChangeDelegate;
        public IToolbarEvents_ButtonClickEventHandler m_ButtonClickDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates IToolbarEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(IToolbarEvents), typeof(IToolbarEvents_EventProvider))]
    public interface IToolbarEvents_Event {
        /// <summary>
        /// Event types match the delegates above one for one, so a handler added here has the
        /// signature the sink helper invokes it with.
        /// </summary>
        event IToolbarEvents_ButtonDropDownEventHandler ButtonDropDown;
        event IToolbarEvents_ButtonMenuClickEventHandler ButtonMenuClick;
        event IToolbarEvents_OLEDragDropEventHandler OLEDragDrop;
        event IToolbarEvents_OLEDragOverEventHandler OLEDragOver;
        event IToolbarEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event IToolbarEvents_OLESetDataEventHandler OLESetData;
        event IToolbarEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event IToolbarEvents_OLEStartDragEventHandler OLEStartDrag;
        event IToolbarEvents_DblClickEventHandler DblClick;
        event IToolbarEvents_MouseUpEventHandler MouseUp;
        event IToolbarEvents_MouseMoveEventHandler MouseMove;
        event IToolbarEvents_MouseDownEventHandler MouseDown;
        event IToolbarEvents_ClickEventHandler Click;
        event IToolbarEvents_ChangeEventHandler Change;
        event IToolbarEvents_ButtonClickEventHandler ButtonClick;
    }

    internal sealed partial class IToolbarEvents_EventProvider : IToolbarEvents_Event {
        /// <summary>
        /// Explicit implementation hides these events unless the provider is seen as
        /// IToolbarEvents_Event; each accessor only forwards the handler to add_ButtonDropDown or
        /// remove_ButtonDropDown, and every event below follows the same pattern with its own pair.
        /// </summary>
        event IToolbarEvents_ButtonDropDownEventHandler IToolbarEvents_Event.ButtonDropDown {
            add { this.add_ButtonDropDown(value); }
            remove { this.remove_ButtonDropDown(value); }
        }

        event IToolbarEvents_ButtonMenuClickEventHandler IToolbarEvents_Event.ButtonMenuClick {
            add { this.add_ButtonMenuClick(value); }
            remove { this.remove_ButtonMenuClick(value); }
        }

        event IToolbarEvents_OLEDragDropEventHandler IToolbarEvents_Event.OLEDragDrop {
            add { this.add_OLEDragDrop(value); }
            remove { this.remove_OLEDragDrop(value); }
        }

        event IToolbarEvents_OLEDragOverEventHandler IToolbarEvents_Event.OLEDragOver {
            add { this.add_OLEDragOver(value); }
            remove { this.remove_OLEDragOver(value); }
        }

        event IToolbarEvents_OLECompleteDragEventHandler IToolbarEvents_Event.OLECompleteDrag {
            add { this.add_OLECompleteDrag(value); }
            remove { this.remove_OLECompleteDrag(value); }
        }

        event IToolbarEvents_OLESetDataEventHandler IToolbarEvents_Event.OLESetData {
            add { this.add_OLESetData(value); }
            remove { this.remove_OLESetData(value); }
        }

        event IToolbarEvents_OLEGiveFeedbackEventHandler IToolbarEvents_Event.OLEGiveFeedback {
            add { this.add_OLEGiveFeedback(value); }
            remove { this.remove_OLEGiveFeedback(value); }
        }

        event IToolbarEvents_OLEStartDragEventHandler IToolbarEvents_Event.OLEStartDrag {
            add { this.add_OLEStartDrag(value); }
            remove { this.remove_OLEStartDrag(value); }
        }

        event IToolbarEvents_DblClickEventHandler IToolbarEvents_Event.DblClick {
            add { this.add_DblClick(value); }
            remove { this.remove_DblClick(value); }
        }

        event IToolbarEvents_MouseUpEventHandler IToolbarEvents_Event.MouseUp {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event IToolbarEvents_MouseMoveEventHandler IToolbarEvents_Event.MouseMove {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        event IToolbarEvents_MouseDownEventHandler IToolbarEvents_Event.MouseDown {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event IToolbarEvents_ClickEventHandler IToolbarEvents_Event.Click {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        event IToolbarEvents_ChangeEventHandler IToolbarEvents_Event.Change {
            add { this.add_Change(value); }
            remove { this.remove_Change(value); }
        }

        event IToolbarEvents_ButtonClickEventHandler IToolbarEvents_Event.ButtonClick {
            add { this.add_ButtonClick(value); }
            remove { this.remove_ButtonClick(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~IToolbarEvents_EventProvider() {
            // Taking the provider's monitor means no other code that locks this object can change
            // the list or the connection point while it is walked.
            Monitor.Enter(this);
            try {
                // A run that completes clears this field, so any later run finds it null and skips
                // the loop.
                if (this.m_ConnectionPoint != null) {
                    // Count is taken once; the list is dereferenced without a check, so it has to
                    // be non-null whenever the connection point is.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        // Each element is cast to IToolbarEvents_SinkHelper; any other object
                        // throws InvalidCastException and leaves the remaining helpers advised.
                        IToolbarEvents_SinkHelper helper = (IToolbarEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Unadvise gets the cookie kept on that helper. An exception here ends the
                        // loop early and skips the clearing below, though the finally still
                        // releases the lock.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Releases this provider's hold on the connection point and on the helpers;
                    // the list is dropped, not emptied.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                // Reached on every exit from the try, so the monitor entered above is always
                // released.
                Monitor.Exit(this);
            }
        }
    }
}
