namespace OWC10
{
    /// <summary>
    /// The object through which the control passes a value by reference: a handler writes Value,
    /// and the control reads it back when the handler returns.
    /// </summary>
    public interface ByRef
    {
        object Value { get; set; }
    }

    /// <summary>
    /// COM objects that the controls hand to event handlers. The events only pass them on, so
    /// they carry no members.
    /// </summary>
    public interface ChChartDraw
    {
    }

    public interface Range
    {
    }

    public interface Worksheet
    {
    }

    public interface Hyperlink
    {
    }

    public enum PivotDataReasonEnum
    {
    }

    public enum PivotTableReasonEnum
    {
    }

    public enum PivotViewReasonEnum
    {
    }

    public enum NavButtonEnum
    {
    }
}
