/*
 * Runs the same theories for every provider named in Cases, once per name. Make turns each
 * provider's generic event interface and X_Event wrapper into a Case of untyped delegates. Create
 * wraps a control, Add and Remove attach a plain Action to one event, Fire raises that event on
 * the control and returns its count, and Advised returns how many sinks are connected. The
 * theories cover mismatched and repeated adds and removes, Dispose, a control lacking the event
 * interface, and an object that is no container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using MSComctlLib;
using OWC10;
using Stubs;
using Xunit;

namespace Interop.Tests
{
    /// <summary>
    /// The rules that every event provider keeps, checked on each provider through one event of
    /// its X_Event.
    /// </summary>
    public class ProviderRulesTests
    {
        /// <summary>
        /// Holds one provider's operations as untyped delegates, so a theory can drive any provider
        /// chosen by its name.
        /// </summary>
        private sealed class Case
        {
            public Type EventInterface;
            public Func<object, object> Create;
            public Action<object, Action> Add;
            public Action<object, Action> Remove;
            public Func<StandInControl, int> Fire;
            public Func<StandInControl, int> Advised;
        }

        /// <summary>
        /// The delegates cast the untyped events back to XEvent, so they must only ever receive
        /// what this Case's Create returned.
        /// </summary>
        private static Case Make<X, XEvent>(Action<XEvent, Action> add, Action<XEvent, Action> remove, Action<X> fire) where XEvent : class
        {
            return new Case
            {
                EventInterface = typeof(X),
                Create = control => ComEvents.Create<XEvent>(control),
                Add = (events, handler) => add((XEvent)events, handler),
                Remove = (events, handler) => remove((XEvent)events, handler),
                Fire = control => control.Fire<X>(fire),
                Advised = control => control.Advised<X>(),
            };
        }

        /// <summary>
        /// Each add and remove builds a new delegate from h.Invoke over the same target and method,
        /// and such delegates compare equal, so a remove matches its add. Navigation's ButtonClick
        /// takes an argument, so it goes through ButtonClickOf instead.
        /// </summary>
        private static readonly Dictionary<string, Case> Cases = new Dictionary<string, Case>
        {
            { "TreeView", Make<ITreeViewEvents, ITreeViewEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "ListView", Make<ListViewEvents, ListViewEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "Toolbar", Make<IToolbarEvents, IToolbarEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "StatusBar", Make<IStatusBarEvents, IStatusBarEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "ProgressBar", Make<IProgressBarEvents, IProgressBarEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "Slider", Make<ISliderEvents, ISliderEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "TabStrip", Make<ITabStripEvents, ITabStripEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "ImageCombo", Make<DImageComboEvents, DImageComboEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "Chart", Make<IChartEvents, IChartEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "Range", Make<IRangeEvents, IRangeEvents_Event>((e, h) => e.Change += h.Invoke, (e, h) => e.Change -= h.Invoke, s => s.Change()) },
            { "Navigation", Make<_NavigationEvent, _NavigationEvent_Event>((e, h) => e.ButtonClick += ButtonClickOf(h), (e, h) => e.ButtonClick -= ButtonClickOf(h), s => s.ButtonClick(0)) },
            { "PivotTable", Make<IPivotControlEvents, IPivotControlEvents_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
            { "Spreadsheet", Make<ISpreadsheetEventSink, ISpreadsheetEventSink_Event>((e, h) => e.Click += h.Invoke, (e, h) => e.Click -= h.Invoke, s => s.Click()) },
        };

        /// <summary>
        /// Keys are held weakly, so a cached wrapper lives only as long as the Action it wraps.
        /// </summary>
        private static readonly ConditionalWeakTable<Action, _NavigationEvent_ButtonClickEventHandler> ButtonClickHandlers = new ConditionalWeakTable<Action, _NavigationEvent_ButtonClickEventHandler>();

        /// <summary>
        /// The same handler for the same action, so that a remove finds what an add advised.
        /// </summary>
        private static _NavigationEvent_ButtonClickEventHandler ButtonClickOf(Action handler)
        {
            // GetValue builds the wrapper on the first call for an Action and returns that same
            // instance on later calls. A new lambda each time would not equal the one that was
            // added.
            return ButtonClickHandlers.GetValue(handler, action => button => action());
        }

        public static IEnumerable<object[]> Providers
        {
            // Each name becomes one argument row for MemberData.
            get { return Cases.Keys.Select(name => new object[] { name }); }
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void RemovingOneHandlerLeavesTheOtherAndTheLastRemoveDisconnects(string provider)
        {
            Case c = Cases[provider];
            StandInControl control = new StandInControl(c.EventInterface);
            object events = c.Create(control);
            int first = 0, second = 0;
            Action one = () => first++, two = () => second++, neverAdded = () => { };
            // A remove before any add must not throw, and the later Lookups check shows that it
            // does not look up the connection point.
            c.Remove(events, neverAdded);
            c.Add(events, one);
            c.Add(events, two);
            // Two handlers give two sinks, so the fire reports 2.
            Assert.Equal(2, c.Fire(control));
            Assert.Equal(1, first);
            Assert.Equal(1, second);

            // A remove that matches nothing leaves both sinks advised.
            c.Remove(events, neverAdded);
            Assert.Equal(2, c.Advised(control));
            // Only one's sink goes, so the next fire raises second to 2 while first stays at 1.
            c.Remove(events, one);
            c.Fire(control);
            Assert.Equal(1, first);
            Assert.Equal(2, second);
            c.Remove(events, two);
            // A second remove of the same handler finds nothing and must not throw.
            c.Remove(events, two);
            Assert.Equal(0, c.Advised(control));
            // One lookup so far, made by the first add, even though removes came both before and
            // after it.
            Assert.Equal(1, control.Lookups);

            // With no sink left the connection was dropped, so this add looks the point up again,
            // making two lookups.
            c.Add(events, one);
            Assert.Equal(2, control.Lookups);
            c.Fire(control);
            Assert.Equal(2, first);
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void AHandlerAddedTwiceRunsTwiceAndNeedsTwoRemoves(string provider)
        {
            Case c = Cases[provider];
            StandInControl control = new StandInControl(c.EventInterface);
            object events = c.Create(control);
            int runs = 0;
            Action handler = () => runs++;
            // The same Action added twice advises two sinks, so one fire runs it twice.
            c.Add(events, handler);
            c.Add(events, handler);
            c.Fire(control);
            Assert.Equal(2, runs);

            // Each remove takes away one sink. After the first, a fire brings runs to 3, and after
            // the second, the fire reaches no sink.
            c.Remove(events, handler);
            c.Fire(control);
            Assert.Equal(3, runs);
            c.Remove(events, handler);
            Assert.Equal(0, c.Fire(control));
            Assert.Equal(3, runs);
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void DisposeUnadvisesEverySink(string provider)
        {
            Case c = Cases[provider];
            StandInControl control = new StandInControl(c.EventInterface);
            object events = c.Create(control);
            int runs = 0;
            // Two distinct lambdas give two advised sinks for Dispose to clear.
            c.Add(events, () => runs++);
            c.Add(events, () => runs++);

            ((IDisposable)events).Dispose();
            // After Dispose no sink is advised, so the later fire runs neither handler.
            Assert.Equal(0, c.Advised(control));
            c.Fire(control);
            Assert.Equal(0, runs);
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void AControlWithoutThePointMakesTheFirstAddThrow(string provider)
        {
            Case c = Cases[provider];
            // Create succeeds on a control that exposes no event interface, and the failure comes
            // only at the first add.
            object events = c.Create(new StandInControl());
            COMException e = Assert.Throws<COMException>(() => c.Add(events, () => { }));
            // The exception carries the HRESULT that the control defines for a missing connection
            // point.
            Assert.Equal(StandInControl.CONNECT_E_NOCONNECTION, e.ErrorCode);
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void AnObjectThatIsNoContainerCannotHaveAProvider(string provider)
        {
            // Create fails at once on a plain object, before any handler is added.
            Assert.Throws<InvalidCastException>(() => Cases[provider].Create(new object()));
        }
    }
}
