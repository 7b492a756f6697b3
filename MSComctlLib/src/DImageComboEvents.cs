/*
 * Connects .NET handlers to the image combo control's outgoing COM events. A caller casts the
 * control to DImageComboEvents_Event, and the ComEventInterface attribute makes the runtime create
 * DImageComboEvents_EventProvider, whose explicit event accessors hand each handler to the
 * matching add_ or remove_ method. DImageComboEvents_SinkHelper implements DImageComboEvents and
 * keeps one delegate field per event. The provider lists such helpers, each with the cookie of its
 * connection. The finalizer walks that list under a lock on the provider and unadvises each helper
 * before it clears the connection point and the list.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib {
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that DImageComboEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("DD9DA665-8594-11D1-B16A-00C0F0283628")]
    public interface DImageComboEvents {
        /// <summary>
        /// Every ref parameter crosses to the sink by reference, so a value the sink writes to
        /// Effect, Button, Shift, x or y is written back to the control when the call returns.
        /// </summary>
        void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
        void OLEDragOver(ref DataObject Data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
        void OLECompleteDrag(ref int Effect);
        void OLESetData(ref DataObject Data, ref short DataFormat);
        void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
        void OLEStartDrag(ref DataObject Data, ref int AllowedEffects);
        /// <summary>
        /// KeyPress takes KeyAscii by ref, so a sink can replace the key code the control sees
        /// after the call. KeyUp and KeyDown take KeyCode and Shift by value, so changes to them
        /// stay inside the handler.
        /// </summary>
        void KeyPress(ref short KeyAscii);
        void KeyUp(short KeyCode, short Shift);
        void KeyDown(short KeyCode, short Shift);
        /// <summary>
        /// Click, Dropdown and Change carry no arguments and return nothing, so the call itself is
        /// all a handler gets.
        /// </summary>
        void Click();
        void Dropdown();
        void Change();
    }

    /// <summary>
    /// Each delegate repeats its interface method's parameter list, ref modifiers included. A sink
    /// can therefore pass the control's arguments to a handler one to one, and a value the handler
    /// assigns to a ref parameter reaches the same variable.
    /// </summary>
    public delegate void DImageComboEvents_OLEDragDropEventHandler(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
    public delegate void DImageComboEvents_OLEDragOverEventHandler(ref DataObject Data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
    public delegate void DImageComboEvents_OLECompleteDragEventHandler(ref int Effect);
    public delegate void DImageComboEvents_OLESetDataEventHandler(ref DataObject Data, ref short DataFormat);
    public delegate void DImageComboEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
    public delegate void DImageComboEvents_OLEStartDragEventHandler(ref DataObject Data, ref int AllowedEffects);
    public delegate void DImageComboEvents_KeyPressEventHandler(ref short KeyAscii);
    public delegate void DImageComboEvents_KeyUpEventHandler(short KeyCode, short Shift);
    public delegate void DImageComboEvents_KeyDownEventHandler(short KeyCode, short Shift);
    public delegate void DImageComboEvents_ClickEventHandler();
    public delegate void DImageComboEvents_DropdownEventHandler();
    public delegate void DImageComboEvents_ChangeEventHandler();

    internal sealed partial class DImageComboEvents_SinkHelper : DImageComboEvents {
        /// <summary>
        /// One field per event, named after it. A field stays null until a handler is assigned, and
        /// its delegate type fixes the signature the control's call is forwarded with.
        /// </summary>
        public DImageComboEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public DImageComboEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public DImageComboEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public DImageComboEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public DImageComboEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public DImageComboEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public DImageComboEvents_KeyPressEventHandler m_KeyPressDelegate;
        public DImageComboEvents_KeyUpEventHandler m_KeyUpDelegate;
        public DImageComboEvents_KeyDownEventHandler m_KeyDownDelegate;
        public DImageComboEvents_ClickEventHandler m_ClickDelegate;
        public DImageComboEvents_DropdownEventHandler m_DropdownDelegate;
        public DImageComboEvents_ChangeEventHandler m_ChangeDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates DImageComboEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(DImageComboEvents), typeof(DImageComboEvents_EventProvider))]
    public interface DImageComboEvents_Event {
        /// <summary>
        /// Twelve events whose names and delegate types mirror DImageComboEvents method for method.
        /// Callers subscribe here, not on the provider class.
        /// </summary>
        event DImageComboEvents_OLEDragDropEventHandler OLEDragDrop;
        event DImageComboEvents_OLEDragOverEventHandler OLEDragOver;
        event DImageComboEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event DImageComboEvents_OLESetDataEventHandler OLESetData;
        event DImageComboEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event DImageComboEvents_OLEStartDragEventHandler OLEStartDrag;
        event DImageComboEvents_KeyPressEventHandler KeyPress;
        event DImageComboEvents_KeyUpEventHandler KeyUp;
        event DImageComboEvents_KeyDownEventHandler KeyDown;
        event DImageComboEvents_ClickEventHandler Click;
        event DImageComboEvents_DropdownEventHandler Dropdown;
        event DImageComboEvents_ChangeEventHandler Change;
    }

    internal sealed partial class DImageComboEvents_EventProvider : DImageComboEvents_Event {
        /// <summary>
        /// These events are implemented explicitly, so they exist only through a
        /// DImageComboEvents_Event reference. The accessors take no lock of their own; each passes
        /// the handler unchanged to the add_ or remove_ method with the same event name.
        /// </summary>
        event DImageComboEvents_OLEDragDropEventHandler DImageComboEvents_Event.OLEDragDrop {
            add { this.add_OLEDragDrop(value); }
            remove { this.remove_OLEDragDrop(value); }
        }

        event DImageComboEvents_OLEDragOverEventHandler DImageComboEvents_Event.OLEDragOver {
            add { this.add_OLEDragOver(value); }
            remove { this.remove_OLEDragOver(value); }
        }

        event DImageComboEvents_OLECompleteDragEventHandler DImageComboEvents_Event.OLECompleteDrag {
            add { this.add_OLECompleteDrag(value); }
            remove { this.remove_OLECompleteDrag(value); }
        }

        event DImageComboEvents_OLESetDataEventHandler DImageComboEvents_Event.OLESetData {
            add { this.add_OLESetData(value); }
            remove { this.remove_OLESetData(value); }
        }

        event DImageComboEvents_OLEGiveFeedbackEventHandler DImageComboEvents_Event.OLEGiveFeedback {
            add { this.add_OLEGiveFeedback(value); }
            remove { this.remove_OLEGiveFeedback(value); }
        }

        event DImageComboEvents_OLEStartDragEventHandler DImageComboEvents_Event.OLEStartDrag {
            add { this.add_OLEStartDrag(value); }
            remove { this.remove_OLEStartDrag(value); }
        }

        event DImageComboEvents_KeyPressEventHandler DImageComboEvents_Event.KeyPress {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event DImageComboEvents_KeyUpEventHandler DImageComboEvents_Event.KeyUp {
            add { this.add_KeyUp(value); }
            remove { this.remove_KeyUp(value); }
        }

        event DImageComboEvents_KeyDownEventHandler DImageComboEvents_Event.KeyDown {
            add { this.add_KeyDown(value); }
            remove { this.remove_KeyDown(value); }
        }

        event DImageComboEvents_ClickEventHandler DImageComboEvents_Event.Click {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        event DImageComboEvents_DropdownEventHandler DImageComboEvents_Event.Dropdown {
            add { this.add_Dropdown(value); }
            remove { this.remove_Dropdown(value); }
        }

        event DImageComboEvents_ChangeEventHandler DImageComboEvents_Event.Change {
            add { this.add_Change(value); }
            remove { this.remove_Change(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~DImageComboEvents_EventProvider() {
            // Holds the provider's monitor for the whole teardown, so any other code that locks on
            // this provider waits until the helpers are unadvised and both fields are null.
            Monitor.Enter(this);
            try {
                // A null connection point leaves nothing to unadvise. Because both fields are
                // cleared at the end, a second run of this code finds null here and does nothing.
                if (this.m_ConnectionPoint != null) {
                    // The count is read once. Every entry must be a DImageComboEvents_SinkHelper;
                    // any other type makes the cast throw, and then later entries keep their
                    // connection and both fields stay set.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        DImageComboEvents_SinkHelper helper = (DImageComboEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Each helper's cookie names its own connection, so every listed helper
                        // gets one Unadvise call. With three helpers listed, the control gets
                        // three calls, one per cookie.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // The fields are cleared only after the loop, so a throw inside it leaves the
                    // connection point and list in place and helpers still connected stay tracked.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                // Runs even when the cast or Unadvise throws, so the monitor taken above is
                // released.
                Monitor.Exit(this);
            }
        }
    }
}
