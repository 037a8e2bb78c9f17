/*
 * Loads scene display settings from Scene into a sheet of DevExpress editors and writes the edited
 * values back. The constructor only builds and lays out the controls. SheetInitialize must then
 * run once to style the titles, set the editor limits, fill both combo lists and load the current
 * values. SheetSettingsSave copies the control state back into Scene. Both combo boxes map to
 * enums purely by position, so each list's item order must match its enum's order, and each
 * editor's help request opens a popup whose text comes from the project resources.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// Scene  Settings Sheet User Control.
    /// </summary>
    internal class xUCSettingsScene : DevExpress.XtraEditors.XtraUserControl
    {

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlWorldExtentsSegments;
        private DevExpress.XtraEditors.LabelControl labelControlCameraFOVDegrees;
        private DevExpress.XtraEditors.LabelControl labelControlCameraFOV;
        private DevExpress.XtraEditors.LabelControl labelControlStatsPerformanceUnits;
        private DevExpress.XtraEditors.CheckEdit checkEditShowAxis;
        private DevExpress.XtraEditors.CheckEdit checkEditStatsShowPerformance;
        private DevExpress.XtraEditors.CheckEdit checkEditStatsShowScene;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStatsPerformanceUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWorldExtentsSegments;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraFOV;
        private DevExpress.XtraEditors.LabelControl labelControlGeneralTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlGeneral;
        private DevExpress.XtraEditors.LabelControl labelControlCameraTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlCamera;
        private DevExpress.XtraEditors.LabelControl labelControlStatsTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlStats;
        private DevExpress.XtraEditors.LabelControl labelControlWorldTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlWorld;

        public xUCSettingsScene()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the combo lists with AddRange, so calling this a second time on the same sheet
        /// appends the entries again after the existing ones.
        /// </summary>
        public void SheetInitialize()
        {
            // Apply specific font
            DevExpressx.LabelControlx.FontBold(labelControlGeneralTitle);
            DevExpressx.LabelControlx.FontBold(labelControlCameraTitle);
            DevExpressx.LabelControlx.FontBold(labelControlStatsTitle);
            DevExpressx.LabelControlx.FontBold(labelControlWorldTitle);
            // General
            checkEditShowAxis.Checked = Scene.ShowAxis;
            // Camera
            DevExpressx.SpinEditx.FiringModeDefault(spinEditCameraFOV);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditCameraFOV);
            // The 30 to 180 degree limits are applied before the stored FOV is loaded on the next
            // line.
            DevExpressx.SpinEditx.MinimumMaximum(spinEditCameraFOV, (decimal)30, (decimal)180);
            spinEditCameraFOV.Value = (decimal)Scene.PerspectiveViewFOV;
            // Stats
            checkEditStatsShowPerformance.Checked = Scene.PerformanceStatsVisible;
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditStatsPerformanceUnits);
            // Items have to be added before SelectedIndex is set below, because an index can only
            // select an entry that already exists in the list.
            comboBoxEditStatsPerformanceUnits.Properties.Items.AddRange(Scene.PerformanceStatsUnitsList);
            // The enum value is used directly as the list position, so enum value 1 selects the
            // second unit string.
            comboBoxEditStatsPerformanceUnits.SelectedIndex = (int)Scene.PerformanceStatsUnit;
            checkEditStatsShowScene.Checked = Scene.SceneStatsVisible;
            // World
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditWorldExtentsSegments);
            // Uses the same positional mapping as the units combo: the stored segments enum value
            // selects the item at that index.
            comboBoxEditWorldExtentsSegments.Properties.Items.AddRange(OpenGL.Scene.WorldExtents.SegmentsList);
            comboBoxEditWorldExtentsSegments.SelectedIndex = (int)Scene.WorldExtentsCubeSegments;
        }

        /// <summary>
        /// Reads every editor back into Scene. The FOV decimal is cast to int, which drops any
        /// fraction, so 45.7 is stored as 45.
        /// </summary>
        public void SheetSettingsSave()
        {
            // General
            Scene.ShowAxis = checkEditShowAxis.Checked;
            // Camera
            Scene.PerspectiveViewFOV = (int)spinEditCameraFOV.Value;
            // Stats
            Scene.PerformanceStatsVisible = checkEditStatsShowPerformance.Checked;
            // Reverses the mapping from SheetInitialize: the second item, at index 1, becomes enum
            // value 1.
            Scene.PerformanceStatsUnit = (Scene.EPerformanceStatsUnits)comboBoxEditStatsPerformanceUnits.SelectedIndex;
            Scene.SceneStatsVisible = checkEditStatsShowScene.Checked;
            // World
            Scene.WorldExtentsCubeSegments = (OpenGL.Scene.WorldExtents.ESegments)comboBoxEditWorldExtentsSegments.SelectedIndex;

        }

        /// <summary>
        /// Popups the help information.
        /// </summary>
        private void checkEditShowAxis_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Shows the resource text in a popup at the current mouse pointer position, tied to
            // the editor that raised the help request.
            Help.ShowPopup(checkEditShowAxis, Properties.Resources.zUCSettingsScene_ContextHelp_ShowAxisTripod, Cursor.Position);
        }

        /// <summary>
        /// Popups the help information.
        /// </summary>
        private void spinEditCameraFOV_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCameraFOV, Properties.Resources.zUCSettingsScene_ContextHelp_CameraFOV, Cursor.Position);
        }

        /// <summary>
        /// Popups the help information.
        /// </summary>
        private void checkEditStatsShowPerformance_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditStatsShowPerformance, Properties.Resources.zUCSettingsScene_ContextHelp_ShowPerformanceStats, Cursor.Position);
        }

        /// <summary>
        /// Popups the help information.
        /// </summary>
        private void comboBoxEditStatsPerformanceUnits_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditStatsPerformanceUnits, Properties.Resources.zUCSettingsScene_ContextHelp_PerformanceStatsUnits, Cursor.Position);
        }

        /// <summary>
        /// Popups the help information.
        /// </summary>
        private void checkEditStatsShowScene_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditStatsShowScene, Properties.Resources.zUCSettingsScene_ContextHelp_ShowSceneStats, Cursor.Position);
        }

        /// <summary>
        /// Popups the help information.
        /// </summary>
        private void comboBoxEditWorldExtentsSegments_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditWorldExtentsSegments, Properties.Resources.zUCSettingsScene_ContextHelp_WorldExtentsSegments, Cursor.Position);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit dispose and only when it exists. Base
            // disposal runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every child control and sets it up between BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout, so editors and layout apply their settings in one pass.
        /// Controls are placed at fixed pixel positions, and each editor's HelpRequested is hooked
        /// to its popup handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlWorldExtentsSegments = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraFOVDegrees = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraFOV = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatsPerformanceUnits = new DevExpress.XtraEditors.LabelControl();
            this.checkEditShowAxis = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStatsShowPerformance = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditStatsShowScene = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditStatsPerformanceUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditWorldExtentsSegments = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditCameraFOV = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlGeneralTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlGeneral = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlCameraTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlCamera = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlStatsTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlStats = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlWorldTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlWorld = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStatsShowPerformance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStatsShowScene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStatsPerformanceUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWorldExtentsSegments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraFOV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlStats)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlWorld)).BeginInit();
            this.SuspendLayout();
            // labelControlWorldExtentsSegments
            this.labelControlWorldExtentsSegments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWorldExtentsSegments.Location = new System.Drawing.Point(12, 264);
            this.labelControlWorldExtentsSegments.Name = "labelControlWorldExtentsSegments";
            this.labelControlWorldExtentsSegments.Size = new System.Drawing.Size(130, 15);
            this.labelControlWorldExtentsSegments.TabIndex = 16;
            this.labelControlWorldExtentsSegments.Text = "Extents cube segments:";
            // labelControlCameraFOVDegrees
            this.labelControlCameraFOVDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraFOVDegrees.Location = new System.Drawing.Point(225, 96);
            this.labelControlCameraFOVDegrees.Name = "labelControlCameraFOVDegrees";
            this.labelControlCameraFOVDegrees.Size = new System.Drawing.Size(21, 15);
            this.labelControlCameraFOVDegrees.TabIndex = 7;
            this.labelControlCameraFOVDegrees.Text = "°";
            // labelControlCameraFOV
            this.labelControlCameraFOV.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraFOV.Location = new System.Drawing.Point(12, 96);
            this.labelControlCameraFOV.Name = "labelControlCameraFOV";
            this.labelControlCameraFOV.Size = new System.Drawing.Size(130, 15);
            this.labelControlCameraFOV.TabIndex = 5;
            this.labelControlCameraFOV.Text = "Field of view (FOV):";
            // labelControlStatsPerformanceUnits
            this.labelControlStatsPerformanceUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatsPerformanceUnits.Location = new System.Drawing.Point(12, 180);
            this.labelControlStatsPerformanceUnits.Name = "labelControlStatsPerformanceUnits";
            this.labelControlStatsPerformanceUnits.Size = new System.Drawing.Size(130, 15);
            this.labelControlStatsPerformanceUnits.TabIndex = 11;
            this.labelControlStatsPerformanceUnits.Text = "Performance units:";
            // checkEditShowAxis
            this.checkEditShowAxis.Location = new System.Drawing.Point(12, 36);
            this.checkEditShowAxis.Name = "checkEditShowAxis";
            this.checkEditShowAxis.Properties.Caption = "Show axis tripod icon";
            this.checkEditShowAxis.Size = new System.Drawing.Size(200, 19);
            this.checkEditShowAxis.TabIndex = 2;
            this.checkEditShowAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShowAxis_HelpRequested);
            // checkEditStatsShowPerformance
            this.checkEditStatsShowPerformance.Location = new System.Drawing.Point(12, 153);
            this.checkEditStatsShowPerformance.Name = "checkEditStatsShowPerformance";
            this.checkEditStatsShowPerformance.Properties.Caption = "Show performance statistics";
            this.checkEditStatsShowPerformance.Size = new System.Drawing.Size(200, 19);
            this.checkEditStatsShowPerformance.TabIndex = 10;
            this.checkEditStatsShowPerformance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditStatsShowPerformance_HelpRequested);
            // checkEditStatsShowScene
            this.checkEditStatsShowScene.Location = new System.Drawing.Point(12, 204);
            this.checkEditStatsShowScene.Name = "checkEditStatsShowScene";
            this.checkEditStatsShowScene.Properties.Caption = "Show scene statistics";
            this.checkEditStatsShowScene.Size = new System.Drawing.Size(200, 19);
            this.checkEditStatsShowScene.TabIndex = 13;
            this.checkEditStatsShowScene.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditStatsShowScene_HelpRequested);
            // comboBoxEditStatsPerformanceUnits
            this.comboBoxEditStatsPerformanceUnits.Location = new System.Drawing.Point(150, 178);
            this.comboBoxEditStatsPerformanceUnits.Name = "comboBoxEditStatsPerformanceUnits";
            this.comboBoxEditStatsPerformanceUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStatsPerformanceUnits.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditStatsPerformanceUnits.TabIndex = 12;
            this.comboBoxEditStatsPerformanceUnits.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditStatsPerformanceUnits_HelpRequested);
            // comboBoxEditWorldExtentsSegments
            this.comboBoxEditWorldExtentsSegments.Location = new System.Drawing.Point(150, 262);
            this.comboBoxEditWorldExtentsSegments.Name = "comboBoxEditWorldExtentsSegments";
            this.comboBoxEditWorldExtentsSegments.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditWorldExtentsSegments.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEditWorldExtentsSegments.TabIndex = 17;
            this.comboBoxEditWorldExtentsSegments.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditWorldExtentsSegments_HelpRequested);
            // spinEditCameraFOV
            this.spinEditCameraFOV.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCameraFOV.Location = new System.Drawing.Point(150, 94);
            this.spinEditCameraFOV.Name = "spinEditCameraFOV";
            this.spinEditCameraFOV.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraFOV.Size = new System.Drawing.Size(69, 20);
            this.spinEditCameraFOV.TabIndex = 6;
            this.spinEditCameraFOV.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCameraFOV_HelpRequested);
            // labelControlGeneralTitle
            this.labelControlGeneralTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGeneralTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlGeneralTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlGeneralTitle.Name = "labelControlGeneralTitle";
            this.labelControlGeneralTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlGeneralTitle.TabIndex = 0;
            this.labelControlGeneralTitle.Text = "General";
            // separatorControlGeneral
            this.separatorControlGeneral.Location = new System.Drawing.Point(90, 12);
            this.separatorControlGeneral.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlGeneral.Name = "separatorControlGeneral";
            this.separatorControlGeneral.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlGeneral.Size = new System.Drawing.Size(330, 15);
            this.separatorControlGeneral.TabIndex = 1;
            // labelControlCameraTitle
            this.labelControlCameraTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraTitle.Location = new System.Drawing.Point(12, 70);
            this.labelControlCameraTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlCameraTitle.Name = "labelControlCameraTitle";
            this.labelControlCameraTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlCameraTitle.TabIndex = 3;
            this.labelControlCameraTitle.Text = "Camera";
            // separatorControlCamera
            this.separatorControlCamera.Location = new System.Drawing.Point(90, 70);
            this.separatorControlCamera.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlCamera.Name = "separatorControlCamera";
            this.separatorControlCamera.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlCamera.Size = new System.Drawing.Size(330, 15);
            this.separatorControlCamera.TabIndex = 4;
            // labelControlStatsTitle
            this.labelControlStatsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatsTitle.Location = new System.Drawing.Point(12, 129);
            this.labelControlStatsTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlStatsTitle.Name = "labelControlStatsTitle";
            this.labelControlStatsTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlStatsTitle.TabIndex = 8;
            this.labelControlStatsTitle.Text = "Statistics";
            // separatorControlStats
            this.separatorControlStats.Location = new System.Drawing.Point(90, 129);
            this.separatorControlStats.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlStats.Name = "separatorControlStats";
            this.separatorControlStats.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlStats.Size = new System.Drawing.Size(330, 15);
            this.separatorControlStats.TabIndex = 9;
            // labelControlWorldTitle
            this.labelControlWorldTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWorldTitle.Location = new System.Drawing.Point(12, 238);
            this.labelControlWorldTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlWorldTitle.Name = "labelControlWorldTitle";
            this.labelControlWorldTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlWorldTitle.TabIndex = 14;
            this.labelControlWorldTitle.Text = "World";
            // separatorControlWorld
            this.separatorControlWorld.Location = new System.Drawing.Point(90, 238);
            this.separatorControlWorld.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlWorld.Name = "separatorControlWorld";
            this.separatorControlWorld.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlWorld.Size = new System.Drawing.Size(330, 15);
            this.separatorControlWorld.TabIndex = 15;
            // XUCSettingsScene
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlWorldTitle);
            this.Controls.Add(this.separatorControlWorld);
            this.Controls.Add(this.labelControlStatsTitle);
            this.Controls.Add(this.separatorControlStats);
            this.Controls.Add(this.labelControlCameraTitle);
            this.Controls.Add(this.separatorControlCamera);
            this.Controls.Add(this.labelControlGeneralTitle);
            this.Controls.Add(this.separatorControlGeneral);
            this.Controls.Add(this.spinEditCameraFOV);
            this.Controls.Add(this.comboBoxEditWorldExtentsSegments);
            this.Controls.Add(this.comboBoxEditStatsPerformanceUnits);
            this.Controls.Add(this.checkEditStatsShowScene);
            this.Controls.Add(this.checkEditStatsShowPerformance);
            this.Controls.Add(this.checkEditShowAxis);
            this.Controls.Add(this.labelControlWorldExtentsSegments);
            this.Controls.Add(this.labelControlCameraFOVDegrees);
            this.Controls.Add(this.labelControlCameraFOV);
            this.Controls.Add(this.labelControlStatsPerformanceUnits);
            this.Name = "XUCSettingsScene";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStatsShowPerformance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditStatsShowScene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStatsPerformanceUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWorldExtentsSegments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraFOV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlStats)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlWorld)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
