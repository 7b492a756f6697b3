/*
 * Subscribes managed handlers to a COM object's image-combo event interface through a connection
 * point. Each add_ method calls Init if needed to find the connection point, then creates a
 * DImageComboEvents_SinkHelper that holds only the new handler. It advises that helper with the
 * connection point to get a cookie and records the helper in a shared list. Each remove_ method
 * finds the first helper whose matching delegate equals the handler and unadvises it by cookie;
 * when that was the last helper of any kind, it clears the connection point and list so the next
 * add starts over. Every add and remove call locks on the provider instance, because they all
 * share the list and the connection point.
 */
namespace MSComctlLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    internal sealed partial class DImageComboEvents_EventProvider : System.IDisposable {
        /// <summary>
        /// Container passed to the constructor; only Init reads it, to look up the connection
        /// point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one DImageComboEvents_SinkHelper per successful add call, across all event kinds.
        /// It is null before the first add and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point the helpers are advised on. Null means Init has not run yet or every
        /// helper was removed, and each add_ method tests it to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the event connection point on the container and starts a new, empty helper
        /// list. It is called only from add_ methods, while the lock is held and m_ConnectionPoint
        /// is null.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint pMyInterface = null;
            // Interface identifier of the event interface, built from 16 raw bytes in the layout
            // the Guid(byte[]) constructor expects.
            System.Guid IID_DImageComboEvents = new System.Guid(new byte[] {
                        101,
                        166,
                        157,
                        221,
                        148,
                        133,
                        209,
                        17,
                        177,
                        106,
                        0,
                        192,
                        240,
                        40,
                        54,
                        40});
            // If this lookup throws, neither field below is assigned, so m_ConnectionPoint stays
            // null and the next add calls Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref IID_DImageComboEvents, out pMyInterface);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.UCOMIConnectionPoint)(pMyInterface));
            // A new list replaces the null left behind when a remove took out the last helper.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Registers an OLEDragDrop handler. Every add_ method below follows the same steps and
        /// differs only in which delegate field of the helper it fills.
        /// </summary>
        public void add_OLEDragDrop(MSComctlLib.DImageComboEvents_OLEDragDropEventHandler eventSink) {
            // One lock on this instance covers every add and remove, because all events share
            // m_aEventSinkHelpers and m_ConnectionPoint.
            System.Threading.Monitor.Enter(this);
            try {
                // Setup runs on the first add, and on the first add after the last helper was
                // removed and both fields were cleared.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each subscription gets its own helper, so two handlers mean two advised sinks,
                // and the source calls both of them for every event.
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                // The helper is listed only after Advise returns, so a throwing Advise never
                // leaves a listed helper without a cookie.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is kept on the helper because the matching remove needs it to
                // unadvise this exact sink.
                helper.m_dwCookie = cookie;
                // Only this field is set; the helper's other delegate fields stay null, so its
                // other event methods do nothing.
                helper.m_OLEDragDropDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                // Exit sits in finally, so the lock is released even when Init or Advise throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes one OLEDragDrop handler. Every remove_ method below follows the same steps
        /// against its own delegate field.
        /// </summary>
        public void remove_OLEDragDrop(MSComctlLib.DImageComboEvents_OLEDragDropEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing was ever subscribed or everything was removed; count 0
                // skips the loop, so the call does nothing.
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                // count is read before anything is removed. That is fine because the loop always
                // breaks right after its single RemoveAt, so shifted indices are never visited.
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    // Delegate.Equals compares target and method. Only the first match is removed,
                    // so a handler added twice needs two remove calls. A handler that was never
                    // added leaves everything unchanged.
                    if (((helper.m_OLEDragDropDelegate != null) 
                                && helper.m_OLEDragDropDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie saved at add time tells the connection point which advised
                        // sink to drop.
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // count is the number of helpers of every event kind before this removal.
                        // For example, one OLEDragDrop helper and two Click helpers give 3, so the
                        // connection is kept with 2 helpers left.
                        if ((count > 1)) {
                            break;
                        }
                        // Reached only when count was 1, meaning the removed helper was the last
                        // one. Clearing both fields makes the next add run Init again.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same sequence as add_OLEDragDrop, but fills m_OLEDragOverDelegate.
        /// </summary>
        public void add_OLEDragOver(MSComctlLib.DImageComboEvents_OLEDragOverEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEDragOverDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                // Released in finally for the same reason as in add_OLEDragDrop: Init or Advise
                // may throw.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search as remove_OLEDragDrop, matching on m_OLEDragOverDelegate. Helpers made for
        /// other events are skipped because this field is null in them.
        /// </summary>
        public void remove_OLEDragOver(MSComctlLib.DImageComboEvents_OLEDragOverEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEDragOverDelegate != null) 
                                && helper.m_OLEDragOverDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Example: with two helpers in total, count is 2, which is greater than 1,
                        // so one helper stays advised and both fields are kept.
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OLECompleteDrag handler. The lock is held across Init, Advise and the list
        /// update, so a concurrent remove cannot null the list in between.
        /// </summary>
        public void add_OLECompleteDrag(MSComctlLib.DImageComboEvents_OLECompleteDragEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLECompleteDragDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose m_OLECompleteDragDelegate equals the handler and
        /// unadvises it.
        /// </summary>
        public void remove_OLECompleteDrag(MSComctlLib.DImageComboEvents_OLECompleteDragEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OLECompleteDragDelegate != null) 
                                && helper.m_OLECompleteDragDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        // Reached only when the removed helper was the only one in the list.
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OLESetData handler. Like every add, it does not check for duplicates, so the
        /// same handler can be advised more than once.
        /// </summary>
        public void add_OLESetData(MSComctlLib.DImageComboEvents_OLESetDataEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLESetDataDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OLESetData handler. If no helper holds this handler, the loop finishes
        /// without changing anything.
        /// </summary>
        public void remove_OLESetData(MSComctlLib.DImageComboEvents_OLESetDataEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OLESetDataDelegate != null) 
                                && helper.m_OLESetDataDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OLEGiveFeedback handler through its own newly advised helper.
        /// </summary>
        public void add_OLEGiveFeedback(MSComctlLib.DImageComboEvents_OLEGiveFeedbackEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEGiveFeedbackDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OLEGiveFeedback handler. The last-helper test counts helpers of every event,
        /// not just OLEGiveFeedback ones.
        /// </summary>
        public void remove_OLEGiveFeedback(MSComctlLib.DImageComboEvents_OLEGiveFeedbackEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEGiveFeedbackDelegate != null) 
                                && helper.m_OLEGiveFeedbackDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an OLEStartDrag handler; if m_ConnectionPoint was cleared by an earlier remove,
        /// Init runs first.
        /// </summary>
        public void add_OLEStartDrag(MSComctlLib.DImageComboEvents_OLEStartDragEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OLEStartDragDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes an OLEStartDrag handler and unadvises its sink by cookie.
        /// </summary>
        public void remove_OLEStartDrag(MSComctlLib.DImageComboEvents_OLEStartDragEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_OLEStartDragDelegate != null) 
                                && helper.m_OLEStartDragDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a KeyPress handler, stored in m_KeyPressDelegate of a new helper.
        /// </summary>
        public void add_KeyPress(MSComctlLib.DImageComboEvents_KeyPressEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyPressDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose m_KeyPressDelegate equals the handler.
        /// </summary>
        public void remove_KeyPress(MSComctlLib.DImageComboEvents_KeyPressEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_KeyPressDelegate != null) 
                                && helper.m_KeyPressDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a KeyUp handler with the same lazy Init, Advise and record steps.
        /// </summary>
        public void add_KeyUp(MSComctlLib.DImageComboEvents_KeyUpEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyUpDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a KeyUp handler. If it was the last helper overall, the connection point and
        /// list are cleared.
        /// </summary>
        public void remove_KeyUp(MSComctlLib.DImageComboEvents_KeyUpEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_KeyUpDelegate != null) 
                                && helper.m_KeyUpDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a KeyDown handler through a new helper and its own cookie.
        /// </summary>
        public void add_KeyDown(MSComctlLib.DImageComboEvents_KeyDownEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyDownDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a KeyDown handler; a null list leaves count at 0 and makes this a no-op.
        /// </summary>
        public void remove_KeyDown(MSComctlLib.DImageComboEvents_KeyDownEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_KeyDownDelegate != null) 
                                && helper.m_KeyDownDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a Click handler, advised as its own sink.
        /// </summary>
        public void add_Click(MSComctlLib.DImageComboEvents_ClickEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ClickDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a Click handler, matching with Delegate.Equals on m_ClickDelegate.
        /// </summary>
        public void remove_Click(MSComctlLib.DImageComboEvents_ClickEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_ClickDelegate != null) 
                                && helper.m_ClickDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a Dropdown handler, following the same steps as the other add_ methods.
        /// </summary>
        public void add_Dropdown(MSComctlLib.DImageComboEvents_DropdownEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DropdownDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a Dropdown handler and, when it was the only helper left, resets the provider to
        /// its pre-Init state.
        /// </summary>
        public void remove_Dropdown(MSComctlLib.DImageComboEvents_DropdownEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_DropdownDelegate != null) 
                                && helper.m_DropdownDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a Change handler, creating the connection point first if none is held.
        /// </summary>
        public void add_Change(MSComctlLib.DImageComboEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                MSComctlLib.DImageComboEvents_SinkHelper helper = new MSComctlLib.DImageComboEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ChangeDelegate = eventSink;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes a Change handler; only the first matching helper is unadvised.
        /// </summary>
        public void remove_Change(MSComctlLib.DImageComboEvents_ChangeEventHandler eventSink) {
            System.Threading.Monitor.Enter(this);
            try {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; (index < count); index = (index + 1)) {
                    MSComctlLib.DImageComboEvents_SinkHelper helper = ((MSComctlLib.DImageComboEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                    if (((helper.m_ChangeDelegate != null) 
                                && helper.m_ChangeDelegate.Equals(eventSink))) {
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if ((count > 1)) {
                            break;
                        }
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Wraps the COM object whose events are wanted. The cast throws InvalidCastException if
        /// the object does not implement the connection point container interface. No connection
        /// point is looked up here; that waits for the first add.
        /// </summary>
        public DImageComboEvents_EventProvider(object punkContainer) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(punkContainer));
        }

        /// <summary>
        /// Runs the instance's Finalize through reflection, because C# does not allow a direct call
        /// to Finalize.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the runtime from finalizing the instance again after the explicit call above.
            System.GC.SuppressFinalize(this);
        }
    }
}
