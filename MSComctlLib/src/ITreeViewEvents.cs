/*
 * Lets .NET code handle the outgoing events of a COM control. The control calls ITreeViewEvents
 * methods on advised sinks; ITreeViewEvents_SinkHelper is the sink type and stores one public
 * delegate field per method. Handlers are attached through ITreeViewEvents_Event, and the explicit
 * events of ITreeViewEvents_EventProvider pass each one to the provider's add_ or remove_ method
 * for that event. The provider holds a connection point and a list of sink helpers; on
 * finalization it takes a lock on itself, unadvises every listed helper by its cookie and then
 * clears both fields.
 */
using System.Runtime.InteropServices;
using System.Threading;

namespace MSComctlLib
{
	/// <summary>
	/// Outgoing event interface that the control calls on every advised sink. The Guid is the
	/// IID that ITreeViewEvents_EventProvider asks the control's connection point container for.
	/// </summary>
	[Guid("C74190B5-8589-11D1-B16A-00C0F0283628")]
	public interface ITreeViewEvents
	{
		/// <summary>
		/// No DispId or InterfaceType attribute is applied, so the COM layout the runtime derives
		/// follows this declaration order, and moving a method changes it. Every OLE drag parameter
		/// is by reference and goes back to the control with the sink's final value.
		/// </summary>
		void OLEDragDrop(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
		void OLEDragOver(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
		void OLECompleteDrag(ref int Effect);
		void OLESetData(ref MSComctlLib.DataObject Data, ref short DataFormat);
		void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors);
		void OLEStartDrag(ref MSComctlLib.DataObject Data, ref int AllowedEffects);
		/// <summary>
		/// NodeCheck, NodeClick, Expand and Collapse pass a Node by value: the sink gets the
		/// control's object but cannot substitute another.
		/// </summary>
		void NodeCheck(MSComctlLib.Node Node);
		void DblClick();
		void Click();
		/// <summary>
		/// Mouse events give x and y as int by value, unlike the float by-reference coordinates of
		/// the OLE drag events.
		/// </summary>
		void MouseUp(short Button, short Shift, int x, int y);
		void MouseMove(short Button, short Shift, int x, int y);
		void MouseDown(short Button, short Shift, int x, int y);
		/// <summary>
		/// KeyPress passes only KeyAscii, by reference, so a sink can replace the character; KeyUp
		/// and KeyDown let it replace KeyCode but take Shift by value.
		/// </summary>
		void KeyPress(ref short KeyAscii);
		void KeyUp(ref short KeyCode, short Shift);
		void KeyDown(ref short KeyCode, short Shift);
		void NodeClick(MSComctlLib.Node Node);
		void Expand(MSComctlLib.Node Node);
		void Collapse(MSComctlLib.Node Node);
		/// <summary>
		/// Both Cancel and NewString are by reference, so a sink can hand back different text as
		/// well as a different Cancel value.
		/// </summary>
		void AfterLabelEdit(ref short Cancel, ref string NewString);
		/// <summary>
		/// BeforeLabelEdit gives the sink only Cancel, by reference; what each value makes the
		/// control do is decided there, not here.
		/// </summary>
		void BeforeLabelEdit(ref short Cancel);
	}

	/// <summary>
	/// Delegates copy their interface method's parameters exactly, ref modifiers included, so a
	/// sink helper method can pass its arguments straight through.
	/// </summary>
	public delegate void ITreeViewEvents_OLEDragDropEventHandler(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y);
	public delegate void ITreeViewEvents_OLEDragOverEventHandler(ref MSComctlLib.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y, ref short State);
	public delegate void ITreeViewEvents_OLECompleteDragEventHandler(ref int Effect);
	public delegate void ITreeViewEvents_OLESetDataEventHandler(ref MSComctlLib.DataObject Data, ref short DataFormat);
	public delegate void ITreeViewEvents_OLEGiveFeedbackEventHandler(ref int Effect, ref bool DefaultCursors);
	public delegate void ITreeViewEvents_OLEStartDragEventHandler(ref MSComctlLib.DataObject Data, ref int AllowedEffects);
	public delegate void ITreeViewEvents_NodeCheckEventHandler(MSComctlLib.Node Node);
	public delegate void ITreeViewEvents_DblClickEventHandler();
	public delegate void ITreeViewEvents_ClickEventHandler();
	public delegate void ITreeViewEvents_MouseUpEventHandler(short Button, short Shift, int x, int y);
	public delegate void ITreeViewEvents_MouseMoveEventHandler(short Button, short Shift, int x, int y);
	public delegate void ITreeViewEvents_MouseDownEventHandler(short Button, short Shift, int x, int y);
	public delegate void ITreeViewEvents_KeyPressEventHandler(ref short KeyAscii);
	public delegate void ITreeViewEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
	public delegate void ITreeViewEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
	public delegate void ITreeViewEvents_NodeClickEventHandler(MSComctlLib.Node Node);
	public delegate void ITreeViewEvents_ExpandEventHandler(MSComctlLib.Node Node);
	public delegate void ITreeViewEvents_CollapseEventHandler(MSComctlLib.Node Node);
	public delegate void ITreeViewEvents_AfterLabelEditEventHandler(ref short Cancel, ref string NewString);
	public delegate void ITreeViewEvents_BeforeLabelEditEventHandler(ref short Cancel);

	internal sealed partial class ITreeViewEvents_SinkHelper : ITreeViewEvents
	{
		/// <summary>
		/// One public field per ITreeViewEvents method, typed with its delegate; all are null until
		/// set.
		/// </summary>
		public ITreeViewEvents_OLEDragDropEventHandler m_OLEDragDropDelegate;
		public ITreeViewEvents_OLEDragOverEventHandler m_OLEDragOverDelegate;
		public ITreeViewEvents_OLECompleteDragEventHandler m_OLECompleteDragDelegate;
		public ITreeViewEvents_OLESetDataEventHandler m_OLESetDataDelegate;
		public ITreeViewEvents_OLEGiveFeedbackEventHandler m_OLEGiveFeedbackDelegate;
		public ITreeViewEvents_OLEStartDragEventHandler m_OLEStartDragDelegate;
		public ITreeViewEvents_NodeCheckEventHandler m_NodeCheckDelegate;
		public ITreeViewEvents_DblClickEventHandler m_DblClickDelegate;
		public ITreeViewEvents_ClickEventHandler m_ClickDelegate;
		public ITreeViewEvents_MouseUpEventHandler m_MouseUpDelegate;
		public ITreeViewEvents_MouseMoveEventHandler m_MouseMoveDelegate;
		public ITreeViewEvents_MouseDownEventHandler m_MouseDownDelegate;
		public ITreeViewEvents_KeyPressEventHandler m_KeyPressDelegate;
		public ITreeViewEvents_KeyUpEventHandler m_KeyUpDelegate;
		public ITreeViewEvents_KeyDownEventHandler m_KeyDownDelegate;
		public ITreeViewEvents_NodeClickEventHandler m_NodeClickDelegate;
		public ITreeViewEvents_ExpandEventHandler m_ExpandDelegate;
		public ITreeViewEvents_CollapseEventHandler m_CollapseDelegate;
		public ITreeViewEvents_AfterLabelEditEventHandler m_AfterLabelEditDelegate;
		public ITreeViewEvents_BeforeLabelEditEventHandler m_BeforeLabelEditDelegate;
	}

	/// <summary>
	/// What a caller subscribes through: the runtime creates ITreeViewEvents_EventProvider for
	/// the control and hands it back as this interface.
	/// </summary>
	[ComEventInterface(typeof(ITreeViewEvents), typeof(ITreeViewEvents_EventProvider))]
	public interface ITreeViewEvents_Event
	{
		/// <summary>
		/// The events use the delegate types above, one per callback, so a handler attached here
		/// fits the signature the control calls with.
		/// </summary>
		event ITreeViewEvents_OLEDragDropEventHandler OLEDragDrop;
		event ITreeViewEvents_OLEDragOverEventHandler OLEDragOver;
		event ITreeViewEvents_OLECompleteDragEventHandler OLECompleteDrag;
		event ITreeViewEvents_OLESetDataEventHandler OLESetData;
		event ITreeViewEvents_OLEGiveFeedbackEventHandler OLEGiveFeedback;
		event ITreeViewEvents_OLEStartDragEventHandler OLEStartDrag;
		event ITreeViewEvents_NodeCheckEventHandler NodeCheck;
		event ITreeViewEvents_DblClickEventHandler DblClick;
		event ITreeViewEvents_ClickEventHandler Click;
		event ITreeViewEvents_MouseUpEventHandler MouseUp;
		event ITreeViewEvents_MouseMoveEventHandler MouseMove;
		event ITreeViewEvents_MouseDownEventHandler MouseDown;
		event ITreeViewEvents_KeyPressEventHandler KeyPress;
		event ITreeViewEvents_KeyUpEventHandler KeyUp;
		event ITreeViewEvents_KeyDownEventHandler KeyDown;
		event ITreeViewEvents_NodeClickEventHandler NodeClick;
		event ITreeViewEvents_ExpandEventHandler Expand;
		event ITreeViewEvents_CollapseEventHandler Collapse;
		event ITreeViewEvents_AfterLabelEditEventHandler AfterLabelEdit;
		event ITreeViewEvents_BeforeLabelEditEventHandler BeforeLabelEdit;
	}

	internal sealed partial class ITreeViewEvents_EventProvider : ITreeViewEvents_Event
	{
		/// <summary>
		/// Explicit implementation keeps these events off the provider's own surface; they exist
		/// only through ITreeViewEvents_Event. The accessors forward the handler unchanged to
		/// add_OLEDragDrop and remove_OLEDragDrop, and each later event does the same with its own
		/// pair.
		/// </summary>
		event ITreeViewEvents_OLEDragDropEventHandler ITreeViewEvents_Event.OLEDragDrop
		{
			add { this.add_OLEDragDrop(value); }
			remove { this.remove_OLEDragDrop(value); }
		}

		event ITreeViewEvents_OLEDragOverEventHandler ITreeViewEvents_Event.OLEDragOver
		{
			add { this.add_OLEDragOver(value); }
			remove { this.remove_OLEDragOver(value); }
		}

		event ITreeViewEvents_OLECompleteDragEventHandler ITreeViewEvents_Event.OLECompleteDrag
		{
			add { this.add_OLECompleteDrag(value); }
			remove { this.remove_OLECompleteDrag(value); }
		}

		event ITreeViewEvents_OLESetDataEventHandler ITreeViewEvents_Event.OLESetData
		{
			add { this.add_OLESetData(value); }
			remove { this.remove_OLESetData(value); }
		}

		event ITreeViewEvents_OLEGiveFeedbackEventHandler ITreeViewEvents_Event.OLEGiveFeedback
		{
			add { this.add_OLEGiveFeedback(value); }
			remove { this.remove_OLEGiveFeedback(value); }
		}

		event ITreeViewEvents_OLEStartDragEventHandler ITreeViewEvents_Event.OLEStartDrag
		{
			add { this.add_OLEStartDrag(value); }
			remove { this.remove_OLEStartDrag(value); }
		}

		event ITreeViewEvents_NodeCheckEventHandler ITreeViewEvents_Event.NodeCheck
		{
			add { this.add_NodeCheck(value); }
			remove { this.remove_NodeCheck(value); }
		}

		event ITreeViewEvents_DblClickEventHandler ITreeViewEvents_Event.DblClick
		{
			add { this.add_DblClick(value); }
			remove { this.remove_DblClick(value); }
		}

		event ITreeViewEvents_ClickEventHandler ITreeViewEvents_Event.Click
		{
			add { this.add_Click(value); }
			remove { this.remove_Click(value); }
		}

		event ITreeViewEvents_MouseUpEventHandler ITreeViewEvents_Event.MouseUp
		{
			add { this.add_MouseUp(value); }
			remove { this.remove_MouseUp(value); }
		}

		event ITreeViewEvents_MouseMoveEventHandler ITreeViewEvents_Event.MouseMove
		{
			add { this.add_MouseMove(value); }
			remove { this.remove_MouseMove(value); }
		}

		event ITreeViewEvents_MouseDownEventHandler ITreeViewEvents_Event.MouseDown
		{
			add { this.add_MouseDown(value); }
			remove { this.remove_MouseDown(value); }
		}

		event ITreeViewEvents_KeyPressEventHandler ITreeViewEvents_Event.KeyPress
		{
			add { this.add_KeyPress(value); }
			remove { this.remove_KeyPress(value); }
		}

		event ITreeViewEvents_KeyUpEventHandler ITreeViewEvents_Event.KeyUp
		{
			add { this.add_KeyUp(value); }
			remove { this.remove_KeyUp(value); }
		}

		event ITreeViewEvents_KeyDownEventHandler ITreeViewEvents_Event.KeyDown
		{
			add { this.add_KeyDown(value); }
			remove { this.remove_KeyDown(value); }
		}

		event ITreeViewEvents_NodeClickEventHandler ITreeViewEvents_Event.NodeClick
		{
			add { this.add_NodeClick(value); }
			remove { this.remove_NodeClick(value); }
		}

		event ITreeViewEvents_ExpandEventHandler ITreeViewEvents_Event.Expand
		{
			add { this.add_Expand(value); }
			remove { this.remove_Expand(value); }
		}

		event ITreeViewEvents_CollapseEventHandler ITreeViewEvents_Event.Collapse
		{
			add { this.add_Collapse(value); }
			remove { this.remove_Collapse(value); }
		}

		event ITreeViewEvents_AfterLabelEditEventHandler ITreeViewEvents_Event.AfterLabelEdit
		{
			add { this.add_AfterLabelEdit(value); }
			remove { this.remove_AfterLabelEdit(value); }
		}

		event ITreeViewEvents_BeforeLabelEditEventHandler ITreeViewEvents_Event.BeforeLabelEdit
		{
			add { this.add_BeforeLabelEdit(value); }
			remove { this.remove_BeforeLabelEdit(value); }
		}

		/// <summary>
		/// Unadvises every sink helper still listed and drops the connection point and the list,
		/// so the control keeps no sink of this provider. Dispose runs it at once.
		/// </summary>
		~ITreeViewEvents_EventProvider()
		{
			// The monitor on the provider serialises this walk with any other code locking the
			// same object, so the list and connection point are not swapped out mid-loop.
			Monitor.Enter(this);
			try
			{
				// A run that finishes sets this field to null, so any run after it skips the
				// block.
				if (this.m_ConnectionPoint != null)
				{
					// The list is dereferenced with no null check, so it must be non-null whenever
					// the connection point is. Example: with three helpers listed, count is 3 and
					// the loop unadvises indexes 0, 1 and 2.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						// The cast requires every element to be an ITreeViewEvents_SinkHelper;
						// anything else throws and ends the loop, with the lock still released in
						// finally.
						ITreeViewEvents_SinkHelper helper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						// Each helper is unadvised with its own cookie; if Unadvise throws, the
						// helpers after it stay advised and the fields below are not cleared.
						this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
					}
					// Both fields are set to null rather than emptied, dropping the provider's
					// references to the connection point and to every helper.
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				// Sits in finally so the monitor is released on every path, including an exception
				// from the cast or from Unadvise.
				Monitor.Exit(this);
			}
		}
	}
}
