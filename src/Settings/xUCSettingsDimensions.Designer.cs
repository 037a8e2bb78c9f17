namespace QUAMERA.HMES.Settings {
    partial class xUCSettingsDimensions {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            // components is only set when the designer adds components, so it can be null here.
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            // The base call always runs, so DevExpress controls held in Controls are disposed even
            // when components is null.
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary>         
        /// Required method for Designer support - do not modify         
        /// the contents of this method with the code editor.         
        /// </summary>
        private void InitializeComponent() {
            labelControlDimensionsRangeTo = new DevExpress.XtraEditors.LabelControl();
            labelControlDimensionsShowRange = new DevExpress.XtraEditors.LabelControl();
            labelControlDimensionsShowSizes = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditDimensionsRangeStart = new DevExpress.XtraEditors.ComboBoxEdit();
            comboBoxEditDimensionsRangeEnd = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditDimensionsPowerOfTwo = new DevExpress.XtraEditors.CheckEdit();
            checkEditDimensionsPowerOfTwoIntermediate = new DevExpress.XtraEditors.CheckEdit();
            checkEditDimensionsPowerOfTwoPlus1 = new DevExpress.XtraEditors.CheckEdit();
            checkEditDimensionsPowerOfTwoPlus1Intermediate = new DevExpress.XtraEditors.CheckEdit();
            checkEditDimensionsCryEngine = new DevExpress.XtraEditors.CheckEdit();
            checkEditDimensionsUE = new DevExpress.XtraEditors.CheckEdit();
            labelControlDimensionsTitle = new DevExpress.XtraEditors.LabelControl();
            separatorControlDimensions = new DevExpress.XtraEditors.SeparatorControl();
            checkEditDimensionsUnity = new DevExpress.XtraEditors.CheckEdit();
            ( (System.ComponentModel.ISupportInitialize)comboBoxEditDimensionsRangeStart.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)comboBoxEditDimensionsRangeEnd.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwo.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwoIntermediate.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwoPlus1.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwoPlus1Intermediate.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsCryEngine.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsUE.Properties ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)separatorControlDimensions ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsUnity.Properties ).BeginInit();
            SuspendLayout();
            // 
            // labelControlDimensionsRangeTo
            // 
            labelControlDimensionsRangeTo.Appearance.Options.UseTextOptions = true;
            labelControlDimensionsRangeTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlDimensionsRangeTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDimensionsRangeTo.Location = new System.Drawing.Point( 205, 38 );
            labelControlDimensionsRangeTo.Name = "labelControlDimensionsRangeTo";
            labelControlDimensionsRangeTo.Size = new System.Drawing.Size( 45, 15 );
            labelControlDimensionsRangeTo.TabIndex = 4;
            labelControlDimensionsRangeTo.Text = "to:";
            // 
            // labelControlDimensionsShowRange
            // 
            labelControlDimensionsShowRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDimensionsShowRange.Location = new System.Drawing.Point( 12, 38 );
            labelControlDimensionsShowRange.Name = "labelControlDimensionsShowRange";
            labelControlDimensionsShowRange.Size = new System.Drawing.Size( 100, 15 );
            labelControlDimensionsShowRange.TabIndex = 2;
            labelControlDimensionsShowRange.Text = "Show range of:";
            // 
            // labelControlDimensionsShowSizes
            // 
            labelControlDimensionsShowSizes.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDimensionsShowSizes.Location = new System.Drawing.Point( 12, 66 );
            labelControlDimensionsShowSizes.Margin = new System.Windows.Forms.Padding( 6, 0, 3, 0 );
            labelControlDimensionsShowSizes.Name = "labelControlDimensionsShowSizes";
            labelControlDimensionsShowSizes.Size = new System.Drawing.Size( 100, 15 );
            labelControlDimensionsShowSizes.TabIndex = 6;
            labelControlDimensionsShowSizes.Text = "Show sizes for:";
            // 
            // comboBoxEditDimensionsRangeStart
            // 
            comboBoxEditDimensionsRangeStart.Location = new System.Drawing.Point( 120, 36 );
            comboBoxEditDimensionsRangeStart.Name = "comboBoxEditDimensionsRangeStart";
            comboBoxEditDimensionsRangeStart.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            comboBoxEditDimensionsRangeStart.Size = new System.Drawing.Size( 79, 20 );
            comboBoxEditDimensionsRangeStart.TabIndex = 3;
            comboBoxEditDimensionsRangeStart.HelpRequested += comboBoxEditDimensionsRangeStart_HelpRequested;
            // 
            // comboBoxEditDimensionsRangeEnd
            // 
            comboBoxEditDimensionsRangeEnd.Location = new System.Drawing.Point( 256, 36 );
            comboBoxEditDimensionsRangeEnd.Name = "comboBoxEditDimensionsRangeEnd";
            comboBoxEditDimensionsRangeEnd.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
            comboBoxEditDimensionsRangeEnd.Size = new System.Drawing.Size( 79, 20 );
            comboBoxEditDimensionsRangeEnd.TabIndex = 5;
            comboBoxEditDimensionsRangeEnd.HelpRequested += comboBoxDimensionsRangeEnd_HelpRequested;
            // 
            // checkEditDimensionsPowerOfTwo
            // 
            checkEditDimensionsPowerOfTwo.Location = new System.Drawing.Point( 120, 64 );
            checkEditDimensionsPowerOfTwo.Name = "checkEditDimensionsPowerOfTwo";
            checkEditDimensionsPowerOfTwo.Properties.Caption = "Power-of-Two";
            checkEditDimensionsPowerOfTwo.Size = new System.Drawing.Size( 115, 20 );
            checkEditDimensionsPowerOfTwo.TabIndex = 7;
            checkEditDimensionsPowerOfTwo.HelpRequested += checkEditDimensionsPowerOfTwo_HelpRequested;
            // 
            // checkEditDimensionsPowerOfTwoIntermediate
            // 
            checkEditDimensionsPowerOfTwoIntermediate.Location = new System.Drawing.Point( 139, 89 );
            checkEditDimensionsPowerOfTwoIntermediate.Name = "checkEditDimensionsPowerOfTwoIntermediate";
            checkEditDimensionsPowerOfTwoIntermediate.Properties.Caption = "Include Power-of-Two intermediate";
            checkEditDimensionsPowerOfTwoIntermediate.Size = new System.Drawing.Size( 209, 20 );
            checkEditDimensionsPowerOfTwoIntermediate.TabIndex = 8;
            checkEditDimensionsPowerOfTwoIntermediate.HelpRequested += checkEditDimensionsPowerOfTwoIntermediate_HelpRequested;
            // 
            // checkEditDimensionsPowerOfTwoPlus1
            // 
            checkEditDimensionsPowerOfTwoPlus1.Location = new System.Drawing.Point( 120, 114 );
            checkEditDimensionsPowerOfTwoPlus1.Name = "checkEditDimensionsPowerOfTwoPlus1";
            checkEditDimensionsPowerOfTwoPlus1.Properties.Caption = "Power-of-Two +1";
            checkEditDimensionsPowerOfTwoPlus1.Size = new System.Drawing.Size( 119, 20 );
            checkEditDimensionsPowerOfTwoPlus1.TabIndex = 9;
            checkEditDimensionsPowerOfTwoPlus1.HelpRequested += checkEditDimensionsPowerOfTwoPlus1_HelpRequested;
            // 
            // checkEditDimensionsPowerOfTwoPlus1Intermediate
            // 
            checkEditDimensionsPowerOfTwoPlus1Intermediate.Location = new System.Drawing.Point( 139, 139 );
            checkEditDimensionsPowerOfTwoPlus1Intermediate.Name = "checkEditDimensionsPowerOfTwoPlus1Intermediate";
            checkEditDimensionsPowerOfTwoPlus1Intermediate.Properties.Caption = "Include Power-of-Two +1 intermediate";
            checkEditDimensionsPowerOfTwoPlus1Intermediate.Size = new System.Drawing.Size( 219, 20 );
            checkEditDimensionsPowerOfTwoPlus1Intermediate.TabIndex = 10;
            checkEditDimensionsPowerOfTwoPlus1Intermediate.HelpRequested += checkEditDimensionsPowerOfTwoPlus1Intermediate_HelpRequested;
            // 
            // checkEditDimensionsCryEngine
            // 
            checkEditDimensionsCryEngine.Location = new System.Drawing.Point( 120, 164 );
            checkEditDimensionsCryEngine.Name = "checkEditDimensionsCryEngine";
            checkEditDimensionsCryEngine.Properties.Caption = "CryEngine";
            checkEditDimensionsCryEngine.Size = new System.Drawing.Size( 115, 20 );
            checkEditDimensionsCryEngine.TabIndex = 11;
            checkEditDimensionsCryEngine.HelpRequested += checkEditDimensionsCryEngine_HelpRequested;
            // 
            // checkEditDimensionsUE
            // 
            checkEditDimensionsUE.Location = new System.Drawing.Point( 120, 189 );
            checkEditDimensionsUE.Name = "checkEditDimensionsUE";
            checkEditDimensionsUE.Properties.Caption = "Unreal Engine";
            checkEditDimensionsUE.Size = new System.Drawing.Size( 115, 20 );
            checkEditDimensionsUE.TabIndex = 12;
            checkEditDimensionsUE.HelpRequested += checkEditDimensionsUE_HelpRequested;
            // 
            // labelControlDimensionsTitle
            // 
            labelControlDimensionsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlDimensionsTitle.Location = new System.Drawing.Point( 12, 12 );
            labelControlDimensionsTitle.Margin = new System.Windows.Forms.Padding( 12, 12, 3, 3 );
            labelControlDimensionsTitle.Name = "labelControlDimensionsTitle";
            labelControlDimensionsTitle.Size = new System.Drawing.Size( 70, 15 );
            labelControlDimensionsTitle.TabIndex = 0;
            labelControlDimensionsTitle.Text = "Dimensions";
            // 
            // separatorControlDimensions
            // 
            separatorControlDimensions.Location = new System.Drawing.Point( 90, 12 );
            separatorControlDimensions.Margin = new System.Windows.Forms.Padding( 3, 12, 3, 6 );
            separatorControlDimensions.Name = "separatorControlDimensions";
            separatorControlDimensions.Padding = new System.Windows.Forms.Padding( 0 );
            separatorControlDimensions.Size = new System.Drawing.Size( 330, 15 );
            separatorControlDimensions.TabIndex = 1;
            // 
            // checkEditDimensionsUnity
            // 
            checkEditDimensionsUnity.Location = new System.Drawing.Point( 120, 215 );
            checkEditDimensionsUnity.Name = "checkEditDimensionsUnity";
            checkEditDimensionsUnity.Properties.Caption = "Unity Engine";
            checkEditDimensionsUnity.Size = new System.Drawing.Size( 115, 20 );
            checkEditDimensionsUnity.TabIndex = 13;
            checkEditDimensionsUnity.HelpRequested += checkEditDimensionsUnity_HelpRequested;
            // 
            // xUCSettingsDimensions
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add( checkEditDimensionsUnity );
            Controls.Add( labelControlDimensionsTitle );
            Controls.Add( separatorControlDimensions );
            Controls.Add( checkEditDimensionsUE );
            Controls.Add( checkEditDimensionsCryEngine );
            Controls.Add( checkEditDimensionsPowerOfTwoPlus1Intermediate );
            Controls.Add( checkEditDimensionsPowerOfTwoPlus1 );
            Controls.Add( checkEditDimensionsPowerOfTwoIntermediate );
            Controls.Add( checkEditDimensionsPowerOfTwo );
            Controls.Add( comboBoxEditDimensionsRangeEnd );
            Controls.Add( comboBoxEditDimensionsRangeStart );
            Controls.Add( labelControlDimensionsRangeTo );
            Controls.Add( labelControlDimensionsShowRange );
            Controls.Add( labelControlDimensionsShowSizes );
            Name = "xUCSettingsDimensions";
            Size = new System.Drawing.Size( 440, 510 );
            ( (System.ComponentModel.ISupportInitialize)comboBoxEditDimensionsRangeStart.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)comboBoxEditDimensionsRangeEnd.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwo.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwoIntermediate.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwoPlus1.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsPowerOfTwoPlus1Intermediate.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsCryEngine.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsUE.Properties ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)separatorControlDimensions ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)checkEditDimensionsUnity.Properties ).EndInit();
            ResumeLayout( false );
        }

        #endregion

        /// <summary>
        /// The range combos and the size family check boxes are read by the settings partial by
        /// these names. Renaming them here breaks that file.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlDimensionsRangeTo;
        private DevExpress.XtraEditors.LabelControl labelControlDimensionsShowRange;
        private DevExpress.XtraEditors.LabelControl labelControlDimensionsShowSizes;
        /// <summary>
        /// Start and end must share one item list so their indexes match.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEditDimensionsRangeStart;
        private DevExpress.XtraEditors.ComboBoxEdit     comboBoxEditDimensionsRangeEnd;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsPowerOfTwo;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsPowerOfTwoIntermediate;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsPowerOfTwoPlus1;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsPowerOfTwoPlus1Intermediate;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsCryEngine;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsUE;
        private DevExpress.XtraEditors.LabelControl labelControlDimensionsTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlDimensions;
        private DevExpress.XtraEditors.CheckEdit           checkEditDimensionsUnity;
    }
}
