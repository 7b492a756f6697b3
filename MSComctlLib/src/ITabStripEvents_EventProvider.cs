/*
 * Connects a COM control's tab strip events to .NET delegates through a connection point. Each
 * add_ call takes the provider's lock and, on first use, finds the connection point through Init.
 * It then creates a new sink helper that holds only that one handler, advises it to get a cookie
 * and stores it in the helper list. When the COM source raises an event, it calls the helper's
 * method, which forwards to the stored delegate if one is set. Each remove_ call unadvises the
 * first helper holding an equal handler and resets all state when the last helper goes.
 */
namespace MSComctlLib
{
  using System;
  using System.ComponentModel;
  using System.Collections;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Threading;

  [ClassInterface(ClassInterfaceType.None)]
  internal sealed partial class ITabStripEvents_SinkHelper
  {
    /// <summary>
    /// Cookie returned by Advise for this helper; remove_ passes it to Unadvise to end exactly this
    /// subscription, and 0 means not yet advised.
    /// </summary>
    public int m_dwCookie = 0;
    /// <summary>
    /// Parameters are passed by ref, so a handler that changes Effect or the other values hands the
    /// change back to the event source.
    /// </summary>
    public void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y)
    {
      // Each helper stores one handler for one event, so this helper ignores every event it was
      // not created for.
      if (this.m_OLEDragDropDelegate != null)
      {
        this.m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
        return;
      }
    }

    /// <summary>
    /// Same forwarding as OLEDragDrop, with the extra ref State value passed through to the
    /// handler.
    /// </summary>
    public void OLEDragOver(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State)
    {
      if (this.m_OLEDragOverDelegate != null)
      {
        this.m_OLEDragOverDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y, ref State);
        return;
      }
    }

    /// <summary>
    /// Forwards only the final Effect; a handler may overwrite it through the ref.
    /// </summary>
    public void OLECompleteDrag(ref int Effect)
    {
      if (this.m_OLECompleteDragDelegate != null)
      {
        this.m_OLECompleteDragDelegate(ref Effect);
        return;
      }
    }

    /// <summary>
    /// Forwards the data object and requested format by ref so a handler can supply or change them.
    /// </summary>
    public void OLESetData(ref DataObject Data, ref short DataFormat)
    {
      if (this.m_OLESetDataDelegate != null)
      {
        this.m_OLESetDataDelegate(ref Data, ref DataFormat);
        return;
      }
    }

    /// <summary>
    /// DefaultCursors is passed by ref, so the handler's choice of cursor handling goes back to the
    /// source.
    /// </summary>
    public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors)
    {
      if (this.m_OLEGiveFeedbackDelegate != null)
      {
        this.m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors);
        return;
      }
    }

    /// <summary>
    /// AllowedEffects is passed by ref, so a handler can narrow or widen the effects offered for
    /// the drag.
    /// </summary>
    public void OLEStartDrag(ref DataObject Data, ref int AllowedEffects)
    {
      if (this.m_OLEStartDragDelegate != null)
      {
        this.m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
        return;
      }
    }

    /// <summary>
    /// Cancel is passed by ref; a handler sets it to signal the source to cancel the click.
    /// </summary>
    public void BeforeClick(ref short Cancel)
    {
      if (this.m_BeforeClickDelegate != null)
      {
        this.m_BeforeClickDelegate(ref Cancel);
        return;
      }
    }

    /// <summary>
    /// Mouse arguments are passed by value, so handler changes are not returned to the source.
    /// </summary>
    public void MouseUp(short Button, short Shift, int x, int y)
    {
      if (this.m_MouseUpDelegate != null)
      {
        this.m_MouseUpDelegate(Button, Shift, x, y);
        return;
      }
    }

    /// <summary>
    /// Same by-value forwarding as MouseUp.
    /// </summary>
    public void MouseMove(short Button, short Shift, int x, int y)
    {
      if (this.m_MouseMoveDelegate != null)
      {
        this.m_MouseMoveDelegate(Button, Shift, x, y);
        return;
      }
    }

    /// <summary>
    /// Same by-value forwarding as MouseUp.
    /// </summary>
    public void MouseDown(short Button, short Shift, int x, int y)
    {
      if (this.m_MouseDownDelegate != null)
      {
        this.m_MouseDownDelegate(Button, Shift, x, y);
        return;
      }
    }

    /// <summary>
    /// KeyCode is by ref and Shift by value, so only the key code can be changed by the handler.
    /// </summary>
    public void KeyUp(ref short KeyCode, short Shift)
    {
      if (this.m_KeyUpDelegate != null)
      {
        this.m_KeyUpDelegate(ref KeyCode, Shift);
        return;
      }
    }

    /// <summary>
    /// KeyAscii is by ref, so a handler can replace or clear the character before the source uses
    /// it.
    /// </summary>
    public void KeyPress(ref short KeyAscii)
    {
      if (this.m_KeyPressDelegate != null)
      {
        this.m_KeyPressDelegate(ref KeyAscii);
        return;
      }
    }

    /// <summary>
    /// Same ref and by-value split as KeyUp.
    /// </summary>
    public void KeyDown(ref short KeyCode, short Shift)
    {
      if (this.m_KeyDownDelegate != null)
      {
        this.m_KeyDownDelegate(ref KeyCode, Shift);
        return;
      }
    }

    /// <summary>
    /// Takes no arguments; it only runs the stored handler when this helper was created for Click.
    /// </summary>
    public void Click()
    {
      if (this.m_ClickDelegate != null)
      {
        this.m_ClickDelegate();
        return;
      }
    }

    /// <summary>
    /// Starts with no cookie and no handler. An add_ method sets the cookie after Advise and then
    /// fills exactly one delegate field.
    /// </summary>
    internal ITabStripEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OLEDragDropDelegate = null;
      this.m_OLEDragOverDelegate = null;
      this.m_OLECompleteDragDelegate = null;
      this.m_OLESetDataDelegate = null;
      this.m_OLEGiveFeedbackDelegate = null;
      this.m_OLEStartDragDelegate = null;
      this.m_BeforeClickDelegate = null;
      this.m_MouseUpDelegate = null;
      this.m_MouseMoveDelegate = null;
      this.m_MouseDownDelegate = null;
      this.m_KeyUpDelegate = null;
      this.m_KeyPressDelegate = null;
      this.m_KeyDownDelegate = null;
      this.m_ClickDelegate = null;
    }
  }

  internal sealed partial class ITabStripEvents_EventProvider : IDisposable
  {
    /// <summary>
    /// COM object cast from the constructor argument; Init asks it for the event connection point.
    /// </summary>
    private UCOMIConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One sink helper per active subscription, in the order added; null until the first add_ and
    /// again after the last remove_.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Doubles as the initialised flag: when null, the next add_ calls Init, and the last remove_
    /// sets it back to null.
    /// </summary>
    private UCOMIConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the event interface and starts a new, empty helper list.
    /// It is called inside the lock by any add_ that finds no connection point, so it replaces any
    /// list left from before.
    /// </summary>
    private void Init()
    {
      UCOMIConnectionPoint pCP = null;
      // Identifies the event interface; Guid(byte[]) reads the first three groups in little-endian
      // order, so the bytes are not in the order of the usual text form.
      Guid uuid = new Guid(new byte[16]
      {
        149,
        101,
        251,
        30,
        124,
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
        40
      });
      // If the container has no such connection point, the COM call fails and the error surfaces
      // here, before any state is changed.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out pCP);
      this.m_ConnectionPoint = pCP;
      // Creating the list here, after the lookup, means a failed lookup leaves the list as it was.
      this.m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Every add_ method follows this pattern. Adding the same handler twice creates two helpers
    /// with two cookies, and the handler then runs twice per event.
    /// </summary>
    public void add_OLEDragDrop(ITabStripEvents_OLEDragDropEventHandler eventSink)
    {
      // Locks on the provider itself, so every add_ and remove_ on this instance runs one at a
      // time.
      Monitor.Enter(this);
      try
      {
        // Lazy setup: the connection point is looked up only when a handler is first added, or
        // again after the last one was removed.
        if (this.m_ConnectionPoint == null)
          this.Init();
        // A new helper per handler, so each handler gets its own cookie and can be unadvised
        // alone.
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        // If Advise throws, the helper is never added to the list and the finally block still
        // releases the lock.
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OLEDragDropDelegate = eventSink;
        // Recorded only after a successful Advise, so every helper in the list has a valid cookie.
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        // Runs on every path, including exceptions from Init or Advise, so the lock is never held
        // after return.
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Every remove_ method follows this pattern. It finds the first helper whose delegate for this
    /// event equals the given handler, removes and unadvises it, and stops. An unknown handler, or
    /// none subscribed, leaves everything unchanged.
    /// </summary>
    public void remove_OLEDragDrop(ITabStripEvents_OLEDragDropEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        // The list is null before the first add_ and after the last removal; both cases count as
        // zero.
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        // With no helpers there is nothing to unadvise. This also avoids using a null connection
        // point below.
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          // Delegate Equals compares target and method, so a new delegate built for the same
          // method on the same object still matches. Helpers made for other events have null here
          // and are skipped.
          if (eventSinkHelper.m_OLEDragDropDelegate != null && eventSinkHelper.m_OLEDragDropDelegate.Equals(eventSink))
          {
            // Removing at the found index is fine because the loop breaks right after, so later
            // indexes never shift under it.
            this.m_aEventSinkHelpers.RemoveAt(index);
            // The cookie saved by add_ tells the connection point which sink to drop.
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            // count was read before RemoveAt, so a value of 1 means the list is now empty. For
            // example, with two helpers the first removal keeps the connection, and the second
            // finds count 1 and resets.
            if (count <= 1)
            {
              // Clearing both fields makes the next add_ run Init again and get a fresh connection
              // point and list.
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        // Releases the lock on every path, including the early return for an empty list.
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern as add_OLEDragDrop, storing the handler in the OLEDragOver slot.
    /// </summary>
    public void add_OLEDragOver(ITabStripEvents_OLEDragOverEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OLEDragOverDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same search-and-unadvise pattern as remove_OLEDragDrop, matching on the OLEDragOver slot.
    /// </summary>
    public void remove_OLEDragOver(ITabStripEvents_OLEDragOverEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OLEDragOverDelegate != null && eventSinkHelper.m_OLEDragOverDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the OLECompleteDrag slot.
    /// </summary>
    public void add_OLECompleteDrag(ITabStripEvents_OLECompleteDragEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OLECompleteDragDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the OLECompleteDrag slot; only the first equal handler is
    /// removed.
    /// </summary>
    public void remove_OLECompleteDrag(ITabStripEvents_OLECompleteDragEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OLECompleteDragDelegate != null && eventSinkHelper.m_OLECompleteDragDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the OLESetData slot.
    /// </summary>
    public void add_OLESetData(ITabStripEvents_OLESetDataEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OLESetDataDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the OLESetData slot.
    /// </summary>
    public void remove_OLESetData(ITabStripEvents_OLESetDataEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OLESetDataDelegate != null && eventSinkHelper.m_OLESetDataDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the OLEGiveFeedback slot.
    /// </summary>
    public void add_OLEGiveFeedback(ITabStripEvents_OLEGiveFeedbackEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OLEGiveFeedbackDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the OLEGiveFeedback slot.
    /// </summary>
    public void remove_OLEGiveFeedback(ITabStripEvents_OLEGiveFeedbackEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OLEGiveFeedbackDelegate != null && eventSinkHelper.m_OLEGiveFeedbackDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the OLEStartDrag slot.
    /// </summary>
    public void add_OLEStartDrag(ITabStripEvents_OLEStartDragEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_OLEStartDragDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the OLEStartDrag slot.
    /// </summary>
    public void remove_OLEStartDrag(ITabStripEvents_OLEStartDragEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_OLEStartDragDelegate != null && eventSinkHelper.m_OLEStartDragDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the BeforeClick slot.
    /// </summary>
    public void add_BeforeClick(ITabStripEvents_BeforeClickEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_BeforeClickDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the BeforeClick slot.
    /// </summary>
    public void remove_BeforeClick(ITabStripEvents_BeforeClickEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_BeforeClickDelegate != null && eventSinkHelper.m_BeforeClickDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the MouseUp slot.
    /// </summary>
    public void add_MouseUp(ITabStripEvents_MouseUpEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_MouseUpDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the MouseUp slot.
    /// </summary>
    public void remove_MouseUp(ITabStripEvents_MouseUpEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_MouseUpDelegate != null && eventSinkHelper.m_MouseUpDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the MouseMove slot.
    /// </summary>
    public void add_MouseMove(ITabStripEvents_MouseMoveEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_MouseMoveDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the MouseMove slot.
    /// </summary>
    public void remove_MouseMove(ITabStripEvents_MouseMoveEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_MouseMoveDelegate != null && eventSinkHelper.m_MouseMoveDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the MouseDown slot.
    /// </summary>
    public void add_MouseDown(ITabStripEvents_MouseDownEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_MouseDownDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the MouseDown slot.
    /// </summary>
    public void remove_MouseDown(ITabStripEvents_MouseDownEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_MouseDownDelegate != null && eventSinkHelper.m_MouseDownDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the KeyUp slot.
    /// </summary>
    public void add_KeyUp(ITabStripEvents_KeyUpEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_KeyUpDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the KeyUp slot.
    /// </summary>
    public void remove_KeyUp(ITabStripEvents_KeyUpEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_KeyUpDelegate != null && eventSinkHelper.m_KeyUpDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the KeyPress slot.
    /// </summary>
    public void add_KeyPress(ITabStripEvents_KeyPressEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_KeyPressDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the KeyPress slot.
    /// </summary>
    public void remove_KeyPress(ITabStripEvents_KeyPressEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_KeyPressDelegate != null && eventSinkHelper.m_KeyPressDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the KeyDown slot.
    /// </summary>
    public void add_KeyDown(ITabStripEvents_KeyDownEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_KeyDownDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the KeyDown slot.
    /// </summary>
    public void remove_KeyDown(ITabStripEvents_KeyDownEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_KeyDownDelegate != null && eventSinkHelper.m_KeyDownDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same subscribe pattern, storing the handler in the Click slot.
    /// </summary>
    public void add_Click(ITabStripEvents_ClickEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint == null)
          this.Init();
        ITabStripEvents_SinkHelper eventSinkHelper = new ITabStripEvents_SinkHelper();
        int pdwCookie = 0;
        this.m_ConnectionPoint.Advise(eventSinkHelper, out pdwCookie);
        eventSinkHelper.m_dwCookie = pdwCookie;
        eventSinkHelper.m_ClickDelegate = eventSink;
        this.m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Same removal pattern, matching on the Click slot. Helpers for other events stay advised when
    /// the last Click handler goes, so the reset happens only when the whole list empties.
    /// </summary>
    public void remove_Click(ITabStripEvents_ClickEventHandler eventSink)
    {
      Monitor.Enter(this);
      try
      {
        int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
        int index = 0;
        if (0 >= count)
          return;
        do
        {
          ITabStripEvents_SinkHelper eventSinkHelper = (ITabStripEvents_SinkHelper) this.m_aEventSinkHelpers[index];
          if (eventSinkHelper.m_ClickDelegate != null && eventSinkHelper.m_ClickDelegate.Equals(eventSink))
          {
            this.m_aEventSinkHelpers.RemoveAt(index);
            this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
            if (count <= 1)
            {
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
              break;
            }
            break;
          }
          ++index;
        }
        while (index < count);
      }
      finally
      {
        Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Only stores the container; no COM calls happen until the first add_.
    /// </summary>
    public ITabStripEvents_EventProvider(object container)
    {
      // A container that does not implement the connection-point container interface fails here
      // with an InvalidCastException.
      this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
    }

    /// <summary>
    /// Runs the instance's Finalize through reflection and then stops the runtime from calling it
    /// again.
    /// </summary>
    public void Dispose()
    {
      // Finalize is protected, so it is reached through reflection with NonPublic and Instance
      // flags; Invoke on this virtual method runs whatever Finalize this instance resolves to.
      typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
      // Keeps the garbage collector from running Finalize a second time.
      GC.SuppressFinalize(this);
    }
  }
}
