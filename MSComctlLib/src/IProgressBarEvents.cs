/*
 * Routes the progress bar control's COM events to .NET handlers. Casting the control to
 * IProgressBarEvents_Event makes the runtime create IProgressBarEvents_EventProvider through the
 * ComEventInterface attribute, and its explicit accessors pass each handler on to an add_ or
 * remove_ method. Sink helpers implement IProgressBarEvents with one delegate field per event.
 * When the provider's finalizer runs, it locks the provider and unadvises each helper by its own
 * cookie.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib
{
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that IProgressBarEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("35053A21-8589-11D1-B16A-00C0F0283628")]
    public interface IProgressBarEvents
    {
        /// <summary>
        /// The six OLE methods take every argument by ref, so values a sink assigns, such as a new
        /// Effect, are written back to the control. Their coordinates are float.
        /// </summary>
        void OLEDragDrop(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
        void OLEDragOver(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
        void OLECompleteDrag(ref int Effect);
        void OLESetData(ref MSComctlLib.DataObject Data, ref short DataFormat);
        void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
        void OLEStartDrag(ref MSComctlLib.DataObject Data, ref int AllowedEffects);
        void Click();
        /// <summary>
        /// The mouse methods take all four arguments by value and give the position as int, unlike
        /// the float x and y of the drag methods. A handler's changes to these arguments stay
        /// local.
        /// </summary>
        void MouseUp(short Button, short Shift, int x, int y);
        void MouseMove(short Button, short Shift, int x, int y);
        void MouseDown(short Button, short Shift, int x, int y);
    }

    /// <summary>
    /// Ten delegates, one per interface method, each with the same parameters and ref modifiers, so
    /// every event can carry the control's arguments to a handler and back unchanged.
    /// </summary>
    public delegate void IProgressBarEvents_OLEDragDropEventHandler(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
    public delegate void IProgressBarEvents_OLEDragOverEventHandler(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
    public delegate void IProgressBarEvents_OLECompleteDragEventHandler(ref int Effect);
    public delegate void IProgressBarEvents_OLESetDataEventHandler(ref MSComctlLib.DataObject Data, ref short DataFormat);
    public delegate void IProgressBarEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
    public delegate void IProgressBarEvents_OLEStartDragEventHandler(ref MSComctlLib.DataObject Data, ref int AllowedEffects);
    public delegate void IProgressBarEvents_ClickEventHandler();
    public delegate void IProgressBarEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
    public delegate void IProgressBarEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
    public delegate void IProgressBarEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);

    internal sealed partial class IProgressBarEvents_SinkHelper : IProgressBarEvents
    {
        /// <summary>
        /// Handler slots, one per event. Each is null until assigned and must match the delegate
        /// type of the event whose name it carries.
        /// </summary>
        public IProgressBarEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public IProgressBarEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public IProgressBarEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public IProgressBarEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public IProgressBarEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public IProgressBarEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public IProgressBarEvents_ClickEventHandler m_ClickDelegate;
        public IProgressBarEvents_MouseUpEventHandler m_MouseUpDelegate;
        public IProgressBarEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public IProgressBarEvents_MouseDownEventHandler m_MouseDownDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates IProgressBarEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(IProgressBarEvents), typeof(IProgressBarEvents_EventProvider))]
    public interface IProgressBarEvents_Event
    {
        /// <summary>
        /// Ten events, one per IProgressBarEvents method and in the same order, each typed by the
        /// delegate of the same name.
        /// </summary>
        event IProgressBarEvents_OLEDragDropEventHandler OLEDragDrop;
        event IProgressBarEvents_OLEDragOverEventHandler OLEDragOver;
        event IProgressBarEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event IProgressBarEvents_OLESetDataEventHandler OLESetData;
        event IProgressBarEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event IProgressBarEvents_OLEStartDragEventHandler OLEStartDrag;
        event IProgressBarEvents_ClickEventHandler Click;
        event IProgressBarEvents_MouseUpEventHandler MouseUp;
        event IProgressBarEvents_MouseMoveEventHandler MouseMove;
        event IProgressBarEvents_MouseDownEventHandler MouseDown;
    }

    internal sealed partial class IProgressBarEvents_EventProvider : IProgressBarEvents_Event
    {
        /// <summary>
        /// Explicit implementation keeps these events off the provider's own surface. Each accessor
        /// only forwards the handler to its add_ or remove_ counterpart and takes no lock itself.
        /// </summary>
        event IProgressBarEvents_OLEDragDropEventHandler IProgressBarEvents_Event.OLEDragDrop
        {
            add { this.add_OLEDragDrop(value); }
            remove { this.remove_OLEDragDrop(value); }
        }

        event IProgressBarEvents_OLEDragOverEventHandler IProgressBarEvents_Event.OLEDragOver
        {
            add { this.add_OLEDragOver(value); }
            remove { this.remove_OLEDragOver(value); }
        }

        event IProgressBarEvents_OLECompleteDragEventHandler IProgressBarEvents_Event.OLECompleteDrag
        {
            add { this.add_OLECompleteDrag(value); }
            remove { this.remove_OLECompleteDrag(value); }
        }

        event IProgressBarEvents_OLESetDataEventHandler IProgressBarEvents_Event.OLESetData
        {
            add { this.add_OLESetData(value); }
            remove { this.remove_OLESetData(value); }
        }

        event IProgressBarEvents_OLEGiveFeedbackEventHandler IProgressBarEvents_Event.OLEGiveFeedback
        {
            add { this.add_OLEGiveFeedback(value); }
            remove { this.remove_OLEGiveFeedback(value); }
        }

        event IProgressBarEvents_OLEStartDragEventHandler IProgressBarEvents_Event.OLEStartDrag
        {
            add { this.add_OLEStartDrag(value); }
            remove { this.remove_OLEStartDrag(value); }
        }

        event IProgressBarEvents_ClickEventHandler IProgressBarEvents_Event.Click
        {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        event IProgressBarEvents_MouseUpEventHandler IProgressBarEvents_Event.MouseUp
        {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event IProgressBarEvents_MouseMoveEventHandler IProgressBarEvents_Event.MouseMove
        {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        /// <summary>
        /// MouseDown is the last forwarding pair. A new event needs an interface method, a
        /// delegate, a sink field, an event on IProgressBarEvents_Event and a pair here, all with
        /// one name and signature.
        /// </summary>
        event IProgressBarEvents_MouseDownEventHandler IProgressBarEvents_Event.MouseDown
        {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~IProgressBarEvents_EventProvider()
        {
            // Enter is called before the try, so if Enter itself fails, the finally never calls
            // Exit on a monitor this thread does not hold.
            Monitor.Enter(this);
            try
            {
                // Skips everything when the connection point is already null, so running this
                // teardown a second time does nothing.
                if (this.m_ConnectionPoint != null)
                {
                    // The count is taken once before the loop. Entries are cast to
                    // IProgressBarEvents_SinkHelper, and an entry of any other type throws before
                    // the fields are cleared.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IProgressBarEvents_SinkHelper helper = (IProgressBarEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Each helper is unadvised by its own cookie, so two listed helpers mean
                        // two Unadvise calls on the same connection point.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Set to null only after every Unadvise has returned, so a throw in the loop
                    // leaves both references set.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                // Releases the lock on every exit from the try, whether it ends normally or by
                // exception.
                Monitor.Exit(this);
            }
        }
    }
}
