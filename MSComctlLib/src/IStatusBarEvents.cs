/*
 * Bridges the status bar control's COM events to .NET handlers. Casting the control to
 * IStatusBarEvents_Event has the runtime create IStatusBarEvents_EventProvider, whose explicit
 * accessors hand each handler to an add_ or remove_ method. IStatusBarEvents_SinkHelper implements
 * IStatusBarEvents with a delegate field per event, two of which pass a Panel. The provider's
 * finalizer takes a lock on itself, unadvises each listed helper by its cookie, and clears the
 * connection point and the list.
 */
using System.Runtime.InteropServices;

namespace MSComctlLib
{
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that IStatusBarEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("8E3867A2-8586-11D1-B16A-00C0F0283628")]
    public interface IStatusBarEvents
    {
        /// <summary>
        /// All OLE drag and drop arguments are passed by ref, with float x and y, so anything a
        /// sink writes, such as a new Effect, is returned to the control.
        /// </summary>
        void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
        void OLEDragOver(ref DataObject Data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
        void OLECompleteDrag(ref int Effect);
        void OLESetData(ref DataObject Data, ref short DataFormat);
        void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
        void OLEStartDrag(ref DataObject Data, ref int AllowedEffects);
        /// <summary>
        /// DblClick and Click carry no arguments, unlike PanelDblClick and PanelClick, which pass a
        /// Panel.
        /// </summary>
        void DblClick();
        void Click();
        /// <summary>
        /// The mouse events pass Button, Shift, X and Y by value, with X and Y as int, so nothing a
        /// handler assigns goes back to the control.
        /// </summary>
        void MouseUp(short Button, short Shift, int X, int Y);
        void MouseMove(short Button, short Shift, int X, int Y);
        void MouseDown(short Button, short Shift, int X, int Y);
        /// <summary>
        /// Panel is passed by value as an interface that declares no members in this library. A
        /// handler can keep or pass on the reference but calls nothing on it through Panel.
        /// </summary>
        void PanelDblClick(Panel Panel);
        void PanelClick(Panel Panel);
    }

    /// <summary>
    /// Thirteen delegates, one per IStatusBarEvents method, each with the same parameters and ref
    /// modifiers, so arguments reach a handler unchanged and ref values return the same way.
    /// </summary>
    public delegate void IStatusBarEvents_OLEDragDropEventHandler(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
    public delegate void IStatusBarEvents_OLEDragOverEventHandler(ref DataObject Data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state);
    public delegate void IStatusBarEvents_OLECompleteDragEventHandler(ref int Effect);
    public delegate void IStatusBarEvents_OLESetDataEventHandler(ref DataObject Data, ref short DataFormat);
    public delegate void IStatusBarEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
    public delegate void IStatusBarEvents_OLEStartDragEventHandler(ref DataObject Data, ref int AllowedEffects);
    public delegate void IStatusBarEvents_DblClickEventHandler();
    public delegate void IStatusBarEvents_ClickEventHandler();
    public delegate void IStatusBarEvents_MouseUpEventHandler(short Button, short Shift, int X, int Y);
    public delegate void IStatusBarEvents_MouseMoveEventHandler(short Button, short Shift, int X, int Y);
    public delegate void IStatusBarEvents_MouseDownEventHandler(short Button, short Shift, int X, int Y);
    public delegate void IStatusBarEvents_PanelDblClickEventHandler(Panel Panel);
    public delegate void IStatusBarEvents_PanelClickEventHandler(Panel Panel);

    internal sealed partial class IStatusBarEvents_SinkHelper : IStatusBarEvents
    {
        /// <summary>
        /// Thirteen handler slots, one per event and named after it. Each stays null until a
        /// delegate of its type is stored.
        /// </summary>
        public IStatusBarEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
        public IStatusBarEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
        public IStatusBarEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
        public IStatusBarEvents_OLESetDataEventHandler m_OLESetDataDelegate;
        public IStatusBarEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
        public IStatusBarEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
        public IStatusBarEvents_DblClickEventHandler m_DblClickDelegate;
        public IStatusBarEvents_ClickEventHandler m_ClickDelegate;
        public IStatusBarEvents_MouseUpEventHandler m_MouseUpDelegate;
        public IStatusBarEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public IStatusBarEvents_MouseDownEventHandler m_MouseDownDelegate;
        public IStatusBarEvents_PanelDblClickEventHandler m_PanelDblClickDelegate;
        public IStatusBarEvents_PanelClickEventHandler m_PanelClickDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates IStatusBarEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(IStatusBarEvents), typeof(IStatusBarEvents_EventProvider))]
    public interface IStatusBarEvents_Event
    {
        /// <summary>
        /// Events in the same order and with the same names as IStatusBarEvents. A caller adds and
        /// removes handlers here, since the provider implements them explicitly.
        /// </summary>
        event IStatusBarEvents_OLEDragDropEventHandler OLEDragDrop;
        event IStatusBarEvents_OLEDragOverEventHandler OLEDragOver;
        event IStatusBarEvents_OLECompleteDragEventHandler OLECompleteDrag;
        event IStatusBarEvents_OLESetDataEventHandler OLESetData;
        event IStatusBarEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
        event IStatusBarEvents_OLEStartDragEventHandler OLEStartDrag;
        event IStatusBarEvents_DblClickEventHandler DblClick;
        event IStatusBarEvents_ClickEventHandler Click;
        event IStatusBarEvents_MouseUpEventHandler MouseUp;
        event IStatusBarEvents_MouseMoveEventHandler MouseMove;
        event IStatusBarEvents_MouseDownEventHandler MouseDown;
        event IStatusBarEvents_PanelDblClickEventHandler PanelDblClick;
        event IStatusBarEvents_PanelClickEventHandler PanelClick;
    }

    internal sealed partial class IStatusBarEvents_EventProvider : IStatusBarEvents_Event
    {
        /// <summary>
        /// Explicit implementation hides these events on the provider class itself. Each accessor
        /// forwards the handler unchanged, without taking a lock here, to the add_ or remove_
        /// method of the same event.
        /// </summary>
        event IStatusBarEvents_OLEDragDropEventHandler IStatusBarEvents_Event.OLEDragDrop
        {
            add { this.add_OLEDragDrop(value); }
            remove { this.remove_OLEDragDrop(value); }
        }

        event IStatusBarEvents_OLEDragOverEventHandler IStatusBarEvents_Event.OLEDragOver
        {
            add { this.add_OLEDragOver(value); }
            remove { this.remove_OLEDragOver(value); }
        }

        event IStatusBarEvents_OLECompleteDragEventHandler IStatusBarEvents_Event.OLECompleteDrag
        {
            add { this.add_OLECompleteDrag(value); }
            remove { this.remove_OLECompleteDrag(value); }
        }

        event IStatusBarEvents_OLESetDataEventHandler IStatusBarEvents_Event.OLESetData
        {
            add { this.add_OLESetData(value); }
            remove { this.remove_OLESetData(value); }
        }

        event IStatusBarEvents_OLEGiveFeedbackEventHandler IStatusBarEvents_Event.OLEGiveFeedback
        {
            add { this.add_OLEGiveFeedback(value); }
            remove { this.remove_OLEGiveFeedback(value); }
        }

        event IStatusBarEvents_OLEStartDragEventHandler IStatusBarEvents_Event.OLEStartDrag
        {
            add { this.add_OLEStartDrag(value); }
            remove { this.remove_OLEStartDrag(value); }
        }

        event IStatusBarEvents_DblClickEventHandler IStatusBarEvents_Event.DblClick
        {
            add { this.add_DblClick(value); }
            remove { this.remove_DblClick(value); }
        }

        event IStatusBarEvents_ClickEventHandler IStatusBarEvents_Event.Click
        {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        event IStatusBarEvents_MouseUpEventHandler IStatusBarEvents_Event.MouseUp
        {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event IStatusBarEvents_MouseMoveEventHandler IStatusBarEvents_Event.MouseMove
        {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        event IStatusBarEvents_MouseDownEventHandler IStatusBarEvents_Event.MouseDown
        {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event IStatusBarEvents_PanelDblClickEventHandler IStatusBarEvents_Event.PanelDblClick
        {
            add { this.add_PanelDblClick(value); }
            remove { this.remove_PanelDblClick(value); }
        }

        /// <summary>
        /// PanelClick is the last pair. An event added later needs a method, a delegate, a sink
        /// field, an event on IStatusBarEvents_Event and a pair here, all agreeing in name and
        /// signature.
        /// </summary>
        event IStatusBarEvents_PanelClickEventHandler IStatusBarEvents_Event.PanelClick
        {
            add { this.add_PanelClick(value); }
            remove { this.remove_PanelClick(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~IStatusBarEvents_EventProvider()
        {
            // The lock statement takes the provider's monitor and releases it however the block
            // ends, which has the same effect as an explicit Enter with Exit in a finally.
            lock (this)
            {
                // A null connection point means teardown already ran or there is nothing to
                // release. Either way the block is skipped, so repeating it has no effect.
                if (this.m_ConnectionPoint != null)
                {
                    // The count is read once. Each entry is cast to IStatusBarEvents_SinkHelper,
                    // and an entry of another type throws, which ends the loop before the fields
                    // are cleared.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Each helper's cookie identifies its own connection, so with two helpers
                        // listed the control receives two Unadvise calls, one per cookie.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Both fields become null only once every helper is unadvised, which is also
                    // what makes the check above stop a second run.
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
