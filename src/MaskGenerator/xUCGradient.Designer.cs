namespace QUAMERA.HMES.MaskGenerator {
	partial class xUCGradient {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			labelControlType = new DevExpress.XtraEditors.LabelControl();
			comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlSlopeMinimum = new DevExpress.XtraEditors.LabelControl();
			trackBarControlSlopeMinimum = new DevExpress.XtraEditors.TrackBarControl();
			spinEditSlopeMinimum = new DevExpress.XtraEditors.SpinEdit();
			labelControlFreqLowDetail = new DevExpress.XtraEditors.LabelControl();
			trackBarControlFreqLowStrength = new DevExpress.XtraEditors.TrackBarControl();
			labelControlFreqLowStrength = new DevExpress.XtraEditors.LabelControl();
			spinEditFreqLowStrength = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlFreqLowDetail = new DevExpress.XtraEditors.TrackBarControl();
			spinEditFreqLowDetail = new DevExpress.XtraEditors.SpinEdit();
			labelControlFreqHighDetail = new DevExpress.XtraEditors.LabelControl();
			trackBarControlFreqHighStrength = new DevExpress.XtraEditors.TrackBarControl();
			labelControlFreqHighStrength = new DevExpress.XtraEditors.LabelControl();
			spinEditFreqHighStrength = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlFreqHighDetail = new DevExpress.XtraEditors.TrackBarControl();
			spinEditFreqHighDetail = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlFlowlineMax = new DevExpress.XtraEditors.TrackBarControl();
			labelControlFlowlineMax = new DevExpress.XtraEditors.LabelControl();
			spinEditFlowlineMax = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlFlowlineMin = new DevExpress.XtraEditors.TrackBarControl();
			labelControlFlowlineMin = new DevExpress.XtraEditors.LabelControl();
			spinEditFlowlineMin = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlDirectionFalloff = new DevExpress.XtraEditors.TrackBarControl();
			labelControlDirectionFalloff = new DevExpress.XtraEditors.LabelControl();
			spinEditDirectionFalloff = new DevExpress.XtraEditors.SpinEdit();
			labelControlDirectionDirection = new DevExpress.XtraEditors.LabelControl();
			trackBarControlDirectionFlat = new DevExpress.XtraEditors.TrackBarControl();
			labelControlDirectionFlat = new DevExpress.XtraEditors.LabelControl();
			spinEditDirectionFlat = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlDirectionDirection = new DevExpress.XtraEditors.TrackBarControl();
			spinEditDirectionDirection = new DevExpress.XtraEditors.SpinEdit();
			labelControlConvexityDetail = new DevExpress.XtraEditors.LabelControl();
			trackBarControlConvexityStrength = new DevExpress.XtraEditors.TrackBarControl();
			labelControlConvexityStrength = new DevExpress.XtraEditors.LabelControl();
			spinEditConvexityStrength = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlConvexityDetail = new DevExpress.XtraEditors.TrackBarControl();
			spinEditConvexityDetail = new DevExpress.XtraEditors.SpinEdit();
			labelControlConcavityDetail = new DevExpress.XtraEditors.LabelControl();
			trackBarControlConcavityStrength = new DevExpress.XtraEditors.TrackBarControl();
			labelControlConcavityStrength = new DevExpress.XtraEditors.LabelControl();
			spinEditConcavityStrength = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlConcavityDetail = new DevExpress.XtraEditors.TrackBarControl();
			spinEditConcavityDetail = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlAltitudeFalloff = new DevExpress.XtraEditors.TrackBarControl();
			labelControlAltitudeFalloff = new DevExpress.XtraEditors.LabelControl();
			spinEditAltitudeFalloff = new DevExpress.XtraEditors.SpinEdit();
			labelControlAltitudeLow = new DevExpress.XtraEditors.LabelControl();
			trackBarControlAltitudeHigh = new DevExpress.XtraEditors.TrackBarControl();
			labelControlAltitudeHigh = new DevExpress.XtraEditors.LabelControl();
			spinEditAltitudeHigh = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlAltitudeLow = new DevExpress.XtraEditors.TrackBarControl();
			spinEditAltitudeLow = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)comboBoxEditType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSlopeMinimum).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSlopeMinimum.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditSlopeMinimum.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowStrength).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqLowStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqLowDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighStrength).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqHighStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqHighDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMax).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMax.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFlowlineMax.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMin).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMin.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditFlowlineMin.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFalloff).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFalloff.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditDirectionFalloff.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFlat).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFlat.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditDirectionFlat.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionDirection).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionDirection.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditDirectionDirection.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityStrength).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditConvexityStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditConvexityDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityStrength).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditConcavityStrength.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityDetail).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditConcavityDetail.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeFalloff).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeFalloff.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditAltitudeFalloff.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeHigh).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeHigh.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditAltitudeHigh.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeLow).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeLow.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditAltitudeLow.Properties).BeginInit();
			SuspendLayout();
			// 
			// labelControlType
			// 
			labelControlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlType.Location = new System.Drawing.Point(9, 12);
			labelControlType.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
			labelControlType.Name = "labelControlType";
			labelControlType.Size = new System.Drawing.Size(65, 15);
			labelControlType.TabIndex = 0;
			labelControlType.Text = "Type:";
			// 
			// comboBoxEditType
			// 
			comboBoxEditType.Location = new System.Drawing.Point(80, 10);
			comboBoxEditType.Name = "comboBoxEditType";
			comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			comboBoxEditType.Size = new System.Drawing.Size(150, 20);
			comboBoxEditType.TabIndex = 1;
			// 
			// labelControlSlopeMinimum
			// 
			labelControlSlopeMinimum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSlopeMinimum.Location = new System.Drawing.Point(9, 485);
			labelControlSlopeMinimum.Name = "labelControlSlopeMinimum";
			labelControlSlopeMinimum.Size = new System.Drawing.Size(65, 15);
			labelControlSlopeMinimum.TabIndex = 50;
			labelControlSlopeMinimum.Text = "End:";
			// 
			// trackBarControlSlopeMinimum
			// 
			trackBarControlSlopeMinimum.EditValue = null;
			trackBarControlSlopeMinimum.Location = new System.Drawing.Point(80, 482);
			trackBarControlSlopeMinimum.Name = "trackBarControlSlopeMinimum";
			trackBarControlSlopeMinimum.Properties.AutoSize = false;
			trackBarControlSlopeMinimum.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlSlopeMinimum.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlSlopeMinimum.Size = new System.Drawing.Size(275, 23);
			trackBarControlSlopeMinimum.TabIndex = 51;
			// 
			// spinEditSlopeMinimum
			// 
			spinEditSlopeMinimum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditSlopeMinimum.Location = new System.Drawing.Point(361, 483);
			spinEditSlopeMinimum.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditSlopeMinimum.Name = "spinEditSlopeMinimum";
			spinEditSlopeMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditSlopeMinimum.Size = new System.Drawing.Size(100, 20);
			spinEditSlopeMinimum.TabIndex = 52;
			// 
			// labelControlFreqLowDetail
			// 
			labelControlFreqLowDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFreqLowDetail.Location = new System.Drawing.Point(9, 430);
			labelControlFreqLowDetail.Name = "labelControlFreqLowDetail";
			labelControlFreqLowDetail.Size = new System.Drawing.Size(65, 15);
			labelControlFreqLowDetail.TabIndex = 44;
			labelControlFreqLowDetail.Text = "Edge:";
			// 
			// trackBarControlFreqLowStrength
			// 
			trackBarControlFreqLowStrength.EditValue = null;
			trackBarControlFreqLowStrength.Location = new System.Drawing.Point(80, 453);
			trackBarControlFreqLowStrength.Name = "trackBarControlFreqLowStrength";
			trackBarControlFreqLowStrength.Properties.AutoSize = false;
			trackBarControlFreqLowStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFreqLowStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFreqLowStrength.Size = new System.Drawing.Size(275, 23);
			trackBarControlFreqLowStrength.TabIndex = 48;
			// 
			// labelControlFreqLowStrength
			// 
			labelControlFreqLowStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFreqLowStrength.Location = new System.Drawing.Point(9, 456);
			labelControlFreqLowStrength.Name = "labelControlFreqLowStrength";
			labelControlFreqLowStrength.Size = new System.Drawing.Size(65, 15);
			labelControlFreqLowStrength.TabIndex = 47;
			labelControlFreqLowStrength.Text = "Start:";
			// 
			// spinEditFreqLowStrength
			// 
			spinEditFreqLowStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFreqLowStrength.Location = new System.Drawing.Point(361, 454);
			spinEditFreqLowStrength.Name = "spinEditFreqLowStrength";
			spinEditFreqLowStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFreqLowStrength.Size = new System.Drawing.Size(100, 20);
			spinEditFreqLowStrength.TabIndex = 49;
			// 
			// trackBarControlFreqLowDetail
			// 
			trackBarControlFreqLowDetail.EditValue = null;
			trackBarControlFreqLowDetail.Location = new System.Drawing.Point(80, 427);
			trackBarControlFreqLowDetail.Name = "trackBarControlFreqLowDetail";
			trackBarControlFreqLowDetail.Properties.AutoSize = false;
			trackBarControlFreqLowDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFreqLowDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFreqLowDetail.Size = new System.Drawing.Size(275, 23);
			trackBarControlFreqLowDetail.TabIndex = 45;
			// 
			// spinEditFreqLowDetail
			// 
			spinEditFreqLowDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFreqLowDetail.Location = new System.Drawing.Point(361, 428);
			spinEditFreqLowDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditFreqLowDetail.Name = "spinEditFreqLowDetail";
			spinEditFreqLowDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFreqLowDetail.Size = new System.Drawing.Size(100, 20);
			spinEditFreqLowDetail.TabIndex = 46;
			// 
			// labelControlFreqHighDetail
			// 
			labelControlFreqHighDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFreqHighDetail.Location = new System.Drawing.Point(9, 375);
			labelControlFreqHighDetail.Name = "labelControlFreqHighDetail";
			labelControlFreqHighDetail.Size = new System.Drawing.Size(65, 15);
			labelControlFreqHighDetail.TabIndex = 38;
			labelControlFreqHighDetail.Text = "Diameter:";
			// 
			// trackBarControlFreqHighStrength
			// 
			trackBarControlFreqHighStrength.EditValue = null;
			trackBarControlFreqHighStrength.Location = new System.Drawing.Point(80, 398);
			trackBarControlFreqHighStrength.Name = "trackBarControlFreqHighStrength";
			trackBarControlFreqHighStrength.Properties.AutoSize = false;
			trackBarControlFreqHighStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFreqHighStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFreqHighStrength.Size = new System.Drawing.Size(275, 23);
			trackBarControlFreqHighStrength.TabIndex = 42;
			// 
			// labelControlFreqHighStrength
			// 
			labelControlFreqHighStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFreqHighStrength.Location = new System.Drawing.Point(9, 401);
			labelControlFreqHighStrength.Name = "labelControlFreqHighStrength";
			labelControlFreqHighStrength.Size = new System.Drawing.Size(65, 15);
			labelControlFreqHighStrength.TabIndex = 41;
			labelControlFreqHighStrength.Text = "Center:";
			// 
			// spinEditFreqHighStrength
			// 
			spinEditFreqHighStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFreqHighStrength.Location = new System.Drawing.Point(361, 399);
			spinEditFreqHighStrength.Name = "spinEditFreqHighStrength";
			spinEditFreqHighStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFreqHighStrength.Size = new System.Drawing.Size(100, 20);
			spinEditFreqHighStrength.TabIndex = 43;
			// 
			// trackBarControlFreqHighDetail
			// 
			trackBarControlFreqHighDetail.EditValue = null;
			trackBarControlFreqHighDetail.Location = new System.Drawing.Point(80, 372);
			trackBarControlFreqHighDetail.Name = "trackBarControlFreqHighDetail";
			trackBarControlFreqHighDetail.Properties.AutoSize = false;
			trackBarControlFreqHighDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFreqHighDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFreqHighDetail.Size = new System.Drawing.Size(275, 23);
			trackBarControlFreqHighDetail.TabIndex = 39;
			// 
			// spinEditFreqHighDetail
			// 
			spinEditFreqHighDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFreqHighDetail.Location = new System.Drawing.Point(361, 373);
			spinEditFreqHighDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditFreqHighDetail.Name = "spinEditFreqHighDetail";
			spinEditFreqHighDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFreqHighDetail.Size = new System.Drawing.Size(100, 20);
			spinEditFreqHighDetail.TabIndex = 40;
			// 
			// trackBarControlFlowlineMax
			// 
			trackBarControlFlowlineMax.EditValue = null;
			trackBarControlFlowlineMax.Location = new System.Drawing.Point(80, 343);
			trackBarControlFlowlineMax.Name = "trackBarControlFlowlineMax";
			trackBarControlFlowlineMax.Properties.AutoSize = false;
			trackBarControlFlowlineMax.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFlowlineMax.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFlowlineMax.Size = new System.Drawing.Size(275, 23);
			trackBarControlFlowlineMax.TabIndex = 36;
			// 
			// labelControlFlowlineMax
			// 
			labelControlFlowlineMax.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFlowlineMax.Location = new System.Drawing.Point(9, 346);
			labelControlFlowlineMax.Name = "labelControlFlowlineMax";
			labelControlFlowlineMax.Size = new System.Drawing.Size(65, 15);
			labelControlFlowlineMax.TabIndex = 35;
			labelControlFlowlineMax.Text = "End:";
			// 
			// spinEditFlowlineMax
			// 
			spinEditFlowlineMax.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFlowlineMax.Location = new System.Drawing.Point(361, 344);
			spinEditFlowlineMax.Name = "spinEditFlowlineMax";
			spinEditFlowlineMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFlowlineMax.Size = new System.Drawing.Size(100, 20);
			spinEditFlowlineMax.TabIndex = 37;
			// 
			// trackBarControlFlowlineMin
			// 
			trackBarControlFlowlineMin.EditValue = null;
			trackBarControlFlowlineMin.Location = new System.Drawing.Point(80, 314);
			trackBarControlFlowlineMin.Name = "trackBarControlFlowlineMin";
			trackBarControlFlowlineMin.Properties.AutoSize = false;
			trackBarControlFlowlineMin.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlFlowlineMin.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlFlowlineMin.Size = new System.Drawing.Size(275, 23);
			trackBarControlFlowlineMin.TabIndex = 33;
			// 
			// labelControlFlowlineMin
			// 
			labelControlFlowlineMin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlFlowlineMin.Location = new System.Drawing.Point(9, 317);
			labelControlFlowlineMin.Name = "labelControlFlowlineMin";
			labelControlFlowlineMin.Size = new System.Drawing.Size(65, 15);
			labelControlFlowlineMin.TabIndex = 32;
			labelControlFlowlineMin.Text = "Start:";
			// 
			// spinEditFlowlineMin
			// 
			spinEditFlowlineMin.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditFlowlineMin.Location = new System.Drawing.Point(361, 315);
			spinEditFlowlineMin.Name = "spinEditFlowlineMin";
			spinEditFlowlineMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditFlowlineMin.Size = new System.Drawing.Size(100, 20);
			spinEditFlowlineMin.TabIndex = 34;
			// 
			// trackBarControlDirectionFalloff
			// 
			trackBarControlDirectionFalloff.EditValue = null;
			trackBarControlDirectionFalloff.Location = new System.Drawing.Point(80, 285);
			trackBarControlDirectionFalloff.Name = "trackBarControlDirectionFalloff";
			trackBarControlDirectionFalloff.Properties.AutoSize = false;
			trackBarControlDirectionFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlDirectionFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlDirectionFalloff.Size = new System.Drawing.Size(275, 23);
			trackBarControlDirectionFalloff.TabIndex = 30;
			// 
			// labelControlDirectionFalloff
			// 
			labelControlDirectionFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlDirectionFalloff.Location = new System.Drawing.Point(9, 288);
			labelControlDirectionFalloff.Name = "labelControlDirectionFalloff";
			labelControlDirectionFalloff.Size = new System.Drawing.Size(65, 15);
			labelControlDirectionFalloff.TabIndex = 29;
			labelControlDirectionFalloff.Text = "Degrees:";
			// 
			// spinEditDirectionFalloff
			// 
			spinEditDirectionFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditDirectionFalloff.Location = new System.Drawing.Point(361, 286);
			spinEditDirectionFalloff.Name = "spinEditDirectionFalloff";
			spinEditDirectionFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditDirectionFalloff.Size = new System.Drawing.Size(100, 20);
			spinEditDirectionFalloff.TabIndex = 31;
			// 
			// labelControlDirectionDirection
			// 
			labelControlDirectionDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlDirectionDirection.Location = new System.Drawing.Point(9, 233);
			labelControlDirectionDirection.Name = "labelControlDirectionDirection";
			labelControlDirectionDirection.Size = new System.Drawing.Size(65, 15);
			labelControlDirectionDirection.TabIndex = 23;
			labelControlDirectionDirection.Text = "Start:";
			// 
			// trackBarControlDirectionFlat
			// 
			trackBarControlDirectionFlat.EditValue = null;
			trackBarControlDirectionFlat.Location = new System.Drawing.Point(80, 256);
			trackBarControlDirectionFlat.Name = "trackBarControlDirectionFlat";
			trackBarControlDirectionFlat.Properties.AutoSize = false;
			trackBarControlDirectionFlat.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlDirectionFlat.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlDirectionFlat.Size = new System.Drawing.Size(275, 23);
			trackBarControlDirectionFlat.TabIndex = 27;
			// 
			// labelControlDirectionFlat
			// 
			labelControlDirectionFlat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlDirectionFlat.Location = new System.Drawing.Point(9, 259);
			labelControlDirectionFlat.Name = "labelControlDirectionFlat";
			labelControlDirectionFlat.Size = new System.Drawing.Size(65, 15);
			labelControlDirectionFlat.TabIndex = 26;
			labelControlDirectionFlat.Text = "End:";
			// 
			// spinEditDirectionFlat
			// 
			spinEditDirectionFlat.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditDirectionFlat.Location = new System.Drawing.Point(361, 257);
			spinEditDirectionFlat.Name = "spinEditDirectionFlat";
			spinEditDirectionFlat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditDirectionFlat.Size = new System.Drawing.Size(100, 20);
			spinEditDirectionFlat.TabIndex = 28;
			// 
			// trackBarControlDirectionDirection
			// 
			trackBarControlDirectionDirection.EditValue = null;
			trackBarControlDirectionDirection.Location = new System.Drawing.Point(80, 230);
			trackBarControlDirectionDirection.Name = "trackBarControlDirectionDirection";
			trackBarControlDirectionDirection.Properties.AutoSize = false;
			trackBarControlDirectionDirection.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlDirectionDirection.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlDirectionDirection.Size = new System.Drawing.Size(275, 23);
			trackBarControlDirectionDirection.TabIndex = 24;
			// 
			// spinEditDirectionDirection
			// 
			spinEditDirectionDirection.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditDirectionDirection.Location = new System.Drawing.Point(361, 231);
			spinEditDirectionDirection.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditDirectionDirection.Name = "spinEditDirectionDirection";
			spinEditDirectionDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditDirectionDirection.Size = new System.Drawing.Size(100, 20);
			spinEditDirectionDirection.TabIndex = 25;
			// 
			// labelControlConvexityDetail
			// 
			labelControlConvexityDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlConvexityDetail.Location = new System.Drawing.Point(9, 178);
			labelControlConvexityDetail.Name = "labelControlConvexityDetail";
			labelControlConvexityDetail.Size = new System.Drawing.Size(65, 15);
			labelControlConvexityDetail.TabIndex = 17;
			labelControlConvexityDetail.Text = "Center:";
			// 
			// trackBarControlConvexityStrength
			// 
			trackBarControlConvexityStrength.EditValue = null;
			trackBarControlConvexityStrength.Location = new System.Drawing.Point(80, 201);
			trackBarControlConvexityStrength.Name = "trackBarControlConvexityStrength";
			trackBarControlConvexityStrength.Properties.AutoSize = false;
			trackBarControlConvexityStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlConvexityStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlConvexityStrength.Size = new System.Drawing.Size(275, 23);
			trackBarControlConvexityStrength.TabIndex = 21;
			// 
			// labelControlConvexityStrength
			// 
			labelControlConvexityStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlConvexityStrength.Location = new System.Drawing.Point(9, 204);
			labelControlConvexityStrength.Name = "labelControlConvexityStrength";
			labelControlConvexityStrength.Size = new System.Drawing.Size(65, 15);
			labelControlConvexityStrength.TabIndex = 20;
			labelControlConvexityStrength.Text = "Edge:";
			// 
			// spinEditConvexityStrength
			// 
			spinEditConvexityStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditConvexityStrength.Location = new System.Drawing.Point(361, 202);
			spinEditConvexityStrength.Name = "spinEditConvexityStrength";
			spinEditConvexityStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditConvexityStrength.Size = new System.Drawing.Size(100, 20);
			spinEditConvexityStrength.TabIndex = 22;
			// 
			// trackBarControlConvexityDetail
			// 
			trackBarControlConvexityDetail.EditValue = null;
			trackBarControlConvexityDetail.Location = new System.Drawing.Point(80, 175);
			trackBarControlConvexityDetail.Name = "trackBarControlConvexityDetail";
			trackBarControlConvexityDetail.Properties.AutoSize = false;
			trackBarControlConvexityDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlConvexityDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlConvexityDetail.Size = new System.Drawing.Size(275, 23);
			trackBarControlConvexityDetail.TabIndex = 18;
			// 
			// spinEditConvexityDetail
			// 
			spinEditConvexityDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditConvexityDetail.Location = new System.Drawing.Point(361, 176);
			spinEditConvexityDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditConvexityDetail.Name = "spinEditConvexityDetail";
			spinEditConvexityDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditConvexityDetail.Size = new System.Drawing.Size(100, 20);
			spinEditConvexityDetail.TabIndex = 19;
			// 
			// labelControlConcavityDetail
			// 
			labelControlConcavityDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlConcavityDetail.Location = new System.Drawing.Point(9, 123);
			labelControlConcavityDetail.Name = "labelControlConcavityDetail";
			labelControlConcavityDetail.Size = new System.Drawing.Size(65, 15);
			labelControlConcavityDetail.TabIndex = 11;
			labelControlConcavityDetail.Text = "Diameter:";
			// 
			// trackBarControlConcavityStrength
			// 
			trackBarControlConcavityStrength.EditValue = null;
			trackBarControlConcavityStrength.Location = new System.Drawing.Point(80, 146);
			trackBarControlConcavityStrength.Name = "trackBarControlConcavityStrength";
			trackBarControlConcavityStrength.Properties.AutoSize = false;
			trackBarControlConcavityStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlConcavityStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlConcavityStrength.Size = new System.Drawing.Size(275, 23);
			trackBarControlConcavityStrength.TabIndex = 15;
			// 
			// labelControlConcavityStrength
			// 
			labelControlConcavityStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlConcavityStrength.Location = new System.Drawing.Point(9, 149);
			labelControlConcavityStrength.Name = "labelControlConcavityStrength";
			labelControlConcavityStrength.Size = new System.Drawing.Size(65, 15);
			labelControlConcavityStrength.TabIndex = 14;
			labelControlConcavityStrength.Text = "Sigma:";
			// 
			// spinEditConcavityStrength
			// 
			spinEditConcavityStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditConcavityStrength.Location = new System.Drawing.Point(361, 147);
			spinEditConcavityStrength.Name = "spinEditConcavityStrength";
			spinEditConcavityStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditConcavityStrength.Size = new System.Drawing.Size(100, 20);
			spinEditConcavityStrength.TabIndex = 16;
			// 
			// trackBarControlConcavityDetail
			// 
			trackBarControlConcavityDetail.EditValue = null;
			trackBarControlConcavityDetail.Location = new System.Drawing.Point(80, 120);
			trackBarControlConcavityDetail.Name = "trackBarControlConcavityDetail";
			trackBarControlConcavityDetail.Properties.AutoSize = false;
			trackBarControlConcavityDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlConcavityDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlConcavityDetail.Size = new System.Drawing.Size(275, 23);
			trackBarControlConcavityDetail.TabIndex = 12;
			// 
			// spinEditConcavityDetail
			// 
			spinEditConcavityDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditConcavityDetail.Location = new System.Drawing.Point(361, 121);
			spinEditConcavityDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditConcavityDetail.Name = "spinEditConcavityDetail";
			spinEditConcavityDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditConcavityDetail.Size = new System.Drawing.Size(100, 20);
			spinEditConcavityDetail.TabIndex = 13;
			// 
			// trackBarControlAltitudeFalloff
			// 
			trackBarControlAltitudeFalloff.EditValue = null;
			trackBarControlAltitudeFalloff.Location = new System.Drawing.Point(80, 91);
			trackBarControlAltitudeFalloff.Name = "trackBarControlAltitudeFalloff";
			trackBarControlAltitudeFalloff.Properties.AutoSize = false;
			trackBarControlAltitudeFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlAltitudeFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlAltitudeFalloff.Size = new System.Drawing.Size(275, 23);
			trackBarControlAltitudeFalloff.TabIndex = 9;
			// 
			// labelControlAltitudeFalloff
			// 
			labelControlAltitudeFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlAltitudeFalloff.Location = new System.Drawing.Point(9, 94);
			labelControlAltitudeFalloff.Name = "labelControlAltitudeFalloff";
			labelControlAltitudeFalloff.Size = new System.Drawing.Size(65, 15);
			labelControlAltitudeFalloff.TabIndex = 8;
			labelControlAltitudeFalloff.Text = "End:";
			// 
			// spinEditAltitudeFalloff
			// 
			spinEditAltitudeFalloff.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditAltitudeFalloff.Location = new System.Drawing.Point(361, 92);
			spinEditAltitudeFalloff.Name = "spinEditAltitudeFalloff";
			spinEditAltitudeFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditAltitudeFalloff.Size = new System.Drawing.Size(100, 20);
			spinEditAltitudeFalloff.TabIndex = 10;
			// 
			// labelControlAltitudeLow
			// 
			labelControlAltitudeLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlAltitudeLow.Location = new System.Drawing.Point(9, 39);
			labelControlAltitudeLow.Name = "labelControlAltitudeLow";
			labelControlAltitudeLow.Size = new System.Drawing.Size(65, 15);
			labelControlAltitudeLow.TabIndex = 2;
			labelControlAltitudeLow.Text = "Direction:";
			// 
			// trackBarControlAltitudeHigh
			// 
			trackBarControlAltitudeHigh.EditValue = null;
			trackBarControlAltitudeHigh.Location = new System.Drawing.Point(80, 62);
			trackBarControlAltitudeHigh.Name = "trackBarControlAltitudeHigh";
			trackBarControlAltitudeHigh.Properties.AutoSize = false;
			trackBarControlAltitudeHigh.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlAltitudeHigh.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlAltitudeHigh.Size = new System.Drawing.Size(275, 23);
			trackBarControlAltitudeHigh.TabIndex = 6;
			// 
			// labelControlAltitudeHigh
			// 
			labelControlAltitudeHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlAltitudeHigh.Location = new System.Drawing.Point(9, 65);
			labelControlAltitudeHigh.Name = "labelControlAltitudeHigh";
			labelControlAltitudeHigh.Size = new System.Drawing.Size(65, 15);
			labelControlAltitudeHigh.TabIndex = 5;
			labelControlAltitudeHigh.Text = "Start:";
			// 
			// spinEditAltitudeHigh
			// 
			spinEditAltitudeHigh.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditAltitudeHigh.Location = new System.Drawing.Point(361, 63);
			spinEditAltitudeHigh.Name = "spinEditAltitudeHigh";
			spinEditAltitudeHigh.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditAltitudeHigh.Size = new System.Drawing.Size(100, 20);
			spinEditAltitudeHigh.TabIndex = 7;
			// 
			// trackBarControlAltitudeLow
			// 
			trackBarControlAltitudeLow.EditValue = null;
			trackBarControlAltitudeLow.Location = new System.Drawing.Point(80, 36);
			trackBarControlAltitudeLow.Name = "trackBarControlAltitudeLow";
			trackBarControlAltitudeLow.Properties.AutoSize = false;
			trackBarControlAltitudeLow.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlAltitudeLow.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlAltitudeLow.Size = new System.Drawing.Size(275, 23);
			trackBarControlAltitudeLow.TabIndex = 3;
			// 
			// spinEditAltitudeLow
			// 
			spinEditAltitudeLow.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditAltitudeLow.Location = new System.Drawing.Point(361, 37);
			spinEditAltitudeLow.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			spinEditAltitudeLow.Name = "spinEditAltitudeLow";
			spinEditAltitudeLow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditAltitudeLow.Size = new System.Drawing.Size(100, 20);
			spinEditAltitudeLow.TabIndex = 4;
			// 
			// xUCGradient
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(labelControlSlopeMinimum);
			Controls.Add(trackBarControlSlopeMinimum);
			Controls.Add(spinEditSlopeMinimum);
			Controls.Add(labelControlFreqLowDetail);
			Controls.Add(trackBarControlFreqLowStrength);
			Controls.Add(labelControlFreqLowStrength);
			Controls.Add(spinEditFreqLowStrength);
			Controls.Add(trackBarControlFreqLowDetail);
			Controls.Add(spinEditFreqLowDetail);
			Controls.Add(labelControlFreqHighDetail);
			Controls.Add(trackBarControlFreqHighStrength);
			Controls.Add(labelControlFreqHighStrength);
			Controls.Add(spinEditFreqHighStrength);
			Controls.Add(trackBarControlFreqHighDetail);
			Controls.Add(spinEditFreqHighDetail);
			Controls.Add(trackBarControlFlowlineMax);
			Controls.Add(labelControlFlowlineMax);
			Controls.Add(spinEditFlowlineMax);
			Controls.Add(trackBarControlFlowlineMin);
			Controls.Add(labelControlFlowlineMin);
			Controls.Add(spinEditFlowlineMin);
			Controls.Add(trackBarControlDirectionFalloff);
			Controls.Add(labelControlDirectionFalloff);
			Controls.Add(spinEditDirectionFalloff);
			Controls.Add(labelControlDirectionDirection);
			Controls.Add(trackBarControlDirectionFlat);
			Controls.Add(labelControlDirectionFlat);
			Controls.Add(spinEditDirectionFlat);
			Controls.Add(trackBarControlDirectionDirection);
			Controls.Add(spinEditDirectionDirection);
			Controls.Add(labelControlConvexityDetail);
			Controls.Add(trackBarControlConvexityStrength);
			Controls.Add(labelControlConvexityStrength);
			Controls.Add(spinEditConvexityStrength);
			Controls.Add(trackBarControlConvexityDetail);
			Controls.Add(spinEditConvexityDetail);
			Controls.Add(labelControlConcavityDetail);
			Controls.Add(trackBarControlConcavityStrength);
			Controls.Add(labelControlConcavityStrength);
			Controls.Add(spinEditConcavityStrength);
			Controls.Add(trackBarControlConcavityDetail);
			Controls.Add(spinEditConcavityDetail);
			Controls.Add(trackBarControlAltitudeFalloff);
			Controls.Add(labelControlAltitudeFalloff);
			Controls.Add(spinEditAltitudeFalloff);
			Controls.Add(labelControlAltitudeLow);
			Controls.Add(trackBarControlAltitudeHigh);
			Controls.Add(labelControlAltitudeHigh);
			Controls.Add(spinEditAltitudeHigh);
			Controls.Add(trackBarControlAltitudeLow);
			Controls.Add(spinEditAltitudeLow);
			Controls.Add(comboBoxEditType);
			Controls.Add(labelControlType);
			Name = "xUCGradient";
			Size = new System.Drawing.Size(470, 527);
			((System.ComponentModel.ISupportInitialize)comboBoxEditType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSlopeMinimum.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlSlopeMinimum).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditSlopeMinimum.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowStrength).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqLowStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqLowDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqLowDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighStrength).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqHighStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFreqHighDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFreqHighDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMax.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMax).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFlowlineMax.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMin.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlFlowlineMin).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditFlowlineMin.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFalloff.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFalloff).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditDirectionFalloff.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFlat.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionFlat).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditDirectionFlat.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionDirection.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlDirectionDirection).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditDirectionDirection.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityStrength).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditConvexityStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConvexityDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditConvexityDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityStrength).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditConcavityStrength.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlConcavityDetail).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditConcavityDetail.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeFalloff.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeFalloff).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditAltitudeFalloff.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeHigh.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeHigh).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditAltitudeHigh.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeLow.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlAltitudeLow).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditAltitudeLow.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControlType;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
		private DevExpress.XtraEditors.LabelControl labelControlSlopeMinimum;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlSlopeMinimum;
		private DevExpress.XtraEditors.SpinEdit spinEditSlopeMinimum;
		private DevExpress.XtraEditors.LabelControl labelControlFreqLowDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqLowStrength;
		private DevExpress.XtraEditors.LabelControl labelControlFreqLowStrength;
		private DevExpress.XtraEditors.SpinEdit spinEditFreqLowStrength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqLowDetail;
		private DevExpress.XtraEditors.SpinEdit spinEditFreqLowDetail;
		private DevExpress.XtraEditors.LabelControl labelControlFreqHighDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqHighStrength;
		private DevExpress.XtraEditors.LabelControl labelControlFreqHighStrength;
		private DevExpress.XtraEditors.SpinEdit spinEditFreqHighStrength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFreqHighDetail;
		private DevExpress.XtraEditors.SpinEdit spinEditFreqHighDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowlineMax;
		private DevExpress.XtraEditors.LabelControl labelControlFlowlineMax;
		private DevExpress.XtraEditors.SpinEdit spinEditFlowlineMax;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlFlowlineMin;
		private DevExpress.XtraEditors.LabelControl labelControlFlowlineMin;
		private DevExpress.XtraEditors.SpinEdit spinEditFlowlineMin;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionFalloff;
		private DevExpress.XtraEditors.LabelControl labelControlDirectionFalloff;
		private DevExpress.XtraEditors.SpinEdit spinEditDirectionFalloff;
		private DevExpress.XtraEditors.LabelControl labelControlDirectionDirection;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionFlat;
		private DevExpress.XtraEditors.LabelControl labelControlDirectionFlat;
		private DevExpress.XtraEditors.SpinEdit spinEditDirectionFlat;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionDirection;
		private DevExpress.XtraEditors.SpinEdit spinEditDirectionDirection;
		private DevExpress.XtraEditors.LabelControl labelControlConvexityDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlConvexityStrength;
		private DevExpress.XtraEditors.LabelControl labelControlConvexityStrength;
		private DevExpress.XtraEditors.SpinEdit spinEditConvexityStrength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlConvexityDetail;
		private DevExpress.XtraEditors.SpinEdit spinEditConvexityDetail;
		private DevExpress.XtraEditors.LabelControl labelControlConcavityDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlConcavityStrength;
		private DevExpress.XtraEditors.LabelControl labelControlConcavityStrength;
		private DevExpress.XtraEditors.SpinEdit spinEditConcavityStrength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlConcavityDetail;
		private DevExpress.XtraEditors.SpinEdit spinEditConcavityDetail;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeFalloff;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeFalloff;
		private DevExpress.XtraEditors.SpinEdit spinEditAltitudeFalloff;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeLow;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeHigh;
		private DevExpress.XtraEditors.LabelControl labelControlAltitudeHigh;
		private DevExpress.XtraEditors.SpinEdit spinEditAltitudeHigh;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlAltitudeLow;
		private DevExpress.XtraEditors.SpinEdit spinEditAltitudeLow;
	}
}
