/*
 * Turns .NET event subscriptions for status bar events into COM connection-point registrations.
 * The constructor stores the container, and the first add_ call runs Init, which looks up one
 * connection point on it and creates the helper list. Each add_ call builds a new
 * IStatusBarEvents_SinkHelper that holds just the given delegate, registers it with Advise and
 * keeps the returned cookie on it. The matching remove_ call finds the first helper holding an
 * equal delegate, drops it and calls Unadvise with that cookie. All event kinds share one list and
 * one connection point, both released when the list empties, and each add and remove runs under a
 * lock on the instance.
 */
namespace MSComctlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class IStatusBarEvents_EventProvider : IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never changed; Init reads it whenever the connection
        /// point has to be looked up again.
        /// </summary>
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds the registered helpers of every event kind, in the order they were added. It is
        /// null before the first add and again after the last remove, and its Count decides when
        /// the connection point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected: every add_ method tests it to decide whether to call Init, and
        /// a remove that empties the list sets it back to null.
        /// </summary>
        private UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface given by the 16-byte id below and
        /// starts an empty helper list. Calling it again after a full release performs a new lookup
        /// and creates a new list.
        /// </summary>
        private void Init()
        {
            UCOMIConnectionPoint rCP = null;
            var iid = new Guid(new byte[] { 0xa2, 0x67, 0x38, 0x8e, 0x86, 0x85, 0xd1, 0x11, 0xb1, 0x6a, 0, 0xc0, 240, 40, 0x36, 40 });
            // The result arrives in the local rCP first, so if FindConnectionPoint throws,
            // m_ConnectionPoint stays null and the next add_ call tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out rCP);
            this.m_ConnectionPoint = rCP;
            // Starts a fresh list for the helpers registered from now on; Init runs only while
            // m_ConnectionPoint is null, which is at start or after a remove has also nulled the
            // list.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each subscribed handler gets its own helper and its own Advise. Adding the same delegate
        /// twice registers two sinks, so the handler runs twice per event, and it takes two removes
        /// to detach both.
        /// </summary>
        public void add_OLEDragDrop(IStatusBarEvents_OLEDragDropEventHandler value)
        {
            // Locking the instance keeps the Init, Advise and list update of one call from
            // interleaving with another add or remove on the same provider.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    // Connects lazily: runs on the very first add and again on the first add after
                    // the last handler was removed.
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands the helper to the COM source as its sink; the source then calls the
                // helper for every event of the interface, and the helper passes on only the one
                // delegate set on it.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // The cookie is kept on the helper because the remove path needs it for Unadvise,
                // and the provider keeps no other record of it.
                helper.m_dwCookie = pdwCookie;
                // The delegate is set after Advise, so an event raised in between reaches a helper
                // whose delegate is still null, and the helper does nothing.
                helper.m_OLEDragDropDelegate = value;
                // If Init or Advise throws, control never reaches this line and the helper is not
                // listed.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes at most one registration: the first helper, in add order, whose drag-drop
        /// delegate equals value. A value that was never added, or a null list, leaves everything
        /// unchanged.
        /// </summary>
        public void remove_OLEDragDrop(IStatusBarEvents_OLEDragDropEventHandler value)
        {
            lock (this)
            {
                // count is the number of helpers of all event kinds, read before any removal; it
                // is 0 when nothing has been added yet or everything has been removed, and the
                // loop is then skipped.
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        // The cast succeeds because every add_ method in this class stores only
                        // IStatusBarEvents_SinkHelper instances in the list.
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Helpers registered by other add_ methods have a null drag-drop delegate
                        // and are skipped. Delegate Equals compares target and method, so a newly
                        // built delegate for the same method on the same object still matches.
                        if ((helper.m_OLEDragDropDelegate != null) && helper.m_OLEDragDropDelegate.Equals(value))
                        {
                            // The entry is taken out of the list first; the local helper still
                            // holds the cookie needed for Unadvise on the next line.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so count <= 1 means the list is now
                            // empty. Example: adding a Click and a MouseUp handler gives count 2;
                            // removing Click leaves the connection in place, and removing MouseUp
                            // then sees count 1 and nulls both fields, so the next add_ runs Init
                            // again.
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match; count is stale once RemoveAt has run,
                            // so going on would index past the end of the shorter list.
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Same steps as add_OLEDragOver's sibling add_OLEDragDrop, but the handler goes into the
        /// drag-over slot; each add_ method below differs only in which delegate field it sets.
        /// </summary>
        public void add_OLEDragOver(IStatusBarEvents_OLEDragOverEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OLEDragOverDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Matches only on the drag-over field, so this never detaches a helper that another add_
        /// method created.
        /// </summary>
        public void remove_OLEDragOver(IStatusBarEvents_OLEDragOverEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_OLEDragOverDelegate != null) && helper.m_OLEDragOverDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The empty-list test counts helpers of all kinds, so the connection
                            // stays open while any other handler is still registered.
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// The completion handler gets Effect by ref through the helper, so a value it writes goes
        /// back to the COM caller.
        /// </summary>
        public void add_OLECompleteDrag(IStatusBarEvents_OLECompleteDragEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OLECompleteDragDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same search-and-release steps as remove_OLEDragDrop, keyed on the complete-drag
        /// delegate.
        /// </summary>
        public void remove_OLECompleteDrag(IStatusBarEvents_OLECompleteDragEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_OLECompleteDragDelegate != null) && helper.m_OLECompleteDragDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Registers a set-data handler; like every add_, it needs the connection point lookup in
        /// Init to succeed before Advise can run.
        /// </summary>
        public void add_OLESetData(IStatusBarEvents_OLESetDataEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OLESetDataDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// If the same set-data delegate was added twice, one call removes only the earlier helper;
        /// the later one stays registered and keeps firing.
        /// </summary>
        public void remove_OLESetData(IStatusBarEvents_OLESetDataEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_OLESetDataDelegate != null) && helper.m_OLESetDataDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Feedback handlers receive Effect and DefaultCursors by ref through the helper.
        /// </summary>
        public void add_OLEGiveFeedback(IStatusBarEvents_OLEGiveFeedbackEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OLEGiveFeedbackDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Returns quietly when no helper holds an equal feedback delegate.
        /// </summary>
        public void remove_OLEGiveFeedback(IStatusBarEvents_OLEGiveFeedbackEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_OLEGiveFeedbackDelegate != null) && helper.m_OLEGiveFeedbackDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Start-drag handlers can change Data and AllowedEffects through the helper's by-ref
        /// arguments.
        /// </summary>
        public void add_OLEStartDrag(IStatusBarEvents_OLEStartDragEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OLEStartDragDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removal order follows add order, so the oldest matching start-drag registration is
        /// unadvised first.
        /// </summary>
        public void remove_OLEStartDrag(IStatusBarEvents_OLEStartDragEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_OLEStartDragDelegate != null) && helper.m_OLEStartDragDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Double-click handlers take no arguments; the helper calls them with none.
        /// </summary>
        public void add_DblClick(IStatusBarEvents_DblClickEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DblClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_DblClick(IStatusBarEvents_DblClickEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_DblClickDelegate != null) && helper.m_DblClickDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The release test counts every listed helper, not only double-click
                            // ones: with one DblClick and one Click helper, removing DblClick sees
                            // count 2 and keeps the connection point.
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Click registrations use the same one-helper-per-handler scheme, so the COM source keeps
        /// a separate sink for each Click handler.
        /// </summary>
        public void add_Click(IStatusBarEvents_ClickEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same search as the other remove_ methods, keyed on the click delegate.
        /// </summary>
        public void remove_Click(IStatusBarEvents_ClickEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// The helper passes Button, Shift, X and Y to mouse-up handlers by value, so nothing a
        /// handler changes goes back.
        /// </summary>
        public void add_MouseUp(IStatusBarEvents_MouseUpEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseUpDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unadvise here uses the cookie saved on the matched helper by add_MouseUp.
        /// </summary>
        public void remove_MouseUp(IStatusBarEvents_MouseUpEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Mouse-move handlers also get a helper and an Advise of their own.
        /// </summary>
        public void add_MouseMove(IStatusBarEvents_MouseMoveEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseMoveDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes only the first mouse-move helper holding an equal delegate.
        /// </summary>
        public void remove_MouseMove(IStatusBarEvents_MouseMoveEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Registers a mouse-down handler on the shared connection point, connecting first if
        /// needed.
        /// </summary>
        public void add_MouseDown(IStatusBarEvents_MouseDownEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseDownDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// A remove that finds no match does not touch the connection point or the list, even if
        /// the list is still non-empty.
        /// </summary>
        public void remove_MouseDown(IStatusBarEvents_MouseDownEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Panel double-click handlers receive the Panel object that the helper is given,
        /// unchanged.
        /// </summary>
        public void add_PanelDblClick(IStatusBarEvents_PanelDblClickEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_PanelDblClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same search-and-release steps as the other remove_ methods, keyed on the panel
        /// double-click delegate.
        /// </summary>
        public void remove_PanelDblClick(IStatusBarEvents_PanelDblClickEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_PanelDblClickDelegate != null) && helper.m_PanelDblClickDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// Panel click handlers are registered exactly like the others; only the delegate field
        /// differs.
        /// </summary>
        public void add_PanelClick(IStatusBarEvents_PanelClickEventHandler value)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IStatusBarEvents_SinkHelper helper = new IStatusBarEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_PanelClickDelegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void remove_PanelClick(IStatusBarEvents_PanelClickEventHandler value)
        {
            lock (this)
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        IStatusBarEvents_SinkHelper helper = (IStatusBarEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((helper.m_PanelClickDelegate != null) && helper.m_PanelClickDelegate.Equals(value))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                // After the last remove of any kind, the container reference
                                // stays, so a later add_ can run Init and connect again.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        /// <summary>
        /// The container must implement UCOMIConnectionPointContainer, or the cast throws
        /// InvalidCastException here rather than at the first add_. No connection is made until an
        /// add_ call.
        /// </summary>
        public IStatusBarEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
