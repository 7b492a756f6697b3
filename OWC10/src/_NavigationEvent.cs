using System.Runtime.InteropServices;

namespace OWC10 {
    /// <summary>
    /// Outgoing event interface that the control calls on every advised sink. The Guid is the
    /// IID that _NavigationEvent_EventProvider asks the control's connection point container for.
    /// </summary>
    [Guid("4BD09D02-45CC-11D1-B1D1-006097C97F9B")]
    public interface _NavigationEvent {
        void ButtonClick(NavButtonEnum Button);
    }

    public delegate void _NavigationEvent_ButtonClickEventHandler(NavButtonEnum Button);

    /// <summary>
    /// What a caller subscribes through: the runtime creates _NavigationEvent_EventProvider for
    /// the control and hands it back as this interface.
    /// </summary>
    [ComEventInterface(typeof(_NavigationEvent), typeof(_NavigationEvent_EventProvider))]
    public interface _NavigationEvent_Event {
        event _NavigationEvent_ButtonClickEventHandler ButtonClick;
    }

    internal sealed partial class _NavigationEvent_EventProvider {
        /// <summary>
        /// Unadvises every sink helper still listed and drops the connection point and the list,
        /// so the control keeps no sink of this provider. Dispose runs it at once.
        /// </summary>
        ~_NavigationEvent_EventProvider() {
            lock (this) {
                if (this.m_ConnectionPoint != null) {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        _NavigationEvent_SinkHelper helper = (_NavigationEvent_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
        }
    }
}
