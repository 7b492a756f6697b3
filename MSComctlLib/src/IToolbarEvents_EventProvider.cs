/*
 * Connects .NET delegates to the toolbar's COM connection-point events. The constructor keeps the
 * COM object as a connection-point container. The first add of any handler looks up the event
 * connection point. Each add then wraps its delegate in a new sink helper, advises that helper,
 * and keeps its cookie in one list shared by all events. A remove finds the first helper whose
 * slot for that event equals the delegate, unadvises it by cookie and drops it; removing the last
 * helper of any kind clears the connection point and list, so the next add looks the point up
 * again. Every add and remove locks on the instance, so the shared fields change for one caller at
 * a time.
 */
namespace MSComctlLib {
    using System;
    /// <summary>
    /// Event provider for the toolbar's event interface
    /// </summary>
    internal sealed partial class IToolbarEvents_EventProvider : System.IDisposable {
        /// <summary>
        /// Set once by the constructor and read only by Init, which asks it for the event
        /// connection point each time the provider reconnects after a full teardown.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add call, for all events together, in the order
        /// they were added. It is null before the first add and again after the last helper is
        /// removed, and its Count decides when a removal tears the connection down.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no live connection: every add tests it to decide whether Init must run first,
        /// and removal sets it back to null together with the helper list.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list;
        /// the add methods call it under the instance lock when no connection point is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pCP = null;
            // The interface ID is built from a fixed 16-byte array with the Guid byte-array
            // constructor; it selects which of the container's connection points is returned.
            System.Guid tmp = new System.Guid(new byte[] {229, 63, 131, 102, 131, 133, 209, 17, 177, 106, 0, 192, 240, 40, 54, 40});
            // The ID is passed by ref and the point comes back through pCP; a failing HRESULT
            // surfaces as an exception, in which case neither field below is assigned.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Connects lazily, then registers a new sink helper that carries only this delegate. Each
        /// call makes its own helper and COM subscription, so adding the same delegate twice gives
        /// two helpers and needs two removes.
        /// </summary>
        public void add_ButtonDropDown(MSComctlLib.IToolbarEvents_ButtonDropDownEventHandler eh) {
            // Locking on the instance serializes this method with every other add and remove,
            // since they all read and replace the same connection point and helper list.
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    // Runs on the first add since construction, or on the first add after a
                    // removal has reset both fields.
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as an event sink and returns a cookie. If it throws,
                // the helper never reaches the list, so the list only holds helpers that were
                // accepted.
                m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle Unadvise accepts later, so it has to live on the
                // helper that the remove loop will find.
                helper.m_dwCookie = cookie;
                // Only this event's slot on the helper is set; the remove loop recognizes the
                // helper through that slot alone.
                helper.m_ButtonDropDownDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                // Exiting in finally releases the lock even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes at most one helper: the first one in list order whose ButtonDropDown slot equals
        /// the delegate by Equals. An unknown delegate, or a list that is still null, leaves
        /// everything unchanged.
        /// </summary>
        public void remove_ButtonDropDown(MSComctlLib.IToolbarEvents_ButtonDropDownEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                // The count is taken once before the loop and covers the helpers of every event,
                // not just this one; a null list gives 0, so the loop is skipped.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    // Helpers added for other events have this slot null and are passed over.
                    if (((helper.m_ButtonDropDownDelegate != null) 
                                && helper.m_ButtonDropDownDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The saved cookie tells the connection point which subscription to end,
                        // after the helper has left the list.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // With other helpers still registered, stop after the first match and keep
                        // the connection for them. Example: 3 helpers and a match at index 1
                        // leaves 2 helpers and breaks.
                        if ((count > 1)) {
                            break;
                        }
                        // Here count was 1, so the list is now empty. Dropping the connection
                        // point and the list makes the next add call Init again. The loop then
                        // ends because index advances to 1, which equals count.
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Stores the delegate in the ButtonMenuClick slot of a fresh helper. Its locking, lazy
        /// Init and cookie handling match the other add methods, so a change to that sequence must
        /// be made in all of them alike.
        /// </summary>
        public void add_ButtonMenuClick(MSComctlLib.IToolbarEvents_ButtonMenuClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ButtonMenuClickDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches only helpers made by add_ButtonMenuClick, since only those have this slot set;
        /// this removal can't unadvise a helper added for another event.
        /// </summary>
        public void remove_ButtonMenuClick(MSComctlLib.IToolbarEvents_ButtonMenuClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_ButtonMenuClickDelegate != null) 
                                && helper.m_ButtonMenuClickDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: a ButtonDropDown helper at index 0 and a ButtonMenuClick helper
                        // at index 1. The count is 2, so after index 1 is removed the break keeps
                        // the connection alive for the ButtonDropDown helper.
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Wires an OLEDragDrop handler. Every add, whatever its event, advises its own sink on the
        /// same connection point, so the COM object holds one subscription per registered delegate.
        /// </summary>
        public void add_OLEDragDrop(MSComctlLib.IToolbarEvents_OLEDragDropEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEDragDropDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate equality compares target and method, so a delegate built anew over the same
        /// instance and method equals the registered one and removes it.
        /// </summary>
        public void remove_OLEDragDrop(MSComctlLib.IToolbarEvents_OLEDragDropEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEDragDropDelegate != null) 
                                && helper.m_OLEDragDropDelegate.Equals(eh))) {
                        // RemoveAt shifts later helpers down by one. The loop never reads past a
                        // removal, since it either breaks or, with count 1, reaches its bound.
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLEDragOver handler. If an earlier remove cleared the connection point,
        /// this call reconnects through Init before advising.
        /// </summary>
        public void add_OLEDragOver(MSComctlLib.IToolbarEvents_OLEDragOverEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEDragOverDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Calling this before any add finds a null list and returns without touching the
        /// connection point.
        /// </summary>
        public void remove_OLEDragOver(MSComctlLib.IToolbarEvents_OLEDragOverEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEDragOverDelegate != null) 
                                && helper.m_OLEDragOverDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLECompleteDrag handler. The null check, Init and Advise all run inside the
        /// lock, so two threads adding at once cannot both perform the lookup.
        /// </summary>
        public void add_OLECompleteDrag(MSComctlLib.IToolbarEvents_OLECompleteDragEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLECompleteDragDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Example: a single OLECompleteDrag helper. The count is 1, the helper matches at index 0
        /// and is removed and unadvised, and because the count is not above 1 both fields are
        /// cleared.
        /// </summary>
        public void remove_OLECompleteDrag(MSComctlLib.IToolbarEvents_OLECompleteDragEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_OLECompleteDragDelegate != null) 
                                && helper.m_OLECompleteDragDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLESetData handler. A null delegate is stored as given, and the null test
        /// in the remove loop never matches such a helper.
        /// </summary>
        public void add_OLESetData(MSComctlLib.IToolbarEvents_OLESetDataEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLESetDataDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only the first equal helper is removed. With the same delegate added twice, one call
        /// leaves the second helper in the list and still advised.
        /// </summary>
        public void remove_OLESetData(MSComctlLib.IToolbarEvents_OLESetDataEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_OLESetDataDelegate != null) 
                                && helper.m_OLESetDataDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLEGiveFeedback handler. The list order follows add order for all events
        /// together, and that is the order the remove loops search.
        /// </summary>
        public void add_OLEGiveFeedback(MSComctlLib.IToolbarEvents_OLEGiveFeedbackEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEGiveFeedbackDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Teardown depends on the total helper count, so the connection point stays held while a
        /// helper of any other event remains.
        /// </summary>
        public void remove_OLEGiveFeedback(MSComctlLib.IToolbarEvents_OLEGiveFeedbackEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEGiveFeedbackDelegate != null) 
                                && helper.m_OLEGiveFeedbackDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLEStartDrag handler. Each helper is tied to exactly one event slot and one
        /// cookie, so unadvising it never ends another subscription.
        /// </summary>
        public void add_OLEStartDrag(MSComctlLib.IToolbarEvents_OLEStartDragEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEStartDragDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches from index 0 upward, so of two helpers holding equal OLEStartDrag delegates,
        /// the one added earlier is unadvised.
        /// </summary>
        public void remove_OLEStartDrag(MSComctlLib.IToolbarEvents_OLEStartDragEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEStartDragDelegate != null) 
                                && helper.m_OLEStartDragDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a DblClick handler through the shared sequence: lock, lazy Init, new helper,
        /// Advise, store the cookie and delegate, append.
        /// </summary>
        public void add_DblClick(MSComctlLib.IToolbarEvents_DblClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DblClickDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose DblClick slot equals the delegate, and clears the
        /// connection when that helper was the only one left.
        /// </summary>
        public void remove_DblClick(MSComctlLib.IToolbarEvents_DblClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_DblClickDelegate != null) 
                                && helper.m_DblClickDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a MouseUp handler; until Init has run once, the helper list is null, and Init
        /// is what creates it before the Add below.
        /// </summary>
        public void add_MouseUp(MSComctlLib.IToolbarEvents_MouseUpEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseUpDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// For a MouseUp helper at index 2 of 4, the count is 4, so the removal breaks and leaves 3
        /// helpers on the same connection.
        /// </summary>
        public void remove_MouseUp(MSComctlLib.IToolbarEvents_MouseUpEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_MouseUpDelegate != null) 
                                && helper.m_MouseUpDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a MouseMove handler. Each call costs one Advise round trip on the COM
        /// connection point, and the new entry lasts until a matching remove.
        /// </summary>
        public void add_MouseMove(MSComctlLib.IToolbarEvents_MouseMoveEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMoveDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// A match on a MouseMove slot is enough; helpers whose other slots hold the same delegate
        /// object are not considered.
        /// </summary>
        public void remove_MouseMove(MSComctlLib.IToolbarEvents_MouseMoveEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_MouseMoveDelegate != null) 
                                && helper.m_MouseMoveDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a MouseDown handler. The lock is held during Advise, so a concurrent remove
        /// waits until this helper is listed with its cookie.
        /// </summary>
        public void add_MouseDown(MSComctlLib.IToolbarEvents_MouseDownEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removing a MouseDown handler that was never added runs the loop to its end without a
        /// match and changes nothing.
        /// </summary>
        public void remove_MouseDown(MSComctlLib.IToolbarEvents_MouseDownEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_MouseDownDelegate != null) 
                                && helper.m_MouseDownDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a Click handler; only the Click slot is filled on the helper created here.
        /// </summary>
        public void add_Click(MSComctlLib.IToolbarEvents_ClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ClickDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The loop uses the count captured at entry, which stays valid because every removal
        /// either stops the loop or happens at the last index.
        /// </summary>
        public void remove_Click(MSComctlLib.IToolbarEvents_ClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_ClickDelegate != null) 
                                && helper.m_ClickDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a Change handler. If FindConnectionPoint or Advise fails, the exception leaves
        /// the list without a new entry.
        /// </summary>
        public void add_Change(MSComctlLib.IToolbarEvents_ChangeEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The Change slot identifies the helper; its cookie is passed to Unadvise only after the
        /// helper is out of the list.
        /// </summary>
        public void remove_Change(MSComctlLib.IToolbarEvents_ChangeEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_ChangeDelegate != null) 
                                && helper.m_ChangeDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers a ButtonClick handler on a helper of its own, kept in the shared list until a
        /// matching remove_ButtonClick.
        /// </summary>
        public void add_ButtonClick(MSComctlLib.IToolbarEvents_ButtonClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IToolbarEvents_SinkHelper helper = new IToolbarEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ButtonClickDelegate = eh;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Example: the same ButtonClick delegate is added at indices 0 and 3 among 5 helpers. One
        /// call removes index 0, breaks because the count is 5, and leaves the later copy in place.
        /// </summary>
        public void remove_ButtonClick(MSComctlLib.IToolbarEvents_ButtonClickEventHandler eh) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    IToolbarEvents_SinkHelper helper = ((IToolbarEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                    if (((helper.m_ButtonClickDelegate != null) 
                                && helper.m_ButtonClickDelegate.Equals(eh))) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if the object does not support the connection-point
        /// container interface. No lookup happens here; it waits for the first add.
        /// </summary>
        public IToolbarEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        ///<summary>
        /// The Finalize will be called by the GarbageCollector so pretend as if
        /// the client has called this method.
        ///</summary>
        public void Dispose() {
            // Invoking Object's Finalize through reflection dispatches virtually, so it runs this
            // instance's most-derived finalizer now.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from running finalization on this object again after the
            // explicit run.
            System.GC.SuppressFinalize(this);
        }
    }
}
