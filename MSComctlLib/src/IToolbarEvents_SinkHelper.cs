/*
 * Implements each IToolbarEvents callback by invoking the matching delegate field, or doing
 * nothing when that field is null. Because of ClassInterfaceType.None the runtime generates no
 * class interface, so COM sees an instance only through the interfaces it implements, such as
 * IToolbarEvents. The fields all start empty and are public for other code to set; m_dwCookie is
 * the value the provider's finalizer later unadvises.
 */
namespace MSComctlLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class IToolbarEvents_SinkHelper
    {
        /// <summary>
        /// Starts at 0 and is what the provider's finalizer passes to Unadvise for this helper, so
        /// it must hold the cookie this helper was advised with.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The null check turns an unsubscribed event into a no-op rather than a
        /// NullReferenceException; every callback below does the same.
        /// </summary>
        public void ButtonDropDown(MSComctlLib.Button Button)
        {
            if (this.m_ButtonDropDownDelegate != null)
                this.m_ButtonDropDownDelegate(Button);
        }
        
        public void ButtonMenuClick(MSComctlLib.ButtonMenu ButtonMenu)
        {
            if (this.m_ButtonMenuClickDelegate != null)
                this.m_ButtonMenuClickDelegate(ButtonMenu);
        }
        
        /// <summary>
        /// Arguments are forwarded with ref, so whatever the handler writes to Effect, x or the
        /// others flows back through this method's ref parameters to the control.
        /// </summary>
        public void OLEDragDrop(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y)
        {
            if (this.m_OLEDragDropDelegate != null)
                this.m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
        }
        
        public void OLEDragOver(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State)
        {
            if (this.m_OLEDragOverDelegate != null)
                this.m_OLEDragOverDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y, ref State);
        }
        
        public void OLECompleteDrag(ref int Effect)
        {
            if (this.m_OLECompleteDragDelegate != null)
                this.m_OLECompleteDragDelegate(ref Effect);
        }
        
        public void OLESetData(ref MSComctlLib.DataObject Data, ref short DataFormat)
        {
            if (this.m_OLESetDataDelegate != null)
                this.m_OLESetDataDelegate(ref Data, ref DataFormat);
        }
        
        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors)
        {
            if (this.m_OLEGiveFeedbackDelegate != null)
                this.m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors);
        }
        
        public void OLEStartDrag(ref MSComctlLib.DataObject Data, ref int AllowedEffects)
        {
            if (this.m_OLEStartDragDelegate != null)
                this.m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
        }
        
        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
                this.m_DblClickDelegate();
        }
        
        /// <summary>
        /// If a delegate holds several handlers, they run in order and the callback returns after
        /// the last; an exception from any of them propagates out to the caller.
        /// </summary>
        public void MouseUp(short Button, short Shift, int x, int y)
        {
            if (this.m_MouseUpDelegate != null)
                this.m_MouseUpDelegate(Button, Shift, x, y);
        }
        
        public void MouseMove(short Button, short Shift, int x, int y)
        {
            if (this.m_MouseMoveDelegate != null)
                this.m_MouseMoveDelegate(Button, Shift, x, y);
        }
        
        public void MouseDown(short Button, short Shift, int x, int y)
        {
            if (this.m_MouseDownDelegate != null)
                this.m_MouseDownDelegate(Button, Shift, x, y);
        }
        
        public void Click()
        {
            if (this.m_ClickDelegate != null)
                this.m_ClickDelegate();
        }
        
        public void Change()
        {
            if (this.m_ChangeDelegate != null)
                this.m_ChangeDelegate();
        }
        
        public void ButtonClick(MSComctlLib.Button Button)
        {
            if (this.m_ButtonClickDelegate != null)
                this.m_ButtonClickDelegate(Button);
        }
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The assignments give the same
        /// values that fields get by default: a zero cookie and no handlers.
        /// </summary>
        internal IToolbarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ButtonDropDownDelegate = null;
            m_ButtonMenuClickDelegate = null;
            m_OLEDragDropDelegate = null;
            m_OLEDragOverDelegate = null;
            m_OLECompleteDragDelegate = null;
            m_OLESetDataDelegate = null;
            m_OLEGiveFeedbackDelegate = null;
            m_OLEStartDragDelegate = null;
            m_DblClickDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseDownDelegate = null;
            m_ClickDelegate = null;
            m_ChangeDelegate = null;
            m_ButtonClickDelegate = null;
        }
    }
}
