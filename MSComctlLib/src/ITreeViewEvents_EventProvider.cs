/*
 * Connects .NET delegate handlers to a COM connection point that raises tree-view events. The
 * constructor stores the connection-point container. The first add_ call runs Init, which looks up
 * one connection point by interface ID and creates the list of sink helpers. Each add_ call makes
 * a new helper, registers it with Advise, stores the returned cookie and the handler on it, and
 * appends it to the list. Each remove_ call finds the first helper whose field for that event
 * equals the handler and unregisters it by its cookie; if that was the last helper, it clears the
 * connection point and the list, so the next add_ starts over with Init.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
namespace MSComctlLib
{
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class ITreeViewEvents_EventProvider : IDisposable
	{
		/// <summary>
		/// Source of the connection point. It is set once by the constructor and read only by Init,
		/// which queries it again each time the provider restarts after its last handler was
		/// removed.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink helper per registered handler, in registration order. It is null before
		/// the first add_ and again after the last helper is removed, and the remove_ methods treat
		/// null as an empty list.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Advise and Unadvise go through this connection point. The add_ methods treat null here
		/// as the sign that Init must run first.
		/// </summary>
		private UCOMIConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Resolves the connection point on demand, inside the lock of whichever add_ method found
		/// m_ConnectionPoint null. If FindConnectionPoint throws, neither field changes, and the
		/// exception leaves the add_ call after its finally releases the lock.
		/// </summary>
		private void Init()
		{
			// Starts as null; FindConnectionPoint supplies the real value through the out
			// parameter.
			UCOMIConnectionPoint cPoint = null;
			// Interface ID of the event interface to connect to, built from its 16 raw bytes. The
			// Guid constructor throws ArgumentException for any array that is not exactly 16 bytes
			// long.
			Guid tmp = new Guid(new byte[]
			{
				181,
				144,
				65,
				199,
				137,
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
			// Asks the container for the connection point of that interface. The Guid is passed by
			// ref because the interop signature declares it that way.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out cPoint);
			// Assigned only after the lookup returns, so a failed lookup leaves m_ConnectionPoint
			// null and the next add_ tries Init again.
			this.m_ConnectionPoint = cPoint;
			// A new list is made on every Init. Init runs only while m_ConnectionPoint is null,
			// and the remove_ methods clear that field only together with the list, so in the
			// normal cycle no advised helper is dropped here.
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Registers handler for OLEDragDrop. Each call creates its own helper and gets its own
		/// Advise cookie, so adding the same handler twice makes two registrations, and undoing
		/// them takes two remove_OLEDragDrop calls.
		/// </summary>
		public void add_OLEDragDrop(ITreeViewEvents_OLEDragDropEventHandler handler)
		{
			// Locks on the provider instance, so the Init check, Advise and the list append run as
			// one step against the other add_ and remove_ calls on this provider.
			Monitor.Enter(this);
			try
			{
				// Null here means either first use or that a remove_ call cleared the state after
				// the last helper went away.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// The helper is the sink object passed to Advise. This method fills in only one
				// delegate field on it, the one for this event.
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				// Registers the helper with the connection point and receives the cookie that
				// Unadvise needs later. If Advise throws, the helper is never stored, because in
				// every add_ method the list append comes after Advise.
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				// The cookie is kept on the helper because remove_ finds helpers by delegate, not
				// by cookie, and must then pass this value back to Unadvise.
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_OLEDragDropDelegate = handler;
				// Appended last, only after Advise succeeded, so list order follows registration
				// order and remove_ finds the oldest matching registration first.
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				// Runs on every path, including an exception from Init or Advise, so the lock is
				// always released.
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unregisters one OLEDragDrop registration of handler, and only the first matching helper.
		/// If the handler was never added, or no handlers exist at all, the method returns without
		/// changing anything.
		/// </summary>
		public void remove_OLEDragDrop(ITreeViewEvents_OLEDragDropEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// The count is read once before the loop. A null list gives 0, so the loop is
				// skipped when nothing was added or everything was already removed.
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					// Checks only this event's field. Helpers registered for other events have it
					// null and are skipped. Delegate Equals compares target and method, so a new
					// delegate built from the same method on the same object still matches.
					if (ITreeViewEvents_SinkHelper.m_OLEDragDropDelegate != null && ITreeViewEvents_SinkHelper.m_OLEDragDropDelegate.Equals(handler))
					{
						// Removing an item shifts the later items down. That is harmless only
						// because the loop breaks right after; if it went on, it would skip the
						// next item, and with count fixed it would index past the end of the
						// shortened list.
						this.m_aEventSinkHelpers.RemoveAt(i);
						// Uses the cookie saved by add_, so the connection point drops exactly
						// this sink.
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						// count is the size before RemoveAt, so count <= 1 means the helper just
						// removed was the only one. Example: with three helpers count is 3, two
						// remain and the connection point is kept; with one helper count is 1 and
						// the state is reset.
						if (count <= 1)
						{
							// Clearing both fields returns the provider to its starting state, so
							// the next add_ for any event runs Init again.
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						// Stops after the first match, so each call removes only one of several
						// registrations of the same handler.
						break;
					}
				}
			}
			finally
			{
				// Released on every path, including an exception from Unadvise.
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same registration steps as add_OLEDragDrop, but the handler goes in the OLEDragOver
		/// field. The helper shares the one connection point and the one list with every other
		/// event.
		/// </summary>
		public void add_OLEDragOver(ITreeViewEvents_OLEDragOverEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_OLEDragOverDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose OLEDragOver field equals handler. A helper added through
		/// a different add_ method is never removed here, even if it wraps the same method, because
		/// its OLEDragOver field is null.
		/// </summary>
		public void remove_OLEDragOver(ITreeViewEvents_OLEDragOverEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_OLEDragOverDelegate != null && ITreeViewEvents_SinkHelper.m_OLEDragOverDelegate.Equals(handler))
					{
						// Example: helpers [Click, OLEDragOver, Click] with a match at index 1
						// leave [Click, Click], and since count was 3 the connection point stays.
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds an OLECompleteDrag registration. If an earlier remove_ reset the state, Init looks
		/// up the connection point again and starts a new, empty list before this helper is
		/// appended.
		/// </summary>
		public void add_OLECompleteDrag(ITreeViewEvents_OLECompleteDragEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_OLECompleteDragDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one OLECompleteDrag registration. If the list is null, count is 0 and the method
		/// returns without touching m_ConnectionPoint, which is then null as well.
		/// </summary>
		public void remove_OLECompleteDrag(ITreeViewEvents_OLECompleteDragEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_OLECompleteDragDelegate != null && ITreeViewEvents_SinkHelper.m_OLECompleteDragDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds an OLESetData registration. A null handler is stored as given, and the matching
		/// remove_ can never find it because it skips helpers whose field is null.
		/// </summary>
		public void add_OLESetData(ITreeViewEvents_OLESetDataEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_OLESetDataDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one OLESetData registration, chosen by delegate equality and not by reference
		/// identity.
		/// </summary>
		public void remove_OLESetData(ITreeViewEvents_OLESetDataEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_OLESetDataDelegate != null && ITreeViewEvents_SinkHelper.m_OLESetDataDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds an OLEGiveFeedback registration. The lock is taken before the null check, so two
		/// threads cannot both run Init and replace each other's list.
		/// </summary>
		public void add_OLEGiveFeedback(ITreeViewEvents_OLEGiveFeedbackEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_OLEGiveFeedbackDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one OLEGiveFeedback registration. Example: if that helper is the only one, count
		/// is 1, so after Unadvise both fields are set to null.
		/// </summary>
		public void remove_OLEGiveFeedback(ITreeViewEvents_OLEGiveFeedbackEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_OLEGiveFeedbackDelegate != null && ITreeViewEvents_SinkHelper.m_OLEGiveFeedbackDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds an OLEStartDrag registration. Each helper keeps the cookie from its own Advise
		/// call, and removal unadvises only that cookie.
		/// </summary>
		public void add_OLEStartDrag(ITreeViewEvents_OLEStartDragEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_OLEStartDragDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one OLEStartDrag registration. The search is a linear scan over the helpers of
		/// all events together, so its cost grows with the total number of registered handlers.
		/// </summary>
		public void remove_OLEStartDrag(ITreeViewEvents_OLEStartDragEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_OLEStartDragDelegate != null && ITreeViewEvents_SinkHelper.m_OLEStartDragDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a NodeCheck registration. Helpers for every event share the one connection point,
		/// so each handler added for any event is a separate Advise on it.
		/// </summary>
		public void add_NodeCheck(ITreeViewEvents_NodeCheckEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_NodeCheckDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one NodeCheck registration. A second identical NodeCheck handler added earlier
		/// stays advised until its own remove call.
		/// </summary>
		public void remove_NodeCheck(ITreeViewEvents_NodeCheckEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_NodeCheckDelegate != null && ITreeViewEvents_SinkHelper.m_NodeCheckDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a DblClick registration. Example: after add_Click and then add_DblClick, the list
		/// holds two helpers, each with one delegate field set and its own cookie.
		/// </summary>
		public void add_DblClick(ITreeViewEvents_DblClickEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_DblClickDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one DblClick registration. With the list from that example, count is 2, so
		/// removing the DblClick helper keeps the connection point for the remaining Click helper.
		/// </summary>
		public void remove_DblClick(ITreeViewEvents_DblClickEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_DblClickDelegate != null && ITreeViewEvents_SinkHelper.m_DblClickDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a Click registration. If Advise fails, the list is unchanged, but a successful Init
		/// earlier in the same call still stands.
		/// </summary>
		public void add_Click(ITreeViewEvents_ClickEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_ClickDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one Click registration. The field is tested for null before Equals is called on
		/// it, because calling Equals through a null field would throw.
		/// </summary>
		public void remove_Click(ITreeViewEvents_ClickEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_ClickDelegate != null && ITreeViewEvents_SinkHelper.m_ClickDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a MouseUp registration under the instance lock, appending after any helpers that
		/// are already registered.
		/// </summary>
		public void add_MouseUp(ITreeViewEvents_MouseUpEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_MouseUpDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one MouseUp registration. The cast to the helper type succeeds for every item,
		/// because the only code that appends to the list is the add_ methods, and they append only
		/// helpers.
		/// </summary>
		public void remove_MouseUp(ITreeViewEvents_MouseUpEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_MouseUpDelegate != null && ITreeViewEvents_SinkHelper.m_MouseUpDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a MouseMove registration. Nothing here filters out repeats, so each call with the
		/// same handler adds another helper and another Advise.
		/// </summary>
		public void add_MouseMove(ITreeViewEvents_MouseMoveEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_MouseMoveDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one MouseMove registration. The state is reset only when the list held exactly
		/// one helper before removal, never while other events still have handlers.
		/// </summary>
		public void remove_MouseMove(ITreeViewEvents_MouseMoveEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_MouseMoveDelegate != null && ITreeViewEvents_SinkHelper.m_MouseMoveDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a MouseDown registration. It takes the same path as the other add_ methods: Init if
		/// needed, Advise, store the cookie and handler, then append.
		/// </summary>
		public void add_MouseDown(ITreeViewEvents_MouseDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_MouseDownDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one MouseDown registration. An unmatched handler leaves the list, the connection
		/// point and every cookie unchanged.
		/// </summary>
		public void remove_MouseDown(ITreeViewEvents_MouseDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_MouseDownDelegate != null && ITreeViewEvents_SinkHelper.m_MouseDownDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a KeyPress registration. Only the KeyPress field of the new helper is set, so only
		/// remove_KeyPress can later match it.
		/// </summary>
		public void add_KeyPress(ITreeViewEvents_KeyPressEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_KeyPressDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one KeyPress registration. Helpers that come before it in the list for other
		/// events are stepped over by the null check on the KeyPress field.
		/// </summary>
		public void remove_KeyPress(ITreeViewEvents_KeyPressEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_KeyPressDelegate != null && ITreeViewEvents_SinkHelper.m_KeyPressDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a KeyUp registration. If this is the first handler of any kind, Init runs before
		/// Advise, because Advise needs the connection point.
		/// </summary>
		public void add_KeyUp(ITreeViewEvents_KeyUpEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_KeyUpDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one KeyUp registration. Example: list [KeyUp, KeyUp] with the same handler gives
		/// count 2; the first is removed and the second remains advised.
		/// </summary>
		public void remove_KeyUp(ITreeViewEvents_KeyUpEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_KeyUpDelegate != null && ITreeViewEvents_SinkHelper.m_KeyUpDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a KeyDown registration. The handler is set on the helper after Advise returns, all
		/// while the lock is still held.
		/// </summary>
		public void add_KeyDown(ITreeViewEvents_KeyDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_KeyDownDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one KeyDown registration. The helper is taken out of the list before Unadvise is
		/// called on its cookie.
		/// </summary>
		public void remove_KeyDown(ITreeViewEvents_KeyDownEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_KeyDownDelegate != null && ITreeViewEvents_SinkHelper.m_KeyDownDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a NodeClick registration. Its helper joins the shared list, whose order decides
		/// which matching registration a later remove_ finds first.
		/// </summary>
		public void add_NodeClick(ITreeViewEvents_NodeClickEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_NodeClickDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one NodeClick registration. If removing it empties the provider, the next add_
		/// for any event reconnects through Init.
		/// </summary>
		public void remove_NodeClick(ITreeViewEvents_NodeClickEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_NodeClickDelegate != null && ITreeViewEvents_SinkHelper.m_NodeClickDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds an Expand registration, with a new helper and a new cookie on every call.
		/// </summary>
		public void add_Expand(ITreeViewEvents_ExpandEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_ExpandDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one Expand registration. A null list makes the loop run zero times and the
		/// method return without calling Unadvise.
		/// </summary>
		public void remove_Expand(ITreeViewEvents_ExpandEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_ExpandDelegate != null && ITreeViewEvents_SinkHelper.m_ExpandDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a Collapse registration. It is independent of any Expand registration, even for the
		/// same handler object.
		/// </summary>
		public void add_Collapse(ITreeViewEvents_CollapseEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_CollapseDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one Collapse registration. Example: with helpers [Expand, Collapse] and a match
		/// at index 1, count is 2, so only the Collapse helper is unadvised.
		/// </summary>
		public void remove_Collapse(ITreeViewEvents_CollapseEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_CollapseDelegate != null && ITreeViewEvents_SinkHelper.m_CollapseDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds an AfterLabelEdit registration. It is serialized with all other add_ and remove_
		/// calls through the lock on this instance.
		/// </summary>
		public void add_AfterLabelEdit(ITreeViewEvents_AfterLabelEditEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_AfterLabelEditDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one AfterLabelEdit registration. The break after the match keeps the fixed count
		/// from indexing beyond the shortened list.
		/// </summary>
		public void remove_AfterLabelEdit(ITreeViewEvents_AfterLabelEditEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_AfterLabelEditDelegate != null && ITreeViewEvents_SinkHelper.m_AfterLabelEditDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Adds a BeforeLabelEdit registration. Like every add_ method, it leaves the helper out of
		/// the list if Init or Advise throws.
		/// </summary>
		public void add_BeforeLabelEdit(ITreeViewEvents_BeforeLabelEditEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = new ITreeViewEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(ITreeViewEvents_SinkHelper, out dwCookie);
				ITreeViewEvents_SinkHelper.m_dwCookie = dwCookie;
				ITreeViewEvents_SinkHelper.m_BeforeLabelEditDelegate = handler;
				this.m_aEventSinkHelpers.Add(ITreeViewEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one BeforeLabelEdit registration. If it was the last helper of any event, both
		/// m_ConnectionPoint and m_aEventSinkHelpers become null.
		/// </summary>
		public void remove_BeforeLabelEdit(ITreeViewEvents_BeforeLabelEditEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					ITreeViewEvents_SinkHelper ITreeViewEvents_SinkHelper = (ITreeViewEvents_SinkHelper)this.m_aEventSinkHelpers[i];
					if (ITreeViewEvents_SinkHelper.m_BeforeLabelEditDelegate != null && ITreeViewEvents_SinkHelper.m_BeforeLabelEditDelegate.Equals(handler))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(ITreeViewEvents_SinkHelper.m_dwCookie);
						if (count <= 1)
						{
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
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
		/// Takes the object that owns the connection points. The cast runs here, so an object that
		/// does not implement UCOMIConnectionPointContainer fails at construction with
		/// InvalidCastException. A null container passes the cast and fails only when the first
		/// add_ calls Init.
		/// </summary>
		public ITreeViewEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}

		/// <summary>
		/// Looks up the non-public Finalize declared on object, invokes it on this instance, and
		/// then tells the runtime not to finalize this instance again.
		/// </summary>
		public void Dispose()
		{
			// C# does not allow a direct call to Finalize, so the method is fetched by reflection.
			// Invoke on this virtual method dispatches to the most derived override for this
			// instance.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Comes after the explicit call, so the finalizer work is not repeated when the
			// garbage collector later reclaims the object.
			GC.SuppressFinalize(this);
		}
	}
}
