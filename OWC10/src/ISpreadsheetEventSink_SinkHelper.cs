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
    
    /// <summary>
    ///   Sink helper that forwards NavigationEvent calls to the attached delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    
    internal sealed class _NavigationEvent_SinkHelper : _NavigationEvent {
        
        public _NavigationEvent_ButtonClickEventHandler m_ButtonClickDelegate;
        
        /// <summary>
        /// Cookie returned by Advise for this sink. The provider passes it to Unadvise when the
        /// matching handler is removed.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The cookie and delegate are filled in by the event provider after Advise succeeds.
        /// </summary>
        internal _NavigationEvent_SinkHelper() {
            m_dwCookie = 0;
            m_ButtonClickDelegate = null;
        }
        
        /// <summary>
        ///   Forwards the ButtonClick event to its delegate.
        /// </summary>
        public void ButtonClick(NavButtonEnum Button) {
            // The connection point may call this while no delegate is set, for example just after
            // Advise. A null delegate means the click is ignored.
            if ((m_ButtonClickDelegate != null)) {
                m_ButtonClickDelegate(Button);
            }
        }
    }
    
    /// <summary>
    ///   NavigationEvent event provider that attaches sink helpers
    ///   to the COM connection point.
    /// </summary>
    
    internal sealed partial class _NavigationEvent_EventProvider : IDisposable, _NavigationEvent_Event {
        
        /// <summary>
        /// Set once by the constructor and used by Init to look up the event connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first handler is added, and reset to null when the last handler is
        /// removed. A null value is what triggers Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Holds one sink helper per successful add, in the order added. It is null before the
        /// first Init and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = new System.Guid(new byte[] {2, 157, 208, 75, 204, 69, 209, 17, 177, 209, 0, 96, 151, 201, 127, 155});
            // FindConnectionPoint takes the IID of the outgoing interface; sinks advised on this
            // point must implement that interface. If the lookup fails, the interop call throws
            // before m_ConnectionPoint is set. The field then stays null and the next add retries
            // Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///   Adds or removes an event delegate for the event ButtonClick.
        /// </summary>
        public event _NavigationEvent_ButtonClickEventHandler ButtonClick {
            add {
                // Locking on the provider makes add and remove run one at a time. The list, the
                // connection point and the null reset stay consistent with each other.
                lock (this) {
                    // The connection point is looked up lazily on the first add, and again after
                    // the last handler is removed.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    // Each add gets its own sink and its own cookie, so handlers can be detached
                    // one by one.
                    _NavigationEvent_SinkHelper tmpSinkHelper = new _NavigationEvent_SinkHelper();
                    int tmpCookie;
                    // If Advise throws, the helper has not yet been added to the list, so no entry
                    // is left without a valid cookie.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The delegate is set after Advise. A callback arriving in between reaches
                    // ButtonClick with a null delegate and is dropped by its null check.
                    tmpSinkHelper.m_ButtonClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // The count is read before RemoveAt, so after a removal it is one higher than
                    // the list size. The loop always breaks right after a removal, so the stale
                    // count is never used to index the shorter list.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        _NavigationEvent_SinkHelper tmpSinkHelper = ((_NavigationEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate Equals compares target and method. If the same handler was
                        // added twice, each add made its own sink, and each remove detaches only
                        // the first match.
                        if (((tmpSinkHelper.m_ButtonClickDelegate != null) 
                                    && tmpSinkHelper.m_ButtonClickDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie saved at add time tells the connection point which sink
                            // to detach. The helper is taken out of the list first.
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Because count was taken before the removal, a value above one means
                            // other sinks are still advised, and the connection point must stay.
                            if ((count > 1)) {
                                break;
                            }
                            // The last sink is gone. Clearing both fields makes the next add run
                            // Init again, which looks up the connection point anew and starts an
                            // empty list.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public _NavigationEvent_EventProvider(object container) {
            // The cast throws InvalidCastException if the object does not implement the container
            // interface. No connection point is looked up until the first handler is added.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
