namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierFlattenEdges
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// IDisposable method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds container-owned objects such as the tool tip; it is disposed only
            // on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form always disposes its own controls, whether or not components is null.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlCustomFillValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEdgeWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.labelControlFillValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFillStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditEdgeWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCustomFillValue = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlEdgeWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlCustomFillValue = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlThreads = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFeatherWidth = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFeatherWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFeatherWidth = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCustomFillValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCustomFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFeatherWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFeatherWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFeatherWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlCustomFillValue
            // 
            this.labelControlCustomFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCustomFillValue.Location = new System.Drawing.Point(18, 108);
            this.labelControlCustomFillValue.Name = "labelControlCustomFillValue";
            this.labelControlCustomFillValue.Size = new System.Drawing.Size(105, 15);
            this.labelControlCustomFillValue.TabIndex = 14;
            this.labelControlCustomFillValue.Text = "Custom edge value:";
            // 
            // labelControlEdgeWidth
            // 
            this.labelControlEdgeWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlEdgeWidth.Location = new System.Drawing.Point(18, 22);
            this.labelControlEdgeWidth.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlEdgeWidth.Name = "labelControlEdgeWidth";
            this.labelControlEdgeWidth.Size = new System.Drawing.Size(105, 15);
            this.labelControlEdgeWidth.TabIndex = 6;
            this.labelControlEdgeWidth.Text = "Edge width:";
            // 
            // labelControlFillStyle
            // 
            this.labelControlFillStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillStyle.Location = new System.Drawing.Point(18, 80);
            this.labelControlFillStyle.Name = "labelControlFillStyle";
            this.labelControlFillStyle.Size = new System.Drawing.Size(105, 15);
            this.labelControlFillStyle.TabIndex = 12;
            this.labelControlFillStyle.Text = "Edge style:";
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillValue.Location = new System.Drawing.Point(129, 138);
            this.labelControlFillValue.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlFillValue.TabIndex = 18;
            this.labelControlFillValue.Text = "100.00000";
            // 
            // labelControlFillValueLabel
            // 
            this.labelControlFillValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillValueLabel.Location = new System.Drawing.Point(18, 138);
            this.labelControlFillValueLabel.Name = "labelControlFillValueLabel";
            this.labelControlFillValueLabel.Size = new System.Drawing.Size(105, 15);
            this.labelControlFillValueLabel.TabIndex = 17;
            this.labelControlFillValueLabel.Text = "Edge value:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(509, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(509, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(509, 111);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(509, 82);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(509, 175);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(509, 146);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // comboBoxEditFillStyle
            // 
            this.comboBoxEditFillStyle.Location = new System.Drawing.Point(129, 78);
            this.comboBoxEditFillStyle.Name = "comboBoxEditFillStyle";
            this.comboBoxEditFillStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFillStyle.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditFillStyle.TabIndex = 13;
            this.comboBoxEditFillStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFillStyle_SelectedIndexChanged);
            this.comboBoxEditFillStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFillStyle_HelpRequested);
            // 
            // spinEditEdgeWidth
            // 
            this.spinEditEdgeWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEdgeWidth.Location = new System.Drawing.Point(397, 20);
            this.spinEditEdgeWidth.Name = "spinEditEdgeWidth";
            this.spinEditEdgeWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEdgeWidth.Size = new System.Drawing.Size(79, 20);
            this.spinEditEdgeWidth.TabIndex = 8;
            this.spinEditEdgeWidth.ValueChanged += new System.EventHandler(this.spinEditEdgeWidth_ValueChanged);
            this.spinEditEdgeWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEdgeWidth_HelpRequested);
            // 
            // spinEditCustomFillValue
            // 
            this.spinEditCustomFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCustomFillValue.Location = new System.Drawing.Point(397, 106);
            this.spinEditCustomFillValue.Name = "spinEditCustomFillValue";
            this.spinEditCustomFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCustomFillValue.Size = new System.Drawing.Size(79, 20);
            this.spinEditCustomFillValue.TabIndex = 16;
            this.spinEditCustomFillValue.ValueChanged += new System.EventHandler(this.spinEditCustomFillValue_ValueChanged);
            this.spinEditCustomFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCustomFillValue_HelpRequested);
            // 
            // trackBarControlEdgeWidth
            // 
            this.trackBarControlEdgeWidth.EditValue = null;
            this.trackBarControlEdgeWidth.Location = new System.Drawing.Point(129, 20);
            this.trackBarControlEdgeWidth.Name = "trackBarControlEdgeWidth";
            this.trackBarControlEdgeWidth.Properties.AutoSize = false;
            this.trackBarControlEdgeWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlEdgeWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlEdgeWidth.Size = new System.Drawing.Size(262, 23);
            this.trackBarControlEdgeWidth.TabIndex = 7;
            this.trackBarControlEdgeWidth.ValueChanged += new System.EventHandler(this.trackBarControlEdgeWidth_ValueChanged);
            this.trackBarControlEdgeWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEdgeWidth_HelpRequested);
            // 
            // trackBarControlCustomFillValue
            // 
            this.trackBarControlCustomFillValue.EditValue = null;
            this.trackBarControlCustomFillValue.Location = new System.Drawing.Point(129, 107);
            this.trackBarControlCustomFillValue.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.trackBarControlCustomFillValue.Name = "trackBarControlCustomFillValue";
            this.trackBarControlCustomFillValue.Properties.AutoSize = false;
            this.trackBarControlCustomFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCustomFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlCustomFillValue.Size = new System.Drawing.Size(262, 23);
            this.trackBarControlCustomFillValue.TabIndex = 15;
            this.trackBarControlCustomFillValue.ValueChanged += new System.EventHandler(this.trackBarControlCustomFillValue_ValueChanged);
            this.trackBarControlCustomFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCustomFillValue_HelpRequested);
            // 
            // labelControlThreads
            // 
            this.labelControlThreads.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlThreads.Location = new System.Drawing.Point(129, 179);
            this.labelControlThreads.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlThreads.Name = "labelControlThreads";
            this.labelControlThreads.Size = new System.Drawing.Size(121, 15);
            this.labelControlThreads.TabIndex = 19;
            this.labelControlThreads.Text = "1 thread";
            // 
            // labelControlFeatherWidth
            // 
            this.labelControlFeatherWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFeatherWidth.Location = new System.Drawing.Point(18, 51);
            this.labelControlFeatherWidth.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlFeatherWidth.Name = "labelControlFeatherWidth";
            this.labelControlFeatherWidth.Size = new System.Drawing.Size(105, 15);
            this.labelControlFeatherWidth.TabIndex = 9;
            this.labelControlFeatherWidth.Text = "Feather width:";
            // 
            // trackBarControlFeatherWidth
            // 
            this.trackBarControlFeatherWidth.EditValue = null;
            this.trackBarControlFeatherWidth.Location = new System.Drawing.Point(129, 49);
            this.trackBarControlFeatherWidth.Name = "trackBarControlFeatherWidth";
            this.trackBarControlFeatherWidth.Properties.AutoSize = false;
            this.trackBarControlFeatherWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFeatherWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFeatherWidth.Size = new System.Drawing.Size(262, 23);
            this.trackBarControlFeatherWidth.TabIndex = 10;
            this.trackBarControlFeatherWidth.ValueChanged += new System.EventHandler(this.trackBarControlFeatherWidth_ValueChanged);
            this.trackBarControlFeatherWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFeatherWidth_HelpRequested);
            // 
            // spinEditFeatherWidth
            // 
            this.spinEditFeatherWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFeatherWidth.Location = new System.Drawing.Point(397, 49);
            this.spinEditFeatherWidth.Name = "spinEditFeatherWidth";
            this.spinEditFeatherWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFeatherWidth.Size = new System.Drawing.Size(79, 20);
            this.spinEditFeatherWidth.TabIndex = 11;
            this.spinEditFeatherWidth.ValueChanged += new System.EventHandler(this.spinEditFeatherWidth_ValueChanged);
            this.spinEditFeatherWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFeatherWidth_HelpRequested);
            // 
            // xformModifierFlattenEdges
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 216);
            this.Controls.Add(this.spinEditFeatherWidth);
            this.Controls.Add(this.trackBarControlFeatherWidth);
            this.Controls.Add(this.labelControlFeatherWidth);
            this.Controls.Add(this.labelControlThreads);
            this.Controls.Add(this.trackBarControlCustomFillValue);
            this.Controls.Add(this.trackBarControlEdgeWidth);
            this.Controls.Add(this.spinEditCustomFillValue);
            this.Controls.Add(this.spinEditEdgeWidth);
            this.Controls.Add(this.comboBoxEditFillStyle);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlFillValueLabel);
            this.Controls.Add(this.labelControlFillValue);
            this.Controls.Add(this.labelControlFillStyle);
            this.Controls.Add(this.labelControlEdgeWidth);
            this.Controls.Add(this.labelControlCustomFillValue);
            this.Name = "xformModifierFlattenEdges";
            this.Text = "Flatten Edges";
            this.Load += new System.EventHandler(this.xformModifierFlattenEdges_Load);
            this.Shown += new System.EventHandler(this.xformModifierFlattenEdges_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCustomFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCustomFillValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFeatherWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFeatherWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFeatherWidth.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlCustomFillValue;
        private DevExpress.XtraEditors.LabelControl labelControlEdgeWidth;
        private DevExpress.XtraEditors.LabelControl labelControlFillStyle;
        private DevExpress.XtraEditors.LabelControl labelControlFillValue;
        private System.Windows.Forms.ToolTip toolTipMain;
        private DevExpress.XtraEditors.LabelControl labelControlFillValueLabel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFillStyle;
        private DevExpress.XtraEditors.SpinEdit spinEditEdgeWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditCustomFillValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlEdgeWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlCustomFillValue;
        private DevExpress.XtraEditors.LabelControl labelControlThreads;
        private DevExpress.XtraEditors.LabelControl labelControlFeatherWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFeatherWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditFeatherWidth;
    }
}
