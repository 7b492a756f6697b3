/*
 * Declares the spreadsheet control's outgoing event interface, one delegate type per event, and
 * the .NET event interface that callers subscribe through. Each delegate's parameter list copies
 * the matching interface method. The ComEventInterface attribute names
 * ISpreadsheetEventSink_EventProvider, which implements each event of ISpreadsheetEventSink_Event
 * with the delegate type of the same name and advises a sink helper on the control for every
 * subscription. A new event needs its method, its delegate and its event here, with identical
 * parameter lists, and an add and remove pair in the provider.
 */
using System.Runtime.InteropServices;

namespace OWC10 {
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that ISpreadsheetEventSink_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("F5B39A75-1480-11D3-8549-00C04FAC67D7")]
    public interface ISpreadsheetEventSink {
        /// <summary>
        /// Member order sets the slot order of this interface's COM vtable, so members keep their
        /// declared positions. Each one has a delegate and an event of the same name further down.
        /// </summary>
        void ViewChange(Range ViewArea);
        /// <summary>
        /// X, Y and Value are declared with the type ByRef rather than with the C# ref modifier,
        /// and the StartEdit delegate below repeats that exact parameter list.
        /// </summary>
        void StartEdit(object Target, ByRef X, ByRef Y, ByRef Value);
        void SheetFollowHyperlink(Worksheet Sh, Hyperlink Target);
        void SheetDeactivate(Worksheet Sh);
        void SheetChange(Worksheet Sh, Range Target);
        void SheetCalculate(Worksheet Sh);
        void SheetActivate(Worksheet Sh);
        void SelectionChanging(Range Target);
        void SelectionChange();
        /// <summary>
        /// MouseWheel, MouseUp, MouseDown, KeyUp, KeyPress and KeyDown take only int and bool
        /// values, passed by value, and return void.
        /// </summary>
        void MouseWheel(bool Forward, int Count);
        void MouseUp(int Button, int Shift, int X, int Y);
        void MouseOver(int Button, int Shift, Range Target);
        void MouseOut(int Button, int Shift, Range Target);
        void MouseDown(int Button, int Shift, int X, int Y);
        void LoadCompleted();
        void KeyUp(int KeyCode, int Shift);
        void KeyPress(int KeyAscii);
        void KeyDown(int KeyCode, int Shift);
        void Initialize();
        /// <summary>
        /// Cancel is a plain bool here, while CommandBeforeExecute declares its Cancel with the
        /// type ByRef, so each delegate has to keep the form its own method declares.
        /// </summary>
        void EndEdit(bool Cancel, ByRef X, ByRef Y, ByRef Value);
        void DblClick();
        void CommandExecute(object CommandSource, bool UICues);
        void CommandBeforeExecute(object CommandSource, ByRef Cancel);
        /// <summary>
        /// CommandTipText, CommandChecked and CommandEnabled each take the command source plus one
        /// ByRef parameter named after the member itself.
        /// </summary>
        void CommandTipText(object CommandSource, ByRef CommandTipText);
        void CommandChecked(object CommandSource, ByRef CommandChecked);
        void CommandEnabled(object CommandSource, ByRef CommandEnabled);
        void Click();
        /// <summary>
        /// The three Before key members take the same key values as KeyUp, KeyPress and KeyDown,
        /// then add a ByRef Handled at the end.
        /// </summary>
        void BeforeKeyUp(int KeyCode, int Shift, ByRef Handled);
        void BeforeKeyPress(int KeyAscii, ByRef Handled);
        void BeforeKeyDown(int KeyCode, int Shift, ByRef Handled);
        /// <summary>
        /// BeforeContextMenu takes X and Y as ints, followed by CommandBar and Handled, both typed
        /// ByRef.
        /// </summary>
        void BeforeContextMenu(int X, int Y, ByRef CommandBar, ByRef Handled);
    }

    /// <summary>
    /// Each delegate copies the parameter list of the interface method with the same name, type for
    /// type and in the same order. The provider keeps each subscribed instance on its own sink
    /// helper, in a field named after the event.
    /// </summary>
    public delegate void ISpreadsheetEventSink_ViewChangeEventHandler(Range ViewArea);
    public delegate void ISpreadsheetEventSink_StartEditEventHandler(object Target, ByRef X, ByRef Y, ByRef Value);
    public delegate void ISpreadsheetEventSink_SheetFollowHyperlinkEventHandler(Worksheet Sh, Hyperlink Target);
    public delegate void ISpreadsheetEventSink_SheetDeactivateEventHandler(Worksheet Sh);
    public delegate void ISpreadsheetEventSink_SheetChangeEventHandler(Worksheet Sh, Range Target);
    public delegate void ISpreadsheetEventSink_SheetCalculateEventHandler(Worksheet Sh);
    public delegate void ISpreadsheetEventSink_SheetActivateEventHandler(Worksheet Sh);
    public delegate void ISpreadsheetEventSink_SelectionChangingEventHandler(Range Target);
    public delegate void ISpreadsheetEventSink_SelectionChangeEventHandler();
    public delegate void ISpreadsheetEventSink_MouseWheelEventHandler(bool Forward, int Count);
    public delegate void ISpreadsheetEventSink_MouseUpEventHandler(int Button, int Shift, int X, int Y);
    public delegate void ISpreadsheetEventSink_MouseOverEventHandler(int Button, int Shift, Range Target);
    public delegate void ISpreadsheetEventSink_MouseOutEventHandler(int Button, int Shift, Range Target);
    public delegate void ISpreadsheetEventSink_MouseDownEventHandler(int Button, int Shift, int X, int Y);
    public delegate void ISpreadsheetEventSink_LoadCompletedEventHandler();
    public delegate void ISpreadsheetEventSink_KeyUpEventHandler(int KeyCode, int Shift);
    public delegate void ISpreadsheetEventSink_KeyPressEventHandler(int KeyAscii);
    public delegate void ISpreadsheetEventSink_KeyDownEventHandler(int KeyCode, int Shift);
    public delegate void ISpreadsheetEventSink_InitializeEventHandler();
    public delegate void ISpreadsheetEventSink_EndEditEventHandler(bool Cancel, ByRef X, ByRef Y, ByRef Value);
    public delegate void ISpreadsheetEventSink_DblClickEventHandler();
    public delegate void ISpreadsheetEventSink_CommandExecuteEventHandler(object CommandSource, bool UICues);
    public delegate void ISpreadsheetEventSink_CommandBeforeExecuteEventHandler(object CommandSource, ByRef Cancel);
    public delegate void ISpreadsheetEventSink_CommandTipTextEventHandler(object CommandSource, ByRef CommandTipText);
    public delegate void ISpreadsheetEventSink_CommandCheckedEventHandler(object CommandSource, ByRef CommandChecked);
    public delegate void ISpreadsheetEventSink_CommandEnabledEventHandler(object CommandSource, ByRef CommandEnabled);
    public delegate void ISpreadsheetEventSink_ClickEventHandler();
    public delegate void ISpreadsheetEventSink_BeforeKeyUpEventHandler(int KeyCode, int Shift, ByRef Handled);
    public delegate void ISpreadsheetEventSink_BeforeKeyPressEventHandler(int KeyAscii, ByRef Handled);
    public delegate void ISpreadsheetEventSink_BeforeKeyDownEventHandler(int KeyCode, int Shift, ByRef Handled);
    public delegate void ISpreadsheetEventSink_BeforeContextMenuEventHandler(int X, int Y, ByRef CommandBar, ByRef Handled);

    /// <summary>
    /// What a caller subscribes through: the runtime creates ISpreadsheetEventSink_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(ISpreadsheetEventSink), typeof(ISpreadsheetEventSink_EventProvider))]
    public interface ISpreadsheetEventSink_Event {
        /// <summary>
        /// Each event uses the delegate type named after it, and
        /// ISpreadsheetEventSink_EventProvider implements every event listed here with its own add
        /// and remove accessors.
        /// </summary>
        event ISpreadsheetEventSink_ViewChangeEventHandler ViewChange;
        event ISpreadsheetEventSink_StartEditEventHandler StartEdit;
        event ISpreadsheetEventSink_SheetFollowHyperlinkEventHandler SheetFollowHyperlink;
        event ISpreadsheetEventSink_SheetDeactivateEventHandler SheetDeactivate;
        event ISpreadsheetEventSink_SheetChangeEventHandler SheetChange;
        event ISpreadsheetEventSink_SheetCalculateEventHandler SheetCalculate;
        event ISpreadsheetEventSink_SheetActivateEventHandler SheetActivate;
        event ISpreadsheetEventSink_SelectionChangingEventHandler SelectionChanging;
        event ISpreadsheetEventSink_SelectionChangeEventHandler SelectionChange;
        event ISpreadsheetEventSink_MouseWheelEventHandler MouseWheel;
        event ISpreadsheetEventSink_MouseUpEventHandler MouseUp;
        event ISpreadsheetEventSink_MouseOverEventHandler MouseOver;
        event ISpreadsheetEventSink_MouseOutEventHandler MouseOut;
        event ISpreadsheetEventSink_MouseDownEventHandler MouseDown;
        event ISpreadsheetEventSink_LoadCompletedEventHandler LoadCompleted;
        event ISpreadsheetEventSink_KeyUpEventHandler KeyUp;
        event ISpreadsheetEventSink_KeyPressEventHandler KeyPress;
        event ISpreadsheetEventSink_KeyDownEventHandler KeyDown;
        event ISpreadsheetEventSink_InitializeEventHandler Initialize;
        event ISpreadsheetEventSink_EndEditEventHandler EndEdit;
        event ISpreadsheetEventSink_DblClickEventHandler DblClick;
        event ISpreadsheetEventSink_CommandExecuteEventHandler CommandExecute;
        event ISpreadsheetEventSink_CommandBeforeExecuteEventHandler CommandBeforeExecute;
        event ISpreadsheetEventSink_CommandTipTextEventHandler CommandTipText;
        event ISpreadsheetEventSink_CommandCheckedEventHandler CommandChecked;
        event ISpreadsheetEventSink_CommandEnabledEventHandler CommandEnabled;
        event ISpreadsheetEventSink_ClickEventHandler Click;
        event ISpreadsheetEventSink_BeforeKeyUpEventHandler BeforeKeyUp;
        event ISpreadsheetEventSink_BeforeKeyPressEventHandler BeforeKeyPress;
        event ISpreadsheetEventSink_BeforeKeyDownEventHandler BeforeKeyDown;
        event ISpreadsheetEventSink_BeforeContextMenuEventHandler BeforeContextMenu;
    }
}
