/*
 * A settings panel that lets the user view and edit the void-fill modifier options kept in
 * Settings.Modifiers. The constructor builds and lays out the labels, combo boxes and spin editors
 * and attaches their context-help handlers. SheetInitialize must then be called to style the
 * controls, fill the lists, set ranges and load the current values. SheetSettingsSave writes the
 * edited values back, converting each editor value to the type the setting uses. Each combo box's
 * selected index is treated as the integer value of its enum, in both directions.
 */
using System;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// The hosting sheet calls SheetInitialize before showing this control and SheetSettingsSave
    /// when it closes.
    /// </summary>
    internal class xUCSettingsModifiers : XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// All editor and label fields are created and positioned in InitializeComponent, so they
        /// exist as soon as the constructor returns.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlVoidFillType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVoidFillType;
        private DevExpress.XtraEditors.LabelControl labelControlVoidFillTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlVoidFill;
        private LabelControl labelControlCustomValue;
        private SpinEdit spinEditCustomValue;
        private LabelControl labelControlFillHolesDistance;
        private SpinEdit spinEditFillHolesDistance;
        private LabelControl labelControlVoidFixThreshold;
        private SpinEdit spinEditVoidFixThreshold;
        private LabelControl labelControlVoidFixFlag;
        private ComboBoxEdit comboBoxEditVoidFixFlag;

        /// <summary>
        /// Constructor
        /// </summary>
        public xUCSettingsModifiers()
        {
            // Creates the controls and wires the HelpRequested events, but leaves the combo boxes
            // empty and the spin editors at zero until SheetInitialize runs.
            InitializeComponent();
        }

        /// <summary>
        /// Initialize Sheet
        /// </summary>
        public void SheetInitialize()
        {
            #region VoidFill

            // label bold
            LabelControlx.FontBold(labelControlVoidFillTitle);

            // combobox of void fill type
            ComboBoxEditx.DisableTextEditor(comboBoxEditVoidFillType);
            // The items must be added before SelectedIndex is set, because an index only has
            // meaning once the list holds entries.
            ComboBoxEditx.AddRange(comboBoxEditVoidFillType, Modifier.VoidFill.VoidFillTypeList);
            // The enum value is used directly as the list position, so the list order must match
            // the enum order; for example, an enum value of 2 selects the third item.
            comboBoxEditVoidFillType.SelectedIndex = (int)Settings.Modifiers.VoidFillType;

            // custom value
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCustomValue);
            // The bounds are set before the stored value is assigned, so the value is loaded into
            // an editor that already uses the 0 to 100 range.
            SpinEditx.MinimumMaximum(spinEditCustomValue, 0, 100);
            spinEditCustomValue.Value = (decimal)Settings.Modifiers.VoidFillCustomValue;

            // fill holes distance
            SpinEditx.MaskNumericDecimal(spinEditFillHolesDistance);
            // This distance is kept as an int, and its editor allows 1 to 100.
            SpinEditx.MinimumMaximum(spinEditFillHolesDistance, 1, 100);
            spinEditFillHolesDistance.Value = (decimal)Settings.Modifiers.VoidFillFillHolesDistance;

            // void fix threshold
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditVoidFixThreshold);
            // The threshold may range from 1 to 1000 and is stored as a float.
            SpinEditx.MinimumMaximum(spinEditVoidFixThreshold, 1, 1000);
            spinEditVoidFixThreshold.Value = (decimal)Settings.Modifiers.VoidFillVoidFixThreshold;

            // void fix flag
            ComboBoxEditx.DisableTextEditor(comboBoxEditVoidFixFlag);
            ComboBoxEditx.AddRange(comboBoxEditVoidFixFlag, Modifier.VoidFill.VoidFixFlagList);
            // This uses the same index-equals-enum mapping as the void fill type, here with
            // VoidFixFlagList.
            comboBoxEditVoidFixFlag.SelectedIndex = (int)Settings.Modifiers.VoidFillVoidFixFlag;
            #endregion
        }

        /// <summary>
        /// Called when sheet is closing and need to store the settings value.
        /// </summary>
        public void SheetSettingsSave()
        {
            // void fill
            Settings.Modifiers.VoidFillType = (Modifier.VoidFill.EVoidFillType)comboBoxEditVoidFillType.SelectedIndex;
            // Converting from decimal to float can drop digits beyond float precision.
            Settings.Modifiers.VoidFillCustomValue = (float)spinEditCustomValue.Value;
            // Casting a decimal to int truncates toward zero, so a value of 12.7 in the editor is
            // saved as 12.
            Settings.Modifiers.VoidFillFillHolesDistance = (int)spinEditFillHolesDistance.Value;
            Settings.Modifiers.VoidFillVoidFixThreshold = (float)spinEditVoidFixThreshold.Value;
            // The selected index is cast straight back to the enum, so the save depends on the
            // list order used in SheetInitialize.
            Settings.Modifiers.VoidFillVoidFixFlag = (Modifier.VoidFill.EVoidFixFlag)comboBoxEditVoidFixFlag.SelectedIndex;
        }
       
        /// <summary>
        /// When Context Help is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void comboBoxEditVoidFillType_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Shows the help text taken from the resources as a popup at the current mouse
            // position, next to the void fill type combo box.
            System.Windows.Forms.Help.ShowPopup(
                comboBoxEditVoidFillType,
                Properties.Resources.zFormModifierVoidFill_ContextHelp_VoidFillType,
                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// When Context Help is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void spinEditCustomValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(
                spinEditCustomValue,
                Properties.Resources.zFormModifierVoidFill_ContextHelp_CustomFillValue,
                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// When Context Help is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void spinEditFillHolesDistance_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(
                spinEditFillHolesDistance,
                Properties.Resources.zFormModifierVoidFill_ContextHelp_FillHolesDistance,
                System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// When Context Help is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void spinEditVoidFixThreshold_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(
                spinEditVoidFixThreshold,
                Properties.Resources.zFormModifierVoidFill_ContextHelp_VoidFixThreshold,
                System.Windows.Forms.Cursor.Position);
        }
        /// <summary>
        /// When Context Help is called.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void comboBoxEditVoidFixFlag_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, because managed objects must not be touched from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call must run in both cases; it releases the window handle and the child
            // controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlVoidFillType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditVoidFillType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlVoidFillTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlVoidFill = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlCustomValue = new DevExpress.XtraEditors.LabelControl();
            this.spinEditCustomValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFillHolesDistance = new DevExpress.XtraEditors.LabelControl();
            this.spinEditFillHolesDistance = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlVoidFixThreshold = new DevExpress.XtraEditors.LabelControl();
            this.spinEditVoidFixThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlVoidFixFlag = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditVoidFixFlag = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoidFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlVoidFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillHolesDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFixThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoidFixFlag.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlVoidFillType
            // 
            this.labelControlVoidFillType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVoidFillType.Location = new System.Drawing.Point(12, 38);
            this.labelControlVoidFillType.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlVoidFillType.Name = "labelControlVoidFillType";
            this.labelControlVoidFillType.Size = new System.Drawing.Size(100, 15);
            this.labelControlVoidFillType.TabIndex = 2;
            this.labelControlVoidFillType.Text = "Void Fill type:";
            // 
            // comboBoxEditVoidFillType
            // 
            this.comboBoxEditVoidFillType.Location = new System.Drawing.Point(120, 36);
            this.comboBoxEditVoidFillType.Name = "comboBoxEditVoidFillType";
            this.comboBoxEditVoidFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVoidFillType.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditVoidFillType.TabIndex = 3;
            this.comboBoxEditVoidFillType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditVoidFillType_HelpRequested);
            // 
            // labelControlVoidFillTitle
            // 
            this.labelControlVoidFillTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVoidFillTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlVoidFillTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlVoidFillTitle.Name = "labelControlVoidFillTitle";
            this.labelControlVoidFillTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlVoidFillTitle.TabIndex = 0;
            this.labelControlVoidFillTitle.Text = "Void Fill";
            // 
            // separatorControlVoidFill
            // 
            this.separatorControlVoidFill.Location = new System.Drawing.Point(90, 12);
            this.separatorControlVoidFill.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlVoidFill.Name = "separatorControlVoidFill";
            this.separatorControlVoidFill.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlVoidFill.Size = new System.Drawing.Size(330, 15);
            this.separatorControlVoidFill.TabIndex = 1;
            // 
            // labelControlCustomValue
            // 
            this.labelControlCustomValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCustomValue.Location = new System.Drawing.Point(12, 64);
            this.labelControlCustomValue.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlCustomValue.Name = "labelControlCustomValue";
            this.labelControlCustomValue.Size = new System.Drawing.Size(100, 15);
            this.labelControlCustomValue.TabIndex = 4;
            this.labelControlCustomValue.Text = "Custom value:";
            // 
            // spinEditCustomValue
            // 
            this.spinEditCustomValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCustomValue.Location = new System.Drawing.Point(120, 62);
            this.spinEditCustomValue.Name = "spinEditCustomValue";
            this.spinEditCustomValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCustomValue.Size = new System.Drawing.Size(120, 20);
            this.spinEditCustomValue.TabIndex = 5;
            this.spinEditCustomValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCustomValue_HelpRequested);
            // 
            // labelControlFillHolesDistance
            // 
            this.labelControlFillHolesDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillHolesDistance.Location = new System.Drawing.Point(12, 90);
            this.labelControlFillHolesDistance.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlFillHolesDistance.Name = "labelControlFillHolesDistance";
            this.labelControlFillHolesDistance.Size = new System.Drawing.Size(100, 15);
            this.labelControlFillHolesDistance.TabIndex = 6;
            this.labelControlFillHolesDistance.Text = "Fill Holes distance:";
            // 
            // spinEditFillHolesDistance
            // 
            this.spinEditFillHolesDistance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFillHolesDistance.Location = new System.Drawing.Point(120, 88);
            this.spinEditFillHolesDistance.Name = "spinEditFillHolesDistance";
            this.spinEditFillHolesDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFillHolesDistance.Size = new System.Drawing.Size(120, 20);
            this.spinEditFillHolesDistance.TabIndex = 7;
            this.spinEditFillHolesDistance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFillHolesDistance_HelpRequested);
            // 
            // labelControlVoidFixThreshold
            // 
            this.labelControlVoidFixThreshold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVoidFixThreshold.Location = new System.Drawing.Point(12, 116);
            this.labelControlVoidFixThreshold.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlVoidFixThreshold.Name = "labelControlVoidFixThreshold";
            this.labelControlVoidFixThreshold.Size = new System.Drawing.Size(100, 15);
            this.labelControlVoidFixThreshold.TabIndex = 8;
            this.labelControlVoidFixThreshold.Text = "Void Fix threshold:";
            // 
            // spinEditVoidFixThreshold
            // 
            this.spinEditVoidFixThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditVoidFixThreshold.Location = new System.Drawing.Point(120, 114);
            this.spinEditVoidFixThreshold.Name = "spinEditVoidFixThreshold";
            this.spinEditVoidFixThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
					new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVoidFixThreshold.Size = new System.Drawing.Size(120, 20);
            this.spinEditVoidFixThreshold.TabIndex = 9;
            this.spinEditVoidFixThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVoidFixThreshold_HelpRequested);
            // 
            // labelControlVoidFixFlag
            // 
            this.labelControlVoidFixFlag.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVoidFixFlag.Location = new System.Drawing.Point(12, 142);
            this.labelControlVoidFixFlag.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlVoidFixFlag.Name = "labelControlVoidFixFlag";
            this.labelControlVoidFixFlag.Size = new System.Drawing.Size(100, 15);
            this.labelControlVoidFixFlag.TabIndex = 10;
            this.labelControlVoidFixFlag.Text = "Void Fix flag:";
            // 
            // comboBoxEditVoidFixFlag
            // 
            this.comboBoxEditVoidFixFlag.Location = new System.Drawing.Point(120, 140);
            this.comboBoxEditVoidFixFlag.Name = "comboBoxEditVoidFixFlag";
            this.comboBoxEditVoidFixFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVoidFixFlag.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditVoidFixFlag.TabIndex = 11;
            this.comboBoxEditVoidFixFlag.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditVoidFixFlag_HelpRequested);
            // 
            // xUCSettingsModifiers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEditVoidFixFlag);
            this.Controls.Add(this.labelControlVoidFixFlag);
            this.Controls.Add(this.spinEditVoidFixThreshold);
            this.Controls.Add(this.labelControlVoidFixThreshold);
            this.Controls.Add(this.spinEditFillHolesDistance);
            this.Controls.Add(this.labelControlFillHolesDistance);
            this.Controls.Add(this.spinEditCustomValue);
            this.Controls.Add(this.labelControlCustomValue);
            this.Controls.Add(this.labelControlVoidFillTitle);
            this.Controls.Add(this.separatorControlVoidFill);
            this.Controls.Add(this.comboBoxEditVoidFillType);
            this.Controls.Add(this.labelControlVoidFillType);
            this.Name = "xUCSettingsModifiers";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoidFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlVoidFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillHolesDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFixThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVoidFixFlag.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
