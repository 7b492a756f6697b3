/*
 * Turns managed event subscriptions on the pivot control into COM connection-point advises. The
 * runtime constructs the provider with the control, kept as a connection point container; the
 * first add on any event calls Init, which looks up the connection point and creates the helper
 * list. Every add creates its own sink helper, advises it, stores the returned cookie and the one
 * delegate, and appends it; every remove finds the first helper holding an equal delegate for that
 * event and unadvises it. When the last helper goes, the connection point and list are dropped,
 * and the finalizer or Dispose unadvises whatever remains.
 */
namespace OWC10 {
    using System;
    using System.Reflection;

    /// <summary>
    ///   PivotControlEvents event provider that attaches sink helpers
    ///   to the COM connection point.
    /// </summary>
    internal sealed class IPivotControlEvents_EventProvider : IDisposable, IPivotControlEvents_Event {

        /// <summary>
        /// Set once by the constructor from the object the runtime passes in and never written
        /// again; Init queries it each time the connection point has been dropped, so it serves
        /// every reconnect for the provider's lifetime.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Null until the first add, and null again after the last helper is removed or the
        /// finalizer body runs; every add treats null as the cue to call Init, and the finalizer
        /// only unadvises when it is non-null.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Holds one sink helper per successful add across all events, in the order they were
        /// added; it is created and cleared together with m_ConnectionPoint, which is why the
        /// finalizer reads Count without a null check.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Runs only under the lock and only when m_ConnectionPoint is null, that is before the
        /// first add or after the last remove; a fresh empty list replaces whatever the field held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tmpConnectionPoint = null;
            // Guid(byte[]) needs exactly sixteen bytes; this table supplies the interface ID
            // handed to FindConnectionPoint.
            System.Guid tmpIID = new System.Guid(new byte[] {135, 154, 179, 245, 128, 20, 211, 17, 133, 73, 0, 192, 79, 172, 103, 215});
            // The result goes through a local, so m_ConnectionPoint is only assigned once the call
            // returns; if the call throws, the field stays null and the next add tries the lookup
            // again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            // Created here rather than in the constructor so that each reconnect after the last
            // remove starts with an empty list.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event BeforeScreenTip.
        /// </summary>
        public event IPivotControlEvents_BeforeScreenTipEventHandler BeforeScreenTip {
            add {
                // Every accessor in this class locks the provider itself, so adds and removes on
                // different events never interleave; they all share the one helper list and
                // connection point, and Init must not run twice at once.
                lock (this) {
                    // Init runs on the first add of any event, not once per event: after a
                    // BeforeScreenTip add, a later Click add finds m_ConnectionPoint set and
                    // reuses it.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // Advise hands the new helper to the control and returns the cookie that
                    // identifies this one connection; if Advise throws, the helper is never listed
                    // and the list stays as it was.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_BeforeScreenTipDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // The count is read once before the scan and is zero when the list is null, so
                    // removing a handler before any add, or after the last remove, does nothing.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeScreenTipDelegate != null)
                                    && tmpSinkHelper.m_BeforeScreenTipDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With count 2 or more, another helper is still listed after RemoveAt,
                            // so the loop leaves and the shared connection point stays advised for
                            // it.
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
        public event IPivotControlEvents_CommandBeforeExecuteEventHandler CommandBeforeExecute {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    // Each add creates its own helper and its own advise, even for a delegate
                    // already added; adding the same handler twice gives two helpers, two cookies
                    // and two list entries.
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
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
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // The null check comes first because a helper gets only one delegate
                        // assigned by its add accessor; a helper added for another event is passed
                        // over when its CommandBeforeExecute field is null.
                        if (((tmpSinkHelper.m_CommandBeforeExecuteDelegate != null)
                                    && tmpSinkHelper.m_CommandBeforeExecuteDelegate.Equals(value))) {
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
        public event IPivotControlEvents_CommandCheckedEventHandler CommandChecked {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Only this event's delegate field is assigned here; remove accessors for
                    // other events skip this helper because their own field on it is null.
                    tmpSinkHelper.m_CommandCheckedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_CommandCheckedDelegate != null)
                                    && tmpSinkHelper.m_CommandCheckedDelegate.Equals(value))) {
                            // The entry is taken out of the list before its cookie is unadvised;
                            // the local still holds the helper, so the cookie stays reachable for
                            // the Unadvise call.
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
        ///   Adds or removes an event delegate for the event CommandEnabled.
        /// </summary>
        public event IPivotControlEvents_CommandEnabledEventHandler CommandEnabled {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandEnabledDelegate = value;
                    // The helper is listed only after Advise returned and the cookie and delegate
                    // were stored, so every listed helper carries a cookie that the remove
                    // accessors and the finalizer can pass to Unadvise.
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_CommandEnabledDelegate != null)
                                    && tmpSinkHelper.m_CommandEnabledDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // count is the size before RemoveAt. Example: with three helpers
                            // listed, count is 3, the list drops to 2, and the connection point is
                            // kept for the remaining two.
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
        ///   Adds or removes an event delegate for the event CommandExecute.
        /// </summary>
        public event IPivotControlEvents_CommandExecuteEventHandler CommandExecute {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // The cookie comes back through an out parameter; it is copied onto the helper
                    // right away because it is the only key Unadvise accepts for this connection.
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
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Delegate.Equals compares target and method, so removing a newly created
                        // delegate for the same method on the same object matches the one added
                        // earlier.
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
        ///   Adds or removes an event delegate for the event CommandTipText.
        /// </summary>
        public event IPivotControlEvents_CommandTipTextEventHandler CommandTipText {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_CommandTipTextDelegate = value;
                    // Appending keeps helpers in add order; the remove scan starts at index 0, so
                    // when one delegate was added twice, the earlier helper is the one removed
                    // first.
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_CommandTipTextDelegate != null)
                                    && tmpSinkHelper.m_CommandTipTextDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The count covers helpers of every event, not just CommandTipText:
                            // with one CommandTipText handler and one Click handler, count is 2,
                            // so removing the tip handler keeps the connection for Click.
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
        public event IPivotControlEvents_BeforeContextMenuEventHandler BeforeContextMenu {
            add {
                lock (this) {
                    // The null check and Init sit inside the lock, so two threads adding their
                    // first handlers at once cannot both create a list with one overwriting the
                    // other's helpers.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_BeforeContextMenuDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeContextMenuDelegate != null)
                                    && tmpSinkHelper.m_BeforeContextMenuDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Leaving the loop right after RemoveAt means the shifted indexes
                                // are never read, and at most one helper goes per call even when
                                // several hold an equal delegate.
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
        ///   Adds or removes an event delegate for the event BeforeKeyDown.
        /// </summary>
        public event IPivotControlEvents_BeforeKeyDownEventHandler BeforeKeyDown {
            add {
                lock (this) {
                    // After the last handler of every event has been removed, m_ConnectionPoint is
                    // null again, so the next BeforeKeyDown add goes through Init and asks the
                    // container for the connection point afresh.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_BeforeKeyDownDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeKeyDownDelegate != null)
                                    && tmpSinkHelper.m_BeforeKeyDownDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Reaching this line means count was 1, so the list is now empty;
                            // clearing both fields keeps them null together, which the add
                            // accessors and the finalizer rely on.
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
        public event IPivotControlEvents_BeforeKeyPressEventHandler BeforeKeyPress {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // A null value is stored as is: the helper is advised and listed, but no
                    // remove call can match it because every remove skips a null field, so only
                    // the finalizer or Dispose unadvises it.
                    tmpSinkHelper.m_BeforeKeyPressDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    // If no helper holds an equal delegate, the loop runs to count and exits
                    // without touching the list or the connection point, so removing an unknown
                    // handler is silent.
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeKeyPressDelegate != null)
                                    && tmpSinkHelper.m_BeforeKeyPressDelegate.Equals(value))) {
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
        ///   Adds or removes an event delegate for the event BeforeKeyUp.
        /// </summary>
        public event IPivotControlEvents_BeforeKeyUpEventHandler BeforeKeyUp {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // A failure from Advise propagates to the += caller; since the lock statement
                    // releases on exceptions, later adds and removes are not blocked.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_BeforeKeyUpDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        // The cast holds for every entry, since each add accessor in this class
                        // lists only sink helpers.
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeKeyUpDelegate != null)
                                    && tmpSinkHelper.m_BeforeKeyUpDelegate.Equals(value))) {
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
        ///   Adds or removes an event delegate for the event DataChange.
        /// </summary>
        public event IPivotControlEvents_DataChangeEventHandler DataChange {
            add {
                lock (this) {
                    // Whichever event is subscribed first triggers Init; for a DataChange add on a
                    // fresh provider, FindConnectionPoint runs and then this helper becomes list
                    // entry 0.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_DataChangeDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_DataChangeDelegate != null)
                                    && tmpSinkHelper.m_DataChangeDelegate.Equals(value))) {
                            // Example: two DataChange handlers, d1 then d2, listed at 0 and 1.
                            // Removing d2 reads count 2, skips index 0, matches index 1, unadvises
                            // its cookie and breaks with d1 still connected.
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
        public event IPivotControlEvents_EndEditEventHandler EndEdit {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The delegate is set after Advise and the cookie; the helper is not yet in
                    // the list, so no remove accessor can see it until the Add below, which runs
                    // under the same lock.
                    tmpSinkHelper.m_EndEditDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_EndEditDelegate != null)
                                    && tmpSinkHelper.m_EndEditDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // When this was the only helper of any event, the provider returns to
                            // its state right after construction: no connection point and no list.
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
        public event IPivotControlEvents_KeyDownEventHandler KeyDown {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // One advise per handler means that with three KeyDown handlers the control
                    // holds three sinks from this provider, each with its own cookie.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_KeyDownDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // Removal searches by delegate, not by cookie, because the caller of -= only
                    // has the handler; the cookie is recovered from the matching helper.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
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
        ///   Adds or removes an event delegate for the event KeyPress.
        /// </summary>
        public event IPivotControlEvents_KeyPressEventHandler KeyPress {
            add {
                lock (this) {
                    // The lock is held across Init, Advise and the list add, so another thread
                    // never sees m_ConnectionPoint set while the list is still missing.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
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
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_KeyPressDelegate != null)
                                    && tmpSinkHelper.m_KeyPressDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: one KeyPress handler and nothing else listed gives count 1,
                            // so the helper is removed and unadvised, no break happens here, and
                            // the fields below are cleared.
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
        ///   Adds or removes an event delegate for the event KeyUp.
        /// </summary>
        public event IPivotControlEvents_KeyUpEventHandler KeyUp {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // If the control refuses the sink, Advise throws before the cookie or delegate
                    // is stored, and the discarded helper is left for collection.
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
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Each KeyUp remove looks only at m_KeyUpDelegate, so a helper added for
                        // KeyDown with the very same method is never taken for a KeyUp entry.
                        if (((tmpSinkHelper.m_KeyUpDelegate != null)
                                    && tmpSinkHelper.m_KeyUpDelegate.Equals(value))) {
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
        public event IPivotControlEvents_MouseDownEventHandler MouseDown {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // MouseDown, MouseMove and MouseUp each get separate helpers, so subscribing
                    // one method to all three creates three connections and three list entries.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseDownDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseDownDelegate != null)
                                    && tmpSinkHelper.m_MouseDownDelegate.Equals(value))) {
                            // index counts helpers of every event, so the MouseDown entry may sit
                            // anywhere in the list, after or between entries for other events.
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
        ///   Adds or removes an event delegate for the event MouseMove.
        /// </summary>
        public event IPivotControlEvents_MouseMoveEventHandler MouseMove {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // Storing the delegate on the helper rather than in a multicast field keeps
                    // each MouseMove handler on its own connection, so removing one handler
                    // unadvises only that one.
                    tmpSinkHelper.m_MouseMoveDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    // The bound is the snapshot taken above, not the live Count; the loop leaves
                    // in the same iteration that shortens the list, so the bound never outruns it.
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseMoveDelegate != null)
                                    && tmpSinkHelper.m_MouseMoveDelegate.Equals(value))) {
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
        public event IPivotControlEvents_MouseUpEventHandler MouseUp {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseUpDelegate = value;
                    // After this Add, the list count equals the number of successful adds minus
                    // successful removes across all events.
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseUpDelegate != null)
                                    && tmpSinkHelper.m_MouseUpDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: handlers on MouseUp and MouseDown; removing the MouseUp one
                            // reads count 2 and breaks here, so the MouseDown connection keeps
                            // working.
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
        ///   Adds or removes an event delegate for the event PivotTableChange.
        /// </summary>
        public event IPivotControlEvents_PivotTableChangeEventHandler PivotTableChange {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    // The cookie is an int chosen by the control; this class never interprets it
                    // and only passes it back to Unadvise on the same connection point.
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_PivotTableChangeDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_PivotTableChangeDelegate != null)
                                    && tmpSinkHelper.m_PivotTableChangeDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // m_ConnectionPoint is cleared before m_aEventSinkHelpers, but both
                            // happen under the lock, so no other accessor can observe one null and
                            // not the other.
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
        public event IPivotControlEvents_StartEditEventHandler StartEdit {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // A StartEdit handler takes seven arguments, yet the add path is the same as
                    // for every other event: one helper, one Advise, one cookie.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_StartEditDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // The Count is read under the lock because every event's add and remove change
                    // this same list; a value read outside it could already be out of date.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_StartEditDelegate != null)
                                    && tmpSinkHelper.m_StartEditDelegate.Equals(value))) {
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
        ///   Adds or removes an event delegate for the event ViewChange.
        /// </summary>
        public event IPivotControlEvents_ViewChangeEventHandler ViewChange {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_ViewChangeDelegate = value;
                    // Nothing checks whether value is already listed; each += for ViewChange adds
                    // a new entry, and each -= removes just one.
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // With two equal ViewChange delegates listed, the first -= removes the
                        // earlier entry and the second -= the later one; a third -= finds nothing
                        // and changes nothing.
                        if (((tmpSinkHelper.m_ViewChangeDelegate != null)
                                    && tmpSinkHelper.m_ViewChangeDelegate.Equals(value))) {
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
        ///   Adds or removes an event delegate for the event BeforeQuery.
        /// </summary>
        public event IPivotControlEvents_BeforeQueryEventHandler BeforeQuery {
            add {
                lock (this) {
                    // The provider holds no connection until some handler is added; Init is called
                    // here and in every other add accessor, never from the constructor.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_BeforeQueryDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_BeforeQueryDelegate != null)
                                    && tmpSinkHelper.m_BeforeQueryDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie from this helper's own Advise call, so
                            // other helpers' connections, for BeforeQuery or any other event, are
                            // unaffected.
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
        ///   Adds or removes an event delegate for the event OnConnect.
        /// </summary>
        public event IPivotControlEvents_OnConnectEventHandler OnConnect {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    // Advise receives the helper itself as the sink object; the list entry added
                    // below keeps a managed reference to it until the matching remove.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnConnectDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_OnConnectDelegate != null)
                                    && tmpSinkHelper.m_OnConnectDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // A count above 1 means other helpers, for OnConnect or any event,
                            // still use the connection point, so the fields are left as they are.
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
        ///   Adds or removes an event delegate for the event OnDisconnect.
        /// </summary>
        public event IPivotControlEvents_OnDisconnectEventHandler OnDisconnect {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnDisconnectDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    // A null list, after the last remove or after Dispose, gives count 0, so the
                    // loop body never runs and m_ConnectionPoint is never dereferenced.
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_OnDisconnectDelegate != null)
                                    && tmpSinkHelper.m_OnDisconnectDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Clearing m_ConnectionPoint is what makes the next add call Init, and
                            // clearing the list is what makes any remove until then see count 0.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Adds or removes an event delegate for the event Query.
        /// </summary>
        public event IPivotControlEvents_QueryEventHandler Query {
            add {
                lock (this) {
                    // Query's handler takes no arguments, yet it goes through the same lazy setup;
                    // the first add on a new provider looks up the connection point here.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_QueryDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_QueryDelegate != null)
                                    && tmpSinkHelper.m_QueryDelegate.Equals(value))) {
                            // At most one entry is removed per -=, so a Query handler added n
                            // times needs n removals before every one of its connections is
                            // unadvised.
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
        ///   Adds or removes an event delegate for the event SelectionChange.
        /// </summary>
        public event IPivotControlEvents_SelectionChangeEventHandler SelectionChange {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The delegate field is assigned after Advise, so between the Advise call and
                    // this line the newly advised helper has no SelectionChange delegate stored
                    // yet.
                    tmpSinkHelper.m_SelectionChangeDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_SelectionChangeDelegate != null)
                                    && tmpSinkHelper.m_SelectionChangeDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Example: one SelectionChange handler as the only helper; count is 1,
                            // the break above is skipped, and the provider drops the connection
                            // point and the list.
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
        public event IPivotControlEvents_ClickEventHandler Click {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    // The Click delegate fills only m_ClickDelegate; if the same method is also
                    // added to DblClick, that becomes a second, separate helper with its own
                    // cookie.
                    tmpSinkHelper.m_ClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // A helper added for DblClick has no Click delegate assigned by its
                        // accessor, so the null test skips it before Equals is ever called.
                        if (((tmpSinkHelper.m_ClickDelegate != null)
                                    && tmpSinkHelper.m_ClickDelegate.Equals(value))) {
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
        public event IPivotControlEvents_DblClickEventHandler DblClick {
            add {
                lock (this) {
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_DblClickDelegate = value;
                    // The helper is appended at the end; its index is not stored anywhere because
                    // each remove looks it up by delegate.
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_DblClickDelegate != null)
                                    && tmpSinkHelper.m_DblClickDelegate.Equals(value))) {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                // Example: Click and DblClick handlers listed, count 2; removing
                                // DblClick breaks here, leaving the Click helper at index 0 and
                                // the connection point in place.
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
        public event IPivotControlEvents_MouseWheelEventHandler MouseWheel {
            add {
                lock (this) {
                    // All 29 accessor pairs follow this same add and remove pattern and differ
                    // only in the delegate type and the helper field they touch.
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    IPivotControlEvents_SinkHelper tmpSinkHelper = new IPivotControlEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_MouseWheelDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove {
                lock (this) {
                    int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((tmpSinkHelper.m_MouseWheelDelegate != null)
                                    && tmpSinkHelper.m_MouseWheelDelegate.Equals(value))) {
                            // After this RemoveAt the helper is no longer reachable through the
                            // provider; its cookie is used once more for Unadvise, and then the
                            // local goes out of scope.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1)) {
                                break;
                            }
                            // Clearing here after the last helper resets the provider, so a later
                            // add of any event calls Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        public IPivotControlEvents_EventProvider(object container) {
            // Only stores the container; no COM call happens until the first handler is added. The
            // cast throws InvalidCastException if the object does not expose the connection point
            // container interface.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~IPivotControlEvents_EventProvider() {
            // The lock is the same one the accessors take, so when Dispose calls this body on a
            // live provider, an add or remove running on another thread completes first.
            lock (this) {
                // Null means nothing is advised: no add yet, the last remove already ran, or an
                // earlier Dispose cleaned up; in each case the body is skipped, so a second
                // Dispose makes no COM calls.
                if ((m_ConnectionPoint != null)) {
                    // Count is read without a null check because the list and m_ConnectionPoint
                    // are set and cleared together. Example: handlers on Click and KeyDown give
                    // two entries, so two Unadvise calls run before both fields are cleared.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) {
                        IPivotControlEvents_SinkHelper tmpSinkHelper = ((IPivotControlEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Entries are unadvised but not removed one by one; the list is discarded
                        // as a whole below, so the indexes stay valid throughout the loop.
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    // Clearing both fields keeps them null together, so a later add starts over
                    // with Init and a later remove sees count 0.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
        }

        public void Dispose() {
            // Object.Finalize is protected, so it is looked up by reflection with the Instance and
            // NonPublic flags; Finalize is virtual, so Invoke dispatches to this class's
            // finalizer, which does the unadvising.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization after the cleanup keeps the garbage collector from running
            // the same body again; the m_ConnectionPoint null check would make that second run do
            // nothing anyway.
            System.GC.SuppressFinalize(this);
        }
    }
}
