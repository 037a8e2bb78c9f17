/*
 * A settings sheet that copies grid-display and snap options between shared settings stores
 * (Viewer.ViewerGrid, Viewer.ViewerSnap, Grids, Snap) and its editors. The constructor only builds
 * the controls. SheetInitialize must run before the sheet is used, because it fills the scale
 * list, sets the spin-edit ranges and masks, and loads the current values. SheetSettingsSave
 * writes the edited values back and resets the home grid only when the default scale changed. Most
 * editors also have a help handler that shows a resource string in a popup at the cursor.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// User controls for grids snap settings
    /// </summary>
    internal class xUCSettingsGridSnap : XtraUserControl
    {
        #region Designer
        

        /// <summary>
        /// Unit suffix labels shown to the right of the two spin edits, sharing their vertical
        /// positions.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlSnapDegrees;
        private DevExpress.XtraEditors.LabelControl labelControlSnapPercentPercent;
        private DevExpress.XtraEditors.LabelControl labelControlSnapAngle;
        private DevExpress.XtraEditors.LabelControl labelControlSnapPercent;
        private DevExpress.XtraEditors.CheckEdit checkEditGrid2DDoShowGrid;
        private DevExpress.XtraEditors.CheckEdit checkEditGrid3DDoShowGrid;
        private DevExpress.XtraEditors.CheckEdit checkEditGrid3DDoColorOrigin;
        private DevExpress.XtraEditors.CheckEdit checkEditDoSnapGrid2D;
        private DevExpress.XtraEditors.CheckEdit checkEditDoSnapGrid3D;
        private DevExpress.XtraEditors.CheckEdit checkEditDoSnapAngle;
        private DevExpress.XtraEditors.SpinEdit spinEditSnapAngle;
        private DevExpress.XtraEditors.CheckEdit checkEditDoSnapPercent;
        private DevExpress.XtraEditors.SpinEdit spinEditSnapPercent;
        private DevExpress.XtraEditors.LabelControl labelControlGrid2DTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlGrid2D;
        private DevExpress.XtraEditors.LabelControl labelControlGrid3DTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlGrid3D;
        private DevExpress.XtraEditors.LabelControl labelControlSnapTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlSnap;
        private DevExpress.XtraEditors.LabelControl labelControlGrid3DDefaultScale;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGrid3DDefaultScale;

        #endregion


        //
        // Constructor
        //


        /// <summary>
        /// Create a user control
        /// </summary>
        public xUCSettingsGridSnap()
        {
            // The controls hold designer defaults here, including zero in both spin edits, until
            // SheetInitialize loads the real settings.
            InitializeComponent();
        }


        #region Settings sheet
        

        /// <summary>
        /// Initialize sheet
        /// </summary>
        public void SheetInitialize()
        {            
            // Section title fonts
            LabelControlx.FontBold(labelControlGrid2DTitle);
            LabelControlx.FontBold(labelControlGrid3DTitle);
            LabelControlx.FontBold(labelControlSnapTitle);

            // Ext. Grid settings
            checkEditGrid2DDoShowGrid.Checked = Viewer.ViewerGrid.Visible;
            // The combo index is cast directly to and from Grids.EGridDefaultScale, so the list
            // order must match the enum's numeric order. For example, an enum value of 2 selects
            // the third entry.
            ComboBoxEditx.AddRange(comboBoxEditGrid3DDefaultScale, Grids.GridDefaultScaleList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditGrid3DDefaultScale);   // must be AFTER AddRange
            comboBoxEditGrid3DDefaultScale.SelectedIndex = (int)Grids.DefaultScale;
            checkEditGrid3DDoShowGrid.Checked = Grids.HomeGrid.IsVisible;
            checkEditGrid3DDoColorOrigin.Checked = Grids.ColorOrigin;

            // Snap settings
            checkEditDoSnapGrid2D.Checked = Viewer.ViewerSnap.SelectionSnap;
            // The 2D snap box is backed by Viewer.ViewerSnap.SelectionSnap, while the 3D snap box
            // is backed by Snap.DoGridSnap, so the two settings live in separate stores.
            checkEditDoSnapGrid3D.Checked = Snap.DoGridSnap;
            checkEditDoSnapAngle.Checked = Snap.DoSnapAngle;

            // Snap angle
            SpinEditx.FiringModeDefault(spinEditSnapAngle);
            // The angle is shown with two decimals and limited to 1 through 360.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSnapAngle, 2);
            SpinEditx.MinimumMaximum(spinEditSnapAngle, 1, 360);
            // The range and mask are applied before the stored float is converted to decimal and
            // shown.
            spinEditSnapAngle.Value = (decimal)Snap.SnapAngle;

            // Snap percent
            checkEditDoSnapPercent.Checked = Snap.DoSnapPercent;
            SpinEditx.FiringModeDefault(spinEditSnapPercent);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSnapPercent, 2);
            // The percent is limited to 1 through 100, with the same two-decimal mask as the
            // angle.
            SpinEditx.MinimumMaximum(spinEditSnapPercent, 1, 100);
            spinEditSnapPercent.Value = (decimal)Snap.SnapPercent;
        }


        /// <summary>
        /// Save all settings
        /// </summary>
        public void SheetSettingsSave()
        {
            // Ext. Grid settings
            Viewer.ViewerGrid.Visible = checkEditGrid2DDoShowGrid.Checked;
            // This must be computed before the next line overwrites DefaultScale; otherwise the
            // comparison would always be false. For example, a stored value of 0 with combo index
            // 1 gives true, which triggers a reset.
            bool scaleChanged = Grids.DefaultScale != (Grids.EGridDefaultScale)comboBoxEditGrid3DDefaultScale.SelectedIndex;
            Grids.DefaultScale = (Grids.EGridDefaultScale)comboBoxEditGrid3DDefaultScale.SelectedIndex;
            // The home grid is reset only after the new default scale is stored.
            if (scaleChanged)
                Grids.HomeGrid.ResetProperties();
            // Visibility is written after ResetProperties, so the checkbox value is what remains
            // whatever the reset changes.
            Grids.HomeGrid.IsVisible = checkEditGrid3DDoShowGrid.Checked;
            Grids.ColorOrigin = checkEditGrid3DDoColorOrigin.Checked;

            // Snap settings
            Viewer.ViewerSnap.SelectionSnap = checkEditDoSnapGrid2D.Checked;
            Snap.DoGridSnap = checkEditDoSnapGrid3D.Checked;
            Snap.DoSnapAngle = checkEditDoSnapAngle.Checked;
            // The decimal is narrowed to float. A two-decimal entry such as 22.50 is stored as
            // 22.5f.
            Snap.SnapAngle = (float)spinEditSnapAngle.Value;
            Snap.DoSnapPercent = checkEditDoSnapPercent.Checked;
            Snap.SnapPercent = (float)spinEditSnapPercent.Value;
        }

        #endregion 







        /// <summary>
        /// This runs on every change of the index, including the one made while the sheet is
        /// loaded. The home grid is reset when the sheet is saved, not here, so choosing a
        /// scale and then cancelling leaves the grid as it was.
        /// </summary>
        private void comboBoxEditGrid3DDefaultScale_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raised through HelpRequested, which InitializeComponent wires up. The popup text comes
        /// from the resources and appears at the current mouse position, not at the control.
        /// </summary>
        private void checkEditGrid2DDoShowGrid_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notification
            Help.ShowPopup(checkEditGrid2DDoShowGrid, Resources.zUCSettingsGridSnap_ContextHelp_Grid2DShowGrid, Cursor.Position);
        }

        private void comboBoxEditGrid3DDefaultScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
        }

        private void checkEditGrid3DDoShowGrid_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notification
            Help.ShowPopup(checkEditGrid3DDoShowGrid, Resources.zUCSettingsGridSnap_ContextHelp_Grid3DShowGrid, Cursor.Position);
        }

        private void checkEditGrid3DDoColorOrigin_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notification
            Help.ShowPopup(checkEditGrid3DDoColorOrigin, Resources.zUCSettingsGridSnap_ContextHelp_Grid3DColorOrigin, Cursor.Position);
        }

        /// <summary>
        /// This handler and the ones below follow the same pattern, one resource string for each
        /// editor.
        /// </summary>
        private void checkEditDoSnapGrid2D_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notifcation
            Help.ShowPopup(checkEditDoSnapGrid2D, Resources.zUCSettingsGridSnap_ContextHelp_SnapToGrid2D, Cursor.Position);
        }

        private void checkEditDoSnapGrid3D_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notifcation
            Help.ShowPopup(checkEditDoSnapGrid3D, Resources.zUCSettingsGridSnap_ContextHelp_SnapToGrid3D, Cursor.Position);
        }

        private void checkEditDoSnapAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notifcation
            Help.ShowPopup(checkEditDoSnapAngle, Resources.zUCSettingsGridSnap_ContextHelp_SnapToAngle, Cursor.Position);
        }

        /// <summary>
        /// Help for the value field is kept separate from help for its enabling checkbox, so each
        /// control gets its own popup text.
        /// </summary>
        private void spinEditSnapAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notifcation
            Help.ShowPopup(spinEditSnapAngle, Resources.zUCSettingsGridSnap_ContextHelp_SnapAngleValue, Cursor.Position);
        }

        private void checkEditDoSnapPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notifcation
            Help.ShowPopup(checkEditDoSnapPercent, Resources.zUCSettingsGridSnap_ContextHelp_SnapToPercent, Cursor.Position);
        }

        private void spinEditSnapPercent_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Show popup notifcation
            Help.ShowPopup(spinEditSnapPercent, Resources.zUCSettingsGridSnap_ContextHelp_SnapPercentValue, Cursor.Position);
        }
        #region Designer
        

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the guard in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        ///  Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing"> True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, so the container is released
            // only then and not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always reached, so the base control releases its own resources and child controls
            // whether or not the container exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize designer
        /// </summary>
        private void InitializeComponent()
        {
            labelControlSnapDegrees = new DevExpress.XtraEditors.LabelControl();
            labelControlSnapPercentPercent = new DevExpress.XtraEditors.LabelControl();
            labelControlSnapAngle = new DevExpress.XtraEditors.LabelControl();
            labelControlSnapPercent = new DevExpress.XtraEditors.LabelControl();
            checkEditGrid2DDoShowGrid = new DevExpress.XtraEditors.CheckEdit();
            checkEditGrid3DDoShowGrid = new DevExpress.XtraEditors.CheckEdit();
            checkEditGrid3DDoColorOrigin = new DevExpress.XtraEditors.CheckEdit();
            checkEditDoSnapGrid2D = new DevExpress.XtraEditors.CheckEdit();
            checkEditDoSnapGrid3D = new DevExpress.XtraEditors.CheckEdit();
            checkEditDoSnapAngle = new DevExpress.XtraEditors.CheckEdit();
            spinEditSnapAngle = new DevExpress.XtraEditors.SpinEdit();
            checkEditDoSnapPercent = new DevExpress.XtraEditors.CheckEdit();
            spinEditSnapPercent = new DevExpress.XtraEditors.SpinEdit();
            labelControlGrid2DTitle = new DevExpress.XtraEditors.LabelControl();
            separatorControlGrid2D = new DevExpress.XtraEditors.SeparatorControl();
            labelControlGrid3DTitle = new DevExpress.XtraEditors.LabelControl();
            separatorControlGrid3D = new DevExpress.XtraEditors.SeparatorControl();
            labelControlSnapTitle = new DevExpress.XtraEditors.LabelControl();
            separatorControlSnap = new DevExpress.XtraEditors.SeparatorControl();
            labelControlGrid3DDefaultScale = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditGrid3DDefaultScale = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)checkEditGrid2DDoShowGrid.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditGrid3DDoShowGrid.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditGrid3DDoColorOrigin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapGrid2D.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapGrid3D.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapAngle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSnapAngle.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapPercent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSnapPercent.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlGrid2D).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlGrid3D).BeginInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlSnap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditGrid3DDefaultScale.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlSnapDegrees
            // 
            labelControlSnapDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSnapDegrees.Location = new System.Drawing.Point(195, 288);
            labelControlSnapDegrees.Name = "labelControlSnapDegrees";
            labelControlSnapDegrees.Size = new System.Drawing.Size(20, 15);
            labelControlSnapDegrees.TabIndex = 16;
            labelControlSnapDegrees.Text = "°";
            // 
            // labelControlSnapPercentPercent
            // 
            labelControlSnapPercentPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSnapPercentPercent.Location = new System.Drawing.Point(195, 339);
            labelControlSnapPercentPercent.Name = "labelControlSnapPercentPercent";
            labelControlSnapPercentPercent.Size = new System.Drawing.Size(20, 15);
            labelControlSnapPercentPercent.TabIndex = 20;
            labelControlSnapPercentPercent.Text = "%";
            // 
            // labelControlSnapAngle
            // 
            labelControlSnapAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSnapAngle.Location = new System.Drawing.Point(12, 288);
            labelControlSnapAngle.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlSnapAngle.Name = "labelControlSnapAngle";
            labelControlSnapAngle.Size = new System.Drawing.Size(100, 15);
            labelControlSnapAngle.TabIndex = 14;
            labelControlSnapAngle.Text = "Snap angle:";
            // 
            // labelControlSnapPercent
            // 
            labelControlSnapPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSnapPercent.Location = new System.Drawing.Point(12, 339);
            labelControlSnapPercent.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlSnapPercent.Name = "labelControlSnapPercent";
            labelControlSnapPercent.Size = new System.Drawing.Size(100, 15);
            labelControlSnapPercent.TabIndex = 18;
            labelControlSnapPercent.Text = "Snap percent:";
            // 
            // checkEditGrid2DDoShowGrid
            // 
            checkEditGrid2DDoShowGrid.Location = new System.Drawing.Point(12, 36);
            checkEditGrid2DDoShowGrid.Name = "checkEditGrid2DDoShowGrid";
            checkEditGrid2DDoShowGrid.Properties.Caption = "Show grid on startup";
            checkEditGrid2DDoShowGrid.Size = new System.Drawing.Size(200, 20);
            checkEditGrid2DDoShowGrid.TabIndex = 2;
            checkEditGrid2DDoShowGrid.HelpRequested += checkEditGrid2DDoShowGrid_HelpRequested;
            // 
            // checkEditGrid3DDoShowGrid
            // 
            checkEditGrid3DDoShowGrid.Location = new System.Drawing.Point(12, 124);
            checkEditGrid3DDoShowGrid.Name = "checkEditGrid3DDoShowGrid";
            checkEditGrid3DDoShowGrid.Properties.Caption = "Show grid on startup";
            checkEditGrid3DDoShowGrid.Size = new System.Drawing.Size(200, 20);
            checkEditGrid3DDoShowGrid.TabIndex = 7;
            checkEditGrid3DDoShowGrid.HelpRequested += checkEditGrid3DDoShowGrid_HelpRequested;
            // 
            // checkEditGrid3DDoColorOrigin
            // 
            checkEditGrid3DDoColorOrigin.Location = new System.Drawing.Point(12, 149);
            checkEditGrid3DDoColorOrigin.Name = "checkEditGrid3DDoColorOrigin";
            checkEditGrid3DDoColorOrigin.Properties.Caption = "Use color origin lines";
            checkEditGrid3DDoColorOrigin.Size = new System.Drawing.Size(200, 20);
            checkEditGrid3DDoColorOrigin.TabIndex = 8;
            checkEditGrid3DDoColorOrigin.HelpRequested += checkEditGrid3DDoColorOrigin_HelpRequested;
            // 
            // checkEditDoSnapGrid2D
            // 
            checkEditDoSnapGrid2D.Location = new System.Drawing.Point(12, 211);
            checkEditDoSnapGrid2D.Name = "checkEditDoSnapGrid2D";
            checkEditDoSnapGrid2D.Properties.Caption = "Snap to 2D grid";
            checkEditDoSnapGrid2D.Size = new System.Drawing.Size(200, 20);
            checkEditDoSnapGrid2D.TabIndex = 11;
            checkEditDoSnapGrid2D.HelpRequested += checkEditDoSnapGrid2D_HelpRequested;
            // 
            // checkEditDoSnapGrid3D
            // 
            checkEditDoSnapGrid3D.Location = new System.Drawing.Point(12, 236);
            checkEditDoSnapGrid3D.Name = "checkEditDoSnapGrid3D";
            checkEditDoSnapGrid3D.Properties.Caption = "Snap to 3D grid";
            checkEditDoSnapGrid3D.Size = new System.Drawing.Size(200, 20);
            checkEditDoSnapGrid3D.TabIndex = 12;
            checkEditDoSnapGrid3D.HelpRequested += checkEditDoSnapGrid3D_HelpRequested;
            // 
            // checkEditDoSnapAngle
            // 
            checkEditDoSnapAngle.Location = new System.Drawing.Point(12, 261);
            checkEditDoSnapAngle.Name = "checkEditDoSnapAngle";
            checkEditDoSnapAngle.Properties.Caption = "Snap rotation to angle";
            checkEditDoSnapAngle.Size = new System.Drawing.Size(200, 20);
            checkEditDoSnapAngle.TabIndex = 13;
            checkEditDoSnapAngle.HelpRequested += checkEditDoSnapAngle_HelpRequested;
            // 
            // spinEditSnapAngle
            // 
            spinEditSnapAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSnapAngle.Location = new System.Drawing.Point(120, 286);
            spinEditSnapAngle.Name = "spinEditSnapAngle";
            spinEditSnapAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditSnapAngle.Size = new System.Drawing.Size(69, 20);
            spinEditSnapAngle.TabIndex = 15;
            spinEditSnapAngle.HelpRequested += spinEditSnapAngle_HelpRequested;
            // 
            // checkEditDoSnapPercent
            // 
            checkEditDoSnapPercent.Location = new System.Drawing.Point(12, 312);
            checkEditDoSnapPercent.Name = "checkEditDoSnapPercent";
            checkEditDoSnapPercent.Properties.Caption = "Snap scale to percent";
            checkEditDoSnapPercent.Size = new System.Drawing.Size(200, 20);
            checkEditDoSnapPercent.TabIndex = 17;
            checkEditDoSnapPercent.HelpRequested += checkEditDoSnapPercent_HelpRequested;
            // 
            // spinEditSnapPercent
            // 
            spinEditSnapPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSnapPercent.Location = new System.Drawing.Point(120, 337);
            spinEditSnapPercent.Name = "spinEditSnapPercent";
            spinEditSnapPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditSnapPercent.Size = new System.Drawing.Size(69, 20);
            spinEditSnapPercent.TabIndex = 19;
            spinEditSnapPercent.HelpRequested += spinEditSnapPercent_HelpRequested;
            // 
            // labelControlGrid2DTitle
            // 
            labelControlGrid2DTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlGrid2DTitle.Location = new System.Drawing.Point(12, 12);
            labelControlGrid2DTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlGrid2DTitle.Name = "labelControlGrid2DTitle";
            labelControlGrid2DTitle.Size = new System.Drawing.Size(70, 15);
            labelControlGrid2DTitle.TabIndex = 0;
            labelControlGrid2DTitle.Text = "2D Grids";
            // 
            // separatorControlGrid2D
            // 
            separatorControlGrid2D.Location = new System.Drawing.Point(90, 12);
            separatorControlGrid2D.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            separatorControlGrid2D.Name = "separatorControlGrid2D";
            separatorControlGrid2D.Padding = new System.Windows.Forms.Padding(0);
            separatorControlGrid2D.Size = new System.Drawing.Size(330, 15);
            separatorControlGrid2D.TabIndex = 1;
            // 
            // labelControlGrid3DTitle
            // 
            labelControlGrid3DTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlGrid3DTitle.Location = new System.Drawing.Point(12, 74);
            labelControlGrid3DTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlGrid3DTitle.Name = "labelControlGrid3DTitle";
            labelControlGrid3DTitle.Size = new System.Drawing.Size(70, 15);
            labelControlGrid3DTitle.TabIndex = 3;
            labelControlGrid3DTitle.Text = "3D Grids";
            // 
            // separatorControlGrid3D
            // 
            separatorControlGrid3D.Location = new System.Drawing.Point(90, 74);
            separatorControlGrid3D.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            separatorControlGrid3D.Name = "separatorControlGrid3D";
            separatorControlGrid3D.Padding = new System.Windows.Forms.Padding(0);
            separatorControlGrid3D.Size = new System.Drawing.Size(330, 15);
            separatorControlGrid3D.TabIndex = 4;
            // 
            // labelControlSnapTitle
            // 
            labelControlSnapTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSnapTitle.Location = new System.Drawing.Point(12, 187);
            labelControlSnapTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            labelControlSnapTitle.Name = "labelControlSnapTitle";
            labelControlSnapTitle.Size = new System.Drawing.Size(70, 15);
            labelControlSnapTitle.TabIndex = 9;
            labelControlSnapTitle.Text = "Snap";
            // 
            // separatorControlSnap
            // 
            separatorControlSnap.Location = new System.Drawing.Point(90, 187);
            separatorControlSnap.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            separatorControlSnap.Name = "separatorControlSnap";
            separatorControlSnap.Padding = new System.Windows.Forms.Padding(0);
            separatorControlSnap.Size = new System.Drawing.Size(330, 15);
            separatorControlSnap.TabIndex = 10;
            // 
            // labelControlGrid3DDefaultScale
            // 
            labelControlGrid3DDefaultScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlGrid3DDefaultScale.Location = new System.Drawing.Point(12, 100);
            labelControlGrid3DDefaultScale.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlGrid3DDefaultScale.Name = "labelControlGrid3DDefaultScale";
            labelControlGrid3DDefaultScale.Size = new System.Drawing.Size(100, 15);
            labelControlGrid3DDefaultScale.TabIndex = 5;
            labelControlGrid3DDefaultScale.Text = "Default scale:";
            // 
            // comboBoxEditGrid3DDefaultScale
            // 
            comboBoxEditGrid3DDefaultScale.Location = new System.Drawing.Point(120, 98);
            comboBoxEditGrid3DDefaultScale.Name = "comboBoxEditGrid3DDefaultScale";
            comboBoxEditGrid3DDefaultScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditGrid3DDefaultScale.Size = new System.Drawing.Size(120, 20);
            comboBoxEditGrid3DDefaultScale.TabIndex = 6;
            comboBoxEditGrid3DDefaultScale.SelectedIndexChanged += comboBoxEditGrid3DDefaultScale_SelectedIndexChanged;
            comboBoxEditGrid3DDefaultScale.HelpRequested += comboBoxEditGrid3DDefaultScale_HelpRequested;
            // 
            // xUCSettingsGridSnap
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(comboBoxEditGrid3DDefaultScale);
            Controls.Add(labelControlGrid3DDefaultScale);
            Controls.Add(labelControlSnapTitle);
            Controls.Add(separatorControlSnap);
            Controls.Add(labelControlGrid3DTitle);
            Controls.Add(separatorControlGrid3D);
            Controls.Add(labelControlGrid2DTitle);
            Controls.Add(separatorControlGrid2D);
            Controls.Add(spinEditSnapPercent);
            Controls.Add(checkEditDoSnapPercent);
            Controls.Add(spinEditSnapAngle);
            Controls.Add(checkEditDoSnapAngle);
            Controls.Add(checkEditDoSnapGrid3D);
            Controls.Add(checkEditDoSnapGrid2D);
            Controls.Add(checkEditGrid3DDoColorOrigin);
            Controls.Add(checkEditGrid3DDoShowGrid);
            Controls.Add(checkEditGrid2DDoShowGrid);
            Controls.Add(labelControlSnapDegrees);
            Controls.Add(labelControlSnapPercentPercent);
            Controls.Add(labelControlSnapAngle);
            Controls.Add(labelControlSnapPercent);
            Name = "xUCSettingsGridSnap";
            Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)checkEditGrid2DDoShowGrid.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditGrid3DDoShowGrid.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditGrid3DDoColorOrigin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapGrid2D.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapGrid3D.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapAngle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSnapAngle.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditDoSnapPercent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditSnapPercent.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlGrid2D).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlGrid3D).EndInit();
            ((System.ComponentModel.ISupportInitialize)separatorControlSnap).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditGrid3DDefaultScale.Properties).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
