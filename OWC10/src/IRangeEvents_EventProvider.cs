/*
 * Connects .NET handlers for the range Change event to a COM connection point. Each add_Change
 * creates an IRangeEvents_SinkHelper, advises it on the connection point and keeps it in a list
 * with its cookie. remove_Change finds the first sink whose delegate equals the handler and
 * unadvises it with that cookie. The connection point is looked up lazily on the first add and
 * dropped when the last sink goes. Both operations lock on the provider instance.
 */
namespace OWC10
{
    using System;

    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the IRangeEvents interface on this sink.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class IRangeEvents_SinkHelper : OWC10.IRangeEvents
    {
        /// <summary>
        /// Assigned by add_Change after Advise, and compared with Equals in remove_Change to find
        /// the sink to drop.
        /// </summary>
        public OWC10.IRangeEvents_ChangeEventHandler m_ChangeDelegate;
        /// <summary>
        /// The cookie returned by Advise, which is the only key remove_Change passes to Unadvise.
        /// </summary>
        public int m_dwCookie;

        public void Change()
        {
            if (null != this.m_ChangeDelegate)
            {
                this.m_ChangeDelegate();
            }
        }

        internal IRangeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangeDelegate = null;
        }
    }

    internal sealed partial class IRangeEvents_EventProvider : OWC10.IRangeEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used again whenever Init runs.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink per add_Change call; null before the first add and again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value marks the provider as not initialized, which makes add_Change call Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the interface ID built from the byte array and starts a
        /// fresh sink list; add_Change runs it before its first Advise.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.UCOMIConnectionPoint connectionPoint = null;
            System.Guid theGUID_RangeEvents = new System.Guid(new byte[] { 99, 0x10, 0x89, 0xb8, 0, 0x2b, 0xec, 0x48, 0x95, 0x7f, 0x6d, 0xeb, 0xea, 0xde, 0x9d, 0x8b });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref theGUID_RangeEvents, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Change(OWC10.IRangeEvents_ChangeEventHandler handler)
        {
            int cookie;
            IRangeEvents_SinkHelper sinkHelper;
            // Locking this serializes add and remove, so Init, Advise and the list changes never
            // interleave across threads.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == this.m_ConnectionPoint)
                {
                    this.Init();
                }
                sinkHelper = new IRangeEvents_SinkHelper();
                // Advise comes before the delegate is stored, and Change's null check covers any
                // call in between; if Advise throws, the sink is never added to the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches in order and removes only the first match, so a handler added twice needs two
        /// removes; an unknown handler or a null list leaves everything untouched.
        /// </summary>
        public void remove_Change(OWC10.IRangeEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = this.m_aEventSinkHelpers == null ? 0 : this.m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    IRangeEvents_SinkHelper sinkHelper = (IRangeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                    if ((null != sinkHelper.m_ChangeDelegate) && sinkHelper.m_ChangeDelegate.Equals(handler))
                    {
                        // The loop breaks right after RemoveAt, so the shifted indexes are never
                        // read.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        // count was read before RemoveAt, so 1 or less means the last sink just
                        // went. Dropping the connection point and the list makes the next
                        // add_Change run Init again.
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the container is stored; the connection point lookup waits until the first
        /// add_Change.
        /// </summary>
        public IRangeEvents_EventProvider(object container) : base()
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer) container;
        }

        /// <summary>
        /// Calls Finalize on this instance through reflection, then SuppressFinalize stops the
        /// garbage collector from calling it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
