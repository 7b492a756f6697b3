/*
 * Runs the subscribe, fire and unsubscribe cycle against StandInControl. Handlers attach through
 * the X_Event interface that ComEvents.Create returns, Fire calls the advised sinks, and values a
 * handler writes to ref parameters come back to the firing code.
 */
using System;
using MSComctlLib;
using OWC10;
using Stubs;

namespace Example
{
    /// <summary>
    /// Subscribes to a TreeView's and a chart's events as a caller does, through
    /// ITreeViewEvents_Event and IChartEvents_Event. Both controls are the stand-in control from
    /// stubs/, which fires the events here.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// ToString gives the NodeClick handler readable text to print for the node it receives.
        /// </summary>
        private sealed class ExampleNode : Node
        {
            public override string ToString()
            {
                return "the example's node";
            }
        }

        private static void Main()
        {
            StandInControl treeView = new StandInControl(typeof(ITreeViewEvents));
            ITreeViewEvents_Event events = ComEvents.Create<ITreeViewEvents_Event>(treeView);

            ITreeViewEvents_NodeClickEventHandler onNodeClick = node => Console.WriteLine("NodeClick received " + node);
            ITreeViewEvents_BeforeLabelEditEventHandler onBeforeLabelEdit = (ref short cancel) =>
            {
                Console.WriteLine("BeforeLabelEdit received Cancel " + cancel + " and sets it to 1");
                cancel = 1;
            };
            events.NodeClick += onNodeClick;
            events.BeforeLabelEdit += onBeforeLabelEdit;

            Node clicked = new ExampleNode();
            short cancelled = 0;
            treeView.Fire<ITreeViewEvents>(sink => sink.NodeClick(clicked));
            // The handler sets cancel to 1 through the ref, so cancelled prints as 1 on the next
            // line.
            treeView.Fire<ITreeViewEvents>(sink => sink.BeforeLabelEdit(ref cancelled));
            Console.WriteLine("The TreeView got back Cancel " + cancelled);

            events.NodeClick -= onNodeClick;
            events.BeforeLabelEdit -= onBeforeLabelEdit;
            cancelled = 0;
            // Fire returns how many sinks the point had. With both handlers removed there are
            // none, so ran is 0 + 0 = 0.
            int ran = treeView.Fire<ITreeViewEvents>(sink => sink.NodeClick(clicked))
                + treeView.Fire<ITreeViewEvents>(sink => sink.BeforeLabelEdit(ref cancelled));
            Console.WriteLine("After the handlers were removed, " + ran + " handlers ran");

            StandInControl chart = new StandInControl(typeof(IChartEvents));
            IChartEvents_Event chartEvents = ComEvents.Create<IChartEvents_Event>(chart);
            // This handler is a lambda kept in no variable, so it cannot be removed later and
            // stays advised.
            chartEvents.BeforeKeyPress += (int keyAscii, ref object useDefault) =>
            {
                Console.WriteLine("Chart BeforeKeyPress received key " + (char)keyAscii + " and sets UseDefault_ to false");
                useDefault = false;
            };
            object useDefaultBack = true;
            // 'Q' widens to int 81 for keyAscii, and the handler's (char) cast prints it as Q;
            // useDefaultBack goes from true to false.
            chart.Fire<IChartEvents>(sink => sink.BeforeKeyPress('Q', ref useDefaultBack));
            Console.WriteLine("The chart got back UseDefault_ " + useDefaultBack);
        }
    }
}
