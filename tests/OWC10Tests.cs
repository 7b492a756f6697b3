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
        private sealed class TestChartDraw : ChChartDraw { }

        [Fact]
        public void Chart()
        {
            StandInControl control = new StandInControl(typeof(IChartEvents));
            IChartEvents_Event events = ComEvents.Create<IChartEvents_Event>(control);
            ChChartDraw draw = new TestChartDraw();
            object drawn = null, hdc = null;
            string received = null;
            IChartEvents_AfterRenderEventHandler onAfterRender = (chartDraw, dc) =>
            {
                drawn = chartDraw;
                hdc = dc;
            };
            IChartEvents_BeforeKeyPressEventHandler onBeforeKeyPress = (int keyAscii, ref object useDefault) =>
            {
                received = keyAscii + " " + useDefault;
                useDefault = false;
            };
            events.AfterRender += onAfterRender;
            events.BeforeKeyPress += onBeforeKeyPress;

            control.Fire<IChartEvents>(sink => sink.AfterRender(draw, 7));
            object useDefaultBack = true;
            control.Fire<IChartEvents>(sink => sink.BeforeKeyPress(65, ref useDefaultBack));
            Assert.Same(draw, drawn);
            Assert.Equal(7, hdc);
            Assert.Equal("65 True", received);
            Assert.Equal(false, useDefaultBack);

            events.AfterRender -= onAfterRender;
            events.BeforeKeyPress -= onBeforeKeyPress;
            drawn = null;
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

            Assert.Equal(1, control.Fire<IRangeEvents>(sink => sink.Change()));
            Assert.Equal(1, changes);

            events.Change -= onChange;
            Assert.Equal(0, control.Fire<IRangeEvents>(sink => sink.Change()));
            Assert.Equal(1, changes);
        }

        [Fact]
        public void NavigationButtonClick()
        {
            StandInControl control = new StandInControl(typeof(_NavigationEvent));
            _NavigationEvent_Event events = ComEvents.Create<_NavigationEvent_Event>(control);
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
    }
}
