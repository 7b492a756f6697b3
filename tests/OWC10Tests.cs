/*
 * Checks five event interfaces, each through the X_Event wrapper that ComEvents.Create builds over
 * a control exposing that interface. Handlers are added to the wrapper, and control.Fire calls
 * each advised sink. The assertions then check what arrived, including identity and boxed values,
 * and that writes to by-reference arguments reach the firing side. Each test then removes its
 * handlers and fires again, expecting a count of zero and an untouched captured value.
 */
using OWC10;
using Stubs;
using Xunit;

namespace Interop.Tests
{
    /// <summary>
    /// One test a job of OWC10: subscribe through X_Event, fire from the stand-in control, check
    /// what the handler got and what came back, remove, fire again.
    /// </summary>
    public class OWC10Tests
    {
        /// <summary>
        /// Empty types deriving from the argument types give the tests objects whose identity
        /// Assert.Same can check after passing through the event path.
        /// </summary>
        private sealed class TestChartDraw : ChChartDraw { }
        private sealed class TestWorksheet : Worksheet { }
        private sealed class TestRange : Range { }

        [Fact]
        public void Chart()
        {
            // The control is built with the event interface it exposes, and Create wraps it so
            // that handlers added to the wrapper are advised to that interface.
            StandInControl control = new StandInControl(typeof(IChartEvents));
            IChartEvents_Event events = ComEvents.Create<IChartEvents_Event>(control);
            ChChartDraw draw = new TestChartDraw();
            // These start null, so the assertions show that the handler filled them and the setup
            // did not.
            object drawn = null, hdc = null;
            string received = null;
            IChartEvents_AfterRenderEventHandler onAfterRender = (chartDraw, dc) =>
            {
                drawn = chartDraw;
                hdc = dc;
            };
            // The handler writes false to the by-reference argument so the test can check that the
            // change reaches the caller's variable once the fire returns.
            IChartEvents_BeforeKeyPressEventHandler onBeforeKeyPress = (int keyAscii, ref object useDefault) =>
            {
                received = keyAscii + " " + useDefault;
                useDefault = false;
            };
            events.AfterRender += onAfterRender;
            events.BeforeKeyPress += onBeforeKeyPress;

            // The hdc 7 reaches the handler as an object and is compared by value further down.
            control.Fire<IChartEvents>(sink => sink.AfterRender(draw, 7));
            object useDefaultBack = true;
            control.Fire<IChartEvents>(sink => sink.BeforeKeyPress(65, ref useDefaultBack));
            Assert.Same(draw, drawn);
            Assert.Equal(7, hdc);
            // Key 65 and the boxed true format as "65 True".
            Assert.Equal("65 True", received);
            // The false the handler wrote came back through ref into useDefaultBack.
            Assert.Equal(false, useDefaultBack);

            events.AfterRender -= onAfterRender;
            events.BeforeKeyPress -= onBeforeKeyPress;
            // Cleared so that the final Assert.Null proves the fire after removal did not run the
            // old handler.
            drawn = null;
            // Fire returns the count of sinks it reached, and zero shows that none is left once
            // both handlers are removed.
            Assert.Equal(0, control.Fire<IChartEvents>(sink => sink.AfterRender(draw, 7)));
            Assert.Null(drawn);
        }

        [Fact]
        public void RangeChange()
        {
            StandInControl control = new StandInControl(typeof(IRangeEvents));
            IRangeEvents_Event events = ComEvents.Create<IRangeEvents_Event>(control);
            int changes = 0;
            IRangeEvents_ChangeEventHandler onChange = () => changes++;
            events.Change += onChange;

            // One handler means one sink, so the fire reports 1 and changes goes from 0 to 1.
            Assert.Equal(1, control.Fire<IRangeEvents>(sink => sink.Change()));
            Assert.Equal(1, changes);

            events.Change -= onChange;
            // After the removal the fire reaches nothing, and changes stays at 1.
            Assert.Equal(0, control.Fire<IRangeEvents>(sink => sink.Change()));
            Assert.Equal(1, changes);
        }

        [Fact]
        public void NavigationButtonClick()
        {
            StandInControl control = new StandInControl(typeof(_NavigationEvent));
            _NavigationEvent_Event events = ComEvents.Create<_NavigationEvent_Event>(control);
            // Nullable, so null means the handler never ran.
            NavButtonEnum? clicked = null;
            _NavigationEvent_ButtonClickEventHandler onButtonClick = button => clicked = button;
            events.ButtonClick += onButtonClick;

            control.Fire<_NavigationEvent>(sink => sink.ButtonClick((NavButtonEnum)3));
            Assert.Equal((NavButtonEnum)3, clicked);

            events.ButtonClick -= onButtonClick;
            clicked = null;
            Assert.Equal(0, control.Fire<_NavigationEvent>(sink => sink.ButtonClick((NavButtonEnum)3)));
            Assert.Null(clicked);
        }

        [Fact]
        public void PivotTable()
        {
            StandInControl control = new StandInControl(typeof(IPivotControlEvents));
            IPivotControlEvents_Event events = ComEvents.Create<IPivotControlEvents_Event>(control);
            string received = null;
            IPivotControlEvents_BeforeKeyDownEventHandler onBeforeKeyDown = (keyCode, shift, cancel) =>
            {
                received = keyCode + " " + shift + " " + cancel.Value;
                cancel.Value = true;
            };
            events.BeforeKeyDown += onBeforeKeyDown;

            // The by-reference argument is an object whose Value the handler rewrites, and the
            // caller reads the result from the same instance.
            StandInByRef cancelled = new StandInByRef(false);
            control.Fire<IPivotControlEvents>(sink => sink.BeforeKeyDown(40, 1, cancelled));
            // keyCode 40, shift 1 and the starting Value false format as "40 1 False".
            Assert.Equal("40 1 False", received);
            Assert.Equal(true, cancelled.Value);

            events.BeforeKeyDown -= onBeforeKeyDown;
            received = null;
            // The same object is passed again, and received staying null shows that the handler
            // did not run.
            Assert.Equal(0, control.Fire<IPivotControlEvents>(sink => sink.BeforeKeyDown(40, 1, cancelled)));
            Assert.Null(received);
        }

        [Fact]
        public void Spreadsheet()
        {
            StandInControl control = new StandInControl(typeof(ISpreadsheetEventSink));
            ISpreadsheetEventSink_Event events = ComEvents.Create<ISpreadsheetEventSink_Event>(control);
            Worksheet sheet = new TestWorksheet();
            Range cells = new TestRange();
            object changedSheet = null, changedCells = null;
            string received = null;
            ISpreadsheetEventSink_SheetChangeEventHandler onSheetChange = (sh, target) =>
            {
                changedSheet = sh;
                changedCells = target;
            };
            // cancel arrives as a plain value, while x, y and value are by-reference objects, and
            // only value is rewritten.
            ISpreadsheetEventSink_EndEditEventHandler onEndEdit = (cancel, x, y, value) =>
            {
                received = cancel + " " + x.Value + " " + y.Value + " " + value.Value;
                value.Value = "=A1*2";
            };
            events.SheetChange += onSheetChange;
            events.EndEdit += onEndEdit;

            control.Fire<ISpreadsheetEventSink>(sink => sink.SheetChange(sheet, cells));
            StandInByRef edited = new StandInByRef("=A1");
            // The wrappers for 3 and 2 are only read, and edited is kept so that its new Value can
            // be checked afterwards.
            control.Fire<ISpreadsheetEventSink>(sink => sink.EndEdit(false, new StandInByRef(3), new StandInByRef(2), edited));
            Assert.Same(sheet, changedSheet);
            Assert.Same(cells, changedCells);
            // The string holds cancel, x, y and the starting text "=A1", in that order.
            Assert.Equal("False 3 2 =A1", received);
            Assert.Equal("=A1*2", edited.Value);

            events.SheetChange -= onSheetChange;
            events.EndEdit -= onEndEdit;
            changedSheet = null;
            // With both handlers removed the fire reaches no sink, and changedSheet stays null.
            Assert.Equal(0, control.Fire<ISpreadsheetEventSink>(sink => sink.SheetChange(sheet, cells)));
            Assert.Null(changedSheet);
        }
    }
}
