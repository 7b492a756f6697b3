namespace OWC10 {

    #pragma warning disable 473

    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    ///   Sink helper that forwards ISpreadsheetEventSink calls to the attached delegates.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    
    internal sealed class ISpreadsheetEventSink_SinkHelper
      : ISpreadsheetEventSink {
        /// <summary>
        /// Every delegate starts null, so each incoming event is a no-op until a handler is
        /// assigned to its field.
        /// </summary>
        internal ISpreadsheetEventSink_SinkHelper() {
            m_dwCookie = 0;
            m_ViewChangeDelegate = null;
            m_StartEditDelegate = null;
            m_SheetFollowHyperlinkDelegate = null;
            m_SheetDeactivateDelegate = null;
            m_SheetChangeDelegate = null;
            m_SheetCalculateDelegate = null;
            m_SheetActivateDelegate = null;
            m_SelectionChangingDelegate = null;
            m_SelectionChangeDelegate = null;
            m_MouseWheelDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseOverDelegate = null;
            m_MouseOutDelegate = null;
            m_MouseDownDelegate = null;
            m_LoadCompletedDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyDownDelegate = null;
            m_InitializeDelegate = null;
            m_EndEditDelegate = null;
            m_DblClickDelegate = null;
            m_CommandExecuteDelegate = null;
            m_CommandBeforeExecuteDelegate = null;
            m_CommandTipTextDelegate = null;
            m_CommandCheckedDelegate = null;
            m_CommandEnabledDelegate = null;
            m_ClickDelegate = null;
            m_BeforeKeyUpDelegate = null;
            m_BeforeKeyPressDelegate = null;
            m_BeforeKeyDownDelegate = null;
            m_BeforeContextMenuDelegate = null;
        }
        
        public ISpreadsheetEventSink_ViewChangeEventHandler m_ViewChangeDelegate;
        
        public ISpreadsheetEventSink_StartEditEventHandler m_StartEditDelegate;
        
        public ISpreadsheetEventSink_SheetFollowHyperlinkEventHandler m_SheetFollowHyperlinkDelegate;
        
        public ISpreadsheetEventSink_SheetDeactivateEventHandler m_SheetDeactivateDelegate;
        
        public ISpreadsheetEventSink_SheetChangeEventHandler m_SheetChangeDelegate;
        
        public ISpreadsheetEventSink_SheetCalculateEventHandler m_SheetCalculateDelegate;
        
        public ISpreadsheetEventSink_SheetActivateEventHandler m_SheetActivateDelegate;
        
        public ISpreadsheetEventSink_SelectionChangingEventHandler m_SelectionChangingDelegate;
        
        public ISpreadsheetEventSink_SelectionChangeEventHandler m_SelectionChangeDelegate;
        
        public ISpreadsheetEventSink_MouseWheelEventHandler m_MouseWheelDelegate;
        
        public ISpreadsheetEventSink_MouseUpEventHandler m_MouseUpDelegate;
        
        public ISpreadsheetEventSink_MouseOverEventHandler m_MouseOverDelegate;
        
        public ISpreadsheetEventSink_MouseOutEventHandler m_MouseOutDelegate;
        
        public ISpreadsheetEventSink_MouseDownEventHandler m_MouseDownDelegate;
        
        public ISpreadsheetEventSink_LoadCompletedEventHandler m_LoadCompletedDelegate;
        
        public ISpreadsheetEventSink_KeyUpEventHandler m_KeyUpDelegate;
        
        public ISpreadsheetEventSink_KeyPressEventHandler m_KeyPressDelegate;
        
        public ISpreadsheetEventSink_KeyDownEventHandler m_KeyDownDelegate;
        
        public ISpreadsheetEventSink_InitializeEventHandler m_InitializeDelegate;
        
        public ISpreadsheetEventSink_EndEditEventHandler m_EndEditDelegate;
        
        public ISpreadsheetEventSink_DblClickEventHandler m_DblClickDelegate;
        
        public ISpreadsheetEventSink_CommandExecuteEventHandler m_CommandExecuteDelegate;
        
        public ISpreadsheetEventSink_CommandBeforeExecuteEventHandler m_CommandBeforeExecuteDelegate;
        
        public ISpreadsheetEventSink_CommandTipTextEventHandler m_CommandTipTextDelegate;
        
        public ISpreadsheetEventSink_CommandCheckedEventHandler m_CommandCheckedDelegate;
        
        public ISpreadsheetEventSink_CommandEnabledEventHandler m_CommandEnabledDelegate;
        
        public ISpreadsheetEventSink_ClickEventHandler m_ClickDelegate;
        
        public ISpreadsheetEventSink_BeforeKeyUpEventHandler m_BeforeKeyUpDelegate;
        
        public ISpreadsheetEventSink_BeforeKeyPressEventHandler m_BeforeKeyPressDelegate;
        
        public ISpreadsheetEventSink_BeforeKeyDownEventHandler m_BeforeKeyDownDelegate;
        
        public ISpreadsheetEventSink_BeforeContextMenuEventHandler m_BeforeContextMenuDelegate;
        
        /// <summary>
        /// Cookie returned by Advise. It stays 0 until the helper is advised, and it is the only
        /// handle Unadvise accepts for this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        ///   Forwards the ViewChange event to its delegate.
        /// </summary>
        public void ViewChange(Range ViewArea) {
            // Each event of the interface must be implemented even when no handler is attached. A
            // null delegate makes the call return without doing anything.
            if ((m_ViewChangeDelegate != null)) {
                m_ViewChangeDelegate(ViewArea);
            }
        }
        
        /// <summary>
        ///   Forwards the StartEdit event to its delegate.
        /// </summary>
        public void StartEdit(object Target, ByRef X, ByRef Y, ByRef Value) {
            if ((m_StartEditDelegate != null)) {
                // The ByRef arguments are handed to the delegate as they arrived. Any change to
                // them depends on the handler and the ByRef type, not on this method.
                m_StartEditDelegate(Target, X, Y, Value);
            }
        }
        
        /// <summary>
        ///   Forwards the SheetFollowHyperlink event to its delegate.
        /// </summary>
        public void SheetFollowHyperlink(Worksheet Sh, Hyperlink Target) {
            if ((m_SheetFollowHyperlinkDelegate != null)) {
                m_SheetFollowHyperlinkDelegate(Sh, Target);
            }
        }
        
        /// <summary>
        ///   Forwards the SheetDeactivate event to its delegate.
        /// </summary>
        public void SheetDeactivate(Worksheet Sh) {
            if ((m_SheetDeactivateDelegate != null)) {
                m_SheetDeactivateDelegate(Sh);
            }
        }
        
        /// <summary>
        ///   Forwards the SheetChange event to its delegate.
        /// </summary>
        public void SheetChange(Worksheet Sh, Range Target) {
            if ((m_SheetChangeDelegate != null)) {
                m_SheetChangeDelegate(Sh, Target);
            }
        }
        
        /// <summary>
        ///   Forwards the SheetCalculate event to its delegate.
        /// </summary>
        public void SheetCalculate(Worksheet Sh) {
            if ((m_SheetCalculateDelegate != null)) {
                m_SheetCalculateDelegate(Sh);
            }
        }
        
        /// <summary>
        ///   Forwards the SheetActivate event to its delegate.
        /// </summary>
        public void SheetActivate(Worksheet Sh) {
            if ((m_SheetActivateDelegate != null)) {
                m_SheetActivateDelegate(Sh);
            }
        }
        
        /// <summary>
        ///   Forwards the SelectionChanging event to its delegate.
        /// </summary>
        public void SelectionChanging(Range Target) {
            if ((m_SelectionChangingDelegate != null)) {
                m_SelectionChangingDelegate(Target);
            }
        }
        
        /// <summary>
        ///   Forwards the SelectionChange event to its delegate.
        /// </summary>
        public void SelectionChange() {
            if ((m_SelectionChangeDelegate != null)) {
                m_SelectionChangeDelegate();
            }
        }
        
        /// <summary>
        ///   Forwards the MouseWheel event to its delegate.
        /// </summary>
        public void MouseWheel(bool Forward, int Count) {
            if ((m_MouseWheelDelegate != null)) {
                m_MouseWheelDelegate(Forward, Count);
            }
        }
        
        /// <summary>
        ///   Forwards the MouseUp event to its delegate.
        /// </summary>
        public void MouseUp(int Button, int Shift, int X, int Y) {
            if ((m_MouseUpDelegate != null)) {
                m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }
        
        /// <summary>
        ///   Forwards the MouseOver event to its delegate.
        /// </summary>
        public void MouseOver(int Button, int Shift, Range Target) {
            if ((m_MouseOverDelegate != null)) {
                m_MouseOverDelegate(Button, Shift, Target);
            }
        }
        
        /// <summary>
        ///   Forwards the MouseOut event to its delegate.
        /// </summary>
        public void MouseOut(int Button, int Shift, Range Target) {
            if ((m_MouseOutDelegate != null)) {
                m_MouseOutDelegate(Button, Shift, Target);
            }
        }
        
        /// <summary>
        ///   Forwards the MouseDown event to its delegate.
        /// </summary>
        public void MouseDown(int Button, int Shift, int X, int Y) {
            if ((m_MouseDownDelegate != null)) {
                m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }
        
        /// <summary>
        ///   Forwards the LoadCompleted event to its delegate.
        /// </summary>
        public void LoadCompleted() {
            if ((m_LoadCompletedDelegate != null)) {
                m_LoadCompletedDelegate();
            }
        }
        
        /// <summary>
        ///   Forwards the KeyUp event to its delegate.
        /// </summary>
        public void KeyUp(int KeyCode, int Shift) {
            if ((m_KeyUpDelegate != null)) {
                m_KeyUpDelegate(KeyCode, Shift);
            }
        }
        
        /// <summary>
        ///   Forwards the KeyPress event to its delegate.
        /// </summary>
        public void KeyPress(int KeyAscii) {
            if ((m_KeyPressDelegate != null)) {
                m_KeyPressDelegate(KeyAscii);
            }
        }
        
        /// <summary>
        ///   Forwards the KeyDown event to its delegate.
        /// </summary>
        public void KeyDown(int KeyCode, int Shift) {
            if ((m_KeyDownDelegate != null)) {
                m_KeyDownDelegate(KeyCode, Shift);
            }
        }
        
        /// <summary>
        ///   Forwards the Initialize event to its delegate.
        /// </summary>
        public void Initialize() {
            if ((m_InitializeDelegate != null)) {
                m_InitializeDelegate();
            }
        }
        
        /// <summary>
        ///   Forwards the EndEdit event to its delegate.
        /// </summary>
        public void EndEdit(bool Cancel, ByRef X, ByRef Y, ByRef Value) {
            if ((m_EndEditDelegate != null)) {
                // Cancel and the ByRef values are passed through unchanged; this method does not
                // inspect them.
                m_EndEditDelegate(Cancel, X, Y, Value);
            }
        }
        
        /// <summary>
        ///   Forwards the DblClick event to its delegate.
        /// </summary>
        public void DblClick() {
            if ((m_DblClickDelegate != null)) {
                m_DblClickDelegate();
            }
        }
        
        /// <summary>
        ///   Forwards the CommandExecute event to its delegate.
        /// </summary>
        public void CommandExecute(object CommandSource, bool UICues) {
            if ((m_CommandExecuteDelegate != null)) {
                m_CommandExecuteDelegate(CommandSource, UICues);
            }
        }
        
        /// <summary>
        ///   Forwards the CommandBeforeExecute event to its delegate.
        /// </summary>
        public void CommandBeforeExecute(object CommandSource, ByRef Cancel) {
            if ((m_CommandBeforeExecuteDelegate != null)) {
                // Cancel is forwarded as received. Whether a handler can cancel the command
                // depends on what it does with this ByRef value.
                m_CommandBeforeExecuteDelegate(CommandSource, Cancel);
            }
        }
        
        /// <summary>
        ///   Forwards the CommandTipText event to its delegate.
        /// </summary>
        public void CommandTipText(object CommandSource, ByRef CommandTipText) {
            if ((m_CommandTipTextDelegate != null)) {
                m_CommandTipTextDelegate(CommandSource, CommandTipText);
            }
        }
        
        /// <summary>
        ///   Forwards the CommandChecked event to its delegate.
        /// </summary>
        public void CommandChecked(object CommandSource, ByRef CommandChecked) {
            if ((m_CommandCheckedDelegate != null)) {
                m_CommandCheckedDelegate(CommandSource, CommandChecked);
            }
        }
        
        /// <summary>
        ///   Forwards the CommandEnabled event to its delegate.
        /// </summary>
        public void CommandEnabled(object CommandSource, ByRef CommandEnabled) {
            if ((m_CommandEnabledDelegate != null)) {
                m_CommandEnabledDelegate(CommandSource, CommandEnabled);
            }
        }
        
        /// <summary>
        ///   Forwards the Click event to its delegate.
        /// </summary>
        public void Click() {
            if ((m_ClickDelegate != null)) {
                m_ClickDelegate();
            }
        }
        
        /// <summary>
        ///   Forwards the BeforeKeyUp event to its delegate.
        /// </summary>
        public void BeforeKeyUp(int KeyCode, int Shift, ByRef Handled) {
            if ((m_BeforeKeyUpDelegate != null)) {
                // Handled is passed through as-is. The sink itself never sets it.
                m_BeforeKeyUpDelegate(KeyCode, Shift, Handled);
            }
        }
        
        /// <summary>
        ///   Forwards the BeforeKeyPress event to its delegate.
        /// </summary>
        public void BeforeKeyPress(int KeyAscii, ByRef Handled) {
            if ((m_BeforeKeyPressDelegate != null)) {
                m_BeforeKeyPressDelegate(KeyAscii, Handled);
            }
        }
        
        /// <summary>
        ///   Forwards the BeforeKeyDown event to its delegate.
        /// </summary>
        public void BeforeKeyDown(int KeyCode, int Shift, ByRef Handled) {
            if ((m_BeforeKeyDownDelegate != null)) {
                m_BeforeKeyDownDelegate(KeyCode, Shift, Handled);
            }
        }
        
        /// <summary>
        ///   Forwards the BeforeContextMenu event to its delegate.
        /// </summary>
        public void BeforeContextMenu(int X, int Y, ByRef CommandBar, ByRef Handled) {
            if ((m_BeforeContextMenuDelegate != null)) {
                // CommandBar and Handled are forwarded untouched. The sink adds no menu logic of
                // its own.
                m_BeforeContextMenuDelegate(X, Y, CommandBar, Handled);
            }
        }
    }
}
