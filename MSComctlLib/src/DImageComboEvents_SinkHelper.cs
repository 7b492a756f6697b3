/*
 * Receives DImageCombo event calls through its public methods and passes each one to the matching
 * delegate field, but only when that field is set. The constructor zeroes the cookie and nulls
 * every delegate, so a new instance ignores every event until delegates are assigned to it.
 * Arguments the events take by ref go back to the caller holding whatever the handler wrote into
 * them.
 */
namespace MSComctlLib
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class DImageComboEvents_SinkHelper
    {
        /// <summary>
        /// Registration cookie; the constructor sets it to 0 and it stays 0 until a caller stores a
        /// value in it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// All six arguments are by ref, so a handler's changes to Data, Effect, Button, Shift or
        /// the coordinates are visible to the caller when this method returns.
        /// </summary>
        public void OLEDragDrop(ref DataObject Data, ref int Effect, ref short Button, ref short Shift, ref float x, ref float y)
        {
            if (this.m_OLEDragDropDelegate != null)
            {
                this.m_OLEDragDropDelegate(ref Data, ref Effect, ref Button, ref Shift, ref x, ref y);
            }
        }

        /// <summary>
        /// OLEDragOver adds a seventh by-ref argument, state, which is forwarded in the same
        /// position.
        /// </summary>
        public void OLEDragOver(ref DataObject Data, ref int effect, ref short button, ref short shift, ref float x, ref float y, ref short state)
        {
            if (this.m_OLEDragOverDelegate != null)
            {
                this.m_OLEDragOverDelegate(ref Data, ref effect, ref button, ref shift, ref x, ref y, ref state);
            }
        }

        public void OLECompleteDrag(ref int Effect)
        {
            if (this.m_OLECompleteDragDelegate != null)
            {
                this.m_OLECompleteDragDelegate(ref Effect);
            }
        }

        public void OLESetData(ref DataObject Data, ref short DataFormat)
        {
            if (this.m_OLESetDataDelegate != null)
            {
                this.m_OLESetDataDelegate(ref Data, ref DataFormat);
            }
        }

        public void OLEGiveFeedback(ref int Effect, ref bool DefaultCursors)
        {
            if (this.m_OLEGiveFeedbackDelegate != null)
            {
                this.m_OLEGiveFeedbackDelegate(ref Effect, ref DefaultCursors);
            }
        }

        public void OLEStartDrag(ref DataObject Data, ref int AllowedEffects)
        {
            if (this.m_OLEStartDragDelegate != null)
            {
                this.m_OLEStartDragDelegate(ref Data, ref AllowedEffects);
            }
        }

        /// <summary>
        /// KeyAscii is by ref, so a value the handler writes into it is what the caller sees
        /// afterwards.
        /// </summary>
        public void KeyPress(ref short KeyAscii)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref KeyAscii);
            }
        }

        /// <summary>
        /// KeyUp and KeyDown take plain values, so changes a handler makes to KeyCode or Shift do
        /// not flow back.
        /// </summary>
        public void KeyUp(short KeyCode, short Shift)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(KeyCode, Shift);
            }
        }

        public void KeyDown(short KeyCode, short Shift)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(KeyCode, Shift);
            }
        }

        /// <summary>
        /// The events that take no arguments just invoke their delegate when one is set.
        /// </summary>
        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
            }
        }

        public void Dropdown()
        {
            if (this.m_DropdownDelegate != null)
            {
                this.m_DropdownDelegate();
            }
        }

        public void Change()
        {
            if (this.m_ChangeDelegate != null)
            {
                this.m_ChangeDelegate();
            }
        }

        /// <summary>
        /// Nulls each delegate and zeroes the cookie; with every delegate null, every event method
        /// above returns without doing anything.
        /// </summary>
        internal DImageComboEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OLEDragDropDelegate = null;
            this.m_OLEDragOverDelegate = null;
            this.m_OLECompleteDragDelegate = null;
            this.m_OLESetDataDelegate = null;
            this.m_OLEGiveFeedbackDelegate = null;
            this.m_OLEStartDragDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DropdownDelegate = null;
            this.m_ChangeDelegate = null;
        }
    }
}
