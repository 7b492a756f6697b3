/*
 * Forwards chart event calls to delegates, one per event. Each public method checks its matching
 * delegate field and, if one is set, calls it with the same arguments, so an event with no handler
 * does nothing. Parameters passed by ref reach the handler by ref, which lets a handler write back
 * values such as UseDefault_, Cancel_ or TipText_ to the caller; with no handler they come back
 * unchanged. The constructor starts every delegate at null and the cookie at zero, so each event
 * stays silent until a delegate is assigned.
 */
namespace OWC10
{
    using System;

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class IChartEvents_SinkHelper
    {
        /// <summary>
        /// Starts at zero in the constructor; in IRangeEvents_SinkHelper the field of the same name
        /// holds the cookie returned by Advise, which is later handed to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check keeps an unhandled event from throwing NullReferenceException; every
        /// method below repeats the same guard before forwarding.
        /// </summary>
        public void ViewChange()
        {
            if (null != this.m_ViewChangeDelegate)
            {
                this.m_ViewChangeDelegate();
            }
        }

        /// <summary>
        /// ChartDraw_ is passed straight through, so the handler gets the very object the caller
        /// supplied.
        /// </summary>
        public void AfterLayout(ChChartDraw ChartDraw_)
        {
            if (null != this.m_AfterLayoutDelegate)
            {
                this.m_AfterLayoutDelegate(ChartDraw_);
            }
        }

        public void AfterFinalRender(ChChartDraw ChartDraw_)
        {
            if (null != this.m_AfterFinalRenderDelegate)
            {
                this.m_AfterFinalRenderDelegate(ChartDraw_);
            }
        }

        /// <summary>
        /// hDC arrives typed as object and is handed on as is, with no conversion here.
        /// </summary>
        public void AfterRender(ChChartDraw ChartDraw_, object hDC)
        {
            if (null != this.m_AfterRenderDelegate)
            {
                this.m_AfterRenderDelegate(ChartDraw_, hDC);
            }
        }

        /// <summary>
        /// UseDefault_ is ref all the way down, so whatever the handler assigns is what the caller
        /// reads back after this returns.
        /// </summary>
        public void BeforeRender(ChChartDraw ChartDraw_, object hDC, ref object UseDefault_)
        {
            if (null != this.m_BeforeRenderDelegate)
            {
                this.m_BeforeRenderDelegate(ChartDraw_, hDC, ref UseDefault_);
            }
        }

        /// <summary>
        /// Spreadsheet_ and UseDefault_ are both ref, so the handler may replace either one; x and
        /// y are plain copies.
        /// </summary>
        public void BeforeContextMenu(int x, int y, ref object Spreadsheet_, ref object UseDefault_)
        {
            if (null != this.m_BeforeContextMenuDelegate)
            {
                this.m_BeforeContextMenuDelegate(x, y, ref Spreadsheet_, ref UseDefault_);
            }
        }

        /// <summary>
        /// Executed_ is passed by value, so unlike CommandBeforeExecute nothing flows back to the
        /// caller from this handler.
        /// </summary>
        public void CommandExecute(object Command_, bool Executed_)
        {
            if (null != this.m_CommandExecuteDelegate)
            {
                this.m_CommandExecuteDelegate(Command_, Executed_);
            }
        }

        /// <summary>
        /// Cancel_ is ref; with no delegate set it returns unchanged, so the caller sees exactly
        /// what it passed in.
        /// </summary>
        public void CommandBeforeExecute(object Command_, ref object Cancel_)
        {
            if (null != this.m_CommandBeforeExecuteDelegate)
            {
                this.m_CommandBeforeExecuteDelegate(Command_, ref Cancel_);
            }
        }

        /// <summary>
        /// TipText_ comes back holding whatever the handler stored in it.
        /// </summary>
        public void CommandTipText(object Command_, ref object TipText_)
        {
            if (null != this.m_CommandTipTextDelegate)
            {
                this.m_CommandTipTextDelegate(Command_, ref TipText_);
            }
        }

        /// <summary>
        /// Checked_ is ref, so the handler's assignment is what the caller reads afterwards.
        /// </summary>
        public void CommandChecked(object Command_, ref object Checked_)
        {
            if (null != this.m_CommandCheckedDelegate)
            {
                this.m_CommandCheckedDelegate(Command_, ref Checked_);
            }
        }

        /// <summary>
        /// Enabled_ follows the same ref pattern as Checked_.
        /// </summary>
        public void CommandEnabled(object Command_, ref object Enabled_)
        {
            if (null != this.m_CommandEnabledDelegate)
            {
                this.m_CommandEnabledDelegate(Command_, ref Enabled_);
            }
        }

        /// <summary>
        /// Here the ref argument comes first and Position_ is passed by value, in the same order as
        /// the delegate call.
        /// </summary>
        public void BeforeScreenTip(ref object TipText_, object Position_)
        {
            if (null != this.m_BeforeScreenTipDelegate)
            {
                this.m_BeforeScreenTipDelegate(ref TipText_, Position_);
            }
        }

        public void SelectionChange()
        {
            if (null != this.m_SelectionChangeDelegate)
            {
                this.m_SelectionChangeDelegate();
            }
        }

        public void MouseWheel(bool Forward, int Flags)
        {
            if (null != this.m_MouseWheelDelegate)
            {
                this.m_MouseWheelDelegate(Forward, Flags);
            }
        }

        public void MouseUp(int Button, int Shift, int x, int y)
        {
            if (null != this.m_MouseUpDelegate)
            {
                this.m_MouseUpDelegate(Button, Shift, x, y);
            }
        }

        public void MouseMove(int Button, int Shift, int x, int y)
        {
            if (null != this.m_MouseMoveDelegate)
            {
                this.m_MouseMoveDelegate(Button, Shift, x, y);
            }
        }

        public void MouseDown(int Button, int Shift, int x, int y)
        {
            if (null != this.m_MouseDownDelegate)
            {
                this.m_MouseDownDelegate(Button, Shift, x, y);
            }
        }

        /// <summary>
        /// KeyAscii is a copy, while UseDefault_ is shared with the caller by ref.
        /// </summary>
        public void BeforeKeyPress(int KeyAscii, ref object UseDefault_)
        {
            if (null != this.m_BeforeKeyPressDelegate)
            {
                this.m_BeforeKeyPressDelegate(KeyAscii, ref UseDefault_);
            }
        }

        public void BeforeKeyUp(int KeyCode, int Shift, ref object UseDefault_)
        {
            if (null != this.m_BeforeKeyUpDelegate)
            {
                this.m_BeforeKeyUpDelegate(KeyCode, Shift, ref UseDefault_);
            }
        }

        /// <summary>
        /// Same pattern as BeforeKeyUp: KeyCode and Shift are copies, UseDefault_ is written back
        /// through ref.
        /// </summary>
        public void BeforeKeyDown(int KeyCode, int Shift, ref object UseDefault_)
        {
            if (null != this.m_BeforeKeyDownDelegate)
            {
                this.m_BeforeKeyDownDelegate(KeyCode, Shift, ref UseDefault_);
            }
        }

        /// <summary>
        /// Unlike BeforeKeyPress, this forwards only a value, so nothing is returned to the caller.
        /// </summary>
        public void KeyPress(int KeyAscii)
        {
            if (null != this.m_KeyPressDelegate)
            {
                this.m_KeyPressDelegate(KeyAscii);
            }
        }

        public void KeyUp(int KeyCode, int Shift)
        {
            if (null != this.m_KeyUpDelegate)
            {
                this.m_KeyUpDelegate(KeyCode, Shift);
            }
        }

        public void KeyDown(int KeyCode, int Shift)
        {
            if (null != this.m_KeyDownDelegate)
            {
                this.m_KeyDownDelegate(KeyCode, Shift);
            }
        }

        public void Click()
        {
            if (null != this.m_ClickDelegate)
            {
                this.m_ClickDelegate();
            }
        }

        public void DblClick()
        {
            if (null != this.m_DblClickDelegate)
            {
                this.m_DblClickDelegate();
            }
        }

        /// <summary>
        /// Takes no arguments; the handler learns only that the event happened.
        /// </summary>
        public void DataSetChange()
        {
            if (null != this.m_DataSetChangeDelegate)
            {
                this.m_DataSetChangeDelegate();
            }
        }

        /// <summary>
        /// Every assignment sets a field to the value it would already hold by default (zero or
        /// null), so a new sink forwards nothing until a delegate is assigned.
        /// </summary>
        internal IChartEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ViewChangeDelegate = null;
            this.m_AfterLayoutDelegate = null;
            this.m_AfterFinalRenderDelegate = null;
            this.m_AfterRenderDelegate = null;
            this.m_BeforeRenderDelegate = null;
            this.m_BeforeContextMenuDelegate = null;
            this.m_CommandExecuteDelegate = null;
            this.m_CommandBeforeExecuteDelegate = null;
            this.m_CommandTipTextDelegate = null;
            this.m_CommandCheckedDelegate = null;
            this.m_CommandEnabledDelegate = null;
            this.m_BeforeScreenTipDelegate = null;
            this.m_SelectionChangeDelegate = null;
            this.m_MouseWheelDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_BeforeKeyPressDelegate = null;
            this.m_BeforeKeyUpDelegate = null;
            this.m_BeforeKeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_DataSetChangeDelegate = null;
        }
    }
}
