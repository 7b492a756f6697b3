using System;

namespace MSComctlLib {
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed partial class ISliderEvents_SinkHelper {
        /// <summary>
        /// Cookie that Advise returned for this helper's registration. Unadvise needs it to release
        /// exactly this registration. It stays 0 until Advise succeeds.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The control calls this through the connection point. Every helper receives every event
        /// of the interface, but an add method sets only one delegate per helper, so the null check
        /// turns every other event into a no-op here. Data, Effect and the other ref arguments let
        /// the handler's changes flow back to the control.
        /// </summary>
        public void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float X, ref float Y) {
            if (m_OLEDragDropDelegate != null) {
                m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref X, ref Y);
            }
        }

        /// <summary>
        /// Same dispatch rule as OLEDragDrop. State also arrives by ref, so the handler may rewrite
        /// it along with Effect.
        /// </summary>
        public void OLEDragOver(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float X, ref float Y, ref short State) {
            if (m_OLEDragOverDelegate != null) {
                m_OLEDragOverDelegate(ref Data, ref Effect, ref Button, ref Shift, ref X, ref Y, ref State);
            }
        }

        /// <summary>
        /// Effect is passed by ref, so a value the handler writes is returned to the control.
        /// </summary>
        public void OLECompleteDrag(ref int Effect) {
            if (m_OLECompleteDragDelegate != null) {
                m_OLECompleteDragDelegate(ref Effect);
            }
        }

        public void OLESetData(ref DataObject Data, ref short DataFormat) {
            if (m_OLESetDataDelegate != null) {
                m_OLESetDataDelegate(ref Data, ref DataFormat);
            }
        }

        /// <summary>
        /// Both Effect and DefaultCursors are returned to the control after the handler runs.
        /// </summary>
        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors) {
            if (m_OLEGiveFeedbackDelegate != null) {
                m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors);
            }
        }

        /// <summary>
        /// AllowedEffects comes by ref, so the handler can change it before the drag begins.
        /// </summary>
        public void OLEStartDrag(ref DataObject Data, ref int AllowedEffects) {
            if (m_OLEStartDragDelegate != null) {
                m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
            }
        }

        /// <summary>
        /// Change carries no arguments, so a handler gets no value from the event itself.
        /// </summary>
        public void Change() {
            if (m_ChangeDelegate != null) {
                m_ChangeDelegate();
            }
        }

        public void Scroll() {
            if (m_ScrollDelegate != null) {
                m_ScrollDelegate();
            }
        }

        /// <summary>
        /// Mouse arguments come by value. Changes a handler makes to them are not returned to the
        /// control, unlike the key and OLE arguments.
        /// </summary>
        public void MouseUp(short Button, short Shift, int X, int Y) {
            if (m_MouseUpDelegate != null) {
                m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseMove(short Button, short Shift, int X, int Y) {
            if (m_MouseMoveDelegate != null) {
                m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseDown(short Button, short Shift, int X, int Y) {
            if (m_MouseDownDelegate != null) {
                m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }

        /// <summary>
        /// KeyCode comes by ref and may be replaced by the handler; Shift comes by value.
        /// </summary>
        public void KeyUp(ref short KeyCode, short Shift) {
            if (m_KeyUpDelegate != null) {
                m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }

        /// <summary>
        /// KeyAscii comes by ref, so the handler's value goes back to the control.
        /// </summary>
        public void KeyPress(ref short KeyAscii) {
            if (m_KeyPressDelegate != null) {
                m_KeyPressDelegate(ref KeyAscii);
            }
        }

        public void KeyDown(ref short KeyCode, short Shift) {
            if (m_KeyDownDelegate != null) {
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

        public void Click() {
            if (m_ClickDelegate != null) {
                m_ClickDelegate();
            }
        }

        /// <summary>
        /// A fresh helper dispatches nothing until an add method assigns exactly one of these
        /// delegates after Advise.
        /// </summary>
        internal ISliderEvents_SinkHelper() {
            m_dwCookie = 0;
            m_OLEDragDropDelegate = null;
            m_OLEDragOverDelegate = null;
            m_OLECompleteDragDelegate = null;
            m_OLESetDataDelegate = null;
            m_OLEGiveFeedbackDelegate = null;
            m_OLEStartDragDelegate = null;
            m_ChangeDelegate = null;
            m_ScrollDelegate = null;
            m_MouseUpDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseDownDelegate = null;
            m_KeyUpDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyDownDelegate = null;
            m_ClickDelegate = null;
        }
    }

    internal sealed partial class ISliderEvents_EventProvider : IDisposable {
        // Connection point container.
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. Init creates it
        /// together with m_ConnectionPoint, and the last remove drops both, so either both are set
        /// or both are null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        // Connection point for this event interface.
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        #region Constructor
        /// <summary>
        /// The container is only cast here; the connection point is not looked up until the first
        /// handler is added. A pContainer that lacks the container interface throws
        /// InvalidCastException at once.
        /// </summary>
        public ISliderEvents_EventProvider(object pContainer) {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)pContainer;
        }
        #endregion

        #region Initialize and destroy connection point.
        /// <summary>
        /// Runs from an add method, under the lock, whenever no connection point is held: on the
        /// first add and again after the last remove cleared it. Each run starts a new, empty list.
        /// </summary>
        private void Init() {
            // Get the connection point for this event interface.
            System.Runtime.InteropServices.UCOMIConnectionPoint pConnectionPoint;
            // This identifier must match the event interface that the control's connection point
            // serves. Otherwise FindConnectionPoint fails with a COMException, and the add method
            // that called Init throws.
            Guid guidISliderEvents = new Guid(0xF08DF953, 0x8592, 0x11D1, 0xB1, 0x6A, 0x00, 0xC0, 0xF0, 0x28, 0x36, 0x28);
            m_ConnectionPointContainer.FindConnectionPoint(ref guidISliderEvents, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;

            // Create ArrayList.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        #endregion

        #region IDisposable implementation.
        /// <summary>
        /// After Finalize has run here, SuppressFinalize keeps the garbage collector from calling
        /// it again for this object.
        /// </summary>
        public void Dispose() {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Event OLEDragDrop

        /// <summary>
        /// Add a new event handler method for the OLEDragDrop event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEDragDrop on the sink.</param>
        public void add_OLEDragDrop(ISliderEvents_OLEDragDropEventHandler value) {
            // All add and remove methods lock the same object, whichever event they handle,
            // because they share one list and one connection point.
            System.Threading.Monitor.Enter(this);
            try {
                // Lazy setup. This also rebuilds the connection after the last handler of any
                // event was removed.
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                // Each add advises a new helper, even for a delegate that is already registered.
                // Adding the same handler twice makes it run twice per event, and each remove
                // releases only one of those registrations. If Advise throws, the helper is never
                // listed, so there is nothing left to unadvise.
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // The delegate is set only after Advise returns. An event delivered before this
                // point finds every delegate null, and the helper ignores it.
                NewSinkHelper.m_OLEDragDropDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the OLEDragDrop event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEDragDrop on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_OLEDragDrop(ISliderEvents_OLEDragDropEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                // nSinks is read once before the loop. That only holds because the loop breaks
                // right after its single RemoveAt.
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The null check skips helpers that were added for other events, since their
                    // delegate for this event is never set. Equals matches delegates by target and
                    // method rather than by reference, so a separately created delegate for the
                    // same method and object still matches. A null value never matches, so
                    // removing null changes nothing.
                    if ((SinkHelper.m_OLEDragDropDelegate != null) && SinkHelper.m_OLEDragDropDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            // nSinks is the count before RemoveAt, so 1 means no handler of any
                            // event remains. Clearing both fields makes the next add of any event
                            // call Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        // Only the first matching helper is released per call. After RemoveAt,
                        // nSinks is one past the end of the list, so the loop must not run on.
                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event OLEDragOver

        /// <summary>
        /// Add a new event handler method for the OLEDragOver event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEDragOver on the sink.</param>
        public void add_OLEDragOver(ISliderEvents_OLEDragOverEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Same setup and registration rules as the OLEDragDrop add.
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise, as with every add, so the helper ignores earlier events.
                NewSinkHelper.m_OLEDragOverDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the OLEDragOver event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEDragOver on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_OLEDragOver(ISliderEvents_OLEDragOverEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Same matching rules as the OLEDragDrop remove: one match per call, null
                    // never matches.
                    if ((SinkHelper.m_OLEDragOverDelegate != null) && SinkHelper.m_OLEDragOverDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            // Cleared only when this removal empties the shared list.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event OLECompleteDrag

        /// <summary>
        /// Add a new event handler method for the OLECompleteDrag event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLECompleteDrag on the sink.</param>
        public void add_OLECompleteDrag(ISliderEvents_OLECompleteDragEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise; until then the helper ignores OLECompleteDrag.
                NewSinkHelper.m_OLECompleteDragDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the OLECompleteDrag event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLECompleteDrag on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_OLECompleteDrag(ISliderEvents_OLECompleteDragEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // A helper added for another event has a null delegate here and is skipped.
                    if ((SinkHelper.m_OLECompleteDragDelegate != null) && SinkHelper.m_OLECompleteDragDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            // The count is from before RemoveAt, so 1 means the shared list is now
                            // empty.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event OLESetData

        /// <summary>
        /// Add a new event handler method for the OLESetData event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLESetData on the sink.</param>
        public void add_OLESetData(ISliderEvents_OLESetDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise, like the other events.
                NewSinkHelper.m_OLESetDataDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the OLESetData event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLESetData on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_OLESetData(ISliderEvents_OLESetDataEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the first helper holding an equal delegate is released.
                    if ((SinkHelper.m_OLESetDataDelegate != null) && SinkHelper.m_OLESetDataDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            // The next add of any event will call Init again.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event OLEGiveFeedback

        /// <summary>
        /// Add a new event handler method for the OLEGiveFeedback event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEGiveFeedback on the sink.</param>
        public void add_OLEGiveFeedback(ISliderEvents_OLEGiveFeedbackEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise; each add gives this handler its own registration.
                NewSinkHelper.m_OLEGiveFeedbackDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the OLEGiveFeedback event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEGiveFeedback on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_OLEGiveFeedback(ISliderEvents_OLEGiveFeedbackEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // A handler added twice needs two removes.
                    if ((SinkHelper.m_OLEGiveFeedbackDelegate != null) && SinkHelper.m_OLEGiveFeedbackDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event OLEStartDrag

        /// <summary>
        /// Add a new event handler method for the OLEStartDrag event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEStartDrag on the sink.</param>
        public void add_OLEStartDrag(ISliderEvents_OLEStartDragEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise returns.
                NewSinkHelper.m_OLEStartDragDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the OLEStartDrag event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the OLEStartDrag on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_OLEStartDrag(ISliderEvents_OLEStartDragEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegates match by target and method, not by reference.
                    if ((SinkHelper.m_OLEStartDragDelegate != null) && SinkHelper.m_OLEStartDragDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event Change

        /// <summary>
        /// Add a new event handler method for the Change event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the Change on the sink.</param>
        public void add_Change(ISliderEvents_ChangeEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise; the helper ignores Change until then.
                NewSinkHelper.m_ChangeDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the Change event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the Change on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_Change(ISliderEvents_ChangeEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the first helper holding an equal Change delegate is released per call.
                    if ((SinkHelper.m_ChangeDelegate != null) && SinkHelper.m_ChangeDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            // Both fields are cleared together, preserving the
                            // both-null-or-both-set rule.
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event Scroll

        /// <summary>
        /// Add a new event handler method for the Scroll event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the Scroll on the sink.</param>
        public void add_Scroll(ISliderEvents_ScrollEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise, like every add.
                NewSinkHelper.m_ScrollDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the Scroll event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the Scroll on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_Scroll(ISliderEvents_ScrollEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers added for other events have no Scroll delegate and are skipped.
                    if ((SinkHelper.m_ScrollDelegate != null) && SinkHelper.m_ScrollDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            // Reached only when this removal empties the list across all events.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event MouseUp

        /// <summary>
        /// Add a new event handler method for the MouseUp event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the MouseUp on the sink.</param>
        public void add_MouseUp(ISliderEvents_MouseUpEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise returns.
                NewSinkHelper.m_MouseUpDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the MouseUp event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the MouseUp on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_MouseUp(ISliderEvents_MouseUpEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The first matching helper is released; a duplicate stays registered.
                    if ((SinkHelper.m_MouseUpDelegate != null) && SinkHelper.m_MouseUpDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event MouseMove

        /// <summary>
        /// Add a new event handler method for the MouseMove event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the MouseMove on the sink.</param>
        public void add_MouseMove(ISliderEvents_MouseMoveEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise; each add of the same handler makes it run once more per
                // event.
                NewSinkHelper.m_MouseMoveDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the MouseMove event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the MouseMove on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_MouseMove(ISliderEvents_MouseMoveEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // A null value matches nothing, so the call does nothing.
                    if ((SinkHelper.m_MouseMoveDelegate != null) && SinkHelper.m_MouseMoveDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event MouseDown

        /// <summary>
        /// Add a new event handler method for the MouseDown event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the MouseDown on the sink.</param>
        public void add_MouseDown(ISliderEvents_MouseDownEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise returns.
                NewSinkHelper.m_MouseDownDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the MouseDown event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the MouseDown on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_MouseDown(ISliderEvents_MouseDownEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Same matching rules as the other remove methods.
                    if ((SinkHelper.m_MouseDownDelegate != null) && SinkHelper.m_MouseDownDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event KeyUp

        /// <summary>
        /// Add a new event handler method for the KeyUp event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the KeyUp on the sink.</param>
        public void add_KeyUp(ISliderEvents_KeyUpEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise; KeyUp events before this are ignored by the helper.
                NewSinkHelper.m_KeyUpDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the KeyUp event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the KeyUp on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_KeyUp(ISliderEvents_KeyUpEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only one registration is released per call.
                    if ((SinkHelper.m_KeyUpDelegate != null) && SinkHelper.m_KeyUpDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event KeyPress

        /// <summary>
        /// Add a new event handler method for the KeyPress event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the KeyPress on the sink.</param>
        public void add_KeyPress(ISliderEvents_KeyPressEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise returns.
                NewSinkHelper.m_KeyPressDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the KeyPress event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the KeyPress on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_KeyPress(ISliderEvents_KeyPressEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers added for other events are skipped by the null check.
                    if ((SinkHelper.m_KeyPressDelegate != null) && SinkHelper.m_KeyPressDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event KeyDown

        /// <summary>
        /// Add a new event handler method for the KeyDown event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the KeyDown on the sink.</param>
        public void add_KeyDown(ISliderEvents_KeyDownEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise returns.
                NewSinkHelper.m_KeyDownDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the KeyDown event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the KeyDown on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_KeyDown(ISliderEvents_KeyDownEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The first equal delegate is released and the loop stops.
                    if ((SinkHelper.m_KeyDownDelegate != null) && SinkHelper.m_KeyDownDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion

        #region Event Click

        /// <summary>
        /// Add a new event handler method for the Click event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the Click on the sink.</param>
        public void add_Click(ISliderEvents_ClickEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Create new sink helper.
                ISliderEvents_SinkHelper NewSinkHelper = new ISliderEvents_SinkHelper();

                // Advise the connection point container of our sink interface.
                int cookie;
                m_ConnectionPoint.Advise(NewSinkHelper, out cookie);
                NewSinkHelper.m_dwCookie = cookie;
                // Assigned after Advise; each add registers a separate helper.
                NewSinkHelper.m_ClickDelegate = value;

                // Save away the SinkHelper.
                m_aEventSinkHelpers.Add(NewSinkHelper);
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove an event handler delegate from the Click event.
        /// </summary>
        /// <param name="value">An instance of a delegate type that references the implementation of the Click on the sink that should be unadvised from receiving event notifications.</param>
        public void remove_Click(ISliderEvents_ClickEventHandler value) {
            System.Threading.Monitor.Enter(this);
            try {
                // Search for the sink matching the input delegate.
                int nSinks = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int i = 0; i < nSinks; i++) {
                    ISliderEvents_SinkHelper SinkHelper = (ISliderEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Same matching rules: first match only, null never matches.
                    if ((SinkHelper.m_ClickDelegate != null) && SinkHelper.m_ClickDelegate.Equals(value)) {
                        // Remove the sink from the list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Remove point unadvise
                        m_ConnectionPoint.Unadvise(SinkHelper.m_dwCookie);

                        // If this is the last sink, do some cleanup.
                        if (nSinks == 1) {
                            // The list is now empty for all events, so the next add reconnects
                            // through Init.
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            } finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        #endregion
    }
}
