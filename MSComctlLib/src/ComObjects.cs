namespace MSComctlLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM objects that the controls hand to event handlers. The events only pass them on, so
    /// they carry no members beyond those that a line of this library calls.
    /// </summary>
    public interface DataObject
    {
    }

    public interface Node
    {
    }

    public interface Panel
    {
    }

    public interface ListItem
    {
    }

    public interface ColumnHeader
    {
    }

    public interface ButtonMenu
    {
    }

    /// <summary>
    /// The toolbar button's interface; ButtonClass implements its let_Tag.
    /// </summary>
    public interface IButton
    {
        void let_Tag([In, MarshalAs(UnmanagedType.Struct)] object pvTag);
    }

    public interface Button : IButton
    {
    }
}
