namespace QUAMERA.HMES.Settings
{
    partial class xUCSettingsViewports
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlMouseXbutton2Action = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMouseXbutton1Action = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMouseSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMouseWheelSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFontSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFontName = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditFontName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMouseSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditMouseWheelSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditMouseXbutton1Action = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMouseXbutton2Action = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFontTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlFont = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlMouseTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlMouse = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFontName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMouseSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMouseWheelSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMouseXbutton1Action.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMouseXbutton2Action.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlMouse)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlMouseXbutton2Action
            // 
            this.labelControlMouseXbutton2Action.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMouseXbutton2Action.Location = new System.Drawing.Point(12, 201);
            this.labelControlMouseXbutton2Action.Name = "labelControlMouseXbutton2Action";
            this.labelControlMouseXbutton2Action.Size = new System.Drawing.Size(130, 15);
            this.labelControlMouseXbutton2Action.TabIndex = 14;
            this.labelControlMouseXbutton2Action.Text = "Mouse XButton 2 action:";
            // 
            // labelControlMouseXbutton1Action
            // 
            this.labelControlMouseXbutton1Action.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMouseXbutton1Action.Location = new System.Drawing.Point(12, 175);
            this.labelControlMouseXbutton1Action.Name = "labelControlMouseXbutton1Action";
            this.labelControlMouseXbutton1Action.Size = new System.Drawing.Size(130, 15);
            this.labelControlMouseXbutton1Action.TabIndex = 12;
            this.labelControlMouseXbutton1Action.Text = "Mouse XButton 1 action:";
            // 
            // labelControlMouseSpeed
            // 
            this.labelControlMouseSpeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMouseSpeed.Location = new System.Drawing.Point(12, 123);
            this.labelControlMouseSpeed.Name = "labelControlMouseSpeed";
            this.labelControlMouseSpeed.Size = new System.Drawing.Size(130, 15);
            this.labelControlMouseSpeed.TabIndex = 8;
            this.labelControlMouseSpeed.Text = "Mouse speed:";
            // 
            // labelControlMouseWheelSpeed
            // 
            this.labelControlMouseWheelSpeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMouseWheelSpeed.Location = new System.Drawing.Point(12, 149);
            this.labelControlMouseWheelSpeed.Name = "labelControlMouseWheelSpeed";
            this.labelControlMouseWheelSpeed.Size = new System.Drawing.Size(130, 15);
            this.labelControlMouseWheelSpeed.TabIndex = 10;
            this.labelControlMouseWheelSpeed.Text = "Mouse wheel speed:";
            // 
            // labelControlFontSize
            // 
            this.labelControlFontSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFontSize.Location = new System.Drawing.Point(12, 64);
            this.labelControlFontSize.Name = "labelControlFontSize";
            this.labelControlFontSize.Size = new System.Drawing.Size(130, 15);
            this.labelControlFontSize.TabIndex = 4;
            this.labelControlFontSize.Text = "Font size:";
            // 
            // labelControlFontName
            // 
            this.labelControlFontName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFontName.Location = new System.Drawing.Point(12, 38);
            this.labelControlFontName.Name = "labelControlFontName";
            this.labelControlFontName.Size = new System.Drawing.Size(130, 15);
            this.labelControlFontName.TabIndex = 2;
            this.labelControlFontName.Text = "Font name:";
            // 
            // comboBoxEditFontName
            // 
            this.comboBoxEditFontName.Location = new System.Drawing.Point(145, 36);
            this.comboBoxEditFontName.Name = "comboBoxEditFontName";
            this.comboBoxEditFontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFontName.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditFontName.TabIndex = 3;
            this.comboBoxEditFontName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFontName_HelpRequested);
            // 
            // spinEditFontSize
            // 
            this.spinEditFontSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFontSize.Location = new System.Drawing.Point(145, 62);
            this.spinEditFontSize.Name = "spinEditFontSize";
            this.spinEditFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFontSize.Size = new System.Drawing.Size(69, 20);
            this.spinEditFontSize.TabIndex = 5;
            this.spinEditFontSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFontSize_HelpRequested);
            // 
            // spinEditMouseSpeed
            // 
            this.spinEditMouseSpeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMouseSpeed.Location = new System.Drawing.Point(145, 121);
            this.spinEditMouseSpeed.Name = "spinEditMouseSpeed";
            this.spinEditMouseSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMouseSpeed.Size = new System.Drawing.Size(69, 20);
            this.spinEditMouseSpeed.TabIndex = 9;
            this.spinEditMouseSpeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMouseSpeed_HelpRequested);
            // 
            // spinEditMouseWheelSpeed
            // 
            this.spinEditMouseWheelSpeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMouseWheelSpeed.Location = new System.Drawing.Point(145, 147);
            this.spinEditMouseWheelSpeed.Name = "spinEditMouseWheelSpeed";
            this.spinEditMouseWheelSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMouseWheelSpeed.Size = new System.Drawing.Size(69, 20);
            this.spinEditMouseWheelSpeed.TabIndex = 11;
            this.spinEditMouseWheelSpeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMouseWheelSpeed_HelpRequested);
            // 
            // comboBoxEditMouseXbutton1Action
            // 
            this.comboBoxEditMouseXbutton1Action.Location = new System.Drawing.Point(145, 173);
            this.comboBoxEditMouseXbutton1Action.Name = "comboBoxEditMouseXbutton1Action";
            this.comboBoxEditMouseXbutton1Action.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMouseXbutton1Action.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditMouseXbutton1Action.TabIndex = 13;
            this.comboBoxEditMouseXbutton1Action.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditMouseXbutton1Action_HelpRequested);
            // 
            // comboBoxEditMouseXbutton2Action
            // 
            this.comboBoxEditMouseXbutton2Action.Location = new System.Drawing.Point(145, 199);
            this.comboBoxEditMouseXbutton2Action.Name = "comboBoxEditMouseXbutton2Action";
            this.comboBoxEditMouseXbutton2Action.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMouseXbutton2Action.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditMouseXbutton2Action.TabIndex = 15;
            this.comboBoxEditMouseXbutton2Action.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditMouseXbutton2Action_HelpRequested);
            // 
            // labelControlFontTitle
            // 
            this.labelControlFontTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFontTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlFontTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFontTitle.Name = "labelControlFontTitle";
            this.labelControlFontTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlFontTitle.TabIndex = 0;
            this.labelControlFontTitle.Text = "Font";
            // 
            // separatorControlFont
            // 
            this.separatorControlFont.Location = new System.Drawing.Point(90, 12);
            this.separatorControlFont.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlFont.Name = "separatorControlFont";
            this.separatorControlFont.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlFont.Size = new System.Drawing.Size(330, 15);
            this.separatorControlFont.TabIndex = 1;
            // 
            // labelControlMouseTitle
            // 
            this.labelControlMouseTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMouseTitle.Location = new System.Drawing.Point(12, 97);
            this.labelControlMouseTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlMouseTitle.Name = "labelControlMouseTitle";
            this.labelControlMouseTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlMouseTitle.TabIndex = 6;
            this.labelControlMouseTitle.Text = "Mouse";
            // 
            // separatorControlMouse
            // 
            this.separatorControlMouse.Location = new System.Drawing.Point(90, 97);
            this.separatorControlMouse.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlMouse.Name = "separatorControlMouse";
            this.separatorControlMouse.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlMouse.Size = new System.Drawing.Size(330, 15);
            this.separatorControlMouse.TabIndex = 7;
            // 
            // xUCSettingsViewports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlMouseTitle);
            this.Controls.Add(this.separatorControlMouse);
            this.Controls.Add(this.labelControlFontTitle);
            this.Controls.Add(this.separatorControlFont);
            this.Controls.Add(this.comboBoxEditMouseXbutton2Action);
            this.Controls.Add(this.comboBoxEditMouseXbutton1Action);
            this.Controls.Add(this.spinEditMouseWheelSpeed);
            this.Controls.Add(this.spinEditMouseSpeed);
            this.Controls.Add(this.spinEditFontSize);
            this.Controls.Add(this.comboBoxEditFontName);
            this.Controls.Add(this.labelControlMouseXbutton2Action);
            this.Controls.Add(this.labelControlMouseXbutton1Action);
            this.Controls.Add(this.labelControlMouseSpeed);
            this.Controls.Add(this.labelControlMouseWheelSpeed);
            this.Controls.Add(this.labelControlFontSize);
            this.Controls.Add(this.labelControlFontName);
            this.Name = "XUCSettingsViewports";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFontName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMouseSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMouseWheelSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMouseXbutton1Action.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMouseXbutton2Action.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlMouse)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlMouseXbutton2Action;
        private DevExpress.XtraEditors.LabelControl labelControlMouseXbutton1Action;
        private DevExpress.XtraEditors.LabelControl labelControlMouseSpeed;
        private DevExpress.XtraEditors.LabelControl labelControlMouseWheelSpeed;
        private DevExpress.XtraEditors.LabelControl labelControlFontSize;
        private DevExpress.XtraEditors.LabelControl labelControlFontName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFontName;
        private DevExpress.XtraEditors.SpinEdit spinEditFontSize;
        private DevExpress.XtraEditors.SpinEdit spinEditMouseSpeed;
        private DevExpress.XtraEditors.SpinEdit spinEditMouseWheelSpeed;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMouseXbutton1Action;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMouseXbutton2Action;
        private DevExpress.XtraEditors.LabelControl labelControlFontTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlFont;
        private DevExpress.XtraEditors.LabelControl labelControlMouseTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlMouse;
    }
}
