/*
 * Extension methods that add predefined buttons to a DevExpress ButtonEdit, set a button's tooltip
 * by index, make the editor read-only and cap its text length at fixed limits. The add methods
 * append to Properties.Buttons, so the order of calls decides the button order and the index
 * ButtonToolTip expects.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class ButtonEditx
    {
        public static void AddButtonDelete(this ButtonEdit buttonEdit)
        {
            EditorButton eButtonDelete = new EditorButton();
            // The Delete kind brings its own predefined picture, so no image is set.
            eButtonDelete.Kind = ButtonPredefines.Delete;

            buttonEdit.Properties.Buttons.Add(eButtonDelete);
        }

        public static void AddButtonDisk(this ButtonEdit buttonEdit)
        {
            EditorButton eButtonDisk = new EditorButton();
            // The Glyph kind shows the Image assigned here, taken from the project resources,
            // instead of a predefined picture.
            eButtonDisk.Kind = ButtonPredefines.Glyph;
            eButtonDisk.Image = Properties.Resources.imgButtonEditDisk;

            buttonEdit.Properties.Buttons.Add(eButtonDisk);
        }

        public static void AddButtonOK(this ButtonEdit buttonEdit)
        {
            buttonEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.OK));
        }

        public static void ButtonToolTip(this ButtonEdit buttonEdit, Int32 iButtonIndex, String zToolTipText)
        {
            // An index outside 0..Count-1 is ignored without an exception; for example, index 2 on
            // an editor with two buttons fails 2 > 1 and returns.
            if (iButtonIndex < 0)
            {
                return;
            }

            if (iButtonIndex > buttonEdit.Properties.Buttons.Count - 1)
            {
                return;
            }

            buttonEdit.Properties.Buttons[iButtonIndex].ToolTip = zToolTipText;
        }

        /// <summary>
        /// Use for displaying only fields
        /// </summary>
        public static void Readonly(this ButtonEdit buttonEdit)
        {
            buttonEdit.Properties.ReadOnly = true;
        }

        /// <summary>
        /// MaxLength limits how many characters can be typed; the four SetMaxLength methods differ
        /// only in the value they set.
        /// </summary>
        public static void SetMaxLengthToFileSpecMaximum(this ButtonEdit buttonEdit)
        {
            buttonEdit.Properties.MaxLength = 256;
        }

        public static void SetMaxLengthToPathMaximum(this ButtonEdit buttonEdit)
        {
            buttonEdit.Properties.MaxLength = 260;
        }

        public static void SetMaxLengthToPathNameMaximum(this ButtonEdit buttonEdit)
        {
            buttonEdit.Properties.MaxLength = 127;
        }

        public static void SetMaxLengthToPathSpecMaximum(this ButtonEdit buttonEdit)
        {
            buttonEdit.Properties.MaxLength = 255;
        }
    }
}
