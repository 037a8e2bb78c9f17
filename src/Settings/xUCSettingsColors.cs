/*
 * Lets the user edit the application's interface colors on a working copy, then write them back
 * only when saving. SheetInitialize copies the shared Colors.InterfaceColors into
 * m_cInterfaceColors and fills the controls; SheetSettingsSave copies the working copy back. The
 * group combo picks which list of colors is shown, the list picks one color, and the color picker
 * and the red, green and blue spin editors change that color. Every change repaints two small
 * preview panels that draw sample grids in the current colors. The m_nDoBlockEvents flag stops
 * control updates made in code from re-entering the handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.Settings
{
    internal class xUCSettingsColors : XtraUserControl
    {
        #region Modular Variables

        /// <summary>
        /// Re-entrancy guard: set while code itself changes the combo, list or spin values, so
        /// their change handlers return early instead of writing those values back into the working
        /// colors.
        /// </summary>
        bool m_nDoBlockEvents;

        /// <summary>
        /// Working copy that all edits, resets and previews use; the shared colors stay unchanged
        /// until SheetSettingsSave.
        /// </summary>
        InterfaceColors m_cInterfaceColors = new InterfaceColors();

        #endregion

        #region Construction

        /// <summary>
        /// Only builds the child controls; SheetInitialize must run before use to load the colors
        /// and fill the group and color lists.
        /// </summary>
        public xUCSettingsColors()
        {
            InitializeComponent();
        }

        #endregion

        #region Sheet Methods

        public void SheetInitialize()
        {
            // Setting the combo's SelectedIndex and the spin values below raises change events;
            // with the flag set, those handlers return at once.
            m_nDoBlockEvents = true;

            // Sheet Labels.

            LabelControlx.FontBold(labelControlColorsTitle);

            // Sheet Controls.

            m_cInterfaceColors.Copy(Colors.InterfaceColors);

            // Colors Sheet.

            ComboBoxEditx.DisableTextEditor(comboBoxEditColorsGroup);
            // The combo index is cast straight to InterfaceColors.Group elsewhere, so GroupList
            // must be in the same order as the Group members.
            this.comboBoxEditColorsGroup.Properties.Items.AddRange(InterfaceColors.GroupList);
            this.comboBoxEditColorsGroup.SelectedIndex = 0;
            // Must run before SetColorsControls, which reads the list's SelectedIndex to find the
            // color to show.
            this.SetColorsGroupList();

            SpinEditx.FiringModeDefault(spinEditColorsRed);
            SpinEditx.MaskNumericDecimal(spinEditColorsRed);
            // The 0..255 range matches one color channel and keeps the (byte) casts in the spin
            // handlers from overflowing.
            SpinEditx.MinimumMaximum(spinEditColorsRed, 0, 255);

            SpinEditx.FiringModeDefault(spinEditColorsGreen);
            SpinEditx.MaskNumericDecimal(spinEditColorsGreen);
            SpinEditx.MinimumMaximum(spinEditColorsGreen, 0, 255);

            SpinEditx.FiringModeDefault(spinEditColorsBlue);
            SpinEditx.MaskNumericDecimal(spinEditColorsBlue);
            SpinEditx.MinimumMaximum(spinEditColorsBlue, 0, 255);

            this.SetColorsControls();
            this.doublebufferPanelColorsViewerPreview.Invalidate();
            this.doublebufferPanelColorsViewportPreview.Invalidate();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Copies the whole working set back, including resets; closing without this call discards
        /// the edits.
        /// </summary>
        public void SheetSettingsSave()
        {
            // Colors Sheet.

            Colors.InterfaceColors.Copy(m_cInterfaceColors);
        }

        #endregion

        #region Colors Sheet

        /// <summary>
        /// A new group needs a new color list. The first color of that group is then selected and
        /// loaded into the picker and spins.
        /// </summary>
        private void comboBoxEditColorsGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            /*
             * Block events.
             */
            m_nDoBlockEvents = true;

            // With the flag set, selecting index 0 in the refilled list does not trigger the list
            // handler.
            this.SetColorsGroupList();
            this.SetColorsControls();

            /*
             * Unblock events.
             */
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Loads the newly selected color into the editors. Blocking stops the spin updates from
        /// writing back into the colors.
        /// </summary>
        private void listBoxControlColorsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            /*
             * Block events.
             */
            m_nDoBlockEvents = true;

            this.SetColorsControls();

            /*
             * Unblock events.
             */
            m_nDoBlockEvents = false;
        }

        private void colorEditColorsBrowse_ColorChanged(object sender, EventArgs e)
        {
            // Stores the picked color first, then syncs the spin editors to it.
            // SetSelectedInterfaceColor also repaints the previews.
            this.SetSelectedInterfaceColor(colorEditColorsBrowse.Color);
            this.SetColorsControls();
        }

        private void spinEditColorsRed_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            /*
             * Block events.
             */
            m_nDoBlockEvents = true;

            // Starts from the stored color so that green and blue keep their values. Example:
            // stored (10,20,30) and red spin 200 give (200,20,30).
            Color colorColor = this.GetSelectedInterfaceColor();

            colorColor = Colorx.SetColorComponentR(colorColor, (byte)this.spinEditColorsRed.Value);

            this.SetSelectedInterfaceColor(colorColor);
            this.SetColorsControls();

            /*
             * Unblock events.
             */
            m_nDoBlockEvents = false;
        }

        private void spinEditColorsGreen_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            /*
             * Block events.
             */
            m_nDoBlockEvents = true;

            Color colorColor = this.GetSelectedInterfaceColor();

            colorColor = Colorx.SetColorComponentG(colorColor, (byte)this.spinEditColorsGreen.Value);

            this.SetSelectedInterfaceColor(colorColor);
            this.SetColorsControls();

            /*
             * Unblock events.
             */
            m_nDoBlockEvents = false;
        }

        private void spinEditColorsBlue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;

            /*
             * Block events.
             */
            m_nDoBlockEvents = true;

            Color colorColor = this.GetSelectedInterfaceColor();

            colorColor = Colorx.SetColorComponentB(colorColor, (byte)this.spinEditColorsBlue.Value);

            this.SetSelectedInterfaceColor(colorColor);
            this.SetColorsControls();

            /*
             * Unblock events.
             */
            m_nDoBlockEvents = false;
        }

        private void simpleButtonColorsReset_Click(object sender, EventArgs e)
        {
            int nGroup = this.comboBoxEditColorsGroup.SelectedIndex;
            int nItem = this.listBoxControlColorsList.SelectedIndex;

            // Resets only the selected color; the previews are repainted because SetColorsControls
            // does not repaint them.
            this.m_cInterfaceColors.ResetColor((InterfaceColors.Group)nGroup, nItem);
            this.SetColorsControls();
            this.doublebufferPanelColorsViewerPreview.Invalidate();
            this.doublebufferPanelColorsViewportPreview.Invalidate();
        }

        private void simpleButtonColorsResetGroup_Click(object sender, EventArgs e)
        {
            int nGroup = this.comboBoxEditColorsGroup.SelectedIndex;

            // Resets every color of the group shown in the combo, leaving the list selection as it
            // is.
            this.m_cInterfaceColors.ResetGroup((InterfaceColors.Group)nGroup);
            this.SetColorsControls();
            this.doublebufferPanelColorsViewerPreview.Invalidate();
            this.doublebufferPanelColorsViewportPreview.Invalidate();
        }

        private void simpleButtonColorsResetAll_Click(object sender, EventArgs e)
        {
            // Restores defaults for all groups in the working copy only; nothing is saved until
            // SheetSettingsSave.
            this.m_cInterfaceColors.Defaults();
            this.SetColorsControls();
            this.doublebufferPanelColorsViewerPreview.Invalidate();
            this.doublebufferPanelColorsViewportPreview.Invalidate();
        }

        private void doublebufferPanelColorsViewerPreview_Paint(object sender, PaintEventArgs e)
        {
            Pen penGrid;

            int nX;
            int nY;
            // For the 128 by 80 designer size, the border is drawn at 0,0 with size 127,79 and so
            // covers pixel columns 0 to 127 and rows 0 to 79.
            int nWidth = (doublebufferPanelColorsViewerPreview.ClientSize.Width - 1);     // Exclude width of border pen.
            int nHeight = (doublebufferPanelColorsViewerPreview.ClientSize.Height - 1);   // Exclude height of border pen.

            // Background.

            e.Graphics.Clear(m_cInterfaceColors.GetColor(InterfaceColors.Viewer.Background));

            // Border.

            e.Graphics.DrawRectangle(Pens.Black, 0, 0, nWidth, nHeight);

            // After this step the grid lines end at 126 and 78, just inside the right and bottom
            // border lines.
            nWidth--;     // Exclude width of border pen.
            nHeight--;    // Exclude height of border pen.

            // Grid.

            using (penGrid = new Pen(this.m_cInterfaceColors.GetColor(InterfaceColors.Viewer.Grid)))
            {
                // Seven horizontal lines at y = 10, 20 … 70; each starts at x = 1 so the left
                // border stays black.
                for (nY = 10; nY <= 70; nY += 10)
                {
                    e.Graphics.DrawLine(penGrid, 1, nY, nWidth, nY);
                }

                // Thirteen vertical lines at x = 3, 13 … 123, spaced 10 pixels like the rows.
                for (nX = 3; nX <= 123; nX += 10)
                {
                    e.Graphics.DrawLine(penGrid, nX, 1, nX, nHeight);
                }
            }
        }

        /// <summary>
        /// Draws the same 10-pixel grid as the viewer preview in three passes with one pen: minor
        /// lines, then major lines, then origin lines. Its color is changed between passes, so each
        /// later pass paints over crossings from the earlier ones.
        /// </summary>
        private void doublebufferPanelColorsViewportPreview_Paint(object sender, PaintEventArgs e)
        {
            Pen penGrid;

            int nWidth = (doublebufferPanelColorsViewportPreview.ClientSize.Width - 1);    // Exclude width of border pen.
            int nHeight = (doublebufferPanelColorsViewportPreview.ClientSize.Height - 1);  // Exclude height of border pen.

            // Background.

            e.Graphics.Clear(m_cInterfaceColors.GetColor(InterfaceColors.Viewport.Background));

            // Border.

            e.Graphics.DrawRectangle(Pens.Black, 0, 0, nWidth, nHeight);

            nWidth--;    // Exclude width of border pen.
            nHeight--;   // Exclude height of border pen.

            // Grid.

            using (penGrid = new Pen(this.m_cInterfaceColors.GetColor(InterfaceColors.Viewport.Grid)))
            {
                // Minor lines: every 10-pixel position except those used for major or origin
                // lines.
                e.Graphics.DrawLine(penGrid, 1, 20, nWidth, 20);
                e.Graphics.DrawLine(penGrid, 1, 30, nWidth, 30);
                e.Graphics.DrawLine(penGrid, 1, 50, nWidth, 50);
                e.Graphics.DrawLine(penGrid, 1, 60, nWidth, 60);
                e.Graphics.DrawLine(penGrid, 13, 1, 13, nHeight);
                e.Graphics.DrawLine(penGrid, 23, 1, 23, nHeight);
                e.Graphics.DrawLine(penGrid, 43, 1, 43, nHeight);
                e.Graphics.DrawLine(penGrid, 53, 1, 53, nHeight);
                e.Graphics.DrawLine(penGrid, 73, 1, 73, nHeight);
                e.Graphics.DrawLine(penGrid, 83, 1, 83, nHeight);
                e.Graphics.DrawLine(penGrid, 103, 1, 103, nHeight);
                e.Graphics.DrawLine(penGrid, 113, 1, 113, nHeight);

                penGrid.Color = this.m_cInterfaceColors.GetColor(InterfaceColors.Viewport.GridMajorLines);

                // Major lines fall every 30 pixels from the origin: rows 10 and 70, columns 3, 33,
                // 93 and 123.
                e.Graphics.DrawLine(penGrid, 1, 10, nWidth, 10);
                e.Graphics.DrawLine(penGrid, 1, 70, nWidth, 70);
                e.Graphics.DrawLine(penGrid, 3, 1, 3, nHeight);
                e.Graphics.DrawLine(penGrid, 33, 1, 33, nHeight);
                e.Graphics.DrawLine(penGrid, 93, 1, 93, nHeight);
                e.Graphics.DrawLine(penGrid, 123, 1, 123, nHeight);

                penGrid.Color = this.m_cInterfaceColors.GetColor(InterfaceColors.Viewport.GridOriginLines);

                // Origin lines at y = 40 and x = 63, near the middle of the 128 by 80 panel.
                e.Graphics.DrawLine(penGrid, 1, 40, nWidth, 40);
                e.Graphics.DrawLine(penGrid, 63, 1, 63, nHeight);
            }
        }

        #endregion

        #region Colors Context Help

        /// <summary>
        /// Each help handler shows its resource text as a popup at the mouse position, anchored to
        /// the control that asked for help.
        /// </summary>
        private void comboBoxEditColorsGroup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditColorsGroup, Resources.zUCSettingsColors_ContextHelp_Colors_Group, Cursor.Position);
        }

        private void listBoxControlColorsList_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.listBoxControlColorsList, Resources.zUCSettingsColors_ContextHelp_Colors_List, Cursor.Position);
        }

        private void colorEditColorsBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.colorEditColorsBrowse, Resources.zUCSettingsColors_ContextHelp_Colors_Browse, Cursor.Position);
        }

        private void spinEditColorsRed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditColorsRed, Resources.zUCSettingsColors_ContextHelp_Colors_Red, Cursor.Position);
        }

        private void spinEditColorsGreen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditColorsGreen, Resources.zUCSettingsColors_ContextHelp_Colors_Green, Cursor.Position);
        }

        private void spinEditColorsBlue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditColorsBlue, Resources.zUCSettingsColors_ContextHelp_Colors_Blue, Cursor.Position);
        }

        private void simpleButtonColorsReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonColorsReset, Resources.zUCSettingsColors_ContextHelp_Colors_Reset, Cursor.Position);
        }

        private void simpleButtonColorsResetGroup_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonColorsResetGroup, Resources.zUCSettingsColors_ContextHelp_Colors_ResetGroup, Cursor.Position);
        }

        private void simpleButtonColorsResetAll_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonColorsResetAll, Resources.zUCSettingsColors_ContextHelp_Colors_ResetAll, Cursor.Position);
        }

        #endregion

        #region Colors Helpers

        /// <summary>
        /// Looks up the color by the combo index (group) and list index (item within the group).
        /// Both selections must be valid when this runs.
        /// </summary>
        private Color GetSelectedInterfaceColor()
        {
            int nGroup = this.comboBoxEditColorsGroup.SelectedIndex;
            int nItem = this.listBoxControlColorsList.SelectedIndex;

            return (this.m_cInterfaceColors.GetColor((InterfaceColors.Group)nGroup, nItem));
        }

        /// <summary>
        /// Writes into the working copy and repaints both previews, so every caller sees the change
        /// without invalidating panels itself.
        /// </summary>
        private void SetSelectedInterfaceColor(Color colorColor)
        {
            int nGroup = this.comboBoxEditColorsGroup.SelectedIndex;
            int nItem = this.listBoxControlColorsList.SelectedIndex;

            this.m_cInterfaceColors.SetColor((InterfaceColors.Group)nGroup, nItem, colorColor);
            this.doublebufferPanelColorsViewerPreview.Invalidate();
            this.doublebufferPanelColorsViewportPreview.Invalidate();
        }

        /// <summary>
        /// Pushes the selected color into the picker and the three spins. Callers set
        /// m_nDoBlockEvents first, so the resulting spin events are ignored.
        /// </summary>
        private void SetColorsControls()
        {
            int nGroup = this.comboBoxEditColorsGroup.SelectedIndex;
            int nItem = this.listBoxControlColorsList.SelectedIndex;
            Color colorColor = this.m_cInterfaceColors.GetColor((InterfaceColors.Group)nGroup, nItem);

            this.colorEditColorsBrowse.Color = colorColor;
            this.spinEditColorsRed.Value = colorColor.R;
            this.spinEditColorsGreen.Value = colorColor.G;
            this.spinEditColorsBlue.Value = colorColor.B;
		}

		/// <summary>
		/// Rebuilds the list for the current group and selects the first entry, so the item index
		/// used by later lookups is never left at the previous group's value.
		/// </summary>
		private void SetColorsGroupList()
        {
            int nGroup = this.comboBoxEditColorsGroup.SelectedIndex;

            this.listBoxControlColorsList.Items.Clear();
            this.listBoxControlColorsList.Items.AddRange(this.m_cInterfaceColors.GetGroupColorList((InterfaceColors.Group)nGroup));
            this.listBoxControlColorsList.SelectedIndex = 0;
        }

        #endregion

        #region User Control Designer

        /// <summary>
        /// Disposes the designer container when disposing managed resources, then lets the base
        /// class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the child controls and wires every change, click, paint and help
        /// handler used above. Both preview panels are 128 by 80, the size the paint offsets are
        /// laid out for.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlColorsViewportPreview = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorsViewerPreview = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorsGroup = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorsBlue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorsGreen = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorsRed = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColorsGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.listBoxControlColorsList = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonColorsReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonColorsResetGroup = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonColorsResetAll = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditColorsRed = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditColorsGreen = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditColorsBlue = new DevExpress.XtraEditors.SpinEdit();
            this.colorEditColorsBrowse = new DevExpress.XtraEditors.ColorEdit();
            this.doublebufferPanelColorsViewportPreview = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
            this.doublebufferPanelColorsViewerPreview = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
            this.separatorControlColors = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlColorsTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorsGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlColorsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColorsRed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColorsGreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColorsBlue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditColorsBrowse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlColors)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlColorsViewportPreview
            // 
            this.labelControlColorsViewportPreview.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsViewportPreview.Location = new System.Drawing.Point(210, 260);
            this.labelControlColorsViewportPreview.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlColorsViewportPreview.Name = "labelControlColorsViewportPreview";
            this.labelControlColorsViewportPreview.Size = new System.Drawing.Size(110, 15);
            this.labelControlColorsViewportPreview.TabIndex = 17;
            this.labelControlColorsViewportPreview.Text = "3D Viewport preview:";
            // 
            // labelControlColorsViewerPreview
            // 
            this.labelControlColorsViewerPreview.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsViewerPreview.Location = new System.Drawing.Point(70, 260);
            this.labelControlColorsViewerPreview.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.labelControlColorsViewerPreview.Name = "labelControlColorsViewerPreview";
            this.labelControlColorsViewerPreview.Size = new System.Drawing.Size(110, 15);
            this.labelControlColorsViewerPreview.TabIndex = 15;
            this.labelControlColorsViewerPreview.Text = "2D Viewer preview:";
            // 
            // labelControlColorsGroup
            // 
            this.labelControlColorsGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsGroup.Location = new System.Drawing.Point(12, 38);
            this.labelControlColorsGroup.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlColorsGroup.Name = "labelControlColorsGroup";
            this.labelControlColorsGroup.Size = new System.Drawing.Size(52, 15);
            this.labelControlColorsGroup.TabIndex = 2;
            this.labelControlColorsGroup.Text = "Group:";
            // 
            // labelControlColorsBlue
            // 
            this.labelControlColorsBlue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsBlue.Location = new System.Drawing.Point(280, 145);
            this.labelControlColorsBlue.Name = "labelControlColorsBlue";
            this.labelControlColorsBlue.Size = new System.Drawing.Size(43, 15);
            this.labelControlColorsBlue.TabIndex = 11;
            this.labelControlColorsBlue.Text = "Blue:";
            // 
            // labelControlColorsGreen
            // 
            this.labelControlColorsGreen.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsGreen.Location = new System.Drawing.Point(280, 119);
            this.labelControlColorsGreen.Name = "labelControlColorsGreen";
            this.labelControlColorsGreen.Size = new System.Drawing.Size(43, 15);
            this.labelControlColorsGreen.TabIndex = 9;
            this.labelControlColorsGreen.Text = "Green:";
            // 
            // labelControlColorsRed
            // 
            this.labelControlColorsRed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsRed.Location = new System.Drawing.Point(280, 93);
            this.labelControlColorsRed.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelControlColorsRed.Name = "labelControlColorsRed";
            this.labelControlColorsRed.Size = new System.Drawing.Size(43, 15);
            this.labelControlColorsRed.TabIndex = 7;
            this.labelControlColorsRed.Text = "Red:";
            // 
            // comboBoxEditColorsGroup
            // 
            this.comboBoxEditColorsGroup.Location = new System.Drawing.Point(70, 36);
            this.comboBoxEditColorsGroup.Name = "comboBoxEditColorsGroup";
            this.comboBoxEditColorsGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorsGroup.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditColorsGroup.TabIndex = 3;
            this.comboBoxEditColorsGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditColorsGroup_SelectedIndexChanged);
            this.comboBoxEditColorsGroup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorsGroup_HelpRequested);
            // 
            // listBoxControlColorsList
            // 
            this.listBoxControlColorsList.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxControlColorsList.Location = new System.Drawing.Point(70, 62);
            this.listBoxControlColorsList.Name = "listBoxControlColorsList";
            this.listBoxControlColorsList.Size = new System.Drawing.Size(204, 121);
            this.listBoxControlColorsList.TabIndex = 4;
            this.listBoxControlColorsList.SelectedIndexChanged += new System.EventHandler(this.listBoxControlColorsList_SelectedIndexChanged);
            this.listBoxControlColorsList.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.listBoxControlColorsList_HelpRequested);
            // 
            // simpleButtonColorsReset
            // 
            this.simpleButtonColorsReset.Location = new System.Drawing.Point(335, 62);
            this.simpleButtonColorsReset.Name = "simpleButtonColorsReset";
            this.simpleButtonColorsReset.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonColorsReset.TabIndex = 6;
            this.simpleButtonColorsReset.Text = "Reset";
            this.simpleButtonColorsReset.Click += new System.EventHandler(this.simpleButtonColorsReset_Click);
            this.simpleButtonColorsReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonColorsReset_HelpRequested);
            // 
            // simpleButtonColorsResetGroup
            // 
            this.simpleButtonColorsResetGroup.Location = new System.Drawing.Point(70, 189);
            this.simpleButtonColorsResetGroup.Name = "simpleButtonColorsResetGroup";
            this.simpleButtonColorsResetGroup.Size = new System.Drawing.Size(99, 23);
            this.simpleButtonColorsResetGroup.TabIndex = 13;
            this.simpleButtonColorsResetGroup.Text = "Reset Group";
            this.simpleButtonColorsResetGroup.Click += new System.EventHandler(this.simpleButtonColorsResetGroup_Click);
            this.simpleButtonColorsResetGroup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonColorsResetGroup_HelpRequested);
            // 
            // simpleButtonColorsResetAll
            // 
            this.simpleButtonColorsResetAll.Location = new System.Drawing.Point(70, 218);
            this.simpleButtonColorsResetAll.Name = "simpleButtonColorsResetAll";
            this.simpleButtonColorsResetAll.Size = new System.Drawing.Size(99, 23);
            this.simpleButtonColorsResetAll.TabIndex = 14;
            this.simpleButtonColorsResetAll.Text = "Reset All";
            this.simpleButtonColorsResetAll.Click += new System.EventHandler(this.simpleButtonColorsResetAll_Click);
            this.simpleButtonColorsResetAll.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonColorsResetAll_HelpRequested);
            // 
            // spinEditColorsRed
            // 
            this.spinEditColorsRed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditColorsRed.Location = new System.Drawing.Point(335, 91);
            this.spinEditColorsRed.Name = "spinEditColorsRed";
            this.spinEditColorsRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditColorsRed.Size = new System.Drawing.Size(69, 20);
            this.spinEditColorsRed.TabIndex = 8;
            this.spinEditColorsRed.ValueChanged += new System.EventHandler(this.spinEditColorsRed_ValueChanged);
            this.spinEditColorsRed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditColorsRed_HelpRequested);
            // 
            // spinEditColorsGreen
            // 
            this.spinEditColorsGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditColorsGreen.Location = new System.Drawing.Point(335, 117);
            this.spinEditColorsGreen.Name = "spinEditColorsGreen";
            this.spinEditColorsGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditColorsGreen.Size = new System.Drawing.Size(69, 20);
            this.spinEditColorsGreen.TabIndex = 10;
            this.spinEditColorsGreen.ValueChanged += new System.EventHandler(this.spinEditColorsGreen_ValueChanged);
            this.spinEditColorsGreen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditColorsGreen_HelpRequested);
            // 
            // spinEditColorsBlue
            // 
            this.spinEditColorsBlue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditColorsBlue.Location = new System.Drawing.Point(335, 143);
            this.spinEditColorsBlue.Name = "spinEditColorsBlue";
            this.spinEditColorsBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditColorsBlue.Size = new System.Drawing.Size(69, 20);
            this.spinEditColorsBlue.TabIndex = 12;
            this.spinEditColorsBlue.ValueChanged += new System.EventHandler(this.spinEditColorsBlue_ValueChanged);
            this.spinEditColorsBlue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditColorsBlue_HelpRequested);
            // 
            // colorEditColorsBrowse
            // 
            this.colorEditColorsBrowse.EditValue = System.Drawing.Color.Empty;
            this.colorEditColorsBrowse.Location = new System.Drawing.Point(280, 62);
            this.colorEditColorsBrowse.Name = "colorEditColorsBrowse";
            this.colorEditColorsBrowse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditColorsBrowse.Size = new System.Drawing.Size(49, 20);
            this.colorEditColorsBrowse.TabIndex = 5;
            this.colorEditColorsBrowse.ColorChanged += new System.EventHandler(this.colorEditColorsBrowse_ColorChanged);
            this.colorEditColorsBrowse.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.colorEditColorsBrowse_HelpRequested);
            // 
            // doublebufferPanelColorsViewportPreview
            // 
            this.doublebufferPanelColorsViewportPreview.Location = new System.Drawing.Point(210, 279);
            this.doublebufferPanelColorsViewportPreview.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.doublebufferPanelColorsViewportPreview.Name = "doublebufferPanelColorsViewportPreview";
            this.doublebufferPanelColorsViewportPreview.Size = new System.Drawing.Size(128, 80);
            this.doublebufferPanelColorsViewportPreview.TabIndex = 18;
            this.doublebufferPanelColorsViewportPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelColorsViewportPreview_Paint);
            // 
            // doublebufferPanelColorsViewerPreview
            // 
            this.doublebufferPanelColorsViewerPreview.Location = new System.Drawing.Point(70, 279);
            this.doublebufferPanelColorsViewerPreview.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.doublebufferPanelColorsViewerPreview.Name = "doublebufferPanelColorsViewerPreview";
            this.doublebufferPanelColorsViewerPreview.Size = new System.Drawing.Size(128, 80);
            this.doublebufferPanelColorsViewerPreview.TabIndex = 16;
            this.doublebufferPanelColorsViewerPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelColorsViewerPreview_Paint);
            // 
            // separatorControlColors
            // 
            this.separatorControlColors.Location = new System.Drawing.Point(90, 12);
            this.separatorControlColors.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlColors.Name = "separatorControlColors";
            this.separatorControlColors.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlColors.Size = new System.Drawing.Size(330, 15);
            this.separatorControlColors.TabIndex = 1;
            // 
            // labelControlColorsTitle
            // 
            this.labelControlColorsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorsTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlColorsTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlColorsTitle.Name = "labelControlColorsTitle";
            this.labelControlColorsTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlColorsTitle.TabIndex = 0;
            this.labelControlColorsTitle.Text = "Colors";
            // 
            // xUCSettingsColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlColorsTitle);
            this.Controls.Add(this.separatorControlColors);
            this.Controls.Add(this.colorEditColorsBrowse);
            this.Controls.Add(this.spinEditColorsBlue);
            this.Controls.Add(this.spinEditColorsGreen);
            this.Controls.Add(this.spinEditColorsRed);
            this.Controls.Add(this.simpleButtonColorsResetAll);
            this.Controls.Add(this.simpleButtonColorsResetGroup);
            this.Controls.Add(this.simpleButtonColorsReset);
            this.Controls.Add(this.listBoxControlColorsList);
            this.Controls.Add(this.comboBoxEditColorsGroup);
            this.Controls.Add(this.doublebufferPanelColorsViewportPreview);
            this.Controls.Add(this.doublebufferPanelColorsViewerPreview);
            this.Controls.Add(this.labelControlColorsViewportPreview);
            this.Controls.Add(this.labelControlColorsViewerPreview);
            this.Controls.Add(this.labelControlColorsGroup);
            this.Controls.Add(this.labelControlColorsBlue);
            this.Controls.Add(this.labelControlColorsGreen);
            this.Controls.Add(this.labelControlColorsRed);
            this.Name = "xUCSettingsColors";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorsGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlColorsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColorsRed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColorsGreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColorsBlue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditColorsBrowse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlColors)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelColorsViewportPreview;
        private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelColorsViewerPreview;
        private DevExpress.XtraEditors.LabelControl labelControlColorsViewportPreview;
        private DevExpress.XtraEditors.LabelControl labelControlColorsViewerPreview;
        private DevExpress.XtraEditors.LabelControl labelControlColorsGroup;
        private DevExpress.XtraEditors.LabelControl labelControlColorsBlue;
        private DevExpress.XtraEditors.LabelControl labelControlColorsGreen;
        private DevExpress.XtraEditors.LabelControl labelControlColorsRed;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorsGroup;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlColorsList;
        private DevExpress.XtraEditors.SimpleButton simpleButtonColorsReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonColorsResetGroup;
        private DevExpress.XtraEditors.SimpleButton simpleButtonColorsResetAll;
        private DevExpress.XtraEditors.SpinEdit spinEditColorsRed;
        private DevExpress.XtraEditors.SpinEdit spinEditColorsGreen;
        private DevExpress.XtraEditors.SpinEdit spinEditColorsBlue;
        private DevExpress.XtraEditors.ColorEdit colorEditColorsBrowse;
        private DevExpress.XtraEditors.SeparatorControl separatorControlColors;
        private DevExpress.XtraEditors.LabelControl labelControlColorsTitle;
    }
}
