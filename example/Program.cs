using System;
using MSComctlLib;
using Stubs;

namespace Example
{
    /// <summary>
    /// Subscribes to a TreeView's events as a caller does, through ITreeViewEvents_Event. The
    /// TreeView is the stand-in control from stubs/, which fires the events here.
    /// </summary>
    internal static class Program
    {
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
            treeView.Fire<ITreeViewEvents>(sink => sink.BeforeLabelEdit(ref cancelled));
            Console.WriteLine("The TreeView got back Cancel " + cancelled);

            events.NodeClick -= onNodeClick;
            events.BeforeLabelEdit -= onBeforeLabelEdit;
            cancelled = 0;
            int ran = treeView.Fire<ITreeViewEvents>(sink => sink.NodeClick(clicked))
                + treeView.Fire<ITreeViewEvents>(sink => sink.BeforeLabelEdit(ref cancelled));
            Console.WriteLine("After the handlers were removed, " + ran + " handlers ran");
        }
    }
}
