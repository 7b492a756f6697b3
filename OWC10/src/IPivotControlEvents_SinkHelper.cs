/*
 * Forwards IPivotControlEvents calls to delegates held in public fields, one field per event.
 * Every method follows the same path: it checks its own field and, if that field is non-null,
 * invokes it with the received arguments unchanged and in the same order. If the field is null,
 * the call returns at once and the event is dropped. The constructor leaves every field empty, so
 * a new instance reacts to nothing until delegates are assigned. No method returns a value, so
 * handlers can answer only through the ByRef arguments passed on to them.
 */
namespace OWC10
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, COM sees no generated class interface for this type, so
    /// callers reach it only through IPivotControlEvents, the interface it implements.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class IPivotControlEvents_SinkHelper : IPivotControlEvents
    {
        /// <summary>
        /// The constructor sets this to 0, and no method in this class reads it. Because the field
        /// is public, any code in the assembly that holds the sink can store or read a value in it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each delegate field can hold a combined delegate. Invoking it runs every handler in its
        /// invocation list in order, and if one handler throws, the rest are skipped and the
        /// exception leaves the interface method that made the call.
        /// </summary>
        public IPivotControlEvents_BeforeScreenTipEventHandler m_BeforeScreenTipDelegate;
        public IPivotControlEvents_EndEditEventHandler m_EndEditDelegate;
        public IPivotControlEvents_StartEditEventHandler m_StartEditDelegate;
        public IPivotControlEvents_BeforeContextMenuEventHandler m_BeforeContextMenuDelegate;
        public IPivotControlEvents_BeforeKeyPressEventHandler m_BeforeKeyPressDelegate;
        public IPivotControlEvents_BeforeKeyUpEventHandler m_BeforeKeyUpDelegate;
        public IPivotControlEvents_BeforeKeyDownEventHandler m_BeforeKeyDownDelegate;
        public IPivotControlEvents_KeyPressEventHandler m_KeyPressDelegate;
        public IPivotControlEvents_KeyUpEventHandler m_KeyUpDelegate;
        public IPivotControlEvents_KeyDownEventHandler m_KeyDownDelegate;
        public IPivotControlEvents_CommandExecuteEventHandler m_CommandExecuteDelegate;
        public IPivotControlEvents_CommandBeforeExecuteEventHandler m_CommandBeforeExecuteDelegate;
        public IPivotControlEvents_CommandTipTextEventHandler m_CommandTipTextDelegate;
        public IPivotControlEvents_CommandCheckedEventHandler m_CommandCheckedDelegate;
        public IPivotControlEvents_CommandEnabledEventHandler m_CommandEnabledDelegate;
        public IPivotControlEvents_DblClickEventHandler m_DblClickDelegate;
        public IPivotControlEvents_ClickEventHandler m_ClickDelegate;
        public IPivotControlEvents_MouseWheelEventHandler m_MouseWheelDelegate;
        public IPivotControlEvents_MouseUpEventHandler m_MouseUpDelegate;
        public IPivotControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public IPivotControlEvents_MouseDownEventHandler m_MouseDownDelegate;
        public IPivotControlEvents_OnDisconnectEventHandler m_OnDisconnectDelegate;
        public IPivotControlEvents_OnConnectEventHandler m_OnConnectDelegate;
        public IPivotControlEvents_QueryEventHandler m_QueryDelegate;
        public IPivotControlEvents_BeforeQueryEventHandler m_BeforeQueryDelegate;
        public IPivotControlEvents_PivotTableChangeEventHandler m_PivotTableChangeDelegate;
        public IPivotControlEvents_DataChangeEventHandler m_DataChangeDelegate;
        public IPivotControlEvents_ViewChangeEventHandler m_ViewChangeDelegate;
        public IPivotControlEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;

        /// <summary>
        /// TipText is passed on as the same ByRef argument that arrived. Position is handed over as
        /// a plain object reference.
        /// </summary>
        public void BeforeScreenTip(OWC10.ByRef TipText, object Position)
        {
            if (this.m_BeforeScreenTipDelegate != null)
            {
                this.m_BeforeScreenTipDelegate(TipText, Position);
            }
        }

        public void CommandBeforeExecute(object CommandSource, OWC10.ByRef Cancel)
        {
            if (this.m_CommandBeforeExecuteDelegate != null)
            {
                // Whatever the handler does to Cancel is the component's only answer from this sink,
                // since the method returns nothing of its own.
                this.m_CommandBeforeExecuteDelegate(CommandSource, Cancel);
            }
        }

        /// <summary>
        /// The ByRef parameter has the same name as the method, and inside the body the simple name
        /// CommandChecked refers to the parameter. CommandEnabled and CommandTipText below follow
        /// the same pattern.
        /// </summary>
        public void CommandChecked(object CommandSource, OWC10.ByRef CommandChecked)
        {
            if (this.m_CommandCheckedDelegate != null)
            {
                this.m_CommandCheckedDelegate(CommandSource, CommandChecked);
            }
        }

        public void CommandEnabled(object CommandSource, OWC10.ByRef CommandEnabled)
        {
            if (this.m_CommandEnabledDelegate != null)
            {
                this.m_CommandEnabledDelegate(CommandSource, CommandEnabled);
            }
        }

        public void CommandExecute(object CommandSource, bool UICues)
        {
            if (this.m_CommandExecuteDelegate != null)
            {
                // Unlike CommandBeforeExecute, UICues arrives as a plain bool, so nothing the handler
                // does to it reaches the component.
                this.m_CommandExecuteDelegate(CommandSource, UICues);
            }
        }

        public void CommandTipText(object CommandSource, OWC10.ByRef CommandTipText)
        {
            if (this.m_CommandTipTextDelegate != null)
            {
                this.m_CommandTipTextDelegate(CommandSource, CommandTipText);
            }
        }

        /// <summary>
        /// X and Y are ints passed by value, while CommandBar and Handled both go on as ByRef. This
        /// gives a context-menu handler two arguments to answer through, where the key events give
        /// only one.
        /// </summary>
        public void BeforeContextMenu(int X, int Y, OWC10.ByRef CommandBar, OWC10.ByRef Handled)
        {
            if (this.m_BeforeContextMenuDelegate != null)
            {
                this.m_BeforeContextMenuDelegate(X, Y, CommandBar, Handled);
            }
        }

        public void BeforeKeyDown(int KeyCode, int Shift, OWC10.ByRef Handled)
        {
            if (this.m_BeforeKeyDownDelegate != null)
            {
                // Only Handled is ByRef; KeyCode and Shift are copies, so changes to them stay
                // inside the handler.
                this.m_BeforeKeyDownDelegate(KeyCode, Shift, Handled);
            }
        }

        public void BeforeKeyPress(int KeyAscii, OWC10.ByRef Handled)
        {
            if (this.m_BeforeKeyPressDelegate != null)
            {
                this.m_BeforeKeyPressDelegate(KeyAscii, Handled);
            }
        }

        public void BeforeKeyUp(int KeyCode, int Shift, OWC10.ByRef Handled)
        {
            if (this.m_BeforeKeyUpDelegate != null)
            {
                this.m_BeforeKeyUpDelegate(KeyCode, Shift, Handled);
            }
        }

        /// <summary>
        /// DataChange, PivotTableChange and ViewChange each pass a single enum reason. They use
        /// three separate fields, so a handler assigned to one of them never receives the other two
        /// events.
        /// </summary>
        public void DataChange(PivotDataReasonEnum Reason)
        {
            if (this.m_DataChangeDelegate != null)
            {
                this.m_DataChangeDelegate(Reason);
            }
        }

        /// <summary>
        /// a is a plain bool, so any change a handler makes to it stays inside the handler. b, c
        /// and d are passed on as the same ByRef arguments this method received, in that order.
        /// </summary>
        public void EndEdit(bool a, OWC10.ByRef b, OWC10.ByRef c, OWC10.ByRef d)
        {
            if (this.m_EndEditDelegate != null)
            {
                this.m_EndEditDelegate(a, b, c, d);
            }
        }

        public void KeyDown(int KeyCode, int Shift)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(KeyCode, Shift);
            }
        }

        /// <summary>
        /// Unlike BeforeKeyPress, KeyPress carries no Handled argument. Its handler receives only a
        /// copy of KeyAscii and has no way to answer the component.
        /// </summary>
        public void KeyPress(int KeyAscii)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(KeyAscii);
            }
        }

        public void KeyUp(int KeyCode, int Shift)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(KeyCode, Shift);
            }
        }

        /// <summary>
        /// MouseDown, MouseMove and MouseUp share one parameter list: Button, Shift, X and Y, all
        /// ints passed by value. Each event still has its own field, so assigning one handler does
        /// not enable the other two.
        /// </summary>
        public void MouseDown(int Button, int Shift, int X, int Y)
        {
            if (this.m_MouseDownDelegate != null)
            {
                this.m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseMove(int Button, int Shift, int X, int Y)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseUp(int Button, int Shift, int X, int Y)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }

        public void PivotTableChange(PivotTableReasonEnum Reason)
        {
            if (this.m_PivotTableChangeDelegate != null)
            {
                this.m_PivotTableChangeDelegate(Reason);
            }
        }

        /// <summary>
        /// a and b are object references handed over as they are. c through g are five ByRef
        /// arguments passed on in the same order, which makes this the event with the most values a
        /// handler can answer through.
        /// </summary>
        public void StartEdit(object a, object b, OWC10.ByRef c, OWC10.ByRef d, OWC10.ByRef e, OWC10.ByRef f, OWC10.ByRef g)
        {
            if (this.m_StartEditDelegate != null)
            {
                this.m_StartEditDelegate(a, b, c, d, e, f, g);
            }
        }

        public void ViewChange(PivotViewReasonEnum Reason)
        {
            if (this.m_ViewChangeDelegate != null)
            {
                this.m_ViewChangeDelegate(Reason);
            }
        }

        /// <summary>
        /// BeforeQuery and the parameterless events after it (OnConnect, OnDisconnect, Query,
        /// SelectionChange, Click and DblClick) carry no data. A handler learns only that the event
        /// fired and cannot send anything back.
        /// </summary>
        public void BeforeQuery()
        {
            if (this.m_BeforeQueryDelegate != null)
            {
                this.m_BeforeQueryDelegate();
            }
        }

        public void OnConnect()
        {
            if (this.m_OnConnectDelegate != null)
            {
                this.m_OnConnectDelegate();
            }
        }

        public void OnDisconnect()
        {
            if (this.m_OnDisconnectDelegate != null)
            {
                this.m_OnDisconnectDelegate();
            }
        }

        public void Query()
        {
            if (this.m_QueryDelegate != null)
            {
                this.m_QueryDelegate();
            }
        }

        public void SelectionChange()
        {
            if (this.m_SelectionChangeDelegate != null)
            {
                this.m_SelectionChangeDelegate();
            }
        }

        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }

        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate();
            }
        }

        /// <summary>
        /// a is a bool and b is an int, both passed by value, so nothing a MouseWheel handler does
        /// with them reaches the caller.
        /// </summary>
        public void MouseWheel(bool a, int b)
        {
            if (this.m_MouseWheelDelegate != null)
            {
                this.m_MouseWheelDelegate(a, b);
            }
        }

        /// <summary>
        /// The assignments match the CLR defaults for these field types, so a new sink starts with
        /// cookie 0 and every event dropped. The constructor is internal, so only code in this
        /// assembly can create a sink.
        /// </summary>
        internal IPivotControlEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BeforeScreenTipDelegate = null;
            this.m_EndEditDelegate = null;
            this.m_StartEditDelegate = null;
            this.m_BeforeContextMenuDelegate = null;
            this.m_BeforeKeyPressDelegate = null;
            this.m_BeforeKeyUpDelegate = null;
            this.m_BeforeKeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_CommandExecuteDelegate = null;
            this.m_CommandBeforeExecuteDelegate = null;
            this.m_CommandTipTextDelegate = null;
            this.m_CommandCheckedDelegate = null;
            this.m_CommandEnabledDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ClickDelegate = null;
            this.m_MouseWheelDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_OnDisconnectDelegate = null;
            this.m_OnConnectDelegate = null;
            this.m_QueryDelegate = null;
            this.m_BeforeQueryDelegate = null;
            this.m_PivotTableChangeDelegate = null;
            this.m_DataChangeDelegate = null;
            this.m_ViewChangeDelegate = null;
            this.m_SelectionChangeDelegate = null;
        }
    }
}
