namespace MSComctlLib
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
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

    /// <summary>
    /// Members take implicit values ccFlat = 0 and cc3D = 1. These integers cross COM to the control,
    /// so the member order must not change.
    /// </summary>
    [Guid("76B523C2-8579-11D1-B16A-00C0F0283628")]
    public enum AppearanceConstants
    {
        ccFlat,
        cc3D,
    }

    /// <summary>
    /// Implicit values are ccNone = 0 and ccFixedSingle = 1. They cross COM as integers, so the order
    /// must stay as is.
    /// </summary>
    [Guid("76B523C0-8579-11D1-B16A-00C0F0283628")]
    public enum BorderStyleConstants
    {
        ccNone,
        ccFixedSingle,
    }

    /// <summary>
    /// COM-imported class: instances are created through COM from the Guid, and calls go into the COM
    /// object rather than into managed bodies.
    /// </summary>
    [ComImport]
    [Guid("66833FEA-8583-11D1-B16A-00C0F0283628")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("_ObjectDefault")]
    public class ButtonClass : IButton, Button
    {
        /// <summary>
        /// DispId 1 selects the dispatch member this call reaches. UnmanagedType.Struct on an object
        /// marshals the tag as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1)]
        public virtual extern void let_Tag([In, MarshalAs(UnmanagedType.Struct)] object pvTag);
    }
}
