/*
 * Declares the managed shape of a pivot control's outgoing COM event interface, one delegate type
 * per event, and the event interface through which managed code subscribes; each of the three
 * lists has 29 entries, matched by name. A caller casts the control to IPivotControlEvents_Event
 * and uses += and -=. The ComEventInterface attribute routes those calls to
 * IPivotControlEvents_EventProvider, which advises sink helpers on the control's connection point
 * and stores each handler on its own helper.
 */
using System.Runtime.InteropServices;

namespace OWC10
{
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that IPivotControlEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("F5B39A87-1480-11D3-8549-00C04FAC67D7")]
    public interface IPivotControlEvents
    {
        /// <summary>
        /// Each method here has a delegate below and an event in IPivotControlEvents_Event with the
        /// same name and the same parameter types in the same order; the delegates rename the
        /// parameters to a, b, c and so on by position, so TipText arrives as a and Position as b.
        /// </summary>
        void BeforeScreenTip(OWC10.ByRef TipText, object Position);
        /// <summary>
        /// CommandBeforeExecute, CommandChecked, CommandEnabled and CommandTipText share one shape,
        /// an object command source followed by one OWC10.ByRef value; CommandExecute takes a bool
        /// in second place instead.
        /// </summary>
        void CommandBeforeExecute(object CommandSource, OWC10.ByRef Cancel);
        void CommandChecked(object CommandSource, OWC10.ByRef CommandChecked);
        void CommandEnabled(object CommandSource, OWC10.ByRef CommandEnabled);
        void CommandExecute(object CommandSource, bool UICues);
        void CommandTipText(object CommandSource, OWC10.ByRef CommandTipText);
        void BeforeContextMenu(int X, int Y, OWC10.ByRef CommandBar, OWC10.ByRef Handled);
        void BeforeKeyDown(int KeyCode, int Shift, OWC10.ByRef Handled);
        void BeforeKeyPress(int KeyAscii, OWC10.ByRef Handled);
        void BeforeKeyUp(int KeyCode, int Shift, OWC10.ByRef Handled);
        /// <summary>
        /// Each of the three reason enum types is used by only one method: DataChange,
        /// PivotTableChange and ViewChange.
        /// </summary>
        void DataChange(PivotDataReasonEnum Reason);
        /// <summary>
        /// EndEdit, StartEdit and MouseWheel name their parameters a, b, c and so on even here, so
        /// only position and type tell them apart.
        /// </summary>
        void EndEdit(bool a, OWC10.ByRef b, OWC10.ByRef c, OWC10.ByRef d);
        void KeyDown(int KeyCode, int Shift);
        void KeyPress(int KeyAscii);
        void KeyUp(int KeyCode, int Shift);
        void MouseDown(int Button, int Shift, int X, int Y);
        void MouseMove(int Button, int Shift, int X, int Y);
        void MouseUp(int Button, int Shift, int X, int Y);
        void PivotTableChange(PivotTableReasonEnum Reason);
        void StartEdit(object a, object b, OWC10.ByRef c, OWC10.ByRef d, OWC10.ByRef e, OWC10.ByRef f, OWC10.ByRef g);
        void ViewChange(PivotViewReasonEnum Reason);
        /// <summary>
        /// The seven methods from here to DblClick take no arguments, and their delegates below are
        /// parameterless too.
        /// </summary>
        void BeforeQuery();
        void OnConnect();
        void OnDisconnect();
        void Query();
        void SelectionChange();
        void Click();
        void DblClick();
        void MouseWheel(bool a, int b);
    }

    /// <summary>
    /// Each delegate mirrors one interface method: the provider stores it on a sink helper and the
    /// event of the same name below is typed with it, so a handler's signature must match the
    /// method's parameter types exactly.
    /// </summary>
    public delegate void IPivotControlEvents_BeforeScreenTipEventHandler(OWC10.ByRef a, object b);
    public delegate void IPivotControlEvents_CommandBeforeExecuteEventHandler(object a, OWC10.ByRef b);
    public delegate void IPivotControlEvents_CommandCheckedEventHandler(object a, OWC10.ByRef b);
    public delegate void IPivotControlEvents_CommandEnabledEventHandler(object a, OWC10.ByRef b);
    public delegate void IPivotControlEvents_CommandExecuteEventHandler(object a, bool b);
    public delegate void IPivotControlEvents_CommandTipTextEventHandler(object a, OWC10.ByRef b);
    public delegate void IPivotControlEvents_BeforeContextMenuEventHandler(int a, int b, OWC10.ByRef c, OWC10.ByRef d);
    public delegate void IPivotControlEvents_BeforeKeyDownEventHandler(int a, int b, OWC10.ByRef c);
    public delegate void IPivotControlEvents_BeforeKeyPressEventHandler(int a, OWC10.ByRef b);
    public delegate void IPivotControlEvents_BeforeKeyUpEventHandler(int a, int b, OWC10.ByRef c);
    public delegate void IPivotControlEvents_DataChangeEventHandler(PivotDataReasonEnum a);
    public delegate void IPivotControlEvents_EndEditEventHandler(bool a, OWC10.ByRef b, OWC10.ByRef c, OWC10.ByRef d);
    public delegate void IPivotControlEvents_KeyDownEventHandler(int a, int b);
    public delegate void IPivotControlEvents_KeyPressEventHandler(int a);
    public delegate void IPivotControlEvents_KeyUpEventHandler(int a, int b);
    public delegate void IPivotControlEvents_MouseDownEventHandler(int a, int b, int c, int d);
    public delegate void IPivotControlEvents_MouseMoveEventHandler(int a, int b, int c, int d);
    public delegate void IPivotControlEvents_MouseUpEventHandler(int a, int b, int c, int d);
    public delegate void IPivotControlEvents_PivotTableChangeEventHandler(PivotTableReasonEnum a);
    /// <summary>
    /// StartEdit's delegate carries the longest list, two object values and then five OWC10.ByRef
    /// values, matching the interface method position by position.
    /// </summary>
    public delegate void IPivotControlEvents_StartEditEventHandler(object a, object b, OWC10.ByRef c, OWC10.ByRef d, OWC10.ByRef e, OWC10.ByRef f, OWC10.ByRef g);
    public delegate void IPivotControlEvents_ViewChangeEventHandler(PivotViewReasonEnum a);
    public delegate void IPivotControlEvents_BeforeQueryEventHandler();
    public delegate void IPivotControlEvents_OnConnectEventHandler();
    public delegate void IPivotControlEvents_OnDisconnectEventHandler();
    public delegate void IPivotControlEvents_QueryEventHandler();
    public delegate void IPivotControlEvents_SelectionChangeEventHandler();
    public delegate void IPivotControlEvents_ClickEventHandler();
    public delegate void IPivotControlEvents_DblClickEventHandler();
    public delegate void IPivotControlEvents_MouseWheelEventHandler(bool a, int b);

    /// <summary>
    /// What a caller subscribes through: the runtime creates IPivotControlEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(IPivotControlEvents), typeof(IPivotControlEvents_EventProvider))]
    public interface IPivotControlEvents_Event
    {
        /// <summary>
        /// Adding a handler to any of these events goes to the matching accessor on
        /// IPivotControlEvents_EventProvider, which advises one new sink helper per handler;
        /// removing a handler unadvises the first listed helper that holds an equal delegate.
        /// </summary>
        event IPivotControlEvents_BeforeScreenTipEventHandler BeforeScreenTip;
        event IPivotControlEvents_CommandBeforeExecuteEventHandler CommandBeforeExecute;
        event IPivotControlEvents_CommandCheckedEventHandler CommandChecked;
        event IPivotControlEvents_CommandEnabledEventHandler CommandEnabled;
        event IPivotControlEvents_CommandExecuteEventHandler CommandExecute;
        event IPivotControlEvents_CommandTipTextEventHandler CommandTipText;
        event IPivotControlEvents_BeforeContextMenuEventHandler BeforeContextMenu;
        event IPivotControlEvents_BeforeKeyDownEventHandler BeforeKeyDown;
        event IPivotControlEvents_BeforeKeyPressEventHandler BeforeKeyPress;
        event IPivotControlEvents_BeforeKeyUpEventHandler BeforeKeyUp;
        event IPivotControlEvents_DataChangeEventHandler DataChange;
        event IPivotControlEvents_EndEditEventHandler EndEdit;
        event IPivotControlEvents_KeyDownEventHandler KeyDown;
        event IPivotControlEvents_KeyPressEventHandler KeyPress;
        event IPivotControlEvents_KeyUpEventHandler KeyUp;
        event IPivotControlEvents_MouseDownEventHandler MouseDown;
        event IPivotControlEvents_MouseMoveEventHandler MouseMove;
        event IPivotControlEvents_MouseUpEventHandler MouseUp;
        event IPivotControlEvents_PivotTableChangeEventHandler PivotTableChange;
        event IPivotControlEvents_StartEditEventHandler StartEdit;
        event IPivotControlEvents_ViewChangeEventHandler ViewChange;
        event IPivotControlEvents_BeforeQueryEventHandler BeforeQuery;
        event IPivotControlEvents_OnConnectEventHandler OnConnect;
        event IPivotControlEvents_OnDisconnectEventHandler OnDisconnect;
        event IPivotControlEvents_QueryEventHandler Query;
        event IPivotControlEvents_SelectionChangeEventHandler SelectionChange;
        event IPivotControlEvents_ClickEventHandler Click;
        event IPivotControlEvents_DblClickEventHandler DblClick;
        event IPivotControlEvents_MouseWheelEventHandler MouseWheel;
    }
}
