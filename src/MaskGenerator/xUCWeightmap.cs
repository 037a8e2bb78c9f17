// TerreSculptor is software for generating and painting heightmaps, splatmaps and object maps
// Environment: Microsoft Windows 10 or newer, SDK for .NET
// IDE: Microsoft Visual Studio 2019 Community
// Important libraries loaded in Nugget package manager: DevExpress, libtiff, System.Drawing.Common, System.Management, System.Numerics.Vectors, System.Windows.Extensions, System.Configuration.ConfigurationManager, TinyEXR.NET

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Numerics;



namespace QUAMERA.HMES.MaskGenerator
{
    /// <summary>
    /// A settings panel of labeled rows for building a weight map: a type drop-down at the top,
    /// then altitude, concavity, convexity, direction, flowline, high and low frequency, and slope
    /// groups. Each row puts a label at x 9, a 275-pixel track bar at x 80 and a spin edit at x
    /// 361, with rows 26 to 29 pixels apart; the tab order runs label, track bar, spin edit down
    /// the panel. Spin edits start at zero and track bars at a null value. The class itself only
    /// creates and places these editors and sets their start values, so any code that moves values
    /// between them or reads them lies outside it.
    /// </summary>
    internal class xUCWeightmap : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Disposed only when non-null; InitializeComponent as written never assigns it, so it
        /// stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The type combo gets one drop-down button and no items in InitializeComponent, so it
        /// starts empty.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        /// <summary>
        /// Altitude rows sit at y 36, 62 and 91, and their tab indexes run 2 to 10 in low, high,
        /// falloff order.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlAltitudeLow;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeHigh;
        private DevExpress.XtraEditors.LabelControl labelControlAltitudeHigh;
        private DevExpress.XtraEditors.SpinEdit spinEditAltitudeHigh;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeLow;
        private DevExpress.XtraEditors.SpinEdit spinEditAltitudeLow;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlAltitudeFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditAltitudeFalloff;
        /// <summary>
        /// Concavity and convexity each have a detail row above a strength row, and both labels
        /// read the same text, so only the field name tells the groups apart.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlConcavityDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlConcavityStrength;
        private DevExpress.XtraEditors.LabelControl labelControlConcavityStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditConcavityStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlConcavityDetail;
        private DevExpress.XtraEditors.SpinEdit spinEditConcavityDetail;
        private DevExpress.XtraEditors.LabelControl labelControlConvexityDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlConvexityStrength;
        private DevExpress.XtraEditors.LabelControl labelControlConvexityStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditConvexityStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlConvexityDetail;
        private DevExpress.XtraEditors.SpinEdit spinEditConvexityDetail;
        /// <summary>
        /// Direction rows run direction, flat, falloff from y 230 to 285, with tab indexes 23 to
        /// 31.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionDirection;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionFlat;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionFlat;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionFlat;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionDirection;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionDirection;
        /// <summary>
        /// Flowline labels read "Slope min:" and "Slope max:", the same meaning as the separate
        /// slope group below, so edit these by field name, not by label text.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowlineMax;
        private DevExpress.XtraEditors.LabelControl labelControlFlowlineMax;
        private DevExpress.XtraEditors.SpinEdit spinEditFlowlineMax;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowlineMin;
        private DevExpress.XtraEditors.LabelControl labelControlFlowlineMin;
        private DevExpress.XtraEditors.SpinEdit spinEditFlowlineMin;
        /// <summary>
        /// High and low frequency groups repeat the detail-then-strength pattern at y 372 and 427.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlFreqHighDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqHighStrength;
        private DevExpress.XtraEditors.LabelControl labelControlFreqHighStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditFreqHighStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqHighDetail;
        private DevExpress.XtraEditors.SpinEdit spinEditFreqHighDetail;
        private DevExpress.XtraEditors.LabelControl labelControlFreqLowDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqLowStrength;
        private DevExpress.XtraEditors.LabelControl labelControlFreqLowStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditFreqLowStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqLowDetail;
        private DevExpress.XtraEditors.SpinEdit spinEditFreqLowDetail;
        /// <summary>
        /// Slope rows are the lowest on the panel, with falloff at y 537, inside the 582-pixel
        /// control height.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSlopeFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlSlopeFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditSlopeFalloff;
        private DevExpress.XtraEditors.LabelControl labelControlSlopeMinimum;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSlopeMaximum;
        private DevExpress.XtraEditors.LabelControl labelControlSlopeMaximum;
        private DevExpress.XtraEditors.SpinEdit spinEditSlopeMaximum;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSlopeMinimum;
        private DevExpress.XtraEditors.SpinEdit spinEditSlopeMinimum;

        public xUCWeightmap()
        {
            // Every editor field is null until this call creates it, so nothing may touch the
            // fields before it runs.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With disposing false the call comes from finalization, where other managed objects
            // must not be touched, so only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, which covers every
            // label, track bar and spin edit.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlAltitudeLow = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlAltitudeHigh = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlAltitudeHigh = new DevExpress.XtraEditors.LabelControl();
            this.spinEditAltitudeHigh = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlAltitudeLow = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditAltitudeLow = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlAltitudeFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlAltitudeFalloff = new DevExpress.XtraEditors.LabelControl();
            this.spinEditAltitudeFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlConcavityDetail = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlConcavityStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlConcavityStrength = new DevExpress.XtraEditors.LabelControl();
            this.spinEditConcavityStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlConcavityDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditConcavityDetail = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlConvexityDetail = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlConvexityStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlConvexityStrength = new DevExpress.XtraEditors.LabelControl();
            this.spinEditConvexityStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlConvexityDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditConvexityDetail = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDirectionFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlDirectionFalloff = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDirectionFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDirectionDirection = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlDirectionFlat = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlDirectionFlat = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDirectionFlat = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDirectionDirection = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDirectionDirection = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFlowlineMax = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlFlowlineMax = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFlowlineMax = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFlowlineMin = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlFlowlineMin = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFlowlineMin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFreqHighDetail = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFreqHighStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlFreqHighStrength = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFreqHighStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFreqHighDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFreqHighDetail = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFreqLowDetail = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFreqLowStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlFreqLowStrength = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFreqLowStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFreqLowDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFreqLowDetail = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSlopeFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSlopeFalloff = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSlopeFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSlopeMinimum = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlSlopeMaximum = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSlopeMaximum = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSlopeMaximum = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSlopeMinimum = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSlopeMinimum = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitudeHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeLow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitudeLow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitudeFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFlat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqHighStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqHighDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqLowStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqLowDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlopeFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMaximum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlopeMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMinimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlopeMinimum.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlType
            // 
            this.labelControlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlType.Location = new System.Drawing.Point(9, 12);
            this.labelControlType.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlType.Name = "labelControlType";
            this.labelControlType.Size = new System.Drawing.Size(65, 15);
            this.labelControlType.TabIndex = 0;
            this.labelControlType.Text = "Type:";
            // 
            // comboBoxEditType
            // 
            this.comboBoxEditType.Location = new System.Drawing.Point(80, 10);
            this.comboBoxEditType.Name = "comboBoxEditType";
            this.comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditType.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditType.TabIndex = 1;
            // 
            // labelControlAltitudeLow
            // 
            this.labelControlAltitudeLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAltitudeLow.Location = new System.Drawing.Point(9, 39);
            this.labelControlAltitudeLow.Name = "labelControlAltitudeLow";
            this.labelControlAltitudeLow.Size = new System.Drawing.Size(65, 15);
            this.labelControlAltitudeLow.TabIndex = 2;
            this.labelControlAltitudeLow.Text = "Low:";
            // 
            // trackBarControlAltitudeHigh
            // 
            this.trackBarControlAltitudeHigh.EditValue = null;
            this.trackBarControlAltitudeHigh.Location = new System.Drawing.Point(80, 62);
            this.trackBarControlAltitudeHigh.Name = "trackBarControlAltitudeHigh";
            this.trackBarControlAltitudeHigh.Properties.AutoSize = false;
            this.trackBarControlAltitudeHigh.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAltitudeHigh.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAltitudeHigh.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlAltitudeHigh.TabIndex = 6;
            // 
            // labelControlAltitudeHigh
            // 
            this.labelControlAltitudeHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAltitudeHigh.Location = new System.Drawing.Point(9, 65);
            this.labelControlAltitudeHigh.Name = "labelControlAltitudeHigh";
            this.labelControlAltitudeHigh.Size = new System.Drawing.Size(65, 15);
            this.labelControlAltitudeHigh.TabIndex = 5;
            this.labelControlAltitudeHigh.Text = "High:";
            // 
            // spinEditAltitudeHigh
            // 
            this.spinEditAltitudeHigh.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAltitudeHigh.Location = new System.Drawing.Point(361, 63);
            this.spinEditAltitudeHigh.Name = "spinEditAltitudeHigh";
            this.spinEditAltitudeHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAltitudeHigh.Size = new System.Drawing.Size(100, 20);
            this.spinEditAltitudeHigh.TabIndex = 7;
            // 
            // trackBarControlAltitudeLow
            // 
            this.trackBarControlAltitudeLow.EditValue = null;
            this.trackBarControlAltitudeLow.Location = new System.Drawing.Point(80, 36);
            this.trackBarControlAltitudeLow.Name = "trackBarControlAltitudeLow";
            this.trackBarControlAltitudeLow.Properties.AutoSize = false;
            this.trackBarControlAltitudeLow.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAltitudeLow.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAltitudeLow.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlAltitudeLow.TabIndex = 3;
            // 
            // spinEditAltitudeLow
            // 
            this.spinEditAltitudeLow.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAltitudeLow.Location = new System.Drawing.Point(361, 37);
            this.spinEditAltitudeLow.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditAltitudeLow.Name = "spinEditAltitudeLow";
            this.spinEditAltitudeLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAltitudeLow.Size = new System.Drawing.Size(100, 20);
            this.spinEditAltitudeLow.TabIndex = 4;
            // 
            // trackBarControlAltitudeFalloff
            // 
            this.trackBarControlAltitudeFalloff.EditValue = null;
            this.trackBarControlAltitudeFalloff.Location = new System.Drawing.Point(80, 91);
            this.trackBarControlAltitudeFalloff.Name = "trackBarControlAltitudeFalloff";
            this.trackBarControlAltitudeFalloff.Properties.AutoSize = false;
            this.trackBarControlAltitudeFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAltitudeFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAltitudeFalloff.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlAltitudeFalloff.TabIndex = 9;
            // 
            // labelControlAltitudeFalloff
            // 
            this.labelControlAltitudeFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAltitudeFalloff.Location = new System.Drawing.Point(9, 94);
            this.labelControlAltitudeFalloff.Name = "labelControlAltitudeFalloff";
            this.labelControlAltitudeFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlAltitudeFalloff.TabIndex = 8;
            this.labelControlAltitudeFalloff.Text = "Falloff:";
            // 
            // spinEditAltitudeFalloff
            // 
            this.spinEditAltitudeFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAltitudeFalloff.Location = new System.Drawing.Point(361, 92);
            this.spinEditAltitudeFalloff.Name = "spinEditAltitudeFalloff";
            this.spinEditAltitudeFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAltitudeFalloff.Size = new System.Drawing.Size(100, 20);
            this.spinEditAltitudeFalloff.TabIndex = 10;
            // 
            // labelControlConcavityDetail
            // 
            this.labelControlConcavityDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlConcavityDetail.Location = new System.Drawing.Point(9, 123);
            this.labelControlConcavityDetail.Name = "labelControlConcavityDetail";
            this.labelControlConcavityDetail.Size = new System.Drawing.Size(65, 15);
            this.labelControlConcavityDetail.TabIndex = 11;
            this.labelControlConcavityDetail.Text = "Detail:";
            // 
            // trackBarControlConcavityStrength
            // 
            this.trackBarControlConcavityStrength.EditValue = null;
            this.trackBarControlConcavityStrength.Location = new System.Drawing.Point(80, 146);
            this.trackBarControlConcavityStrength.Name = "trackBarControlConcavityStrength";
            this.trackBarControlConcavityStrength.Properties.AutoSize = false;
            this.trackBarControlConcavityStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlConcavityStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlConcavityStrength.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlConcavityStrength.TabIndex = 15;
            // 
            // labelControlConcavityStrength
            // 
            this.labelControlConcavityStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlConcavityStrength.Location = new System.Drawing.Point(9, 149);
            this.labelControlConcavityStrength.Name = "labelControlConcavityStrength";
            this.labelControlConcavityStrength.Size = new System.Drawing.Size(65, 15);
            this.labelControlConcavityStrength.TabIndex = 14;
            this.labelControlConcavityStrength.Text = "Strength:";
            // 
            // spinEditConcavityStrength
            // 
            this.spinEditConcavityStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditConcavityStrength.Location = new System.Drawing.Point(361, 147);
            this.spinEditConcavityStrength.Name = "spinEditConcavityStrength";
            this.spinEditConcavityStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConcavityStrength.Size = new System.Drawing.Size(100, 20);
            this.spinEditConcavityStrength.TabIndex = 16;
            // 
            // trackBarControlConcavityDetail
            // 
            this.trackBarControlConcavityDetail.EditValue = null;
            this.trackBarControlConcavityDetail.Location = new System.Drawing.Point(80, 120);
            this.trackBarControlConcavityDetail.Name = "trackBarControlConcavityDetail";
            this.trackBarControlConcavityDetail.Properties.AutoSize = false;
            this.trackBarControlConcavityDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlConcavityDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlConcavityDetail.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlConcavityDetail.TabIndex = 12;
            // 
            // spinEditConcavityDetail
            // 
            this.spinEditConcavityDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditConcavityDetail.Location = new System.Drawing.Point(361, 121);
            this.spinEditConcavityDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditConcavityDetail.Name = "spinEditConcavityDetail";
            this.spinEditConcavityDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConcavityDetail.Size = new System.Drawing.Size(100, 20);
            this.spinEditConcavityDetail.TabIndex = 13;
            // 
            // labelControlConvexityDetail
            // 
            this.labelControlConvexityDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlConvexityDetail.Location = new System.Drawing.Point(9, 178);
            this.labelControlConvexityDetail.Name = "labelControlConvexityDetail";
            this.labelControlConvexityDetail.Size = new System.Drawing.Size(65, 15);
            this.labelControlConvexityDetail.TabIndex = 17;
            this.labelControlConvexityDetail.Text = "Detail:";
            // 
            // trackBarControlConvexityStrength
            // 
            this.trackBarControlConvexityStrength.EditValue = null;
            this.trackBarControlConvexityStrength.Location = new System.Drawing.Point(80, 201);
            this.trackBarControlConvexityStrength.Name = "trackBarControlConvexityStrength";
            this.trackBarControlConvexityStrength.Properties.AutoSize = false;
            this.trackBarControlConvexityStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlConvexityStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlConvexityStrength.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlConvexityStrength.TabIndex = 21;
            // 
            // labelControlConvexityStrength
            // 
            this.labelControlConvexityStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlConvexityStrength.Location = new System.Drawing.Point(9, 204);
            this.labelControlConvexityStrength.Name = "labelControlConvexityStrength";
            this.labelControlConvexityStrength.Size = new System.Drawing.Size(65, 15);
            this.labelControlConvexityStrength.TabIndex = 20;
            this.labelControlConvexityStrength.Text = "Strength:";
            // 
            // spinEditConvexityStrength
            // 
            this.spinEditConvexityStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditConvexityStrength.Location = new System.Drawing.Point(361, 202);
            this.spinEditConvexityStrength.Name = "spinEditConvexityStrength";
            this.spinEditConvexityStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConvexityStrength.Size = new System.Drawing.Size(100, 20);
            this.spinEditConvexityStrength.TabIndex = 22;
            // 
            // trackBarControlConvexityDetail
            // 
            this.trackBarControlConvexityDetail.EditValue = null;
            this.trackBarControlConvexityDetail.Location = new System.Drawing.Point(80, 175);
            this.trackBarControlConvexityDetail.Name = "trackBarControlConvexityDetail";
            this.trackBarControlConvexityDetail.Properties.AutoSize = false;
            this.trackBarControlConvexityDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlConvexityDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlConvexityDetail.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlConvexityDetail.TabIndex = 18;
            // 
            // spinEditConvexityDetail
            // 
            this.spinEditConvexityDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditConvexityDetail.Location = new System.Drawing.Point(361, 176);
            this.spinEditConvexityDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditConvexityDetail.Name = "spinEditConvexityDetail";
            this.spinEditConvexityDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditConvexityDetail.Size = new System.Drawing.Size(100, 20);
            this.spinEditConvexityDetail.TabIndex = 19;
            // 
            // trackBarControlDirectionFalloff
            // 
            this.trackBarControlDirectionFalloff.EditValue = null;
            this.trackBarControlDirectionFalloff.Location = new System.Drawing.Point(80, 285);
            this.trackBarControlDirectionFalloff.Name = "trackBarControlDirectionFalloff";
            this.trackBarControlDirectionFalloff.Properties.AutoSize = false;
            this.trackBarControlDirectionFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionFalloff.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlDirectionFalloff.TabIndex = 30;
            // 
            // labelControlDirectionFalloff
            // 
            this.labelControlDirectionFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDirectionFalloff.Location = new System.Drawing.Point(9, 288);
            this.labelControlDirectionFalloff.Name = "labelControlDirectionFalloff";
            this.labelControlDirectionFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlDirectionFalloff.TabIndex = 29;
            this.labelControlDirectionFalloff.Text = "Falloff:";
            // 
            // spinEditDirectionFalloff
            // 
            this.spinEditDirectionFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirectionFalloff.Location = new System.Drawing.Point(361, 286);
            this.spinEditDirectionFalloff.Name = "spinEditDirectionFalloff";
            this.spinEditDirectionFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionFalloff.Size = new System.Drawing.Size(100, 20);
            this.spinEditDirectionFalloff.TabIndex = 31;
            // 
            // labelControlDirectionDirection
            // 
            this.labelControlDirectionDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDirectionDirection.Location = new System.Drawing.Point(9, 233);
            this.labelControlDirectionDirection.Name = "labelControlDirectionDirection";
            this.labelControlDirectionDirection.Size = new System.Drawing.Size(65, 15);
            this.labelControlDirectionDirection.TabIndex = 23;
            this.labelControlDirectionDirection.Text = "Direction:";
            // 
            // trackBarControlDirectionFlat
            // 
            this.trackBarControlDirectionFlat.EditValue = null;
            this.trackBarControlDirectionFlat.Location = new System.Drawing.Point(80, 256);
            this.trackBarControlDirectionFlat.Name = "trackBarControlDirectionFlat";
            this.trackBarControlDirectionFlat.Properties.AutoSize = false;
            this.trackBarControlDirectionFlat.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionFlat.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionFlat.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlDirectionFlat.TabIndex = 27;
            // 
            // labelControlDirectionFlat
            // 
            this.labelControlDirectionFlat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDirectionFlat.Location = new System.Drawing.Point(9, 259);
            this.labelControlDirectionFlat.Name = "labelControlDirectionFlat";
            this.labelControlDirectionFlat.Size = new System.Drawing.Size(65, 15);
            this.labelControlDirectionFlat.TabIndex = 26;
            this.labelControlDirectionFlat.Text = "Flat:";
            // 
            // spinEditDirectionFlat
            // 
            this.spinEditDirectionFlat.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirectionFlat.Location = new System.Drawing.Point(361, 257);
            this.spinEditDirectionFlat.Name = "spinEditDirectionFlat";
            this.spinEditDirectionFlat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionFlat.Size = new System.Drawing.Size(100, 20);
            this.spinEditDirectionFlat.TabIndex = 28;
            // 
            // trackBarControlDirectionDirection
            // 
            this.trackBarControlDirectionDirection.EditValue = null;
            this.trackBarControlDirectionDirection.Location = new System.Drawing.Point(80, 230);
            this.trackBarControlDirectionDirection.Name = "trackBarControlDirectionDirection";
            this.trackBarControlDirectionDirection.Properties.AutoSize = false;
            this.trackBarControlDirectionDirection.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionDirection.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionDirection.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlDirectionDirection.TabIndex = 24;
            // 
            // spinEditDirectionDirection
            // 
            this.spinEditDirectionDirection.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirectionDirection.Location = new System.Drawing.Point(361, 231);
            this.spinEditDirectionDirection.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditDirectionDirection.Name = "spinEditDirectionDirection";
            this.spinEditDirectionDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionDirection.Size = new System.Drawing.Size(100, 20);
            this.spinEditDirectionDirection.TabIndex = 25;
            // 
            // trackBarControlFlowlineMax
            // 
            this.trackBarControlFlowlineMax.EditValue = null;
            this.trackBarControlFlowlineMax.Location = new System.Drawing.Point(80, 343);
            this.trackBarControlFlowlineMax.Name = "trackBarControlFlowlineMax";
            this.trackBarControlFlowlineMax.Properties.AutoSize = false;
            this.trackBarControlFlowlineMax.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlowlineMax.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlowlineMax.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlFlowlineMax.TabIndex = 36;
            // 
            // labelControlFlowlineMax
            // 
            this.labelControlFlowlineMax.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFlowlineMax.Location = new System.Drawing.Point(9, 346);
            this.labelControlFlowlineMax.Name = "labelControlFlowlineMax";
            this.labelControlFlowlineMax.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowlineMax.TabIndex = 35;
            this.labelControlFlowlineMax.Text = "Slope max:";
            // 
            // spinEditFlowlineMax
            // 
            this.spinEditFlowlineMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlowlineMax.Location = new System.Drawing.Point(361, 344);
            this.spinEditFlowlineMax.Name = "spinEditFlowlineMax";
            this.spinEditFlowlineMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowlineMax.Size = new System.Drawing.Size(100, 20);
            this.spinEditFlowlineMax.TabIndex = 37;
            // 
            // trackBarControlFlowlineMin
            // 
            this.trackBarControlFlowlineMin.EditValue = null;
            this.trackBarControlFlowlineMin.Location = new System.Drawing.Point(80, 314);
            this.trackBarControlFlowlineMin.Name = "trackBarControlFlowlineMin";
            this.trackBarControlFlowlineMin.Properties.AutoSize = false;
            this.trackBarControlFlowlineMin.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFlowlineMin.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFlowlineMin.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlFlowlineMin.TabIndex = 33;
            // 
            // labelControlFlowlineMin
            // 
            this.labelControlFlowlineMin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFlowlineMin.Location = new System.Drawing.Point(9, 317);
            this.labelControlFlowlineMin.Name = "labelControlFlowlineMin";
            this.labelControlFlowlineMin.Size = new System.Drawing.Size(65, 15);
            this.labelControlFlowlineMin.TabIndex = 32;
            this.labelControlFlowlineMin.Text = "Slope min:";
            // 
            // spinEditFlowlineMin
            // 
            this.spinEditFlowlineMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFlowlineMin.Location = new System.Drawing.Point(361, 315);
            this.spinEditFlowlineMin.Name = "spinEditFlowlineMin";
            this.spinEditFlowlineMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFlowlineMin.Size = new System.Drawing.Size(100, 20);
            this.spinEditFlowlineMin.TabIndex = 34;
            // 
            // labelControlFreqHighDetail
            // 
            this.labelControlFreqHighDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFreqHighDetail.Location = new System.Drawing.Point(9, 375);
            this.labelControlFreqHighDetail.Name = "labelControlFreqHighDetail";
            this.labelControlFreqHighDetail.Size = new System.Drawing.Size(65, 15);
            this.labelControlFreqHighDetail.TabIndex = 38;
            this.labelControlFreqHighDetail.Text = "Detail:";
            // 
            // trackBarControlFreqHighStrength
            // 
            this.trackBarControlFreqHighStrength.EditValue = null;
            this.trackBarControlFreqHighStrength.Location = new System.Drawing.Point(80, 398);
            this.trackBarControlFreqHighStrength.Name = "trackBarControlFreqHighStrength";
            this.trackBarControlFreqHighStrength.Properties.AutoSize = false;
            this.trackBarControlFreqHighStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFreqHighStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFreqHighStrength.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlFreqHighStrength.TabIndex = 42;
            // 
            // labelControlFreqHighStrength
            // 
            this.labelControlFreqHighStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFreqHighStrength.Location = new System.Drawing.Point(9, 401);
            this.labelControlFreqHighStrength.Name = "labelControlFreqHighStrength";
            this.labelControlFreqHighStrength.Size = new System.Drawing.Size(65, 15);
            this.labelControlFreqHighStrength.TabIndex = 41;
            this.labelControlFreqHighStrength.Text = "Strength:";
            // 
            // spinEditFreqHighStrength
            // 
            this.spinEditFreqHighStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFreqHighStrength.Location = new System.Drawing.Point(361, 399);
            this.spinEditFreqHighStrength.Name = "spinEditFreqHighStrength";
            this.spinEditFreqHighStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFreqHighStrength.Size = new System.Drawing.Size(100, 20);
            this.spinEditFreqHighStrength.TabIndex = 43;
            // 
            // trackBarControlFreqHighDetail
            // 
            this.trackBarControlFreqHighDetail.EditValue = null;
            this.trackBarControlFreqHighDetail.Location = new System.Drawing.Point(80, 372);
            this.trackBarControlFreqHighDetail.Name = "trackBarControlFreqHighDetail";
            this.trackBarControlFreqHighDetail.Properties.AutoSize = false;
            this.trackBarControlFreqHighDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFreqHighDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFreqHighDetail.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlFreqHighDetail.TabIndex = 39;
            // 
            // spinEditFreqHighDetail
            // 
            this.spinEditFreqHighDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFreqHighDetail.Location = new System.Drawing.Point(361, 373);
            this.spinEditFreqHighDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditFreqHighDetail.Name = "spinEditFreqHighDetail";
            this.spinEditFreqHighDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFreqHighDetail.Size = new System.Drawing.Size(100, 20);
            this.spinEditFreqHighDetail.TabIndex = 40;
            // 
            // labelControlFreqLowDetail
            // 
            this.labelControlFreqLowDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFreqLowDetail.Location = new System.Drawing.Point(9, 430);
            this.labelControlFreqLowDetail.Name = "labelControlFreqLowDetail";
            this.labelControlFreqLowDetail.Size = new System.Drawing.Size(65, 15);
            this.labelControlFreqLowDetail.TabIndex = 44;
            this.labelControlFreqLowDetail.Text = "Detail:";
            // 
            // trackBarControlFreqLowStrength
            // 
            this.trackBarControlFreqLowStrength.EditValue = null;
            this.trackBarControlFreqLowStrength.Location = new System.Drawing.Point(80, 453);
            this.trackBarControlFreqLowStrength.Name = "trackBarControlFreqLowStrength";
            this.trackBarControlFreqLowStrength.Properties.AutoSize = false;
            this.trackBarControlFreqLowStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFreqLowStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFreqLowStrength.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlFreqLowStrength.TabIndex = 48;
            // 
            // labelControlFreqLowStrength
            // 
            this.labelControlFreqLowStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFreqLowStrength.Location = new System.Drawing.Point(9, 456);
            this.labelControlFreqLowStrength.Name = "labelControlFreqLowStrength";
            this.labelControlFreqLowStrength.Size = new System.Drawing.Size(65, 15);
            this.labelControlFreqLowStrength.TabIndex = 47;
            this.labelControlFreqLowStrength.Text = "Strength:";
            // 
            // spinEditFreqLowStrength
            // 
            this.spinEditFreqLowStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFreqLowStrength.Location = new System.Drawing.Point(361, 454);
            this.spinEditFreqLowStrength.Name = "spinEditFreqLowStrength";
            this.spinEditFreqLowStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFreqLowStrength.Size = new System.Drawing.Size(100, 20);
            this.spinEditFreqLowStrength.TabIndex = 49;
            // 
            // trackBarControlFreqLowDetail
            // 
            this.trackBarControlFreqLowDetail.EditValue = null;
            this.trackBarControlFreqLowDetail.Location = new System.Drawing.Point(80, 427);
            this.trackBarControlFreqLowDetail.Name = "trackBarControlFreqLowDetail";
            this.trackBarControlFreqLowDetail.Properties.AutoSize = false;
            this.trackBarControlFreqLowDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFreqLowDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFreqLowDetail.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlFreqLowDetail.TabIndex = 45;
            // 
            // spinEditFreqLowDetail
            // 
            this.spinEditFreqLowDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFreqLowDetail.Location = new System.Drawing.Point(361, 428);
            this.spinEditFreqLowDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditFreqLowDetail.Name = "spinEditFreqLowDetail";
            this.spinEditFreqLowDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFreqLowDetail.Size = new System.Drawing.Size(100, 20);
            this.spinEditFreqLowDetail.TabIndex = 46;
            // 
            // trackBarControlSlopeFalloff
            // 
            this.trackBarControlSlopeFalloff.EditValue = null;
            this.trackBarControlSlopeFalloff.Location = new System.Drawing.Point(80, 537);
            this.trackBarControlSlopeFalloff.Name = "trackBarControlSlopeFalloff";
            this.trackBarControlSlopeFalloff.Properties.AutoSize = false;
            this.trackBarControlSlopeFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSlopeFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSlopeFalloff.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlSlopeFalloff.TabIndex = 57;
            // 
            // labelControlSlopeFalloff
            // 
            this.labelControlSlopeFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSlopeFalloff.Location = new System.Drawing.Point(9, 540);
            this.labelControlSlopeFalloff.Name = "labelControlSlopeFalloff";
            this.labelControlSlopeFalloff.Size = new System.Drawing.Size(65, 15);
            this.labelControlSlopeFalloff.TabIndex = 56;
            this.labelControlSlopeFalloff.Text = "Falloff:";
            // 
            // spinEditSlopeFalloff
            // 
            this.spinEditSlopeFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSlopeFalloff.Location = new System.Drawing.Point(361, 538);
            this.spinEditSlopeFalloff.Name = "spinEditSlopeFalloff";
            this.spinEditSlopeFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSlopeFalloff.Size = new System.Drawing.Size(100, 20);
            this.spinEditSlopeFalloff.TabIndex = 58;
            // 
            // labelControlSlopeMinimum
            // 
            this.labelControlSlopeMinimum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSlopeMinimum.Location = new System.Drawing.Point(9, 485);
            this.labelControlSlopeMinimum.Name = "labelControlSlopeMinimum";
            this.labelControlSlopeMinimum.Size = new System.Drawing.Size(65, 15);
            this.labelControlSlopeMinimum.TabIndex = 50;
            this.labelControlSlopeMinimum.Text = "Minimum:";
            // 
            // trackBarControlSlopeMaximum
            // 
            this.trackBarControlSlopeMaximum.EditValue = null;
            this.trackBarControlSlopeMaximum.Location = new System.Drawing.Point(80, 508);
            this.trackBarControlSlopeMaximum.Name = "trackBarControlSlopeMaximum";
            this.trackBarControlSlopeMaximum.Properties.AutoSize = false;
            this.trackBarControlSlopeMaximum.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSlopeMaximum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSlopeMaximum.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlSlopeMaximum.TabIndex = 54;
            // 
            // labelControlSlopeMaximum
            // 
            this.labelControlSlopeMaximum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSlopeMaximum.Location = new System.Drawing.Point(9, 511);
            this.labelControlSlopeMaximum.Name = "labelControlSlopeMaximum";
            this.labelControlSlopeMaximum.Size = new System.Drawing.Size(65, 15);
            this.labelControlSlopeMaximum.TabIndex = 53;
            this.labelControlSlopeMaximum.Text = "Maximum:";
            // 
            // spinEditSlopeMaximum
            // 
            this.spinEditSlopeMaximum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSlopeMaximum.Location = new System.Drawing.Point(361, 509);
            this.spinEditSlopeMaximum.Name = "spinEditSlopeMaximum";
            this.spinEditSlopeMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSlopeMaximum.Size = new System.Drawing.Size(100, 20);
            this.spinEditSlopeMaximum.TabIndex = 55;
            // 
            // trackBarControlSlopeMinimum
            // 
            this.trackBarControlSlopeMinimum.EditValue = null;
            this.trackBarControlSlopeMinimum.Location = new System.Drawing.Point(80, 482);
            this.trackBarControlSlopeMinimum.Name = "trackBarControlSlopeMinimum";
            this.trackBarControlSlopeMinimum.Properties.AutoSize = false;
            this.trackBarControlSlopeMinimum.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSlopeMinimum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSlopeMinimum.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlSlopeMinimum.TabIndex = 51;
            // 
            // spinEditSlopeMinimum
            // 
            this.spinEditSlopeMinimum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSlopeMinimum.Location = new System.Drawing.Point(361, 483);
            this.spinEditSlopeMinimum.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditSlopeMinimum.Name = "spinEditSlopeMinimum";
            this.spinEditSlopeMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSlopeMinimum.Size = new System.Drawing.Size(100, 20);
            this.spinEditSlopeMinimum.TabIndex = 52;
            // 
            // xUCWeightmap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackBarControlSlopeFalloff);
            this.Controls.Add(this.labelControlSlopeFalloff);
            this.Controls.Add(this.spinEditSlopeFalloff);
            this.Controls.Add(this.labelControlSlopeMinimum);
            this.Controls.Add(this.trackBarControlSlopeMaximum);
            this.Controls.Add(this.labelControlSlopeMaximum);
            this.Controls.Add(this.spinEditSlopeMaximum);
            this.Controls.Add(this.trackBarControlSlopeMinimum);
            this.Controls.Add(this.spinEditSlopeMinimum);
            this.Controls.Add(this.labelControlFreqLowDetail);
            this.Controls.Add(this.trackBarControlFreqLowStrength);
            this.Controls.Add(this.labelControlFreqLowStrength);
            this.Controls.Add(this.spinEditFreqLowStrength);
            this.Controls.Add(this.trackBarControlFreqLowDetail);
            this.Controls.Add(this.spinEditFreqLowDetail);
            this.Controls.Add(this.labelControlFreqHighDetail);
            this.Controls.Add(this.trackBarControlFreqHighStrength);
            this.Controls.Add(this.labelControlFreqHighStrength);
            this.Controls.Add(this.spinEditFreqHighStrength);
            this.Controls.Add(this.trackBarControlFreqHighDetail);
            this.Controls.Add(this.spinEditFreqHighDetail);
            this.Controls.Add(this.trackBarControlFlowlineMax);
            this.Controls.Add(this.labelControlFlowlineMax);
            this.Controls.Add(this.spinEditFlowlineMax);
            this.Controls.Add(this.trackBarControlFlowlineMin);
            this.Controls.Add(this.labelControlFlowlineMin);
            this.Controls.Add(this.spinEditFlowlineMin);
            this.Controls.Add(this.trackBarControlDirectionFalloff);
            this.Controls.Add(this.labelControlDirectionFalloff);
            this.Controls.Add(this.spinEditDirectionFalloff);
            this.Controls.Add(this.labelControlDirectionDirection);
            this.Controls.Add(this.trackBarControlDirectionFlat);
            this.Controls.Add(this.labelControlDirectionFlat);
            this.Controls.Add(this.spinEditDirectionFlat);
            this.Controls.Add(this.trackBarControlDirectionDirection);
            this.Controls.Add(this.spinEditDirectionDirection);
            this.Controls.Add(this.labelControlConvexityDetail);
            this.Controls.Add(this.trackBarControlConvexityStrength);
            this.Controls.Add(this.labelControlConvexityStrength);
            this.Controls.Add(this.spinEditConvexityStrength);
            this.Controls.Add(this.trackBarControlConvexityDetail);
            this.Controls.Add(this.spinEditConvexityDetail);
            this.Controls.Add(this.labelControlConcavityDetail);
            this.Controls.Add(this.trackBarControlConcavityStrength);
            this.Controls.Add(this.labelControlConcavityStrength);
            this.Controls.Add(this.spinEditConcavityStrength);
            this.Controls.Add(this.trackBarControlConcavityDetail);
            this.Controls.Add(this.spinEditConcavityDetail);
            this.Controls.Add(this.trackBarControlAltitudeFalloff);
            this.Controls.Add(this.labelControlAltitudeFalloff);
            this.Controls.Add(this.spinEditAltitudeFalloff);
            this.Controls.Add(this.labelControlAltitudeLow);
            this.Controls.Add(this.trackBarControlAltitudeHigh);
            this.Controls.Add(this.labelControlAltitudeHigh);
            this.Controls.Add(this.spinEditAltitudeHigh);
            this.Controls.Add(this.trackBarControlAltitudeLow);
            this.Controls.Add(this.spinEditAltitudeLow);
            this.Controls.Add(this.comboBoxEditType);
            this.Controls.Add(this.labelControlType);
            this.Name = "xUCWeightmap";
            this.Size = new System.Drawing.Size(470, 582);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitudeHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeLow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitudeLow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitudeFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitudeFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConcavityDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConcavityDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlConvexityDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditConvexityDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFlat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlowlineMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFlowlineMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqHighStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqHighDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqHighDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqLowStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFreqLowDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFreqLowDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlopeFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMaximum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlopeMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSlopeMinimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSlopeMinimum.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
