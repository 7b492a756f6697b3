/*
 * Connects managed delegates to the ListView's COM event source through connection points. The
 * constructor keeps the source as a connection point container. The first add_ call runs Init,
 * which looks up the connection point and creates the shared helper list. Each add_ method advises
 * a new sink helper that carries one delegate and its cookie. Each remove_ method unadvises the
 * first helper whose delegate for that event is equal to the one given, and resets both fields to
 * null once the last helper is gone. Every add_ and remove_ body runs under a Monitor lock on this
 * instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
namespace MSComctlLib {
    sealed internal partial class ListViewEvents_EventProvider : IDisposable {
        /// <summary>
        /// Looks up the outgoing event connection point and starts an empty helper list. It is
        /// reached only from the add_ methods, which hold the instance lock, and only while
        /// m_ConnectionPoint is null. So it runs at the first subscription and again after the last
        /// helper was removed, and each run replaces m_aEventSinkHelpers with a fresh empty list.
        /// </summary>
        private void Init() {
            UCOMIConnectionPoint tempConnectionPoint = null;
            // These sixteen bytes form the interface identifier handed to FindConnectionPoint.
            // Guid(byte[]) throws ArgumentException unless the array has exactly 16 entries.
            Guid g = new Guid(new byte[] { 74, 240, 209, 189, 139, 133, 209, 17, 177, 106,
                    0, 192, 240, 40, 54, 40 });
            // FindConnectionPoint returns its result through an out parameter, so the result goes
            // into a local first and is copied to the field only afterwards. If the call throws,
            // m_ConnectionPoint stays null and the calling add_ leaves through its finally block
            // with nothing registered.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // The list is created only here and cleared only together with m_ConnectionPoint, so
            // whenever m_ConnectionPoint is non-null the add_ methods can append without a null
            // check.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Subscribes one ItemCheck handler by giving it its own sink helper and its own COM
        /// registration. Lazy Init, Advise and the list append all happen under the instance lock,
        /// so they cannot interleave with another add_ or remove_. Example: adding the same handler
        /// twice gives two helpers with two cookies, and two remove_ItemCheck calls are needed to
        /// drop both.
        /// </summary>
        public void add_ItemCheck(ListViewEvents_ItemCheckEventHandler eventHandler) {
            // This pairs with the Monitor.Exit in the finally block, so the lock is released even
            // when Init or Advise throws.
            Monitor.Enter(this);
            try {
                // A null connection point means nothing has been subscribed yet or the last
                // subscription was removed. In both cases Init must run before Advise can be
                // called.
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper as a listener on the COM source and returns a cookie
                // that names this one registration. The cookie is the only thing Unadvise accepts
                // to cancel it later.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only the ItemCheck slot is set here. remove_ItemCheck finds this helper by
                // comparing exactly that slot with Equals.
                eventSinkHelper.m_ItemCheckDelegate = eventHandler;
                // The append comes after a successful Advise, so an Advise that throws leaves the
                // list unchanged.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Cancels the first registration whose ItemCheck delegate equals the given handler. The
        /// count taken at entry covers helpers of every event, not only ItemCheck. A handler that
        /// was never added, or a null handler, matches nothing, and the call then changes nothing.
        /// </summary>
        public void remove_ItemCheck(ListViewEvents_ItemCheckEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                // The list is null before the first add_ and after the last removal, so a null
                // list is read as a count of zero.
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            // The null test skips helpers whose ItemCheck slot is empty.
                            // Delegate.Equals compares target and method (and the whole invocation
                            // list for multicast delegates), so a new delegate built from the same
                            // object and method still matches.
                            if (((eventSinkHelper.m_ItemCheckDelegate != null) && eventSinkHelper.m_ItemCheckDelegate.Equals(eventHandler))) {
                                // RemoveAt runs before Unadvise, and the loop breaks right after,
                                // so the shifted indexes are never read. At most one helper is
                                // removed per call.
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // numEventSinkHelpers is the count before the removal. Example:
                                // with 3 helpers at entry, 2 remain and the connection point stays
                                // for them; with 1 helper at entry, the list is now empty.
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    // With no helpers left, both fields are reset, so the next
                                    // add_ of any event runs Init again and gets a fresh
                                    // connection point and list.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLEDragDrop handler with the same steps as the other add_ methods: lazy
        /// Init, one Advise per handler, cookie and delegate stored on a new helper, then an append
        /// to the shared list. Handlers of different events share the one connection point but
        /// never share a helper.
        /// </summary>
        public void add_OLEDragDrop(ListViewEvents_OLEDragDropEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                // Each Advise hands back its own cookie. If two handlers are added and receive,
                // say, 5 and 6, each helper keeps only the cookie it was given.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEDragDropDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Walks the shared list from index 0 and stops at the first helper holding an equal
        /// OLEDragDrop delegate. Example: with a list of [Click helper, OLEDragDrop helper h] and
        /// count 2, index 0 has no match and index 1 does. h is removed and unadvised, and because
        /// 2 &gt; 1 the connection point stays for the Click helper.
        /// </summary>
        public void remove_OLEDragDrop(ListViewEvents_OLEDragDropEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_OLEDragDropDelegate != null) && eventSinkHelper.m_OLEDragDropDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // The connection stays open even when every remaining helper
                                // serves some other event. It closes only when the list held
                                // exactly one entry at entry.
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Registers an OLEDragOver handler under the instance lock. When Init is needed it runs
        /// first, so a failing lookup aborts the subscription before any helper exists.
        /// </summary>
        public void add_OLEDragOver(ListViewEvents_OLEDragOverEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                // The cookie is copied onto the helper at once, because it is the only record of
                // this Advise call.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEDragOverDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Drops one OLEDragOver registration. Because the search stops at the first match,
        /// duplicates go oldest first. Example: with the same handler at indexes 0 and 2, one call
        /// removes index 0, and the former index 2 becomes index 1.
        /// </summary>
        public void remove_OLEDragOver(ListViewEvents_OLEDragOverEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_OLEDragOverDelegate != null) && eventSinkHelper.m_OLEDragOverDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                // The helper has already left the list when Unadvise runs. If
                                // Unadvise throws, the entry stays removed and the exception
                                // passes out through the finally block.
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds an OLECompleteDrag handler. Each add_ costs one Advise on the COM source, so ten
        /// handlers on any mix of events mean ten live registrations and ten list entries.
        /// </summary>
        public void add_OLECompleteDrag(ListViewEvents_OLECompleteDragEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLECompleteDragDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes an OLECompleteDrag registration by delegate equality. Example: with helpers for
        /// KeyUp and OLECompleteDrag (count 2), removing the OLECompleteDrag handler leaves 1 entry
        /// and keeps the connection. A later remove_KeyUp then sees count 1 and resets both fields.
        /// </summary>
        public void remove_OLECompleteDrag(ListViewEvents_OLECompleteDragEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_OLECompleteDragDelegate != null) && eventSinkHelper.m_OLECompleteDragDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OLESetData handler. Init runs only while m_ConnectionPoint is null, so it
        /// is not repeated for later subscriptions of any event.
        /// </summary>
        public void add_OLESetData(ListViewEvents_OLESetDataEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLESetDataDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes one OLESetData handler. The do-while sits behind the test 0 &lt;
        /// numEventSinkHelpers, so with a null or empty list the body never runs and
        /// m_ConnectionPoint is never read.
        /// </summary>
        public void remove_OLESetData(ListViewEvents_OLESetDataEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_OLESetDataDelegate != null) && eventSinkHelper.m_OLESetDataDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    // Both fields become null together, which keeps the rule that
                                    // the list exists exactly when a connection point is held.
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds an OLEGiveFeedback handler. A null eventHandler is still advised and stored, but no
        /// remove_ call can match it later, because removal skips helpers whose slot is null.
        /// </summary>
        public void add_OLEGiveFeedback(ListViewEvents_OLEGiveFeedbackEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEGiveFeedbackDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one OLEGiveFeedback registration. The index moves forward only past helpers that
        /// do not match, and the loop ends once iCounter reaches the count taken at entry.
        /// </summary>
        public void remove_OLEGiveFeedback(ListViewEvents_OLEGiveFeedbackEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_OLEGiveFeedbackDelegate != null) && eventSinkHelper.m_OLEGiveFeedbackDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds an OLEStartDrag handler. Monitor locks are re-entrant, so a thread that already
        /// holds this instance's lock can subscribe without blocking; other threads wait until the
        /// finally block releases it.
        /// </summary>
        public void add_OLEStartDrag(ListViewEvents_OLEStartDragEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OLEStartDragDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one OLEStartDrag registration. Example: with a single OLEStartDrag helper as the
        /// only entry (count 1), index 0 matches, the helper is removed and unadvised, and both
        /// fields become null.
        /// </summary>
        public void remove_OLEStartDrag(ListViewEvents_OLEStartDragEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_OLEStartDragDelegate != null) && eventSinkHelper.m_OLEStartDragDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a DblClick handler. Example on a fresh provider: m_ConnectionPoint is null,
        /// so Init fetches it and creates an empty list; Advise returns a cookie, and the list
        /// count becomes 1.
        /// </summary>
        public void add_DblClick(ListViewEvents_DblClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DblClickDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one DblClick registration. Example: when the only entry is a Click helper (count
        /// 1), the loop runs once with no match. iCounter then becomes 1, the loop ends, and both
        /// fields keep their values.
        /// </summary>
        public void remove_DblClick(ListViewEvents_DblClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_DblClickDelegate != null) && eventSinkHelper.m_DblClickDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a Click handler. The helper itself is handed to the COM source as the listener,
        /// while the list keeps it together with its cookie so that Unadvise can be called for it
        /// later.
        /// </summary>
        public void add_Click(ListViewEvents_ClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ClickDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one Click registration. When other events still have helpers, only this entry
        /// and its COM registration go away; the connection point and the remaining entries are
        /// left as they were.
        /// </summary>
        public void remove_Click(ListViewEvents_ClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_ClickDelegate != null) && eventSinkHelper.m_ClickDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a MouseUp handler. The helper is filled in only after Advise returns, and it
        /// joins the list last, so every entry in the list carries a cookie from a successful
        /// Advise.
        /// </summary>
        public void add_MouseUp(ListViewEvents_MouseUpEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseUpDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseUp registration. Only m_MouseUpDelegate is compared, so a helper
        /// registered through add_MouseDown never matches here, even if it wraps the same method.
        /// </summary>
        public void remove_MouseUp(ListViewEvents_MouseUpEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_MouseUpDelegate != null) && eventSinkHelper.m_MouseUpDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a MouseMove handler. The whole body sits inside try, so an exception from Init,
        /// Advise or the append still releases the instance lock.
        /// </summary>
        public void add_MouseMove(ListViewEvents_MouseMoveEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseMoveDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseMove registration. Example: with 4 helpers and the match at index 3,
        /// indexes 0 to 2 are skipped, index 3 is removed and unadvised, and 3 entries remain with
        /// the connection still open.
        /// </summary>
        public void remove_MouseMove(ListViewEvents_MouseMoveEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_MouseMoveDelegate != null) && eventSinkHelper.m_MouseMoveDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a MouseDown handler. Each subscription is independent: removing another
        /// event's handler never cancels this helper's cookie.
        /// </summary>
        public void add_MouseDown(ListViewEvents_MouseDownEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_MouseDownDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseDown registration. Calling it again after the list was reset to null is
        /// harmless, because the null list counts as zero and the loop is skipped.
        /// </summary>
        public void remove_MouseDown(ListViewEvents_MouseDownEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_MouseDownDelegate != null) && eventSinkHelper.m_MouseDownDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a KeyPress handler. Init is reached only through this lazy check, so the first add_
        /// call on any event pays for the connection point lookup.
        /// </summary>
        public void add_KeyPress(ListViewEvents_KeyPressEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyPressDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyPress registration. Example: after adding handler A twice, the first
        /// remove (count 2) unadvises the older cookie and keeps the connection; the second remove
        /// (count 1) unadvises the other cookie and resets both fields.
        /// </summary>
        public void remove_KeyPress(ListViewEvents_KeyPressEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_KeyPressDelegate != null) && eventSinkHelper.m_KeyPressDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a KeyUp handler and records which COM registration belongs to it.
        /// </summary>
        public void add_KeyUp(ListViewEvents_KeyUpEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyUpDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyUp registration. The match test compares the delegate itself, not its
        /// cookie, so callers only need to pass an equal handler.
        /// </summary>
        public void remove_KeyUp(ListViewEvents_KeyUpEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_KeyUpDelegate != null) && eventSinkHelper.m_KeyUpDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a KeyDown handler by creating a helper, advising it and keeping the helper with its
        /// cookie in the shared list.
        /// </summary>
        public void add_KeyDown(ListViewEvents_KeyDownEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_KeyDownDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyDown registration. A handler that was never added leaves the list, the
        /// connection and all cookies untouched.
        /// </summary>
        public void remove_KeyDown(ListViewEvents_KeyDownEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_KeyDownDelegate != null) && eventSinkHelper.m_KeyDownDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an ItemClick handler. All add_ methods append to the same list, so list order
        /// reflects subscription order across all events.
        /// </summary>
        public void add_ItemClick(ListViewEvents_ItemClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ItemClickDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one ItemClick registration, chosen as the earliest matching entry in that shared
        /// subscription order.
        /// </summary>
        public void remove_ItemClick(ListViewEvents_ItemClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_ItemClickDelegate != null) && eventSinkHelper.m_ItemClickDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a ColumnClick handler. While the lock is held, other threads block in their own
        /// add_ or remove_ calls on this instance.
        /// </summary>
        public void add_ColumnClick(ListViewEvents_ColumnClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ColumnClickDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one ColumnClick registration. Example: with count 2 and a match at index 0, the
        /// helper at index 1 moves to index 0, but the loop has already stopped, so nothing reads
        /// the shifted index.
        /// </summary>
        public void remove_ColumnClick(ListViewEvents_ColumnClickEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_ColumnClickDelegate != null) && eventSinkHelper.m_ColumnClickDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an AfterLabelEdit handler, running Init first when no connection point is
        /// held.
        /// </summary>
        public void add_AfterLabelEdit(ListViewEvents_AfterLabelEditEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AfterLabelEditDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one AfterLabelEdit registration. Whether the connection is torn down depends
        /// only on the total helper count at entry, never on how many AfterLabelEdit handlers there
        /// were.
        /// </summary>
        public void remove_AfterLabelEdit(ListViewEvents_AfterLabelEditEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_AfterLabelEditDelegate != null) && eventSinkHelper.m_AfterLabelEditDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds a BeforeLabelEdit handler. As in every add_, a new helper is created per call, so
        /// no helper ever holds delegates for two events at once.
        /// </summary>
        public void add_BeforeLabelEdit(ListViewEvents_BeforeLabelEditEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }
                ListViewEvents_SinkHelper eventSinkHelper = new ListViewEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BeforeLabelEditDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one BeforeLabelEdit registration. When it removes the last helper of any kind,
        /// the provider returns to its just-constructed state: the container is kept, and the
        /// connection point and list are null.
        /// </summary>
        public void remove_BeforeLabelEdit(ListViewEvents_BeforeLabelEditEventHandler eventHandler) {
            Monitor.Enter(this);
            try {
                int numEventSinkHelpers = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                {
                    int iCounter = 0;
                    if (0 < numEventSinkHelpers) {
                        do {
                            ListViewEvents_SinkHelper eventSinkHelper = (ListViewEvents_SinkHelper)this.m_aEventSinkHelpers[iCounter];
                            if (((eventSinkHelper.m_BeforeLabelEditDelegate != null) && eventSinkHelper.m_BeforeLabelEditDelegate.Equals(eventHandler))) {
                                this.m_aEventSinkHelpers.RemoveAt(iCounter);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (numEventSinkHelpers > 1) {
                                    break;
                                }
                                else {
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            iCounter = (iCounter + 1);
                        }
                        while (iCounter < numEventSinkHelpers);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Keeps the event source as a connection point container; no COM registration happens
        /// until the first add_ call. The cast throws InvalidCastException when the object does not
        /// implement UCOMIConnectionPointContainer.
        /// </summary>
        public ListViewEvents_EventProvider(Object connectionPointContainerObj) {
            this.m_ConnectionPointContainer = ((UCOMIConnectionPointContainer)(connectionPointContainerObj));
        }
        #region "Event Consumer Logic"
        #region "IDisposable Member"
        /// <summary>
        /// Runs Finalize through reflection, because C# code cannot call it directly, then tells
        /// the runtime not to finalize this object again. This method neither takes the instance
        /// lock nor touches the helper list itself.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region "Member variables"
        /// <summary>
        /// Holds one sink helper for each live subscription, across all events. It is null before
        /// the first add_ and again after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set once by the constructor and kept, so that Init can look up the connection point
        /// again after a full reset.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// A null value is the signal for add_ to run Init and for remove_ to have cleared
        /// everything; when it is non-null, the list is non-null too.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;
        #endregion
        #endregion
    }
}
