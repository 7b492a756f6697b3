// Stand-in for the control's ByRef object, through which an OWC10 control passes a value by
// reference: whoever fires an event as the control makes one with the value that it sends, and
// reads Value back after the handlers have run.
namespace Stubs
{
    public sealed class StandInByRef : OWC10.ByRef
    {
        public StandInByRef(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }
}
