/*
 * Checks each MSComctlLib control's event interface. Handlers subscribed through the X_Event
 * interface from ComEvents.Create must receive what StandInControl.Fire sends, and values they
 * assign to ref parameters must reach the firing code. After the handlers are removed, a fire must
 * reach no sink at all. Each test makes its control with only that one event interface, so Fire on
 * any other interface would fail at the dictionary lookup.
 */
using System;
using MSComctlLib;
using Stubs;
using Xunit;

namespace Interop.Tests
{
    /// <summary>
    /// One test a control: subscribe through X_Event, fire from the stand-in control, check what
    /// the handler got and the ref values that came back, remove, fire again.
    /// </summary>
    public class MSComctlLibTests
    {
        /// <summary>
        /// These give the tests an instance of each argument type, so Assert.Same can show that the
        /// handler got the very object that was fired.
        /// </summary>
        private sealed class TestNode : Node { }
        private sealed class TestListItem : ListItem { }
        private sealed class TestButton : Button { public void let_Tag(object pvTag) { } }
        private sealed class TestPanel : Panel { }

        [Fact]
        public void TreeView()
        {
            StandInControl control = new StandInControl(typeof(ITreeViewEvents));
            ITreeViewEvents_Event events = ComEvents.Create<ITreeViewEvents_Event>(control);
            Node node = new TestNode();
            Node clicked = null;
            string received = null;
            ITreeViewEvents_NodeClickEventHandler onNodeClick = n => clicked = n;
            // Fire captures cancelled and text by reference, so the handler's writes land in them:
            // it sees 0 and "Typed", then leaves 1 and "Renamed".
            ITreeViewEvents_AfterLabelEditEventHandler onAfterLabelEdit = (ref short cancel, ref string newString) =>
            {
                received = cancel + " " + newString;
                cancel = 1;
                newString = "Renamed";
            };
            events.NodeClick += onNodeClick;
            events.AfterLabelEdit += onAfterLabelEdit;

            control.Fire<ITreeViewEvents>(sink => sink.NodeClick(node));
            short cancelled = 0;
            string text = "Typed";
            control.Fire<ITreeViewEvents>(sink => sink.AfterLabelEdit(ref cancelled, ref text));
            Assert.Same(node, clicked);
            Assert.Equal("0 Typed", received);
            Assert.Equal(1, cancelled);
            Assert.Equal("Renamed", text);

            events.NodeClick -= onNodeClick;
            events.AfterLabelEdit -= onAfterLabelEdit;
            // This is cleared before firing again, so Assert.Null proves the removed handler did
            // not run rather than reading the value left by the first fire.
            clicked = null;
            // The point's Fire counts every advised sink, whatever event that sink forwards, so 0
            // means both subscriptions were unadvised.
            Assert.Equal(0, control.Fire<ITreeViewEvents>(sink => sink.NodeClick(node)));
            Assert.Null(clicked);
        }

        [Fact]
        public void ListView()
        {
            StandInControl control = new StandInControl(typeof(ListViewEvents));
            ListViewEvents_Event events = ComEvents.Create<ListViewEvents_Event>(control);
            ListItem item = new TestListItem();
            ListItem checkedItem = null;
            string received = null;
            ListViewEvents_ItemCheckEventHandler onItemCheck = i => checkedItem = i;
            // Key 46 with shift 2 gives received "46 2". The handler then zeroes keyCode, so key
            // reads 0 after the fire.
            ListViewEvents_KeyDownEventHandler onKeyDown = (ref short keyCode, short shift) =>
            {
                received = keyCode + " " + shift;
                keyCode = 0;
            };
            events.ItemCheck += onItemCheck;
            events.KeyDown += onKeyDown;

            control.Fire<ListViewEvents>(sink => sink.ItemCheck(item));
            short key = 46;
            control.Fire<ListViewEvents>(sink => sink.KeyDown(ref key, 2));
            Assert.Same(item, checkedItem);
            Assert.Equal("46 2", received);
            Assert.Equal(0, key);

            events.ItemCheck -= onItemCheck;
            events.KeyDown -= onKeyDown;
            // Reset for the same reason as in the TreeView test: a null after the next fire shows
            // ItemCheck reached no handler.
            checkedItem = null;
            Assert.Equal(0, control.Fire<ListViewEvents>(sink => sink.ItemCheck(item)));
            Assert.Null(checkedItem);
        }

        [Fact]
        public void Toolbar()
        {
            StandInControl control = new StandInControl(typeof(IToolbarEvents));
            IToolbarEvents_Event events = ComEvents.Create<IToolbarEvents_Event>(control);
            Button button = new TestButton();
            Button clicked = null;
            string received = null;
            IToolbarEvents_ButtonClickEventHandler onButtonClick = b => clicked = b;
            // A bool prints as True, so the handler records "1 True", then sets the drop effect to
            // 2 and defaultCursors to false.
            IToolbarEvents_OLEGiveFeedbackEventHandler onGiveFeedback = (ref int effect, ref bool defaultCursors) =>
            {
                received = effect + " " + defaultCursors;
                effect = 2;
                defaultCursors = false;
            };
            events.ButtonClick += onButtonClick;
            events.OLEGiveFeedback += onGiveFeedback;

            control.Fire<IToolbarEvents>(sink => sink.ButtonClick(button));
            int dropEffect = 1;
            bool cursors = true;
            control.Fire<IToolbarEvents>(sink => sink.OLEGiveFeedback(ref dropEffect, ref cursors));
            Assert.Same(button, clicked);
            Assert.Equal("1 True", received);
            Assert.Equal(2, dropEffect);
            Assert.False(cursors);

            events.ButtonClick -= onButtonClick;
            events.OLEGiveFeedback -= onGiveFeedback;
            clicked = null;
            Assert.Equal(0, control.Fire<IToolbarEvents>(sink => sink.ButtonClick(button)));
            Assert.Null(clicked);
        }

        [Fact]
        public void StatusBar()
        {
            StandInControl control = new StandInControl(typeof(IStatusBarEvents));
            IStatusBarEvents_Event events = ComEvents.Create<IStatusBarEvents_Event>(control);
            Panel panel = new TestPanel();
            Panel clicked = null;
            string received = null;
            IStatusBarEvents_PanelClickEventHandler onPanelClick = p => clicked = p;
            // The drop effect of 1 is recorded as "1" and reset to 0 through the ref.
            IStatusBarEvents_OLECompleteDragEventHandler onCompleteDrag = (ref int effect) =>
            {
                received = effect.ToString();
                effect = 0;
            };
            events.PanelClick += onPanelClick;
            events.OLECompleteDrag += onCompleteDrag;

            control.Fire<IStatusBarEvents>(sink => sink.PanelClick(panel));
            int dropEffect = 1;
            control.Fire<IStatusBarEvents>(sink => sink.OLECompleteDrag(ref dropEffect));
            Assert.Same(panel, clicked);
            Assert.Equal("1", received);
            Assert.Equal(0, dropEffect);

            events.PanelClick -= onPanelClick;
            events.OLECompleteDrag -= onCompleteDrag;
            clicked = null;
            Assert.Equal(0, control.Fire<IStatusBarEvents>(sink => sink.PanelClick(panel)));
            Assert.Null(clicked);
        }

        [Fact]
        public void ProgressBar()
        {
            StandInControl control = new StandInControl(typeof(IProgressBarEvents));
            IProgressBarEvents_Event events = ComEvents.Create<IProgressBarEvents_Event>(control);
            string received = null;
            // MouseDown passes its four values by value, so only the text they are formatted into
            // can be checked.
            IProgressBarEvents_MouseDownEventHandler onMouseDown = (button, shift, x, y) => received = button + " " + shift + " " + x + " " + y;
            // The handler narrows allowedEffects from 3 to 1 and leaves data alone, so dragged
            // stays null.
            IProgressBarEvents_OLEStartDragEventHandler onStartDrag = (ref DataObject data, ref int allowedEffects) => allowedEffects = 1;
            events.MouseDown += onMouseDown;
            events.OLEStartDrag += onStartDrag;

            control.Fire<IProgressBarEvents>(sink => sink.MouseDown(1, 0, 30, 4));
            DataObject dragged = null;
            int effects = 3;
            control.Fire<IProgressBarEvents>(sink => sink.OLEStartDrag(ref dragged, ref effects));
            Assert.Equal("1 0 30 4", received);
            Assert.Equal(1, effects);

            events.MouseDown -= onMouseDown;
            events.OLEStartDrag -= onStartDrag;
            // Cleared so that Assert.Null after the next fire shows MouseDown reached no handler.
            received = null;
            Assert.Equal(0, control.Fire<IProgressBarEvents>(sink => sink.MouseDown(1, 0, 30, 4)));
            Assert.Null(received);
        }

        [Fact]
        public void Slider()
        {
            StandInControl control = new StandInControl(typeof(ISliderEvents));
            ISliderEvents_Event events = ComEvents.Create<ISliderEvents_Event>(control);
            int scrolls = 0;
            string received = null;
            // Scroll has no arguments, so this counter is the only sign it ran; it must still be 1
            // after removal.
            ISliderEvents_ScrollEventHandler onScroll = () => scrolls++;
            ISliderEvents_KeyPressEventHandler onKeyPress = (ref short keyAscii) =>
            {
                // Key 43 is recorded as "43" and then replaced by 0.
                received = keyAscii.ToString();
                keyAscii = 0;
            };
            events.Scroll += onScroll;
            events.KeyPress += onKeyPress;

            control.Fire<ISliderEvents>(sink => sink.Scroll());
            short key = 43;
            control.Fire<ISliderEvents>(sink => sink.KeyPress(ref key));
            Assert.Equal(1, scrolls);
            Assert.Equal("43", received);
            Assert.Equal(0, key);

            events.Scroll -= onScroll;
            events.KeyPress -= onKeyPress;
            Assert.Equal(0, control.Fire<ISliderEvents>(sink => sink.Scroll()));
            Assert.Equal(1, scrolls);
        }

        [Fact]
        public void TabStrip()
        {
            StandInControl control = new StandInControl(typeof(ITabStripEvents));
            ITabStripEvents_Event events = ComEvents.Create<ITabStripEvents_Event>(control);
            string received = null;
            ITabStripEvents_BeforeClickEventHandler onBeforeClick = (ref short cancel) =>
            {
                received = cancel.ToString();
                cancel = 1;
            };
            events.BeforeClick += onBeforeClick;

            short cancelled = 0;
            control.Fire<ITabStripEvents>(sink => sink.BeforeClick(ref cancelled));
            Assert.Equal("0", received);
            Assert.Equal(1, cancelled);

            events.BeforeClick -= onBeforeClick;
            cancelled = 0;
            // With no sink left, nothing writes cancelled, so the 0 set just before stays 0.
            Assert.Equal(0, control.Fire<ITabStripEvents>(sink => sink.BeforeClick(ref cancelled)));
            Assert.Equal(0, cancelled);
        }

        [Fact]
        public void ImageCombo()
        {
            StandInControl control = new StandInControl(typeof(DImageComboEvents));
            DImageComboEvents_Event events = ComEvents.Create<DImageComboEvents_Event>(control);
            string received = null;
            DImageComboEvents_KeyUpEventHandler onKeyUp = (keyCode, shift) => received = keyCode + " " + shift;
            // The handler replaces key 97 with 65 whatever its input, so only the ref write-back
            // is checked.
            DImageComboEvents_KeyPressEventHandler onKeyPress = (ref short keyAscii) => keyAscii = 65;
            events.KeyUp += onKeyUp;
            events.KeyPress += onKeyPress;

            control.Fire<DImageComboEvents>(sink => sink.KeyUp(13, 1));
            short key = 97;
            control.Fire<DImageComboEvents>(sink => sink.KeyPress(ref key));
            Assert.Equal("13 1", received);
            Assert.Equal(65, key);

            events.KeyUp -= onKeyUp;
            events.KeyPress -= onKeyPress;
            received = null;
            // received was reset just before, so a null here shows KeyUp reached no handler once
            // both were removed.
            Assert.Equal(0, control.Fire<DImageComboEvents>(sink => sink.KeyUp(13, 1)));
            Assert.Null(received);
        }
    }
}
