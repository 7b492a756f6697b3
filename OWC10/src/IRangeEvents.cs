using System.Runtime.InteropServices;
using System.Threading;

namespace OWC10
{
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that IRangeEvents_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("B8891063-2B00-48EC-957F-6DEBEADE9D8B")]
    public interface IRangeEvents
    {
        void Change();
    }

    public delegate void IRangeEvents_ChangeEventHandler();

    /// <summary>
    /// What a caller subscribes through: the runtime creates IRangeEvents_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(IRangeEvents), typeof(IRangeEvents_EventProvider))]
    public interface IRangeEvents_Event
    {
        event IRangeEvents_ChangeEventHandler Change;
    }

    internal sealed partial class IRangeEvents_EventProvider
    {
        event IRangeEvents_ChangeEventHandler IRangeEvents_Event.Change
        {
            add { this.add_Change(value); }
            remove { this.remove_Change(value); }
        }

        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~IRangeEvents_EventProvider()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IRangeEvents_SinkHelper helper = (IRangeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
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
