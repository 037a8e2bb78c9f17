/*
 * Extension methods that set up a DevExpress MemoEdit for text display: scrollbars, word wrap,
 * fixed-pitch fonts, padding, read-only mode and tab handling. Most write one editor property, but
 * SetTabStops sends the Win32 EM_SETTABSTOPS message to the inner text box, which reaches that box
 * through its window handle.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Drawing;
using Reflection = System.Reflection;
using System.Runtime.InteropServices;

namespace QUAMERA.HMES.DevExpressx {
    internal static class MemoEditx {

        /// <summary>
        /// Win32 message number for setting tab stops on an edit control, 0x00CB in hexadecimal.
        /// </summary>
        private const int EM_SETTABSTOPS = 203;

        /// <summary>
        /// Overload whose lParam is an int array, so the tab-stop values are marshaled as a pointer
        /// to the first element.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int[] lParam);

        public static void AcceptsTab(this MemoEdit memoEdit) {
            memoEdit.Properties.AcceptsTab = true;
        }

        public static void BothScrollbars(this MemoEdit memoEdit) {
            memoEdit.Properties.ScrollBars = ScrollBars.Both;
        }

        public static void ConsolasFont(this MemoEdit memoEdit) {
            // Size 14 is in pixels, not points, so the text height does not follow the screen's
            // DPI setting.
            Font font = new Font(
                new FontFamily("Consolas"),
                14.0f,
                FontStyle.Regular,
                GraphicsUnit.Pixel);
            memoEdit.Font = font;
        }

        public static void FixedFont(this MemoEdit memoEdit) {
            Font font = new Font(
                new FontFamily("Lucida Console"),
                12.0f,
                FontStyle.Regular,
                GraphicsUnit.Pixel);
            memoEdit.Font = font;
        }

        public static void NoBorder(this MemoEdit memoEdit) {
            memoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        }

        public static void NoScrollbars(this MemoEdit memoEdit) {
            memoEdit.Properties.ScrollBars = ScrollBars.None;
        }

        public static void NoWordWrap(this MemoEdit memoEdit) {
            memoEdit.Properties.WordWrap = false;
        }

        public static void Padding(this MemoEdit memoEdit, Int32 iLeft, Int32 iTop, Int32 iRight, Int32 iBottom) {
            memoEdit.Properties.MaskBoxPadding = new Padding(iLeft, iTop, iRight, iBottom);
        }

        public static void ReadOnly(this MemoEdit memoEdit) {
            memoEdit.Properties.ReadOnly = true;
        }

        public static void ReadOnly(this MemoEdit memoEdit, bool nUseReadOnlyAppearance) {
            // Sets read-only and the read-only look in one call; the one-argument overload leaves
            // UseReadOnlyAppearance as it was.
            memoEdit.Properties.ReadOnly = true;
            memoEdit.Properties.UseReadOnlyAppearance = nUseReadOnlyAppearance;
        }

        public static void ReadOnlyAppearance(this MemoEdit memoEdit, bool nUseReadOnlyAppearance) {
            memoEdit.Properties.UseReadOnlyAppearance = nUseReadOnlyAppearance;
        }

        public static void SetTabStops(this MemoEdit memoEdit, int iPixels) {
            // wParam 1 with a one-element array gives evenly spaced tab stops at that interval,
            // which Windows reads in dialog template units; reading MaskBox.Handle creates the
            // handle if it does not exist yet.
            SendMessage(memoEdit.MaskBox.Handle, EM_SETTABSTOPS, 1, new int[] { iPixels });
        }

    } // End of class

} // End of namespace
