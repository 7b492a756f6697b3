/*
 * Connects a COM control's outgoing events to .NET delegates. The control calls ITabStripEvents
 * methods on an advised sink; ITabStripEvents_SinkHelper is that sink type and keeps one public
 * delegate field per method. Callers subscribe through ITabStripEvents_Event, whose explicit
 * events in ITabStripEvents_EventProvider pass each handler to the provider's add_ and remove_
 * methods. The provider's finalizer walks its list of sink helpers under a lock on the provider,
 * unadvises each helper's cookie on the connection point, then drops both references.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib
{
  /// <summary>
  /// Outgoing event interface that the control calls on every advised sink. The Guid is the
  /// IID that ITabStripEvents_EventProvider asks the control's connection point container for.
  /// </summary>
  [Guid("1EFB6595-857C-11D1-B16A-00C0F0283628")]
  public interface ITabStripEvents
  {
    /// <summary>
    /// With no DispId or InterfaceType attribute, the COM layout the runtime builds for this
    /// interface follows declaration order, so keep the methods in this order. A ref parameter is
    /// passed by reference: a value the sink writes, such as Effect, is what the control reads back
    /// once the call returns.
    /// </summary>
    void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
    void OLEDragOver(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
    void OLECompleteDrag(ref int Effect);
    void OLESetData(ref DataObject Data, ref short DataFormat);
    void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
    void OLEStartDrag(ref DataObject Data, ref int AllowedEffects);
    /// <summary>
    /// Cancel is the only parameter of BeforeClick and is passed by reference, so the sink can set
    /// it before the control goes on; which values the control acts on is decided by the control,
    /// not by this code.
    /// </summary>
    void BeforeClick(ref short Cancel);
    /// <summary>
    /// The mouse events take x and y as int and by value, unlike the float by-reference x and y of
    /// the OLE drag events, so a sink cannot alter them.
    /// </summary>
    void MouseUp(short Button, short Shift, int x, int y);
    void MouseMove(short Button, short Shift, int x, int y);
    void MouseDown(short Button, short Shift, int x, int y);
    void KeyUp(ref short KeyCode, short Shift);
    void KeyPress(ref short KeyAscii);
    void KeyDown(ref short KeyCode, short Shift);
    void Click();
  }

  /// <summary>
  /// Each delegate repeats the parameter list of the interface method it is named after, ref
  /// modifiers included, so a handler has the callback's exact signature and can be invoked with
  /// its arguments unchanged.
  /// </summary>
  public delegate void ITabStripEvents_OLEDragDropEventHandler(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
  public delegate void ITabStripEvents_OLEDragOverEventHandler(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
  public delegate void ITabStripEvents_OLECompleteDragEventHandler(ref int Effect);
  public delegate void ITabStripEvents_OLESetDataEventHandler(ref DataObject Data, ref short DataFormat);
  public delegate void ITabStripEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
  public delegate void ITabStripEvents_OLEStartDragEventHandler(ref DataObject Data, ref int AllowedEffects);
  public delegate void ITabStripEvents_BeforeClickEventHandler(ref short Cancel);
  public delegate void ITabStripEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
  public delegate void ITabStripEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
  public delegate void ITabStripEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);
  public delegate void ITabStripEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
  public delegate void ITabStripEvents_KeyPressEventHandler(ref short KeyAscii);
  public delegate void ITabStripEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
  public delegate void ITabStripEvents_ClickEventHandler();

  internal sealed partial class ITabStripEvents_SinkHelper : ITabStripEvents
  {
    /// <summary>
    /// One public field per method of ITabStripEvents, typed with that method's delegate; each
    /// starts as null.
    /// </summary>
    public ITabStripEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
    public ITabStripEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
    public ITabStripEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
    public ITabStripEvents_OLESetDataEventHandler m_OLESetDataDelegate;
    public ITabStripEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
    public ITabStripEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
    public ITabStripEvents_BeforeClickEventHandler m_BeforeClickDelegate;
    public ITabStripEvents_MouseUpEventHandler m_MouseUpDelegate;
    public ITabStripEvents_MouseMoveEventHandler m_MouseMoveDelegate;
    public ITabStripEvents_MouseDownEventHandler m_MouseDownDelegate;
    public ITabStripEvents_KeyUpEventHandler m_KeyUpDelegate;
    public ITabStripEvents_KeyPressEventHandler m_KeyPressDelegate;
    public ITabStripEvents_KeyDownEventHandler m_KeyDownDelegate;
    public ITabStripEvents_ClickEventHandler m_ClickDelegate;
  }

  /// <summary>
  /// What a caller subscribes through: the runtime creates ITabStripEvents_EventProvider for
  /// the control and hands it back as this interface.
  /// </summary>
  [ComEventInterface(typeof(ITabStripEvents), typeof(ITabStripEvents_EventProvider))]
  public interface ITabStripEvents_Event
  {
    /// <summary>
    /// Each event is typed with the delegate named for the interface method of the same name, so a
    /// handler subscribed here has exactly the callback's signature.
    /// </summary>
    event ITabStripEvents_OLEDragDropEventHandler OLEDragDrop;
    event ITabStripEvents_OLEDragOverEventHandler OLEDragOver;
    event ITabStripEvents_OLECompleteDragEventHandler OLECompleteDrag;
    event ITabStripEvents_OLESetDataEventHandler OLESetData;
    event ITabStripEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
    event ITabStripEvents_OLEStartDragEventHandler OLEStartDrag;
    event ITabStripEvents_BeforeClickEventHandler BeforeClick;
    event ITabStripEvents_MouseUpEventHandler MouseUp;
    event ITabStripEvents_MouseMoveEventHandler MouseMove;
    event ITabStripEvents_MouseDownEventHandler MouseDown;
    event ITabStripEvents_KeyUpEventHandler KeyUp;
    event ITabStripEvents_KeyPressEventHandler KeyPress;
    event ITabStripEvents_KeyDownEventHandler KeyDown;
    event ITabStripEvents_ClickEventHandler Click;
  }

  internal sealed partial class ITabStripEvents_EventProvider : ITabStripEvents_Event
  {
    /// <summary>
    /// Implemented explicitly, so the event is reachable only through an ITabStripEvents_Event
    /// reference; add and remove just pass the handler to add_OLEDragDrop and remove_OLEDragDrop,
    /// as every event below does with its own pair.
    /// </summary>
    event ITabStripEvents_OLEDragDropEventHandler ITabStripEvents_Event.OLEDragDrop
    {
      add { this.add_OLEDragDrop(value); }
      remove { this.remove_OLEDragDrop(value); }
    }

    event ITabStripEvents_OLEDragOverEventHandler ITabStripEvents_Event.OLEDragOver
    {
      add { this.add_OLEDragOver(value); }
      remove { this.remove_OLEDragOver(value); }
    }

    event ITabStripEvents_OLECompleteDragEventHandler ITabStripEvents_Event.OLECompleteDrag
    {
      add { this.add_OLECompleteDrag(value); }
      remove { this.remove_OLECompleteDrag(value); }
    }

    event ITabStripEvents_OLESetDataEventHandler ITabStripEvents_Event.OLESetData
    {
      add { this.add_OLESetData(value); }
      remove { this.remove_OLESetData(value); }
    }

    event ITabStripEvents_OLEGiveFeedbackEventHandler ITabStripEvents_Event.OLEGiveFeedback
    {
      add { this.add_OLEGiveFeedback(value); }
      remove { this.remove_OLEGiveFeedback(value); }
    }

    event ITabStripEvents_OLEStartDragEventHandler ITabStripEvents_Event.OLEStartDrag
    {
      add { this.add_OLEStartDrag(value); }
      remove { this.remove_OLEStartDrag(value); }
    }

    event ITabStripEvents_BeforeClickEventHandler ITabStripEvents_Event.BeforeClick
    {
      add { this.add_BeforeClick(value); }
      remove { this.remove_BeforeClick(value); }
    }

    event ITabStripEvents_MouseUpEventHandler ITabStripEvents_Event.MouseUp
    {
      add { this.add_MouseUp(value); }
      remove { this.remove_MouseUp(value); }
    }

    event ITabStripEvents_MouseMoveEventHandler ITabStripEvents_Event.MouseMove
    {
      add { this.add_MouseMove(value); }
      remove { this.remove_MouseMove(value); }
    }

    event ITabStripEvents_MouseDownEventHandler ITabStripEvents_Event.MouseDown
    {
      add { this.add_MouseDown(value); }
      remove { this.remove_MouseDown(value); }
    }

    event ITabStripEvents_KeyUpEventHandler ITabStripEvents_Event.KeyUp
    {
      add { this.add_KeyUp(value); }
      remove { this.remove_KeyUp(value); }
    }

    event ITabStripEvents_KeyPressEventHandler ITabStripEvents_Event.KeyPress
    {
      add { this.add_KeyPress(value); }
      remove { this.remove_KeyPress(value); }
    }

    event ITabStripEvents_KeyDownEventHandler ITabStripEvents_Event.KeyDown
    {
      add { this.add_KeyDown(value); }
      remove { this.remove_KeyDown(value); }
    }

    event ITabStripEvents_ClickEventHandler ITabStripEvents_Event.Click
    {
      add { this.add_Click(value); }
      remove { this.remove_Click(value); }
    }

    /// <summary>
    /// Unadvises every sink helper still listed and drops the connection point and the list,
    /// so the control keeps no sink of this provider. Dispose runs it at once.
    /// </summary>
    ~ITabStripEvents_EventProvider()
    {
      // Locking on the provider keeps the walk over the list from overlapping any other code that
      // takes the same lock on this object.
      Monitor.Enter(this);
      try
      {
        // A run that gets to the end of this block sets this field to null, so any later run skips
        // the block and does nothing.
        if (this.m_ConnectionPoint != null)
        {
          // The list is used here without a check, so whenever the connection point is set the
          // list must be set too; Count is read once before the loop.
          int count = this.m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++)
          {
            // Every element must be an ITabStripEvents_SinkHelper: anything else makes the cast
            // throw, and the finally block below still releases the lock.
            ITabStripEvents_SinkHelper helper = (ITabStripEvents_SinkHelper)this.m_aEventSinkHelpers[i];
            // Each helper is unadvised with its own m_dwCookie. If Unadvise throws, the loop
            // stops, the remaining helpers stay advised and both fields keep their values.
            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
          }
          this.m_ConnectionPoint = null;
          this.m_aEventSinkHelpers = null;
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
    }
  }
}
