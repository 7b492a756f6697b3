/*
 * Connects a chart control's COM events to .NET delegates in three parts. IChartEvents is the
 * outgoing interface the control calls, and IChartEvents_SinkHelper holds one delegate field per
 * method. IChartEvents_EventProvider exposes IChartEvents_Event by forwarding each add and remove
 * to its own add_ and remove_ methods. Values a handler can change come back as ref object
 * parameters, so they travel boxed rather than typed. The provider's finalizer locks itself,
 * unadvises each listed helper by its cookie and then drops the connection point and the helper
 * list.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace OWC10
{
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that IChartEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("F5B39A7A-1480-11D3-8549-00C04FAC67D7")]
    public interface IChartEvents
    {
        /// <summary>
        /// Each method has a delegate of matching signature below and a field of that type on
        /// IChartEvents_SinkHelper. Adding an event means adding all three, plus an event on
        /// IChartEvents_Event and its accessor pair on the provider.
        /// </summary>
        void ViewChange();
        /// <summary>
        /// ChChartDraw is a memberless interface in this library, so a handler typed against it can
        /// only hold or pass on the reference.
        /// </summary>
        void AfterLayout(ChChartDraw ChartDraw_);
        void AfterFinalRender(ChChartDraw ChartDraw_);
        /// <summary>
        /// hDC is typed object, so a handler gets whatever the COM call marshaled and must convert
        /// it itself.
        /// </summary>
        void AfterRender(ChChartDraw ChartDraw_, object hDC);
        /// <summary>
        /// UseDefault_ is ref object: a handler writes a boxed value into it, and the control reads
        /// that value back when the call returns.
        /// </summary>
        void BeforeRender(ChChartDraw ChartDraw_, object hDC, ref object UseDefault_);
        /// <summary>
        /// x and y arrive by value as int. Only Spreadsheet_ and UseDefault_ can be changed by the
        /// handler.
        /// </summary>
        void BeforeContextMenu(int x, int y, ref object Spreadsheet_, ref object UseDefault_);
        /// <summary>
        /// Executed_ is passed by value, unlike the ref Cancel_ of CommandBeforeExecute, so nothing
        /// a handler does to it reaches the control.
        /// </summary>
        void CommandExecute(object Command_, bool Executed_);
        void CommandBeforeExecute(object Command_, ref object Cancel_);
        void CommandTipText(object Command_, ref object TipText_);
        /// <summary>
        /// CommandTipText, CommandChecked and CommandEnabled each give the handler one ref object
        /// to fill for the Command_ passed in.
        /// </summary>
        void CommandChecked(object Command_, ref object Checked_);
        void CommandEnabled(object Command_, ref object Enabled_);
        /// <summary>
        /// Here the ref value comes first and Position_ second, and the delegate and handlers must
        /// keep that order.
        /// </summary>
        void BeforeScreenTip(ref object TipText_, object Position_);
        void SelectionChange();
        /// <summary>
        /// MouseWheel reports a bool Forward and an int Flags, unlike the other mouse events, which
        /// pass Button, Shift, x and y.
        /// </summary>
        void MouseWheel(bool Forward, int Flags);
        /// <summary>
        /// All four mouse values are int here, while the list view events pass Button and Shift as
        /// short.
        /// </summary>
        void MouseUp(int Button, int Shift, int x, int y);
        void MouseMove(int Button, int Shift, int x, int y);
        void MouseDown(int Button, int Shift, int x, int y);
        /// <summary>
        /// The Before key events carry a ref UseDefault_ that handlers can write. KeyPress, KeyUp
        /// and KeyDown below pass values only, so their handlers can only observe.
        /// </summary>
        void BeforeKeyPress(int KeyAscii, ref object UseDefault_);
        void BeforeKeyUp(int KeyCode, int Shift, ref object UseDefault_);
        void BeforeKeyDown(int KeyCode, int Shift, ref object UseDefault_);
        void KeyPress(int KeyAscii);
        void KeyUp(int KeyCode, int Shift);
        void KeyDown(int KeyCode, int Shift);
        void Click();
        void DblClick();
        void DataSetChange();
    }

    /// <summary>
    /// There is one delegate per IChartEvents method, with the same parameters in the same order
    /// and the same ref modifiers.
    /// </summary>
    public delegate void IChartEvents_ViewChangeEventHandler();
    public delegate void IChartEvents_AfterLayoutEventHandler(ChChartDraw ChartDraw_);
    public delegate void IChartEvents_AfterFinalRenderEventHandler(ChChartDraw ChartDraw_);
    public delegate void IChartEvents_AfterRenderEventHandler(ChChartDraw ChartDraw_, object hDC);
    /// <summary>
    /// When several handlers are combined into one delegate, each sees the UseDefault_ left by the
    /// previous handler, and the last one's value goes back.
    /// </summary>
    public delegate void IChartEvents_BeforeRenderEventHandler(ChChartDraw ChartDraw_, object hDC, ref object UseDefault_);
    public delegate void IChartEvents_BeforeContextMenuEventHandler(int x, int y, ref object Spreadsheet_, ref object UseDefault_);
    public delegate void IChartEvents_CommandExecuteEventHandler(object Command_, bool Executed_);
    public delegate void IChartEvents_CommandBeforeExecuteEventHandler(object Command_, ref object Cancel_);
    public delegate void IChartEvents_CommandTipTextEventHandler(object Command_, ref object TipText_);
    public delegate void IChartEvents_CommandCheckedEventHandler(object Command_, ref object Checked_);
    public delegate void IChartEvents_CommandEnabledEventHandler(object Command_, ref object Enabled_);
    public delegate void IChartEvents_BeforeScreenTipEventHandler(ref object TipText_, object Position_);
    public delegate void IChartEvents_SelectionChangeEventHandler();
    public delegate void IChartEvents_MouseWheelEventHandler(bool Forward, int Flags);
    public delegate void IChartEvents_MouseUpEventHandler(int Button, int Shift, int x, int y);
    public delegate void IChartEvents_MouseMoveEventHandler(int Button, int Shift, int x, int y);
    public delegate void IChartEvents_MouseDownEventHandler(int Button, int Shift, int x, int y);
    public delegate void IChartEvents_BeforeKeyPressEventHandler(int KeyAscii, ref object UseDefault_);
    public delegate void IChartEvents_BeforeKeyUpEventHandler(int KeyCode, int Shift, ref object UseDefault_);
    public delegate void IChartEvents_BeforeKeyDownEventHandler(int KeyCode, int Shift, ref object UseDefault_);
    public delegate void IChartEvents_KeyPressEventHandler(int KeyAscii);
    public delegate void IChartEvents_KeyUpEventHandler(int KeyCode, int Shift);
    public delegate void IChartEvents_KeyDownEventHandler(int KeyCode, int Shift);
    public delegate void IChartEvents_ClickEventHandler();
    public delegate void IChartEvents_DblClickEventHandler();
    public delegate void IChartEvents_DataSetChangeEventHandler();

    internal sealed partial class IChartEvents_SinkHelper : IChartEvents
    {
        /// <summary>
        /// Each field holds the delegate for one event, matched by name to the IChartEvents method
        /// it serves. The provider's finalizer separately reads the helper's m_dwCookie.
        /// </summary>
        public IChartEvents_ViewChangeEventHandler m_ViewChangeDelegate;
        public IChartEvents_AfterLayoutEventHandler m_AfterLayoutDelegate;
        public IChartEvents_AfterFinalRenderEventHandler m_AfterFinalRenderDelegate;
        public IChartEvents_AfterRenderEventHandler m_AfterRenderDelegate;
        public IChartEvents_BeforeRenderEventHandler m_BeforeRenderDelegate;
        public IChartEvents_BeforeContextMenuEventHandler m_BeforeContextMenuDelegate;
        public IChartEvents_CommandExecuteEventHandler m_CommandExecuteDelegate;
        public IChartEvents_CommandBeforeExecuteEventHandler m_CommandBeforeExecuteDelegate;
        public IChartEvents_CommandTipTextEventHandler m_CommandTipTextDelegate;
        public IChartEvents_CommandCheckedEventHandler m_CommandCheckedDelegate;
        public IChartEvents_CommandEnabledEventHandler m_CommandEnabledDelegate;
        public IChartEvents_BeforeScreenTipEventHandler m_BeforeScreenTipDelegate;
        public IChartEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public IChartEvents_MouseWheelEventHandler m_MouseWheelDelegate;
        public IChartEvents_MouseUpEventHandler m_MouseUpDelegate;
        public IChartEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public IChartEvents_MouseDownEventHandler m_MouseDownDelegate;
        public IChartEvents_BeforeKeyPressEventHandler m_BeforeKeyPressDelegate;
        public IChartEvents_BeforeKeyUpEventHandler m_BeforeKeyUpDelegate;
        public IChartEvents_BeforeKeyDownEventHandler m_BeforeKeyDownDelegate;
        public IChartEvents_KeyPressEventHandler m_KeyPressDelegate;
        public IChartEvents_KeyUpEventHandler m_KeyUpDelegate;
        public IChartEvents_KeyDownEventHandler m_KeyDownDelegate;
        public IChartEvents_ClickEventHandler m_ClickDelegate;
        public IChartEvents_DblClickEventHandler m_DblClickDelegate;
        public IChartEvents_DataSetChangeEventHandler m_DataSetChangeDelegate;
    }

    /// <summary>
    /// What a caller subscribes through: the runtime creates IChartEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(IChartEvents), typeof(IChartEvents_EventProvider))]
    public interface IChartEvents_Event
    {
        /// <summary>
        /// Handlers attached here use the delegate types above, so they take the same arguments the
        /// control passes to the matching IChartEvents method.
        /// </summary>
        event IChartEvents_ViewChangeEventHandler ViewChange;
        event IChartEvents_AfterLayoutEventHandler AfterLayout;
        event IChartEvents_AfterFinalRenderEventHandler AfterFinalRender;
        event IChartEvents_AfterRenderEventHandler AfterRender;
        event IChartEvents_BeforeRenderEventHandler BeforeRender;
        event IChartEvents_BeforeContextMenuEventHandler BeforeContextMenu;
        event IChartEvents_CommandExecuteEventHandler CommandExecute;
        event IChartEvents_CommandBeforeExecuteEventHandler CommandBeforeExecute;
        event IChartEvents_CommandTipTextEventHandler CommandTipText;
        event IChartEvents_CommandCheckedEventHandler CommandChecked;
        event IChartEvents_CommandEnabledEventHandler CommandEnabled;
        event IChartEvents_BeforeScreenTipEventHandler BeforeScreenTip;
        event IChartEvents_SelectionChangeEventHandler SelectionChange;
        event IChartEvents_MouseWheelEventHandler MouseWheel;
        event IChartEvents_MouseUpEventHandler MouseUp;
        event IChartEvents_MouseMoveEventHandler MouseMove;
        event IChartEvents_MouseDownEventHandler MouseDown;
        event IChartEvents_BeforeKeyPressEventHandler BeforeKeyPress;
        event IChartEvents_BeforeKeyUpEventHandler BeforeKeyUp;
        event IChartEvents_BeforeKeyDownEventHandler BeforeKeyDown;
        event IChartEvents_KeyPressEventHandler KeyPress;
        event IChartEvents_KeyUpEventHandler KeyUp;
        event IChartEvents_KeyDownEventHandler KeyDown;
        event IChartEvents_ClickEventHandler Click;
        event IChartEvents_DblClickEventHandler DblClick;
        event IChartEvents_DataSetChangeEventHandler DataSetChange;
    }

    internal sealed partial class IChartEvents_EventProvider : IChartEvents_Event
    {
        /// <summary>
        /// These are explicit implementations, so the events can be attached only through an
        /// IChartEvents_Event reference. Each accessor just passes the delegate to the add_ or
        /// remove_ method named after the event.
        /// </summary>
        event IChartEvents_ViewChangeEventHandler IChartEvents_Event.ViewChange
        {
            add { this.add_ViewChange(value); }
            remove { this.remove_ViewChange(value); }
        }

        event IChartEvents_AfterLayoutEventHandler IChartEvents_Event.AfterLayout
        {
            add { this.add_AfterLayout(value); }
            remove { this.remove_AfterLayout(value); }
        }

        event IChartEvents_AfterFinalRenderEventHandler IChartEvents_Event.AfterFinalRender
        {
            add { this.add_AfterFinalRender(value); }
            remove { this.remove_AfterFinalRender(value); }
        }

        event IChartEvents_AfterRenderEventHandler IChartEvents_Event.AfterRender
        {
            add { this.add_AfterRender(value); }
            remove { this.remove_AfterRender(value); }
        }

        event IChartEvents_BeforeRenderEventHandler IChartEvents_Event.BeforeRender
        {
            add { this.add_BeforeRender(value); }
            remove { this.remove_BeforeRender(value); }
        }

        event IChartEvents_BeforeContextMenuEventHandler IChartEvents_Event.BeforeContextMenu
        {
            add { this.add_BeforeContextMenu(value); }
            remove { this.remove_BeforeContextMenu(value); }
        }

        event IChartEvents_CommandExecuteEventHandler IChartEvents_Event.CommandExecute
        {
            add { this.add_CommandExecute(value); }
            remove { this.remove_CommandExecute(value); }
        }

        event IChartEvents_CommandBeforeExecuteEventHandler IChartEvents_Event.CommandBeforeExecute
        {
            add { this.add_CommandBeforeExecute(value); }
            remove { this.remove_CommandBeforeExecute(value); }
        }

        event IChartEvents_CommandTipTextEventHandler IChartEvents_Event.CommandTipText
        {
            add { this.add_CommandTipText(value); }
            remove { this.remove_CommandTipText(value); }
        }

        event IChartEvents_CommandCheckedEventHandler IChartEvents_Event.CommandChecked
        {
            add { this.add_CommandChecked(value); }
            remove { this.remove_CommandChecked(value); }
        }

        event IChartEvents_CommandEnabledEventHandler IChartEvents_Event.CommandEnabled
        {
            add { this.add_CommandEnabled(value); }
            remove { this.remove_CommandEnabled(value); }
        }

        event IChartEvents_BeforeScreenTipEventHandler IChartEvents_Event.BeforeScreenTip
        {
            add { this.add_BeforeScreenTip(value); }
            remove { this.remove_BeforeScreenTip(value); }
        }

        event IChartEvents_SelectionChangeEventHandler IChartEvents_Event.SelectionChange
        {
            add { this.add_SelectionChange(value); }
            remove { this.remove_SelectionChange(value); }
        }

        event IChartEvents_MouseWheelEventHandler IChartEvents_Event.MouseWheel
        {
            add { this.add_MouseWheel(value); }
            remove { this.remove_MouseWheel(value); }
        }

        event IChartEvents_MouseUpEventHandler IChartEvents_Event.MouseUp
        {
            add { this.add_MouseUp(value); }
            remove { this.remove_MouseUp(value); }
        }

        event IChartEvents_MouseMoveEventHandler IChartEvents_Event.MouseMove
        {
            add { this.add_MouseMove(value); }
            remove { this.remove_MouseMove(value); }
        }

        event IChartEvents_MouseDownEventHandler IChartEvents_Event.MouseDown
        {
            add { this.add_MouseDown(value); }
            remove { this.remove_MouseDown(value); }
        }

        event IChartEvents_BeforeKeyPressEventHandler IChartEvents_Event.BeforeKeyPress
        {
            add { this.add_BeforeKeyPress(value); }
            remove { this.remove_BeforeKeyPress(value); }
        }

        event IChartEvents_BeforeKeyUpEventHandler IChartEvents_Event.BeforeKeyUp
        {
            add { this.add_BeforeKeyUp(value); }
            remove { this.remove_BeforeKeyUp(value); }
        }

        event IChartEvents_BeforeKeyDownEventHandler IChartEvents_Event.BeforeKeyDown
        {
            add { this.add_BeforeKeyDown(value); }
            remove { this.remove_BeforeKeyDown(value); }
        }

        event IChartEvents_KeyPressEventHandler IChartEvents_Event.KeyPress
        {
            add { this.add_KeyPress(value); }
            remove { this.remove_KeyPress(value); }
        }

        event IChartEvents_KeyUpEventHandler IChartEvents_Event.KeyUp
        {
            add { this.add_KeyUp(value); }
            remove { this.remove_KeyUp(value); }
        }

        event IChartEvents_KeyDownEventHandler IChartEvents_Event.KeyDown
        {
            add { this.add_KeyDown(value); }
            remove { this.remove_KeyDown(value); }
        }

        event IChartEvents_ClickEventHandler IChartEvents_Event.Click
        {
            add { this.add_Click(value); }
            remove { this.remove_Click(value); }
        }

        event IChartEvents_DblClickEventHandler IChartEvents_Event.DblClick
        {
            add { this.add_DblClick(value); }
            remove { this.remove_DblClick(value); }
        }

        /// <summary>
        /// DataSetChange is the last accessor pair, and it follows the same two-line forwarding as
        /// every pair above.
        /// </summary>
        event IChartEvents_DataSetChangeEventHandler IChartEvents_Event.DataSetChange
        {
            add { this.add_DataSetChange(value); }
            remove { this.remove_DataSetChange(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~IChartEvents_EventProvider()
        {
            // Locks the provider itself, so code that locks the same object cannot change the
            // helper list or the connection point mid-loop. The finally block releases the lock
            // even if Unadvise throws.
            Monitor.Enter(this);
            try
            {
                // After a completed run both fields are null, so a repeated run skips the loop
                // instead of indexing a null list.
                if (this.m_ConnectionPoint != null)
                {
                    // Count is taken once before the loop. With three helpers listed, Unadvise is
                    // called for indexes 0, 1 and 2.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The list is indexed and cast, so every element must be an
                        // IChartEvents_SinkHelper or the cast throws InvalidCastException.
                        IChartEvents_SinkHelper helper = (IChartEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        // Unadvise needs the cookie that Advise returned for this helper. If it
                        // throws, later helpers stay connected and the fields below are not
                        // cleared.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Clearing the connection point marks cleanup as done for the null check
                    // above.
                    this.m_ConnectionPoint = null;
                    // Dropping the list releases the provider's references to its helpers.
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
