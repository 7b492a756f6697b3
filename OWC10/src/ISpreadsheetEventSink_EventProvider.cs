/*
 * Bridges the control's COM connection point to .NET delegates. Each add on an event wraps the
 * delegate in a new sink helper, advises that helper on the connection point, and keeps it with
 * its cookie in one shared list. Each remove finds the first matching helper, unadvises it and
 * unlists it. Init looks the connection point up lazily on the first add, and the point is
 * released when the last helper of any event is removed. The finalizer, which Dispose runs
 * directly, unadvises whatever helpers remain, and all of these paths lock on the provider
 * instance.
 */
namespace OWC10 {
    using System;
    using System.Reflection;

    /// <summary>
    ///   SpreadsheetEventSink event provider that attaches sink helpers
    ///   to the COM connection point.
    /// </summary>
    internal sealed class ISpreadsheetEventSink_EventProvider : IDisposable, ISpreadsheetEventSink_Event {

        /// <summary>
        /// Set once by the constructor from its argument. Only Init reads it, to look up the
        /// connection point.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Null until the first add runs Init. Init sets it together with the helper list, and
        /// remove and the finalizer clear the two together. The finalizer relies on the list being
        /// there whenever this is non-null.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Holds the sink helpers of every event in the order they were added, so a Click helper
        /// and a ViewChange helper sit side by side. The last-helper check in each remove counts
        /// all of them.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Called only from an add accessor, inside the lock, when m_ConnectionPoint is null. It
        /// asks the container for the connection point and starts an empty helper list.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            // The IID is built from this byte table with the Guid(byte[]) constructor. Changing
            // any byte makes FindConnectionPoint look up a different interface.
            System.Guid tmpIID = new System.Guid(new byte[] {117, 154, 179, 245, 128, 20, 211, 17, 133, 73, 0, 192, 79, 172, 103, 215});
            // A failing HRESULT from the container surfaces as an exception before either field is
            // assigned. The add that called Init then fails, and the next add tries the lookup
            // again from the same state.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // A fresh list is safe here because Init only runs when the connection point is null,
            // and every path that nulls it has already dropped the old list or never created one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event ViewChange.
        /// </summary>
        public event ISpreadsheetEventSink_ViewChangeEventHandler ViewChange {
            // Each add builds its own helper and its own connection. Subscribing the same handler
            // twice therefore advises two helpers with two distinct cookies.
            add {
                // Locking the provider instance keeps add, remove and the finalizer from changing
                // the connection point and the list at the same time.
                lock (this) {
                    // A null connection point means either that nothing has been advised yet or
                    // that the last helper was removed. In both cases Init looks the point up
                    // again.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // Advise hands back the cookie that later identifies this helper's connection.
                    // If Advise throws, the helper is never listed, and a connection point just
                    // found by Init stays in place for later adds.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    // The cookie has to live on the helper because remove and the finalizer reach
                    // each connection only through the listed helpers.
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Only the ViewChange field is assigned here, so remove finds this helper only
                    // when unsubscribing from ViewChange.
                    tmpSinkHelper.m_ViewChangeDelegate = value;
                    // The helper is listed only after Advise succeeds, so every listed helper
                    // carries a cookie from the current connection point.
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            // Removes at most one subscription: the first listed helper whose ViewChange delegate
            // equals value.
            remove {
                lock (this) {
                    // The count is read once. A null list, meaning nothing is advised, gives 0, so
                    // the loop does not run and removing before any add changes nothing.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate.Equals compares target and method, so a new delegate built from
                        // the same method on the same object matches. The null check skips helpers
                        // whose ViewChange field holds no delegate.
                        if (((tmpSinkHelper.m_ViewChangeDelegate != null)
                                    && tmpSinkHelper.m_ViewChangeDelegate.Equals(value))) {
                            // RemoveAt runs before Unadvise, so if Unadvise throws, the helper is
                            // already unlisted and both fields keep their current values.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // count still holds the size from before RemoveAt. Above 1, other
                            // helpers remain, of this event or of another, and the connection
                            // point is kept. Example: with three helpers, count is 3, two remain,
                            // and the loop stops here.
                            if ((count > 1)) {
                                // Stopping right after RemoveAt matters because count is now
                                // stale. Another pass would skip the element that slid into this
                                // index and finally read past the end of the shrunk list.
                                break;
                            }
                            // A count of 1 means the list is now empty. The connection point and
                            // the list are therefore dropped, and the next add calls Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event StartEdit.
        /// </summary>
        public event ISpreadsheetEventSink_StartEditEventHandler StartEdit {
            // Same path as ViewChange, but the helper gets only its StartEdit field. One StartEdit
            // subscription and one ViewChange subscription therefore make two helpers and two
            // connections.
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_StartEditDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Duplicates go one per call. After handler h is added twice, one remove
                        // takes the earlier helper, the one at the lower index, and the second
                        // stays advised until a second remove.
                        if (((tmpSinkHelper.m_StartEditDelegate != null)
                                    && tmpSinkHelper.m_StartEditDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // count includes helpers of every event. Removing a StartEdit helper
                            // while a Click helper is listed keeps the connection point, because
                            // count is at least 2.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event SheetFollowHyperlink.
        /// </summary>
        public event ISpreadsheetEventSink_SheetFollowHyperlinkEventHandler SheetFollowHyperlink {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SheetFollowHyperlinkDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    // Example: the list holds a ViewChange helper, then a SheetFollowHyperlink
                    // helper. Removing the second handler sees count 2, skips index 0 because its
                    // SheetFollowHyperlink field is null, matches index 1, unadvises it, and
                    // breaks because 2 > 1.
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_SheetFollowHyperlinkDelegate != null)
                                    && tmpSinkHelper.m_SheetFollowHyperlinkDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event SheetDeactivate.
        /// </summary>
        public event ISpreadsheetEventSink_SheetDeactivateEventHandler SheetDeactivate {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // A null value still gets a helper, which is advised and listed with a null
                    // SheetDeactivate field. The null check in remove never matches it, so it
                    // stays until the finalizer or Dispose unadvises it.
                    tmpSinkHelper.m_SheetDeactivateDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_SheetDeactivateDelegate != null)
                                    && tmpSinkHelper.m_SheetDeactivateDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise takes the cookie that Advise returned for this very helper.
                            // Other connections, even ones carrying the same handler, stay in
                            // place.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event SheetChange.
        /// </summary>
        public event ISpreadsheetEventSink_SheetChangeEventHandler SheetChange {
            add {
                lock (this) {
                    // Init runs again whenever the connection point is null. After the last helper
                    // has been removed, subscribing here looks the point up again instead of
                    // reusing the old one.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SheetChangeDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Removing null finds nothing: the null check skips empty fields, and
                        // Equals(null) is false for any delegate.
                        if (((tmpSinkHelper.m_SheetChangeDelegate != null)
                                    && tmpSinkHelper.m_SheetChangeDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event SheetCalculate.
        /// </summary>
        public event ISpreadsheetEventSink_SheetCalculateEventHandler SheetCalculate {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // The lock is held across the Advise call, so another thread adding or
                    // removing on this provider waits until the cookie has come back.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SheetCalculateDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_SheetCalculateDelegate != null)
                                    && tmpSinkHelper.m_SheetCalculateDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: helpers for SheetCalculate and then SheetChange are listed.
                            // Removing the SheetCalculate handler sees count 2 and keeps the
                            // connection point, and the SheetChange helper moves down to index 0.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event SheetActivate.
        /// </summary>
        public event ISpreadsheetEventSink_SheetActivateEventHandler SheetActivate {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SheetActivateDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // If value is a combined delegate, Equals compares whole invocation lists.
                        // Passing only one part of a combination that was subscribed as a whole
                        // therefore does not match this helper.
                        if (((tmpSinkHelper.m_SheetActivateDelegate != null)
                                    && tmpSinkHelper.m_SheetActivateDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Clearing both fields together keeps the pairing the finalizer relies
                            // on: whenever the connection point is non-null, the list is too.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event SelectionChanging.
        /// </summary>
        public event ISpreadsheetEventSink_SelectionChangingEventHandler SelectionChanging {
            // Because each helper carries one delegate, the number of live connections always
            // equals the number of listed helpers, across all events.
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SelectionChangingDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_SelectionChangingDelegate != null)
                                    && tmpSinkHelper.m_SelectionChangingDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example with count 1: the only helper is this SelectionChanging one.
                            // RemoveAt empties the list, Unadvise releases the only connection,
                            // and the fields are cleared below.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event SelectionChange.
        /// </summary>
        public event ISpreadsheetEventSink_SelectionChangeEventHandler SelectionChange {
            // Each successful add grows the list by one, and each matching remove shrinks it by
            // one. Subscriptions and unsubscriptions therefore pair one to one.
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_SelectionChangeDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Only the SelectionChange field is compared. A handler listed under any
                        // other event is never taken by this remove, even if it wraps the same
                        // method.
                        if (((tmpSinkHelper.m_SelectionChangeDelegate != null)
                                    && tmpSinkHelper.m_SelectionChangeDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event MouseWheel.
        /// </summary>
        public event ISpreadsheetEventSink_MouseWheelEventHandler MouseWheel {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseWheelDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // The count read under the lock is stable, because every other change to the
                    // list also happens inside lock (this) on this provider.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseWheelDelegate != null)
                                    && tmpSinkHelper.m_MouseWheelDelegate.Equals(value))) {
                            // The index removed is the matched helper's own position. Helpers
                            // before it keep their indexes, and those after it move down by one.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event MouseUp.
        /// </summary>
        public event ISpreadsheetEventSink_MouseUpEventHandler MouseUp {
            add {
                lock (this) {
                    // Init runs once for each stretch in which the list exists: on the first add
                    // after construction or after the last removal. Later adds find the connection
                    // point already set.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseUpDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Matching is by delegate equality, not by reference. A lambda written a
                        // second time compiles to a different method, so unsubscribing with it
                        // does not match the subscribed one.
                        if (((tmpSinkHelper.m_MouseUpDelegate != null)
                                    && tmpSinkHelper.m_MouseUpDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event MouseOver.
        /// </summary>
        public event ISpreadsheetEventSink_MouseOverEventHandler MouseOver {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // One Advise per subscription: three MouseOver handlers produce three cookies,
                    // and three connections stay open until each handler is removed.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseOverDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseOverDelegate != null)
                                    && tmpSinkHelper.m_MouseOverDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Once both fields are null, any later remove finds count 0 and
                            // returns without touching the connection point.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event MouseOut.
        /// </summary>
        public event ISpreadsheetEventSink_MouseOutEventHandler MouseOut {
            add {
                lock (this) {
                    // If Init throws, neither field changes. The next add therefore finds the same
                    // null connection point and retries the lookup.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseOutDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // A helper made for MouseOver is skipped here even if it wraps the same
                        // method, because matching looks only at the MouseOut field.
                        if (((tmpSinkHelper.m_MouseOutDelegate != null)
                                    && tmpSinkHelper.m_MouseOutDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event MouseDown.
        /// </summary>
        public event ISpreadsheetEventSink_MouseDownEventHandler MouseDown {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // MouseDown and MouseUp share a parameter list but use distinct delegate
                    // types, and each is kept in its own helper field.
                    tmpSinkHelper.m_MouseDownDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseDownDelegate != null)
                                    && tmpSinkHelper.m_MouseDownDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: with four helpers listed, count is 4. After this removal
                            // three remain, so the loop breaks and the connection point stays.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event LoadCompleted.
        /// </summary>
        public event ISpreadsheetEventSink_LoadCompletedEventHandler LoadCompleted {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The provider keeps no per-event delegate of its own, only its three fields.
                    // A LoadCompleted handler lives solely on this helper.
                    tmpSinkHelper.m_LoadCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_LoadCompletedDelegate != null)
                                    && tmpSinkHelper.m_LoadCompletedDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // After this clear, the provider is back in its constructed state,
                            // with only the container reference set. Subscribing again works on
                            // the same provider.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event KeyUp.
        /// </summary>
        public event ISpreadsheetEventSink_KeyUpEventHandler KeyUp {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // If Advise throws, no cookie exists to release and the list is unchanged, so
                    // nothing has to be undone.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_KeyUpDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_KeyUpDelegate != null)
                                    && tmpSinkHelper.m_KeyUpDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The same last-helper rule holds for KeyUp as for every event: only a
                            // count of exactly 1 before removal releases the connection point.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event KeyPress.
        /// </summary>
        public event ISpreadsheetEventSink_KeyPressEventHandler KeyPress {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // Cookies never outlive their connection point, because the list and its
                    // helpers are always dropped whenever the point is dropped.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_KeyPressDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_KeyPressDelegate != null)
                                    && tmpSinkHelper.m_KeyPressDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event KeyDown.
        /// </summary>
        public event ISpreadsheetEventSink_KeyDownEventHandler KeyDown {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        // Each event's add accessor repeats this lazy check, so the first
                        // subscription may come through any event.
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_KeyDownDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // A helper is taken only when its KeyDown field is non-null and equal to
                        // value. Helpers of other events fail the first test.
                        if (((tmpSinkHelper.m_KeyDownDelegate != null)
                                    && tmpSinkHelper.m_KeyDownDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event Initialize.
        /// </summary>
        public event ISpreadsheetEventSink_InitializeEventHandler Initialize {
            // Same add path. The event named Initialize has no tie to Init, which only looks up
            // the connection point and creates the list.
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_InitializeDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The equality check reads only the helper's Initialize field, so helpers
                        // added for other events are passed over.
                        if (((tmpSinkHelper.m_InitializeDelegate != null)
                                    && tmpSinkHelper.m_InitializeDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event EndEdit.
        /// </summary>
        public event ISpreadsheetEventSink_EndEditEventHandler EndEdit {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_EndEditDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            // The search starts at index 0. With the same handler subscribed to EndEdit twice, the
            // earlier subscription is the one unadvised.
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_EndEditDelegate != null)
                                    && tmpSinkHelper.m_EndEditDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event DblClick.
        /// </summary>
        public event ISpreadsheetEventSink_DblClickEventHandler DblClick {
            // A DblClick subscription made while the connection point is already set reuses it and
            // only adds one more Advise.
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_DblClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_DblClickDelegate != null)
                                    && tmpSinkHelper.m_DblClickDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reaching this line requires count to be exactly 1, so the helper
                            // just removed was the last one of any event.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event CommandExecute.
        /// </summary>
        public event ISpreadsheetEventSink_CommandExecuteEventHandler CommandExecute {
            // The helper is created, advised, given its cookie and delegate, and listed, all
            // inside the lock. Another thread never sees it listed without a cookie.
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandExecuteDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Example: CommandExecute handlers a and b are subscribed in that order.
                        // Removing b skips index 0, whose delegate a is not equal to b, and
                        // removes index 1.
                        if (((tmpSinkHelper.m_CommandExecuteDelegate != null)
                                    && tmpSinkHelper.m_CommandExecuteDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event CommandBeforeExecute.
        /// </summary>
        public event ISpreadsheetEventSink_CommandBeforeExecuteEventHandler CommandBeforeExecute {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // Advise can run while helpers for other events are already listed. All of
                    // them share this single connection point.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandBeforeExecuteDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_CommandBeforeExecuteDelegate != null)
                                    && tmpSinkHelper.m_CommandBeforeExecuteDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Breaking keeps the connection point for the helpers that remain.
                            // Clearing it would leave their cookies unreleased, because the
                            // finalizer only walks a non-null point.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event CommandTipText.
        /// </summary>
        public event ISpreadsheetEventSink_CommandTipTextEventHandler CommandTipText {
            add {
                lock (this) {
                    // The null test is the only sign that Init is needed. A provider whose Init
                    // failed looks the same as a fresh one.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandTipTextDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // If value was never subscribed to CommandTipText, no iteration matches,
                        // and the list and connection point stay untouched.
                        if (((tmpSinkHelper.m_CommandTipTextDelegate != null)
                                    && tmpSinkHelper.m_CommandTipTextDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event CommandChecked.
        /// </summary>
        public event ISpreadsheetEventSink_CommandCheckedEventHandler CommandChecked {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    // The cookie from Advise is the only handle this provider has on the new
                    // connection, so it is stored on the helper at once.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandCheckedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_CommandCheckedDelegate != null)
                                    && tmpSinkHelper.m_CommandCheckedDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Unadvise runs inside the lock, so no add can slip in between
                            // unlisting this helper and releasing its connection.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event CommandEnabled.
        /// </summary>
        public event ISpreadsheetEventSink_CommandEnabledEventHandler CommandEnabled {
            add {
                lock (this) {
                    // Subscribing here after every other handler was removed runs Init again and
                    // gets a fresh list.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandEnabledDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_CommandEnabledDelegate != null)
                                    && tmpSinkHelper.m_CommandEnabledDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: one CommandEnabled helper and one Click helper are listed.
                            // Removing the CommandEnabled handler sees count 2 and keeps the point
                            // for the Click helper.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event Click.
        /// </summary>
        public event ISpreadsheetEventSink_ClickEventHandler Click {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Only the Click field is filled. The same object subscribed to DblClick would
                    // need its own add and would get its own helper.
                    tmpSinkHelper.m_ClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_ClickDelegate != null)
                                    && tmpSinkHelper.m_ClickDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With count above 1, at least one helper stays listed after removal,
                            // so the connection point remains in use.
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

        /// <summary>
        ///   Adds or removes an event delegate for the event BeforeKeyUp.
        /// </summary>
        public event ISpreadsheetEventSink_BeforeKeyUpEventHandler BeforeKeyUp {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Listing happens last, so a failure anywhere earlier in this accessor leaves
                    // the list exactly as it was.
                    tmpSinkHelper.m_BeforeKeyUpDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeKeyUpDelegate != null)
                                    && tmpSinkHelper.m_BeforeKeyUpDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Dropping the list here, rather than leaving it empty, keeps the null
                            // connection point and the null list paired for the next Init.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event BeforeKeyPress.
        /// </summary>
        public event ISpreadsheetEventSink_BeforeKeyPressEventHandler BeforeKeyPress {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // BeforeKeyPress handlers are stored as given. Remove later compares against
                    // this exact field.
                    tmpSinkHelper.m_BeforeKeyPressDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeKeyPressDelegate != null)
                                    && tmpSinkHelper.m_BeforeKeyPressDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // After this, m_aEventSinkHelpers is null, and the count expression in
                            // every remove accessor turns that into 0.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event BeforeKeyDown.
        /// </summary>
        public event ISpreadsheetEventSink_BeforeKeyDownEventHandler BeforeKeyDown {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The same pattern as every other event: one helper, one Advise, one cookie,
                    // one list entry per call.
                    tmpSinkHelper.m_BeforeKeyDownDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeKeyDownDelegate != null)
                                    && tmpSinkHelper.m_BeforeKeyDownDelegate.Equals(value))) {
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

        /// <summary>
        ///   Adds or removes an event delegate for the event BeforeContextMenu.
        /// </summary>
        public event ISpreadsheetEventSink_BeforeContextMenuEventHandler BeforeContextMenu {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    ISpreadsheetEventSink_SinkHelper tmpSinkHelper = new ISpreadsheetEventSink_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The last event follows the same scheme. Any event added to the provider
                    // needs this same add and remove pair with its own helper field.
                    tmpSinkHelper.m_BeforeContextMenuDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeContextMenuDelegate != null)
                                    && tmpSinkHelper.m_BeforeContextMenuDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Example: BeforeContextMenu was the only subscription. count is 1,
                            // the list becomes empty, both fields are cleared, and the provider
                            // can be subscribed again later.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the container. No COM call happens until the first add. An object that does
        /// not support UCOMIConnectionPointContainer makes the cast throw InvalidCastException,
        /// while a null argument passes the cast and is stored as null.
        /// </summary>
        public ISpreadsheetEventSink_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~ISpreadsheetEventSink_EventProvider() {
            // Takes the same lock as the accessors, so a Dispose call cannot run alongside an add
            // or remove on another thread.
            lock (this) {
                // A null connection point means nothing is advised or the fields were already
                // cleared. A second run therefore does nothing.
                if ((m_ConnectionPoint != null)) {
                    // The list is non-null here because every path that sets or clears the
                    // connection point does the same to the list.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        ISpreadsheetEventSink_SinkHelper tmpSinkHelper = ((ISpreadsheetEventSink_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Every listed helper is unadvised by its cookie, in list order, whatever
                        // event it serves. The list is then dropped as a whole rather than emptied
                        // item by item.
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    // With both fields null, a later add starts over with Init, and a later remove
                    // finds count 0.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        /// <summary>
        /// Runs the finalizer body now instead of waiting for the garbage collector, then takes the
        /// object off the finalization queue.
        /// </summary>
        public void Dispose() {
            // Reflection fetches the protected Object.Finalize, and invoking it on this instance
            // dispatches virtually to the finalizer above. An exception inside it arrives wrapped
            // in TargetInvocationException, and SuppressFinalize is then skipped.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Without this, the garbage collector would run the finalizer a second time. That run
            // would find the connection point null and do nothing.
            System.GC.SuppressFinalize(this);
        }
    }
}
