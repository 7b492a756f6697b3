namespace MSComctlLib
{
    using System;
    using System.Collections;
    using System.Threading;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class IProgressBarEvents_SinkHelper
    {
        /// <summary>
        /// One helper stands for one subscription. The provider advises each helper on its own and
        /// sets exactly one delegate field in it. The control calls every event method on every
        /// advised helper, and each helper forwards only the event it was made for. m_dwCookie
        /// holds the value Advise returned, which Unadvise needs to break this one connection. It
        /// stays 0 until Advise has run.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The parameters are ref so that a handler can change Effect and the other values and have
        /// the change reach the caller.
        /// </summary>
        public void OLEDragDrop(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y)
        {
            // This check keeps a helper silent for the events it was not made for. It also covers
            // any call that arrives before the provider has set the delegate.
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
        
        /// <summary>
        /// A handler that changes Effect or DefaultCursors here passes the choice back through the
        /// ref parameters.
        /// </summary>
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
        
        /// <summary>
        /// Click carries no arguments, so the handler learns only that it happened.
        /// </summary>
        public void Click()
        {
            if (this.m_ClickDelegate != null)
                this.m_ClickDelegate();
        }
        
        /// <summary>
        /// Mouse events pass their arguments by value, so a handler cannot change what the control
        /// sees.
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
        /// <summary>
        /// A fresh helper forwards nothing: every delegate is null and the cookie is 0 until the
        /// provider advises it and sets one field.
        /// </summary>
        internal IProgressBarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OLEDragDropDelegate = null;
            m_OLEDragOverDelegate = null;
            m_OLECompleteDragDelegate = null;
            m_OLESetDataDelegate = null;
            m_OLEGiveFeedbackDelegate = null;
            m_OLEStartDragDelegate = null;
            m_ClickDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseDownDelegate = null;
        }
    }

    /// <summary>
    ///    Provides source connections.  
    /// </summary>
    internal sealed partial class IProgressBarEvents_EventProvider : System.IDisposable
    {
        // Provides connection points.
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        // Array of event sinks.
        private System.Collections.ArrayList m_aEventSinkHelpers;

        // Connection point.
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs on the first add, and again on the first add after the last remove has reset
        /// m_ConnectionPoint to null. It replaces the helper list with an empty one, so it may only
        /// run while no helper is registered.
        /// </summary>
        private void Init()
        {
            // Advise the connection point container of our sinks.
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            // Identifies the outgoing event interface whose connection point receives the helpers.
            System.Guid tmpGuid = new System.Guid(0x35053a21, 0x8589, 0x11d1, 0xb1, 0x6a, 0x00, 0xc0, 0xf0, 0x28, 0x36, 0x28);
            // The connection point is looked up each time Init runs because the reset after the
            // last remove drops it along with the list.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);
            m_ConnectionPoint = pCP;

            // Create a new array list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each call creates a new helper and a new connection, even for a handler already added.
        /// Adding the same handler twice makes it run twice per event, and each remove takes away
        /// only one of them.
        /// </summary>
        public void add_OLEDragDrop(IProgressBarEvents_OLEDragDropEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            // Monitor.Enter sits before the try so that the finally only exits a lock this thread
            // holds. The lock is on this object, so every add and remove for every event on one
            // provider runs one at a time. A null m_ConnectionPoint is the marker for "no
            // subscribers", and Init is called for it.
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                // The cookie is kept in the helper so remove can hand it back to Unadvise; nothing
                // else records it.
                oSink.m_dwCookie = dwCookie;
                // Only this field is set, so this helper forwards OLEDragDrop and ignores every
                // other event it receives.
                oSink.m_OLEDragDropDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper, in the order added, whose
        /// OLEDragDrop delegate equals handler. Delegate Equals compares target and method, so a
        /// delegate newly built from the same method and object still matches. A handler never
        /// added, or added only for another event, leaves everything unchanged.
        /// </summary>
        public void remove_OLEDragDrop(IProgressBarEvents_OLEDragDropEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            // Each helper is checked only on this event's field, so a helper made for another
            // event never matches, even with the same handler.
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                // nCount is read once before the loop. That works only because the loop leaves
                // through break right after RemoveAt shrinks the list.
                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_OLEDragDropDelegate != null && oSink.m_OLEDragDropDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            // nCount is the count from before RemoveAt, so 1 means the list is now
                            // empty. Both fields go back to null, and the next add calls Init
                            // again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stops at the first match, so a handler added twice keeps its other
                        // subscription and the index never runs past the shortened list.
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop; only the delegate field set on the helper differs.
        /// </summary>
        public void add_OLEDragOver(IProgressBarEvents_OLEDragOverEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // OLEDragOver also passes State by ref; a handler may change it along with Effect.
                oSink.m_OLEDragOverDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the OLEDragOver field only.
        /// </summary>
        public void remove_OLEDragOver(IProgressBarEvents_OLEDragOverEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_OLEDragOverDelegate != null && oSink.m_OLEDragOverDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            // Reached only when this removal emptied the list; the next add starts
                            // over with Init.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop. Each subscription is a separate connection, so adding
        /// handlers for several events costs one Advise each.
        /// </summary>
        public void add_OLECompleteDrag(IProgressBarEvents_OLECompleteDragEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // The helper forwards only OLECompleteDrag, whose one ref argument is Effect.
                oSink.m_OLECompleteDragDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the OLECompleteDrag field only.
        /// </summary>
        public void remove_OLECompleteDrag(IProgressBarEvents_OLECompleteDragEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_OLECompleteDragDelegate != null && oSink.m_OLECompleteDragDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            // Empty list after this removal; both fields return to the state Init
                            // expects.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for OLESetData.
        /// </summary>
        public void add_OLESetData(IProgressBarEvents_OLESetDataEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // A handler can replace Data or DataFormat through the ref parameters.
                oSink.m_OLESetDataDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the OLESetData field only.
        /// </summary>
        public void remove_OLESetData(IProgressBarEvents_OLESetDataEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_OLESetDataDelegate != null && oSink.m_OLESetDataDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for OLEGiveFeedback.
        /// </summary>
        public void add_OLEGiveFeedback(IProgressBarEvents_OLEGiveFeedbackEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // With several OLEGiveFeedback handlers, each helper receives the values as left
                // by the caller for that call. The provider does not chain them from one handler
                // to the next.
                oSink.m_OLEGiveFeedbackDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the OLEGiveFeedback field only.
        /// </summary>
        public void remove_OLEGiveFeedback(IProgressBarEvents_OLEGiveFeedbackEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_OLEGiveFeedbackDelegate != null && oSink.m_OLEGiveFeedbackDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for OLEStartDrag.
        /// </summary>
        public void add_OLEStartDrag(IProgressBarEvents_OLEStartDragEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // A handler can change AllowedEffects or replace Data through the ref parameters.
                oSink.m_OLEStartDragDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the OLEStartDrag field only.
        /// </summary>
        public void remove_OLEStartDrag(IProgressBarEvents_OLEStartDragEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_OLEStartDragDelegate != null && oSink.m_OLEStartDragDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for Click.
        /// </summary>
        public void add_Click(IProgressBarEvents_ClickEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                // The helper forwards only Click, which has no arguments.
                oSink.m_ClickDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the Click field only.
        /// </summary>
        public void remove_Click(IProgressBarEvents_ClickEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_ClickDelegate != null && oSink.m_ClickDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for MouseUp.
        /// </summary>
        public void add_MouseUp(IProgressBarEvents_MouseUpEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_MouseUpDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the MouseUp field only.
        /// </summary>
        public void remove_MouseUp(IProgressBarEvents_MouseUpEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_MouseUpDelegate != null && oSink.m_MouseUpDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for MouseMove. A separate connection per handler means
        /// each handler is called once per move.
        /// </summary>
        public void add_MouseMove(IProgressBarEvents_MouseMoveEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_MouseMoveDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the MouseMove field only.
        /// </summary>
        public void remove_MouseMove(IProgressBarEvents_MouseMoveEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_MouseMoveDelegate != null && oSink.m_MouseMoveDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragDrop for MouseDown.
        /// </summary>
        public void add_MouseDown(IProgressBarEvents_MouseDownEventHandler handler)
        {
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Check whether subscriber array exist.          
                if (m_ConnectionPoint == null)
                {   
                    // Initialize subscriber array.                
                    Init();
                }

                // Initialize a helper object to hold client sink's callback delegate.
                IProgressBarEvents_SinkHelper oSink = new IProgressBarEvents_SinkHelper();
                int dwCookie = 0;

                // Establish a connection between the connection point and the client's sink.
                m_ConnectionPoint.Advise(oSink, out dwCookie);
                oSink.m_dwCookie = dwCookie;
                oSink.m_MouseDownDelegate = handler;

                // Add the helper object to our array list of IProgressBarEvents_SinkHelper objects.
                m_aEventSinkHelpers.Add(oSink);
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as remove_OLEDragDrop, matching on the MouseDown field only.
        /// </summary>
        public void remove_MouseDown(IProgressBarEvents_MouseDownEventHandler handler)
        {   
            // Lock to prevent more than one client from manipulating the connection 
            // list at once.
            Monitor.Enter(this);
            try
            {
                // Get current array count.
                int nCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;

                for (int i = 0; i < nCount; i++)
                {   
                    // Get a sink from the collection.
                    IProgressBarEvents_SinkHelper oSink = (IProgressBarEvents_SinkHelper) m_aEventSinkHelpers[i];

                    // Check whether sink points to the same object as the client specified in
                    // the handler parameter.
                    if (oSink.m_MouseDownDelegate != null && oSink.m_MouseDownDelegate.Equals(handler))
                    {   
                        // When RemoveAt is called, it shifts all the elements of the 
                        // ArrayList down by one to fill the hole in the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Break the connection.
                        m_ConnectionPoint.Unadvise(oSink.m_dwCookie);

                        // Check whether there are any more sinks. If not, clear 
                        // m_aEventSinkHelpers.
                        if (nCount == 1)
                        {   
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                // Exit the synchronized code block.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object does not expose the connection
        /// point container interface. No connection is made here; the first add does that.
        /// </summary>
        public IProgressBarEvents_EventProvider(object ConnectionPointContainer)
        {
            // Get current ConnectionPointContainer.
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer) ConnectionPointContainer;
        }

        /// <summary>
        /// Calls Finalize directly, then SuppressFinalize stops the garbage collector from
        /// finalizing this object a second time.
        /// </summary>
        public void Dispose()
        {			
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
