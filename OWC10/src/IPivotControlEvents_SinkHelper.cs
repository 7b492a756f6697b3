namespace OWC10
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Receives the component's event calls through the IPivotControlEvents interface;
    /// ClassInterfaceType.None keeps the generated class interface from being exposed, so callers
    /// see only that interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class IPivotControlEvents_SinkHelper : IPivotControlEvents
    {
        /// <summary>
        /// Zero until a connection is made; keep whatever cookie the connection returns here,
        /// because ending the connection later needs that same value.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// One field per event, each public so code that connects the sink can fill it in directly;
        /// a null field means no handler is attached, and that event is dropped.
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
        /// Every method below has the same shape: if the matching field is null the call does
        /// nothing, otherwise the arguments go to the handler unchanged and in the same order.
        /// </summary>
        public void BeforeScreenTip(OWC10.ByRef a, object b)
        {
            if (this.m_BeforeScreenTipDelegate != null)
            {
                // ByRef arguments are passed through as the same objects, so a handler that writes
                // into one writes into the value the component reads back.
                this.m_BeforeScreenTipDelegate(a, b);
            }
        }

        public void CommandBeforeExecute(object a, OWC10.ByRef b)
        {
            if (this.m_CommandBeforeExecuteDelegate != null)
            {
                // Whatever the handler does to b is the component's only answer from this sink,
                // since the method returns nothing of its own.
                this.m_CommandBeforeExecuteDelegate(a, b);
            }
        }

        public void CommandChecked(object a, OWC10.ByRef b)
        {
            if (this.m_CommandCheckedDelegate != null)
            {
                this.m_CommandCheckedDelegate(a, b);
            }
        }

        public void CommandEnabled(object a, OWC10.ByRef b)
        {
            if (this.m_CommandEnabledDelegate != null)
            {
                this.m_CommandEnabledDelegate(a, b);
            }
        }

        public void CommandExecute(object a, bool b)
        {
            if (this.m_CommandExecuteDelegate != null)
            {
                // Unlike CommandBeforeExecute, b arrives as a plain bool, so nothing the handler
                // does to it reaches the component.
                this.m_CommandExecuteDelegate(a, b);
            }
        }

        public void CommandTipText(object a, OWC10.ByRef b)
        {
            if (this.m_CommandTipTextDelegate != null)
            {
                this.m_CommandTipTextDelegate(a, b);
            }
        }

        public void BeforeContextMenu(int a, int b, OWC10.ByRef c, OWC10.ByRef d)
        {
            if (this.m_BeforeContextMenuDelegate != null)
            {
                // The two ints and two ByRef values go through in the order received; reordering
                // them here would hand the handler the wrong values with no compile error if their
                // types matched.
                this.m_BeforeContextMenuDelegate(a, b, c, d);
            }
        }

        public void BeforeKeyDown(int a, int b, OWC10.ByRef c)
        {
            if (this.m_BeforeKeyDownDelegate != null)
            {
                // Only c is ByRef; a and b are copies, so changes to them stay inside the handler.
                this.m_BeforeKeyDownDelegate(a, b, c);
            }
        }

        public void BeforeKeyPress(int a, OWC10.ByRef b)
        {
            if (this.m_BeforeKeyPressDelegate != null)
            {
                this.m_BeforeKeyPressDelegate(a, b);
            }
        }

        public void BeforeKeyUp(int a, int b, OWC10.ByRef c)
        {
            if (this.m_BeforeKeyUpDelegate != null)
            {
                this.m_BeforeKeyUpDelegate(a, b, c);
            }
        }

        public void DataChange(PivotDataReasonEnum a)
        {
            if (this.m_DataChangeDelegate != null)
            {
                // The reason enum is passed through as it is, with no check or mapping, so values
                // outside the named members reach the handler too.
                this.m_DataChangeDelegate(a);
            }
        }

        public void EndEdit(bool a, OWC10.ByRef b, OWC10.ByRef c, OWC10.ByRef d)
        {
            if (this.m_EndEditDelegate != null)
            {
                // a is a plain bool while b, c and d are ByRef, so only the last three can carry a
                // change back.
                this.m_EndEditDelegate(a, b, c, d);
            }
        }

        public void KeyDown(int a, int b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(a, b);
            }
        }

        public void KeyPress(int a)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(a);
            }
        }

        public void KeyUp(int a, int b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(a, b);
            }
        }

        public void MouseDown(int a, int b, int c, int d)
        {
            if (this.m_MouseDownDelegate != null)
            {
                // The four ints keep their incoming order; MouseMove and MouseUp follow the same
                // order.
                this.m_MouseDownDelegate(a, b, c, d);
            }
        }

        public void MouseMove(int a, int b, int c, int d)
        {
            if (this.m_MouseMoveDelegate != null)
            {
                this.m_MouseMoveDelegate(a, b, c, d);
            }
        }

        public void MouseUp(int a, int b, int c, int d)
        {
            if (this.m_MouseUpDelegate != null)
            {
                this.m_MouseUpDelegate(a, b, c, d);
            }
        }

        public void PivotTableChange(PivotTableReasonEnum a)
        {
            if (this.m_PivotTableChangeDelegate != null)
            {
                this.m_PivotTableChangeDelegate(a);
            }
        }

        public void StartEdit(object a, object b, OWC10.ByRef c, OWC10.ByRef d, OWC10.ByRef e, OWC10.ByRef f, OWC10.ByRef g)
        {
            if (this.m_StartEditDelegate != null)
            {
                // a and b are plain objects, c through g are ByRef; the handler receives all seven
                // in order.
                this.m_StartEditDelegate(a, b, c, d, e, f, g);
            }
        }

        public void ViewChange(PivotViewReasonEnum a)
        {
            if (this.m_ViewChangeDelegate != null)
            {
                this.m_ViewChangeDelegate(a);
            }
        }

        public void BeforeQuery()
        {
            if (this.m_BeforeQueryDelegate != null)
            {
                // The event carries no arguments, so the handler is simply invoked when it is
                // attached.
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
                // The null check and the call read the field separately, so a handler set to null
                // between them would make this call throw.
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

        public void MouseWheel(bool a, int b)
        {
            if (this.m_MouseWheelDelegate != null)
            {
                // a is a plain bool and b a plain int, so neither can carry a change back to the
                // component.
                this.m_MouseWheelDelegate(a, b);
            }
        }

        /// <summary>
        /// Leaves every handler unset and the cookie at zero, so until fields are assigned every
        /// event arriving here is ignored.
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
