/*
 * Connects .NET delegates to a COM connection point for the IChartEvents event set. Each add_
 * method advises one new IChartEvents_SinkHelper with the connection point, then records the
 * returned cookie and the caller's delegate on it. Each remove_ method finds the first helper
 * holding an equal delegate for that event, drops it from the list and calls Unadvise with its
 * cookie. Init looks up the connection point lazily on the first subscription, and both are
 * released when the last helper of any event is removed, so the next add looks it up again. All
 * add and remove methods share one helper list and one connection point field, and they serialize
 * on a monitor held on this instance.
 */
namespace OWC10
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class IChartEvents_EventProvider : IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never reassigned here. Init asks it for the connection
        /// point each time one is needed, so it must stay usable for as long as subscriptions may
        /// be added.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by every event's add and remove methods. It holds one IChartEvents_SinkHelper per
        /// successful subscription, in the order they were added, each carrying its Advise cookie
        /// and the delegate field its add method set. It is null before the first add and again
        /// after the last remove, which is why each remove method treats null as an empty list.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last helper is removed. Add methods test
        /// this field, not the list, to decide whether Init must run. The two are set and cleared
        /// together, so a null here means the list is null or empty as well.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Only casts and stores the object; no COM call happens until the first subscription. An
        /// object that does not implement UCOMIConnectionPointContainer makes the cast throw
        /// InvalidCastException here. Null passes the cast and fails only later, when Init calls
        /// FindConnectionPoint on it.
        /// </summary>
        public IChartEvents_EventProvider(object objectWithConnectionPoints)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)objectWithConnectionPoints;
        }

        /// <summary>
        /// Called from the add methods under the instance lock, and only while m_ConnectionPoint is
        /// null. It looks up the connection point for the interface identified by the GUID built
        /// below and starts a fresh, empty helper list, replacing whatever reference was there.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint tmp = null;
            Guid tmpGuid;
            
            // The Guid byte-array constructor requires exactly 16 bytes; the resulting GUID is the
            // interface identifier passed to FindConnectionPoint.
            tmpGuid = new Guid(new byte[]
			{
				122,
				154,
				179,
				245,
				128,
				20,
				211,
				17,
				133,
				73,
				0,
				192,
				79,
				172,
				103,
				215
			});
            // The lookup goes through a local, so m_ConnectionPoint is assigned only after the
            // call returns. If FindConnectionPoint throws, the field stays null and no list is
            // created, so the next add calls Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            m_ConnectionPoint = tmp;
            // Created after the connection point is stored, so both are in place before the
            // calling add method runs Advise.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Every call creates its own sink helper and its own registration,
        /// so adding the same delegate twice gives two helpers with two cookies, and one matching
        /// remove call undoes only one of them. These steps are shared by every add_ method in this
        /// class; only the delegate field that gets assigned differs.
        /// </summary>
        public void add_ViewChange(IChartEvents_ViewChangeEventHandler NewSinkDelegate)
        {
            // Locking on this instance serializes all add and remove methods, which share the list
            // and the connection point. The finally below releases the lock even when Init or
            // Advise throws.
            Monitor.Enter(this);
            try 
            {
                // Connects on first use, and reconnects after a remove call cleared both shared
                // fields when the last helper went away.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                // Advise registers the helper as the sink object and returns the cookie that
                // identifies this registration; Unadvise later needs exactly that cookie. If
                // Advise throws, nothing has been added to the list yet, so the list stays in step
                // with the registrations.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ViewChangeDelegate = NewSinkDelegate;
                // Added last, so the list only ever holds helpers whose Advise call returned
                // normally.
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes at most one handler. It scans helpers in insertion order and removes the
        /// first whose ViewChange field is non-null and equal to the argument. Passing a delegate
        /// that was never added, or calling before any add, leaves everything unchanged.
        /// </summary>
        public void remove_ViewChange(IChartEvents_ViewChangeEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                // The count is taken once, before the loop; a null list gives 0, so the loop body
                // never runs.
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    // Delegate.Equals compares target and method, so a newly created delegate for
                    // the same method on the same object matches the one that was added. The null
                    // test comes first, so Equals is never called on an empty field.
                    if (tmpSinkHelper.m_ViewChangeDelegate != null && tmpSinkHelper.m_ViewChangeDelegate.Equals(RemoveSinkDelegate))
                    {
                        // The helper leaves the list before Unadvise runs. If Unadvise throws, the
                        // entry is already gone and the exception leaves through the finally.
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // iSinkCount is the list size before removal, and it counts helpers of
                        // every event, not only ViewChange. Example: with one Click helper and one
                        // ViewChange helper, removing the ViewChange one sees 2 and keeps the
                        // connection; a later remove_Click sees 1 and clears both fields.
                        if (iSinkCount == 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stopping after the first match also matters for indexing. iSinkCount is
                        // now one larger than the list, so continuing the loop would read past its
                        // end.
                        break;
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same steps as add_ViewChange, but the handler goes into the AfterLayout field of a new
        /// helper. A helper created here is matched only by remove_AfterLayout, since each remove
        /// method tests its own field.
        /// </summary>
        public void add_AfterLayout(IChartEvents_AfterLayoutEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                // The cookie comes back through an out parameter and is copied to the helper
                // before the delegate is set, so both are on the helper before it goes into the
                // list.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_AfterLayoutDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the earliest-added helper whose AfterLayout delegate equals the argument. Trace:
        /// list [A from add_ViewChange, B from add_AfterLayout], count 2. Index 0 has no
        /// AfterLayout delegate and fails the test; index 1 matches, so B is removed and unadvised.
        /// Because the count was 2, the connection point stays for A.
        /// </summary>
        public void remove_AfterLayout(IChartEvents_AfterLayoutEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_AfterLayoutDelegate != null && tmpSinkHelper.m_AfterLayoutDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Equal to 1 only when the matched helper was the sole entry, so after
                        // RemoveAt the list is empty. Dropping both fields makes the next add run
                        // Init again.
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an AfterFinalRender handler through its own new helper and registration. If
        /// Init throws on the very first add, m_ConnectionPoint stays null and no helper is
        /// created, so a later call retries the lookup.
        /// </summary>
        public void add_AfterFinalRender(IChartEvents_AfterFinalRenderEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                // A throw from Advise skips the list insertion below, so the helper is dropped and
                // no cookie is kept; the lock is still released by the finally.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_AfterFinalRenderDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Examines only the AfterFinalRender field of each helper. The first non-null field equal
        /// to the argument has its helper removed from the list, and that helper's cookie is passed
        /// to Unadvise.
        /// </summary>
        public void remove_AfterFinalRender(IChartEvents_AfterFinalRenderEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_AfterFinalRenderDelegate != null && tmpSinkHelper.m_AfterFinalRenderDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an AfterRender handler. A null argument is not rejected: Advise still runs
        /// and a helper with a null AfterRender field is stored. No remove call matches such a
        /// helper, because every remove method skips null fields.
        /// </summary>
        public void add_AfterRender(IChartEvents_AfterRenderEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                // Advise is called with the lock held, so no other add or remove on this instance
                // can proceed until the connection point returns.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_AfterRenderDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches on the AfterRender field only. With an empty or never-created list the loop runs
        /// zero times, and the method returns without touching the connection point.
        /// </summary>
        public void remove_AfterRender(IChartEvents_AfterRenderEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_AfterRenderDelegate != null && tmpSinkHelper.m_AfterRenderDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // When the matched helper is not the only entry, the connection point and
                        // list are kept for the remaining subscriptions, whichever events they
                        // belong to.
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a BeforeRender handler. Two adds of the same delegate produce two list
        /// entries with distinct cookies. Two calls to remove_BeforeRender are then needed, and the
        /// first one undoes the earlier add.
        /// </summary>
        public void add_BeforeRender(IChartEvents_BeforeRenderEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                // Each add makes its own Advise call, so N successful subscriptions hold N
                // registrations on the connection point.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeRenderDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one BeforeRender subscription. Example with duplicates: list [X, X] for the same
        /// delegate, count 2. Index 0 matches and is removed and unadvised, and the loop breaks.
        /// The list keeps the second X with its own cookie, and the connection point stays set.
        /// </summary>
        public void remove_BeforeRender(IChartEvents_BeforeRenderEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_BeforeRenderDelegate != null && tmpSinkHelper.m_BeforeRenderDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Because the count was taken before removal, 1 here means the list has
                        // just become empty.
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a BeforeContextMenu handler by advising a new helper and recording it. The
        /// lock, the lazy Init and the cookie handling are the same as in add_ViewChange.
        /// </summary>
        public void add_BeforeContextMenu(IChartEvents_BeforeContextMenuEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                // Only this field is assigned on the new helper, which ties the subscription to
                // remove_BeforeContextMenu.
                tmpSinkHelper.m_BeforeContextMenuDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Finds the first helper whose BeforeContextMenu delegate equals the argument. Delegate
        /// equality is by target and method. A fresh delegate built from the same instance method
        /// on the same object therefore removes the subscription; one for a different object with
        /// the same method does not.
        /// </summary>
        public void remove_BeforeContextMenu(IChartEvents_BeforeContextMenuEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_BeforeContextMenuDelegate != null && tmpSinkHelper.m_BeforeContextMenuDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        // The cookie stored at add time tells the connection point which
                        // registration to drop.
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a CommandExecute handler. Every add allocates one helper and one
        /// registration, so many handlers cost one Advise call each rather than sharing a single
        /// sink.
        /// </summary>
        public void add_CommandExecute(IChartEvents_CommandExecuteEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    // Init also replaces the list, which is harmless here: whenever the connection
                    // point is null, the list is either null or still empty, so no subscription is
                    // lost.
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_CommandExecuteDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one CommandExecute subscription. The scan visits helpers of all events, so its
        /// cost grows with the total number of subscriptions on this provider.
        /// </summary>
        public void remove_CommandExecute(IChartEvents_CommandExecuteEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_CommandExecuteDelegate != null && tmpSinkHelper.m_CommandExecuteDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a CommandBeforeExecute handler through a new advised helper appended to the
        /// shared list.
        /// </summary>
        public void add_CommandBeforeExecute(IChartEvents_CommandBeforeExecuteEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise has returned, so the helper is already registered when its
                // delegate field is filled in.
                tmpSinkHelper.m_CommandBeforeExecuteDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one CommandBeforeExecute subscription. Called before any add, or after the last
        /// remove cleared the list, it finds a null list, counts 0 and returns without calling into
        /// the connection point, so an unmatched remove has no effect.
        /// </summary>
        public void remove_CommandBeforeExecute(IChartEvents_CommandBeforeExecuteEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_CommandBeforeExecuteDelegate != null && tmpSinkHelper.m_CommandBeforeExecuteDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a CommandTipText handler. The monitor is taken on this object, so any other
        /// code that locks the same provider instance waits for, and holds off, these
        /// subscriptions.
        /// </summary>
        public void add_CommandTipText(IChartEvents_CommandTipTextEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_CommandTipTextDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes the first equal CommandTipText handler. A match at index 0 of a one-entry
        /// list also clears the connection point and the list.
        /// </summary>
        public void remove_CommandTipText(IChartEvents_CommandTipTextEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_CommandTipTextDelegate != null && tmpSinkHelper.m_CommandTipTextDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        // Unadvise runs while the lock is still held, so no add can start Init
                        // again until this registration is released.
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a CommandChecked handler with the shared add steps: lock, lazy Init, new
        /// helper, Advise, store cookie and delegate, append.
        /// </summary>
        public void add_CommandChecked(IChartEvents_CommandCheckedEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                // The cookie lives on the helper rather than in a separate table, so removing the
                // list entry and knowing what to unadvise go together.
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_CommandCheckedDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes one CommandChecked handler. Entries after the removed index shift down by
        /// one, which is why the loop breaks instead of continuing with its old bounds.
        /// </summary>
        public void remove_CommandChecked(IChartEvents_CommandCheckedEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_CommandCheckedDelegate != null && tmpSinkHelper.m_CommandCheckedDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a CommandEnabled handler with its own helper and cookie.
        /// </summary>
        public void add_CommandEnabled(IChartEvents_CommandEnabledEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_CommandEnabledDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the earliest CommandEnabled helper equal to the argument and releases its
        /// registration by cookie.
        /// </summary>
        public void remove_CommandEnabled(IChartEvents_CommandEnabledEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_CommandEnabledDelegate != null && tmpSinkHelper.m_CommandEnabledDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // The check uses the count taken before removal rather than the list's
                        // current Count. Testing 1 here is the same as the list now being empty,
                        // because exactly one entry was just removed.
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a BeforeScreenTip handler. Once every subscription has been removed, the next
        /// add finds m_ConnectionPoint null and calls Init, which performs a fresh
        /// FindConnectionPoint and starts a new list.
        /// </summary>
        public void add_BeforeScreenTip(IChartEvents_BeforeScreenTipEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeScreenTipDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one BeforeScreenTip subscription. If it was the last helper of any kind, both
        /// shared fields are cleared, and the provider holds no connection point until the next
        /// add.
        /// </summary>
        public void remove_BeforeScreenTip(IChartEvents_BeforeScreenTipEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_BeforeScreenTipDelegate != null && tmpSinkHelper.m_BeforeScreenTipDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a SelectionChange handler through the common add steps.
        /// </summary>
        public void add_SelectionChange(IChartEvents_SelectionChangeEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                // Advise runs before the list is touched, so a failure leaves the list exactly as
                // it was.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_SelectionChangeDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose SelectionChange delegate equals the argument, scanning
        /// the entries of all events in insertion order.
        /// </summary>
        public void remove_SelectionChange(IChartEvents_SelectionChangeEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_SelectionChangeDelegate != null && tmpSinkHelper.m_SelectionChangeDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a MouseWheel handler by advising a fresh helper, which carries the cookie
        /// that remove_MouseWheel needs.
        /// </summary>
        public void add_MouseWheel(IChartEvents_MouseWheelEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_MouseWheelDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Example: list [Click c1, MouseWheel w1, MouseWheel w1]. remove_MouseWheel(w1) takes
        /// count 3, skips index 0, matches index 1, removes and unadvises it and stops. That leaves
        /// [c1, w1] with the connection point still set.
        /// </summary>
        public void remove_MouseWheel(IChartEvents_MouseWheelEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_MouseWheelDelegate != null && tmpSinkHelper.m_MouseWheelDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a MouseUp handler. Concurrent adds and removes on the same instance wait on
        /// the monitor rather than racing on the lazy Init.
        /// </summary>
        public void add_MouseUp(IChartEvents_MouseUpEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_MouseUpDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseUp subscription matched by delegate equality. A delegate that matches
        /// nothing leaves the list and the connection point unchanged.
        /// </summary>
        public void remove_MouseUp(IChartEvents_MouseUpEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_MouseUpDelegate != null && tmpSinkHelper.m_MouseUpDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a MouseMove handler with one new helper, one Advise call and one list entry.
        /// </summary>
        public void add_MouseMove(IChartEvents_MouseMoveEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_MouseMoveDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the earliest MouseMove helper equal to the argument, then unadvises it by its
        /// stored cookie.
        /// </summary>
        public void remove_MouseMove(IChartEvents_MouseMoveEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_MouseMoveDelegate != null && tmpSinkHelper.m_MouseMoveDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        // Clearing here means the list held only this helper. Any other
                        // subscription, for any event, keeps the connection alive.
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a MouseDown handler. The instance lock is released in the finally whether
        /// Init, Advise or the list insertion throws.
        /// </summary>
        public void add_MouseDown(IChartEvents_MouseDownEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_MouseDownDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseDown subscription. With a null list the count is 0 and the method
        /// returns at once.
        /// </summary>
        public void remove_MouseDown(IChartEvents_MouseDownEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_MouseDownDelegate != null && tmpSinkHelper.m_MouseDownDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a BeforeKeyPress handler. The connection point is looked up here only when
        /// none is currently held.
        /// </summary>
        public void add_BeforeKeyPress(IChartEvents_BeforeKeyPressEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeKeyPressDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first matching BeforeKeyPress helper. Only helpers with a non-null
        /// BeforeKeyPress field are compared.
        /// </summary>
        public void remove_BeforeKeyPress(IChartEvents_BeforeKeyPressEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_BeforeKeyPressDelegate != null && tmpSinkHelper.m_BeforeKeyPressDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a BeforeKeyUp handler through the shared add sequence.
        /// </summary>
        public void add_BeforeKeyUp(IChartEvents_BeforeKeyUpEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeKeyUpDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one BeforeKeyUp subscription. Repeated calls with the same delegate remove
        /// duplicates one per call, oldest first.
        /// </summary>
        public void remove_BeforeKeyUp(IChartEvents_BeforeKeyUpEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_BeforeKeyUpDelegate != null && tmpSinkHelper.m_BeforeKeyUpDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a BeforeKeyDown handler. Each successful call adds exactly one entry to the
        /// shared list, whatever the event.
        /// </summary>
        public void add_BeforeKeyDown(IChartEvents_BeforeKeyDownEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeKeyDownDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the earliest BeforeKeyDown helper equal to the argument. If the list had two
        /// entries, one remains and the connection point is kept.
        /// </summary>
        public void remove_BeforeKeyDown(IChartEvents_BeforeKeyDownEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_BeforeKeyDownDelegate != null && tmpSinkHelper.m_BeforeKeyDownDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a KeyPress handler by registering a new helper with the connection point and
        /// recording its cookie.
        /// </summary>
        public void add_KeyPress(IChartEvents_KeyPressEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_KeyPressDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyPress subscription and releases its registration; after the break, the
        /// finally releases the monitor.
        /// </summary>
        public void remove_KeyPress(IChartEvents_KeyPressEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_KeyPressDelegate != null && tmpSinkHelper.m_KeyPressDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a KeyUp handler. Because of the lazy Init check, the first subscription of
        /// any event pays for the connection point lookup.
        /// </summary>
        public void add_KeyUp(IChartEvents_KeyUpEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_KeyUpDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first KeyUp helper whose delegate equals the argument. When it was the only
        /// entry, the next add of any event reconnects through Init.
        /// </summary>
        public void remove_KeyUp(IChartEvents_KeyUpEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_KeyUpDelegate != null && tmpSinkHelper.m_KeyUpDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a KeyDown handler through the common add sequence under the instance lock.
        /// </summary>
        public void add_KeyDown(IChartEvents_KeyDownEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_KeyDownDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyDown subscription, matching by delegate equality and stopping at the
        /// first hit.
        /// </summary>
        public void remove_KeyDown(IChartEvents_KeyDownEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_KeyDownDelegate != null && tmpSinkHelper.m_KeyDownDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a Click handler: a new helper is advised, given the returned cookie and the
        /// delegate, and appended.
        /// </summary>
        public void add_Click(IChartEvents_ClickEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ClickDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the earliest Click helper equal to the argument. Trace for a single
        /// subscription: count 1, index 0 matches, and RemoveAt leaves an empty list. Unadvise then
        /// releases the registration, and both shared fields are set to null.
        /// </summary>
        public void remove_Click(IChartEvents_ClickEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_ClickDelegate != null && tmpSinkHelper.m_ClickDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a DblClick handler. A helper made here differs from one made by add_Click
        /// only in which delegate field is set, so neither remove method can take the other's
        /// subscription.
        /// </summary>
        public void add_DblClick(IChartEvents_DblClickEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DblClickDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one DblClick subscription. A Click helper holding the same delegate instance is
        /// not matched, because only the DblClick field is examined.
        /// </summary>
        public void remove_DblClick(IChartEvents_DblClickEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_DblClickDelegate != null && tmpSinkHelper.m_DblClickDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a DataSetChange handler with its own helper and Advise cookie, like every
        /// other add method here.
        /// </summary>
        public void add_DataSetChange(IChartEvents_DataSetChangeEventHandler NewSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IChartEvents_SinkHelper tmpSinkHelper = new IChartEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DataSetChangeDelegate = NewSinkDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first DataSetChange helper equal to the argument and unadvises it, clearing
        /// the shared state when it was the last entry.
        /// </summary>
        public void remove_DataSetChange(IChartEvents_DataSetChangeEventHandler RemoveSinkDelegate)
        {
            Monitor.Enter(this);
            try 
            {
                int iSinkCount = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int iSink = 0; iSink < iSinkCount; iSink++)
                {
                    IChartEvents_SinkHelper tmpSinkHelper = (IChartEvents_SinkHelper)m_aEventSinkHelpers[iSink];
                    if (tmpSinkHelper.m_DataSetChangeDelegate != null && tmpSinkHelper.m_DataSetChangeDelegate.Equals(RemoveSinkDelegate))
                    {
                        m_aEventSinkHelpers.RemoveAt(iSink);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        if (iSinkCount == 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Looks up the non-public instance Finalize method declared on object and invokes it on
        /// this instance through reflection. Then GC.SuppressFinalize tells the runtime not to run
        /// the finalizer when the object is collected.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Comes after the explicit Finalize call, so the runtime's own finalizer call is
            // skipped at collection.
            GC.SuppressFinalize(this);
        }
    }
}
