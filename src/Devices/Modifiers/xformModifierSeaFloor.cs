/*
 * Builds a fixed-size dialog for sea floor settings: a 256-pixel heightmap preview, vertical Level
 * and Shape track bars beside an altitude strip, three spin editors and labels for range, floor
 * level, high and low altitudes, and shape. The constructor calls InitializeComponent, which
 * creates, places and adds every control. OK and Cancel close the dialog through their
 * DialogResult values, and Enter and Esc trigger them as the accept and cancel buttons. The only
 * event handler wired here shows context help for the Reset button.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Form for configuring and previewing sea floor modifications to heightmaps.
    /// </summary>
    internal class xformModifierSeaFloor : Form
    {
        /// <summary>
        /// Container that Dispose releases when disposing is true; it can be null, which Dispose
        /// checks.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelShape;
        private System.Windows.Forms.Label labelLevelAltitude;
        private QUAMERA.HMES.WinForms.Controls.BorderPanel borderPanelScroll;
        private System.Windows.Forms.Label labelShapeScroll;
        private System.Windows.Forms.Label labelLevelScroll;
        /// <summary>
        /// Runs from 0 to 100 with a tick every 10; trackBarLevel keeps the TrackBar default range.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarShape;
        private System.Windows.Forms.TrackBar trackBarLevel;
        private System.Windows.Forms.Button buttonDefault;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.Label labelAltitudeLowValue;
        private System.Windows.Forms.Label labelAltitudeHighValue;
        private System.Windows.Forms.Label labelAltitudeLow;
        private System.Windows.Forms.Label labelAltitudeHigh;
        private QUAMERA.HMES.WinForms.Controls.BorderPanel borderPanelPreview;
        /// <summary>
        /// Sits at (2, 2) at 256x256 inside a 260x260 border panel with 2-pixel padding, so it
        /// fills the panel's inner area exactly.
        /// </summary>
        private QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel previewPanelPreview;
        private System.Windows.Forms.Button buttonPreviewOptions;
        private QUAMERA.HMES.WinForms.Controls.AltitudePanel altitudePanelLevel;
        private System.Windows.Forms.Label labelAltitudeLowAbsValue;
        private System.Windows.Forms.Label labelAltitudeHighAbsValue;
        private System.Windows.Forms.Label labelRange;
        private System.Windows.Forms.Label labelRangelLow;
        private System.Windows.Forms.Label labelRangeHigh;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.SpinEdit spinEdit2;
        private DevExpress.XtraEditors.SpinEdit spinEdit3;

        /// <summary>
        /// Initializes a new instance of the xformModifierSeaFloor class.
        /// </summary>
        public xformModifierSeaFloor()
        {
            // Must run first, since every control field stays null until it does.
            InitializeComponent();
        }

        /// <summary>
        /// Handles help requests for the reset button.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="hlpevent">The help event arguments.</param>
        private void buttonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Fires when help is requested while Reset has focus or through the title-bar help
            // button, and shows the text at the mouse cursor.
            Help.ShowPopup(buttonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not disposing is set, so the form's own resources are always
            // released.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelShape = new System.Windows.Forms.Label();
            labelLevelAltitude = new System.Windows.Forms.Label();
            buttonDefault = new System.Windows.Forms.Button();
            buttonReset = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            labelLevel = new System.Windows.Forms.Label();
            labelAltitudeLowValue = new System.Windows.Forms.Label();
            labelAltitudeHighValue = new System.Windows.Forms.Label();
            labelAltitudeLow = new System.Windows.Forms.Label();
            labelAltitudeHigh = new System.Windows.Forms.Label();
            buttonPreviewOptions = new System.Windows.Forms.Button();
            borderPanelScroll = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
            altitudePanelLevel = new QUAMERA.HMES.WinForms.Controls.AltitudePanel();
            labelShapeScroll = new System.Windows.Forms.Label();
            labelLevelScroll = new System.Windows.Forms.Label();
            trackBarShape = new System.Windows.Forms.TrackBar();
            trackBarLevel = new System.Windows.Forms.TrackBar();
            borderPanelPreview = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
            previewPanelPreview = new QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel();
            labelAltitudeLowAbsValue = new System.Windows.Forms.Label();
            labelAltitudeHighAbsValue = new System.Windows.Forms.Label();
            labelRange = new System.Windows.Forms.Label();
            labelRangelLow = new System.Windows.Forms.Label();
            labelRangeHigh = new System.Windows.Forms.Label();
            spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            spinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            spinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            borderPanelScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarShape).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarLevel).BeginInit();
            borderPanelPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit3.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelShape
            // 
            labelShape.Location = new System.Drawing.Point(18, 396);
            labelShape.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelShape.Name = "labelShape";
            labelShape.Size = new System.Drawing.Size(75, 15);
            labelShape.TabIndex = 18;
            labelShape.Text = "Shape:";
            // 
            // labelLevelAltitude
            // 
            labelLevelAltitude.Location = new System.Drawing.Point(176, 318);
            labelLevelAltitude.Name = "labelLevelAltitude";
            labelLevelAltitude.Size = new System.Drawing.Size(44, 15);
            labelLevelAltitude.TabIndex = 11;
            labelLevelAltitude.Text = "0";
            labelLevelAltitude.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonDefault
            // 
            buttonDefault.Location = new System.Drawing.Point(478, 417);
            buttonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            buttonDefault.Name = "buttonDefault";
            buttonDefault.Size = new System.Drawing.Size(75, 23);
            buttonDefault.TabIndex = 3;
            buttonDefault.Text = "Default";
            buttonDefault.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            buttonReset.Location = new System.Drawing.Point(478, 388);
            buttonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            buttonReset.Name = "buttonReset";
            buttonReset.Size = new System.Drawing.Size(75, 23);
            buttonReset.TabIndex = 2;
            buttonReset.Text = "Reset";
            buttonReset.UseVisualStyleBackColor = true;
            buttonReset.HelpRequested += buttonReset_HelpRequested;
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(478, 47);
            buttonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(478, 18);
            buttonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // labelLevel
            // 
            labelLevel.Location = new System.Drawing.Point(18, 318);
            labelLevel.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelLevel.Name = "labelLevel";
            labelLevel.Size = new System.Drawing.Size(75, 15);
            labelLevel.TabIndex = 9;
            labelLevel.Text = "Floor Level:";
            // 
            // labelAltitudeLowValue
            // 
            labelAltitudeLowValue.Location = new System.Drawing.Point(96, 370);
            labelAltitudeLowValue.Name = "labelAltitudeLowValue";
            labelAltitudeLowValue.Size = new System.Drawing.Size(41, 15);
            labelAltitudeLowValue.TabIndex = 16;
            labelAltitudeLowValue.Text = "0";
            labelAltitudeLowValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAltitudeHighValue
            // 
            labelAltitudeHighValue.Location = new System.Drawing.Point(96, 344);
            labelAltitudeHighValue.Name = "labelAltitudeHighValue";
            labelAltitudeHighValue.Size = new System.Drawing.Size(41, 15);
            labelAltitudeHighValue.TabIndex = 13;
            labelAltitudeHighValue.Text = "65535";
            labelAltitudeHighValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAltitudeLow
            // 
            labelAltitudeLow.Location = new System.Drawing.Point(17, 370);
            labelAltitudeLow.Margin = new System.Windows.Forms.Padding(3, 11, 3, 0);
            labelAltitudeLow.Name = "labelAltitudeLow";
            labelAltitudeLow.Size = new System.Drawing.Size(75, 15);
            labelAltitudeLow.TabIndex = 15;
            labelAltitudeLow.Text = "Low Altitude:";
            // 
            // labelAltitudeHigh
            // 
            labelAltitudeHigh.Location = new System.Drawing.Point(17, 344);
            labelAltitudeHigh.Margin = new System.Windows.Forms.Padding(9, 11, 3, 0);
            labelAltitudeHigh.Name = "labelAltitudeHigh";
            labelAltitudeHigh.Size = new System.Drawing.Size(75, 15);
            labelAltitudeHigh.TabIndex = 12;
            labelAltitudeHigh.Text = "High Altitude:";
            // 
            // buttonPreviewOptions
            // 
            buttonPreviewOptions.Image = QUAMERA.HMES.Properties.Resources.imgbtnPreviewMenu;
            buttonPreviewOptions.Location = new System.Drawing.Point(284, 17);
            buttonPreviewOptions.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            buttonPreviewOptions.Name = "buttonPreviewOptions";
            buttonPreviewOptions.Size = new System.Drawing.Size(17, 17);
            buttonPreviewOptions.TabIndex = 4;
            buttonPreviewOptions.UseVisualStyleBackColor = true;
            // 
            // borderPanelScroll
            // 
            borderPanelScroll.BorderStyleII = HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.SingleIndent;
            borderPanelScroll.Controls.Add(altitudePanelLevel);
            borderPanelScroll.Controls.Add(labelShapeScroll);
            borderPanelScroll.Controls.Add(labelLevelScroll);
            borderPanelScroll.Controls.Add(trackBarShape);
            borderPanelScroll.Controls.Add(trackBarLevel);
            borderPanelScroll.Location = new System.Drawing.Point(316, 17);
            borderPanelScroll.Name = "borderPanelScroll";
            borderPanelScroll.Size = new System.Drawing.Size(129, 424);
            borderPanelScroll.TabIndex = 20;
            // 
            // altitudePanelLevel
            // 
            altitudePanelLevel.Location = new System.Drawing.Point(52, 13);
            altitudePanelLevel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
            altitudePanelLevel.Name = "altitudePanelLevel";
            altitudePanelLevel.Size = new System.Drawing.Size(25, 377);
            altitudePanelLevel.TabIndex = 4;
            // 
            // labelShapeScroll
            // 
            labelShapeScroll.Location = new System.Drawing.Point(83, 403);
            labelShapeScroll.Name = "labelShapeScroll";
            labelShapeScroll.Size = new System.Drawing.Size(41, 15);
            labelShapeScroll.TabIndex = 2;
            labelShapeScroll.Text = "Shape";
            labelShapeScroll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelLevelScroll
            // 
            labelLevelScroll.Location = new System.Drawing.Point(1, 403);
            labelLevelScroll.Name = "labelLevelScroll";
            labelLevelScroll.Size = new System.Drawing.Size(44, 15);
            labelLevelScroll.TabIndex = 0;
            labelLevelScroll.Text = "Level";
            labelLevelScroll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trackBarShape
            // 
            trackBarShape.AutoSize = false;
            trackBarShape.Location = new System.Drawing.Point(83, 2);
            trackBarShape.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            trackBarShape.Maximum = 100;
            trackBarShape.Name = "trackBarShape";
            trackBarShape.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarShape.Size = new System.Drawing.Size(41, 399);
            trackBarShape.TabIndex = 3;
            trackBarShape.TickFrequency = 10;
            trackBarShape.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // trackBarLevel
            // 
            trackBarLevel.AutoSize = false;
            trackBarLevel.Location = new System.Drawing.Point(4, 2);
            trackBarLevel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            trackBarLevel.Name = "trackBarLevel";
            trackBarLevel.Orientation = System.Windows.Forms.Orientation.Vertical;
            trackBarLevel.Size = new System.Drawing.Size(41, 399);
            trackBarLevel.TabIndex = 1;
            trackBarLevel.TickStyle = System.Windows.Forms.TickStyle.Both;
            // 
            // borderPanelPreview
            // 
            borderPanelPreview.BorderStyleII = HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.Focus;
            borderPanelPreview.Controls.Add(previewPanelPreview);
            borderPanelPreview.Location = new System.Drawing.Point(18, 17);
            borderPanelPreview.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            borderPanelPreview.Name = "borderPanelPreview";
            borderPanelPreview.Padding = new System.Windows.Forms.Padding(2);
            borderPanelPreview.Size = new System.Drawing.Size(260, 260);
            borderPanelPreview.TabIndex = 4;
            // 
            // previewPanelPreview
            // 
            previewPanelPreview.Location = new System.Drawing.Point(2, 2);
            previewPanelPreview.Margin = new System.Windows.Forms.Padding(0);
            previewPanelPreview.Name = "previewPanelPreview";
            previewPanelPreview.PreviewType = HMES.WinForms.Preview.PreviewOpenGLPanel.EPreviewType.Resample;
            previewPanelPreview.Size = new System.Drawing.Size(256, 256);
            previewPanelPreview.TabIndex = 0;
            previewPanelPreview.TabStop = true;
            // 
            // labelAltitudeLowAbsValue
            // 
            labelAltitudeLowAbsValue.Location = new System.Drawing.Point(176, 370);
            labelAltitudeLowAbsValue.Name = "labelAltitudeLowAbsValue";
            labelAltitudeLowAbsValue.Size = new System.Drawing.Size(44, 15);
            labelAltitudeLowAbsValue.TabIndex = 17;
            labelAltitudeLowAbsValue.Text = "0";
            labelAltitudeLowAbsValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAltitudeHighAbsValue
            // 
            labelAltitudeHighAbsValue.Location = new System.Drawing.Point(176, 344);
            labelAltitudeHighAbsValue.Name = "labelAltitudeHighAbsValue";
            labelAltitudeHighAbsValue.Size = new System.Drawing.Size(44, 15);
            labelAltitudeHighAbsValue.TabIndex = 14;
            labelAltitudeHighAbsValue.Text = "65535";
            labelAltitudeHighAbsValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRange
            // 
            labelRange.Location = new System.Drawing.Point(18, 292);
            labelRange.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            labelRange.Name = "labelRange";
            labelRange.Size = new System.Drawing.Size(75, 15);
            labelRange.TabIndex = 5;
            labelRange.Text = "Sea Range::";
            // 
            // labelRangelLow
            // 
            labelRangelLow.Location = new System.Drawing.Point(176, 292);
            labelRangelLow.Name = "labelRangelLow";
            labelRangelLow.Size = new System.Drawing.Size(44, 15);
            labelRangelLow.TabIndex = 7;
            labelRangelLow.Text = "65535";
            labelRangelLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelRangeHigh
            // 
            labelRangeHigh.Location = new System.Drawing.Point(226, 292);
            labelRangeHigh.Name = "labelRangeHigh";
            labelRangeHigh.Size = new System.Drawing.Size(52, 15);
            labelRangeHigh.TabIndex = 8;
            labelRangeHigh.Text = "to 65535";
            // 
            // spinEdit1
            // 
            spinEdit1.EditValue = (decimal)0;
            spinEdit1.Location = new System.Drawing.Point(99, 289);
            spinEdit1.Name = "spinEdit1";
            spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit1.Size = new System.Drawing.Size(100, 20);
            spinEdit1.TabIndex = 21;
            // 
            // spinEdit2
            // 
            spinEdit2.EditValue = (decimal)0;
            spinEdit2.Location = new System.Drawing.Point(99, 315);
            spinEdit2.Name = "spinEdit2";
            spinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit2.Size = new System.Drawing.Size(100, 20);
            spinEdit2.TabIndex = 22;
            // 
            // spinEdit3
            // 
            spinEdit3.EditValue = (decimal)0;
            spinEdit3.Location = new System.Drawing.Point(99, 393);
            spinEdit3.Name = "spinEdit3";
            spinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit3.Size = new System.Drawing.Size(100, 20);
            spinEdit3.TabIndex = 23;
            // 
            // xformModifierSeaFloor
            // 
            AcceptButton = buttonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(571, 458);
            Controls.Add(spinEdit3);
            Controls.Add(spinEdit2);
            Controls.Add(spinEdit1);
            Controls.Add(labelRangeHigh);
            Controls.Add(labelRangelLow);
            Controls.Add(labelRange);
            Controls.Add(labelAltitudeLowAbsValue);
            Controls.Add(labelAltitudeHighAbsValue);
            Controls.Add(labelShape);
            Controls.Add(labelLevelAltitude);
            Controls.Add(borderPanelScroll);
            Controls.Add(buttonDefault);
            Controls.Add(buttonReset);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            Controls.Add(labelLevel);
            Controls.Add(labelAltitudeLowValue);
            Controls.Add(labelAltitudeHighValue);
            Controls.Add(labelAltitudeLow);
            Controls.Add(labelAltitudeHigh);
            Controls.Add(borderPanelPreview);
            Controls.Add(buttonPreviewOptions);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "formModifierSeaFloor";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Sea Floor";
            borderPanelScroll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackBarShape).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarLevel).EndInit();
            borderPanelPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)spinEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit3.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }

}
