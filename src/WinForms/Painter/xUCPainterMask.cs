/*
 * Hosts a PainterMaskControl together with a toolbar that sets its brush color, size, blend, zoom
 * mode and pointer mode. The owner calls Initialize once with the mask dimensions. Initialize sets
 * up the toolbar editors, initializes the painter, and then pushes the default brush and zoom
 * values to it. After that, each toolbar handler forwards its editor's value to the painter, and
 * the shared m_nDoBlockEvents flag mutes the handlers whenever the code changes editor values
 * itself. DrawContents and ResizeChildren pass redraw and layout on to the painter, and mouse
 * movement over the painter refreshes the coordinate label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.Utils.Drawing;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.WinForms.Painter
{
    internal partial class xUCPainterMask : XtraUserControl
    {
        /// <summary>
        /// While true, every ValueChanged and CheckedChanged handler below returns at once, so
        /// values set by code do not reach the painter a second time. It stays true for the whole
        /// of Initialize and for the body of each color preset handler.
        /// </summary>
        bool m_nDoBlockEvents;

        public xUCPainterMask()
        {
            InitializeComponent();
        }

        //------------------------------

        public void Initialize(int iWidth, int iLength)
        {
            // Blocking from the first step means that setting spin values and checking buttons
            // during setup only changes the editors. The painter gets its values explicitly near
            // the end.
            m_nDoBlockEvents = true;

            //------------------------------
            // CheckButtons Color
            SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditBrushColor, 2);

            // Brush color uses a 0 to 100 scale with two decimal places. The five preset buttons
            // map onto it as 0, 25, 50, 75 and 100.
            SpinEditx.MinimumMaximum(this.spinEditBrushColor, 0, 100);
            this.spinEditBrushColor.Value = 100;

            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushColorBlack, Resources.imgColorBlack);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushColorDarkGrey, Resources.imgColorDarkGrey);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushColorGrey, Resources.imgColorGrey);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushColorLightGrey, Resources.imgColorLightGrey);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushColorWhite, Resources.imgColorWhite);

            CheckButtonx.Group(this.checkButtonBrushColorBlack, 0);
            CheckButtonx.Group(this.checkButtonBrushColorDarkGrey, 0);
            CheckButtonx.Group(this.checkButtonBrushColorGrey, 0);
            CheckButtonx.Group(this.checkButtonBrushColorLightGrey, 0);
            CheckButtonx.Group(this.checkButtonBrushColorWhite, 0);

            // White is checked here, but Black replaces it after the painter is initialized. Both
            // changes happen while events are blocked.
            this.checkButtonBrushColorWhite.Checked = true;

            //------------------------------
            // CheckButtons Size
            SpinEditx.MaskNumericDecimal(this.spinEditBrushSize);

            SpinEditx.MinimumMaximum(this.spinEditBrushSize, 1, 500);
            this.spinEditBrushSize.Value = 50;

            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushShapeSquare, Resources.imgBrushShapeSquare);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonBrushShapeRound, Resources.imgBrushShapeRound);

            CheckButtonx.Group(this.checkButtonBrushShapeSquare, 1);
            CheckButtonx.Group(this.checkButtonBrushShapeRound, 1);

            //------------------------------
            // CheckButtons Blend
            SpinEditx.MaskNumericDecimal(this.spinEditBrushBlend);

            SpinEditx.MinimumMaximum(this.spinEditBrushBlend, 0, 100);
            this.spinEditBrushBlend.Value = 0;

            //------------------------------
            // CheckButtons Zoom
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonZoomToFit);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonZoom100);
            CheckButtonx.SetHotFlatButtonProperties(this.checkButtonPan);
            SimpleButtonx.SetHotFlatButtonProperties(this.simpleButtonUndo);

            // Only the two zoom buttons are given group 2. Pan is not passed to Group, and its
            // handler reads its own Checked state on its own.
            CheckButtonx.Group(this.checkButtonZoomToFit, 2);
            CheckButtonx.Group(this.checkButtonZoom100, 2);

            this.simpleButtonUndo.Enabled = false;

            // ButtonEdit
            SimpleButtonx.SetHotFlatButtonProperties(this.simpleButtonFileOpen, Resources.imgMenuFileOpen);
            SimpleButtonx.SetHotFlatButtonProperties(this.simpleButtonFileSave, Resources.imgMenuFileSave);
            ButtonEditx.AddButtonDisk(this.buttonEditFilespec);
            ButtonEditx.SetMaxLengthToFileSpecMaximum(this.buttonEditFilespec);

            //------------------------------
            this.painterMaskControlMain.Initialize(iWidth, iLength);

            // set to defaults (must go after Initialize)
            this.checkButtonBrushColorBlack.Checked = true;
            // Events are still blocked here, so these defaults change only the buttons. The
            // painter is given the matching brush and zoom values directly below.
            this.checkButtonBrushShapeSquare.Checked = true;
            this.checkButtonZoomToFit.Checked = true;
            // The spin value drops from 100 to 0 so that it agrees with the Black preset.
            // BrushColor is set explicitly because the spin's ValueChanged handler is still
            // blocked.
            this.spinEditBrushColor.Value = 0;
            painterMaskControlMain.BrushColor = 0;
            painterMaskControlMain.BrushSize = (int)this.spinEditBrushSize.Value;
            painterMaskControlMain.BrushBlend = (int)this.spinEditBrushBlend.Value;
            painterMaskControlMain.ZoomMode = PainterMaskControl.EZoomMode.ZoomToFit;

            //------------------------------
            m_nDoBlockEvents = false;
        }

        //------------------------------

        public void DrawContents()
        {
            painterMaskControlMain.DrawControl();
        }

        //------------------------------

        public void ResizeChildren()
        {
            // The width leaves the painter's right margin plus 9 extra pixels. For example, with a
            // client width of 850, Left 15 and Margin.Right 15, the width is 850 - 15 - 15 - 9 =
            // 811. The height with a client height of 640, Top 80 and Margin.Bottom 15 is 545.
            painterMaskControlMain.Width = ClientSize.Width - painterMaskControlMain.Left - painterMaskControlMain.Margin.Right - 9;
            painterMaskControlMain.Height = ClientSize.Height - painterMaskControlMain.Top - painterMaskControlMain.Margin.Bottom;

            // Runs after the new Width and Height are assigned, so the painter works from its
            // updated size.
            painterMaskControlMain.ResizeControl();
        }

        //------------------------------
        // CheckButtons color
        private void spinEditBrushColor_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            // A typed color goes straight to the painter; the preset buttons are left untouched,
            // so a checked preset can differ from the spin value. Two decimal places pass through,
            // for example 37.25 becomes 37.25f.
            painterMaskControlMain.BrushColor = (float)this.spinEditBrushColor.Value;
        }

        // Black
        private void checkButtonBrushColorBlack_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            // Only the button that becomes checked acts; the unchecked side of a toggle is
            // ignored.
            if (!this.checkButtonBrushColorBlack.Checked) return;
            // Blocking here stops the spin assignment below from re-entering
            // spinEditBrushColor_ValueChanged, so BrushColor is set once, directly, with the
            // preset value.
            m_nDoBlockEvents = true;

            this.spinEditBrushColor.Value = 0;
            painterMaskControlMain.BrushColor = 0;

            m_nDoBlockEvents = false;
        }

        // Dark Grey
        private void checkButtonBrushColorDarkGrey_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            if (!this.checkButtonBrushColorDarkGrey.Checked) return;
            m_nDoBlockEvents = true;

            this.spinEditBrushColor.Value = 25;
            painterMaskControlMain.BrushColor = 25;

            m_nDoBlockEvents = false;
        }

        // Grey
        private void checkButtonBrushColorGrey_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            if (!this.checkButtonBrushColorGrey.Checked) return;
            m_nDoBlockEvents = true;

            this.spinEditBrushColor.Value = 50;
            painterMaskControlMain.BrushColor = 50;

            m_nDoBlockEvents = false;
        }

        // Light Grey
        private void checkButtonBrushColorLightGrey_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            if (!this.checkButtonBrushColorLightGrey.Checked) return;
            m_nDoBlockEvents = true;

            this.spinEditBrushColor.Value = 75;
            painterMaskControlMain.BrushColor = 75;

            m_nDoBlockEvents = false;
        }

        // White
        private void checkButtonBrushColorWhite_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            if (!this.checkButtonBrushColorWhite.Checked) return;
            m_nDoBlockEvents = true;

            this.spinEditBrushColor.Value = 100;
            painterMaskControlMain.BrushColor = 100;

            m_nDoBlockEvents = false;
        }

        //------------------------------
        // CheckButtons size
        private void spinEditBrushSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            // The (int) cast drops any fraction, so 12.7 would become 12.
            painterMaskControlMain.BrushSize = (int)this.spinEditBrushSize.Value;
        }

        //------------------------------
        // CheckButtons blend
        private void spinEditBrushBlend_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            // The (int) cast drops any fraction of the blend value, as with brush size.
            painterMaskControlMain.BrushBlend = (int)this.spinEditBrushBlend.Value;
        }

        //------------------------------
        // CheckButtons zoom
        private void checkButtonZoomToFit_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            // Unchecking this button has no effect; the zoom mode changes only when a zoom button
            // becomes checked.
            if (this.checkButtonZoomToFit.Checked)
                painterMaskControlMain.ZoomMode = PainterMaskControl.EZoomMode.ZoomToFit;
        }

        private void checkButtonZoom100_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            if (this.checkButtonZoom100.Checked)
                painterMaskControlMain.ZoomMode = PainterMaskControl.EZoomMode.Zoom100;
        }

        //------------------------------
        // Pan-mode
        private void checkButtonPan_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the zoom buttons, both states matter here: checked selects PointerPan, and
            // unchecked returns to PointerDefault.
            if (m_nDoBlockEvents) return;

            // Pan-mode active
            if (this.checkButtonPan.Checked)
                painterMaskControlMain.PointerMode = PainterMaskControl.EPointerMode.PointerPan;
            else
                painterMaskControlMain.PointerMode = PainterMaskControl.EPointerMode.PointerDefault;
        }

        //------------------------------
        private void simpleButtonUndo_Click(object sender, EventArgs e)
        {

        }

        private void painterMaskControlMain_MouseMove(object sender, MouseEventArgs e)
        {
            // This handler is not gated by m_nDoBlockEvents. It shows the painter's
            // MouseXCoordinate and MouseYCoordinate, not e.X and e.Y.
            this.labelControlMouseXY.Text = "X: " + painterMaskControlMain.MouseXCoordinate.ToString() + " Y: " + painterMaskControlMain.MouseYCoordinate.ToString();
        }
    }
}
