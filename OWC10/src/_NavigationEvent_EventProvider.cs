/*
 * Connects .NET ButtonClick handlers to a COM control's outgoing calls. The runtime builds
 * _NavigationEvent_EventProvider with the control, which must be a UCOMIConnectionPointContainer.
 * The first add looks up the connection point. Each add then advises a new
 * _NavigationEvent_SinkHelper holding one delegate, and remove finds a helper by delegate equality
 * and unadvises it by its cookie. All work on the shared point and helper list runs under lock
 * (this), and Dispose runs the finalizer, which unadvises any helpers still listed.
 */
namespace OWC10 {

    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    ///   Sink helper that forwards NavigationEvent calls to the attached delegate.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    
    internal sealed class _NavigationEvent_SinkHelper : _NavigationEvent {
        
        public _NavigationEvent_ButtonClickEventHandler m_ButtonClickDelegate;
        
        /// <summary>
        /// The cookie that Advise returned for this helper; remove and the finalizer pass it to
        /// Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        internal _NavigationEvent_SinkHelper() {
            m_dwCookie = 0;
            m_ButtonClickDelegate = null;
        }
        
        /// <summary>
        ///   Forwards the ButtonClick event to its delegate.
        /// </summary>
        public void ButtonClick(NavButtonEnum Button) {
            // The add accessor sets the delegate only after Advise returns, so a call arriving
            // before then finds null and does nothing.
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
        
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Holds one helper per add, in the order added; it is null before the first add and again
        /// after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Add calls this whenever m_ConnectionPoint is null. If FindConnectionPoint throws,
        /// neither field is set, so the next add tries the lookup again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            System.Guid tmpIID = new System.Guid(new byte[] {2, 157, 208, 75, 204, 69, 209, 17, 177, 209, 0, 96, 151, 201, 127, 155});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///   Adds or removes an event delegate for the event ButtonClick.
        /// </summary>
        public event _NavigationEvent_ButtonClickEventHandler ButtonClick {
            add {
                lock (this) {
                    // This is also true after the last handler has been removed, so adding again
                    // repeats the lookup and starts a new list.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    // Adding the same delegate twice advises two helpers, and each forwards the
                    // event, so that handler runs twice per call.
                    _NavigationEvent_SinkHelper tmpSinkHelper = new _NavigationEvent_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ButtonClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // Count is taken before removal. With two helpers, removing one leaves the
                    // point and list in place; with one, both are cleared. A delegate that was
                    // never added matches nothing and is ignored.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1)) {
                        _NavigationEvent_SinkHelper tmpSinkHelper = ((_NavigationEvent_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_ButtonClickDelegate != null) 
                                    && tmpSinkHelper.m_ButtonClickDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }
        
        public _NavigationEvent_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        public void Dispose() {
            // Invoking Object.Finalize through reflection dispatches to this class's finalizer,
            // which unadvises every listed helper; SuppressFinalize then keeps the GC from running
            // it a second time.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
