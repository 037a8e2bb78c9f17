/*
 * Lets the user pick an output image size for a screenshot, either from six 16:9 presets in a
 * combo box or as a custom width and height in two spin editors bounded to 100–16384. Choosing a
 * preset writes its dimensions into the spin editors and disables them, while choosing Custom
 * enables them again. Each editor's ValueChanged handler copies its value into m_iWidth or
 * m_iHeight, and the caller reads these through dlgWidth and dlgHeight after the dialog closes.
 * Help requests on the controls show context popups whose text comes from the resources.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Formx
{
    public class xformScreenshot : DevExpress.XtraEditors.XtraForm
    {
        #region FIELDS

        /// <summary>
        /// Both spin editors get these bounds, and every preset fits inside them: the largest is
        /// 15360 wide and the smallest is 720 high.
        /// </summary>
        private const int SIZE_MINIMUM = 100;    //  minimum image size
        private const int SIZE_MAXIMUM = 16384;  //  maximum image size

        /// <summary>
        /// These values are combo box indexes, not pixel sizes. They must match the order of the
        /// AddItem calls in InitializeFormContent, where index 0 is 1280×720 and index 6 is Custom,
        /// or a choice would load the wrong size.
        /// </summary>
        private const int SIZE_1280X720 = 0;     //  size constant 16:9
        private const int SIZE_1920X1080 = 1;    //  size constant 16:9
        private const int SIZE_2560X1440 = 2;    //  size constant 16:9
        private const int SIZE_3840X2160 = 3;    //  size constant 16:9
        private const int SIZE_7680X4320 = 4;    //  size constant 16:9
        private const int SIZE_15360X8640 = 5;   //  size constant 16:9
        private const int SIZE_CUSTOM = 6;       //  size constant for custom sizes

        /// <summary>
        /// These hold the size handed back to the caller. They change only through the spin
        /// editors' ValueChanged handlers, so they stay at 100 until an editor reports a value.
        /// </summary>
        private int m_iWidth = 100;              //  default initial value for image width
        private int m_iHeight = 100;             //  default initial value for image height

        #endregion

        public xformScreenshot()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the controls and wires the event
            // handlers that this setup relies on.
            InitializeFormContent();
        }

        #region INITIALIZATION

        /// <summary>
        /// Initialize the content of the form.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties(this);

            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            SpinEditx.FiringModeDefault(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);
            // The same bounds limit custom entries as well as the preset values written by the
            // selection handler.
            SpinEditx.MinimumMaximum(spinEditWidth, SIZE_MINIMUM, SIZE_MAXIMUM);

            SpinEditx.FiringModeDefault(spinEditHeight);
            SpinEditx.MaskNumericDecimal(spinEditHeight);
            SpinEditx.MinimumMaximum(spinEditHeight, SIZE_MINIMUM, SIZE_MAXIMUM);

            ComboBoxEditx.DisableTextEditor(comboBoxEditSize);
            ComboBoxEditx.AddItem(comboBoxEditSize, "1280×720");
            ComboBoxEditx.AddItem(comboBoxEditSize, "1920×1080");
            ComboBoxEditx.AddItem(comboBoxEditSize, "2560×1440");
            ComboBoxEditx.AddItem(comboBoxEditSize, "3840×2160");
            ComboBoxEditx.AddItem(comboBoxEditSize, "7680×4320");
            ComboBoxEditx.AddItem(comboBoxEditSize, "15360×8640");
            ComboBoxEditx.AddItem(comboBoxEditSize, "Custom");
            // The selection starts at index 0, the 1280×720 preset, after all seven items exist.
            // The handlers wired in InitializeComponent treat this change like any later choice by
            // the user.
            ComboBoxEditx.SelectIndexZero(comboBoxEditSize);
        }

        #endregion

        // =======================================================================

        #region PUBLIC PROPERTIES

        public int dlgWidth
        {
            // Returns the width last copied from spinEditWidth. The value is the same whether the
            // dialog ended with OK or Cancel, so the caller should check DialogResult first.
            get { return m_iWidth; }
        }

        public int dlgHeight
        {
            get { return m_iHeight; }
        }

        #endregion

        // =======================================================================

        #region EVENT HANDLERS

        private void xformScreenshot_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the caller tell OK from Cancel. The
            // dimensions need no extra step here because the ValueChanged handlers update them on
            // every edit.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// If the combobox surface size choice index changes and the index equals custom then
        /// allow the user to modify the surface size values, else disable the object from 
        /// being modified and replace the surface size values with the predefined values.
        /// </summary>
        private void comboBoxEditSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 0–5 write a preset and disable both editors. For example, index 3 writes
            // 3840 and 2160, and the resulting ValueChanged events set m_iWidth to 3840 and
            // m_iHeight to 2160. Index 6 only enables the editors, so custom editing starts from
            // the last preset's values. Any other index, including -1, changes nothing.
            switch (comboBoxEditSize.SelectedIndex)
            {

                case SIZE_1280X720:// 1280x720
                    spinEditWidth.Enabled = false;
                    spinEditHeight.Enabled = false;
                    spinEditWidth.Value = 1280;
                    spinEditHeight.Value = 720;
                    break;

                case SIZE_1920X1080:// 1920x1080
                    spinEditWidth.Enabled = false;
                    spinEditHeight.Enabled = false;
                    spinEditWidth.Value = 1920;
                    spinEditHeight.Value = 1080;
                    break;

                case SIZE_2560X1440:// 2560x1440
                    spinEditWidth.Enabled = false;
                    spinEditHeight.Enabled = false;
                    spinEditWidth.Value = 2560;
                    spinEditHeight.Value = 1440;
                    break;

                case SIZE_3840X2160:// 3840x2160
                    spinEditWidth.Enabled = false;
                    spinEditHeight.Enabled = false;
                    spinEditWidth.Value = 3840;
                    spinEditHeight.Value = 2160;
                    break;

                case SIZE_7680X4320:// 7680x4320
                    spinEditWidth.Enabled = false;
                    spinEditHeight.Enabled = false;
                    spinEditWidth.Value = 7680;
                    spinEditHeight.Value = 4320;
                    break;

                case SIZE_15360X8640:// 15360x8640
                    spinEditWidth.Enabled = false;
                    spinEditHeight.Enabled = false;
                    spinEditWidth.Value = 15360;
                    spinEditHeight.Value = 8640;
                    break;

                case SIZE_CUSTOM:// custom
                    spinEditWidth.Enabled = true;
                    spinEditHeight.Enabled = true;
                    break;
            }
        }

        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            // The cast drops any fractional part of the decimal value, so 1280.7 would become
            // 1280.
            m_iWidth = (int)spinEditWidth.Value;
        }

        private void spinEditHeight_ValueChanged(object sender, EventArgs e)
        {
            m_iHeight = (int)spinEditHeight.Value;
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The popup appears at the current mouse position rather than beside the control.
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void comboBoxEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zFormScreenshot_ContextHelp_Size, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zFormScreenshot_ContextHelp_Width, Cursor.Position);
        }

        private void spinEditHeight_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zFormScreenshot_ContextHelp_Height, Cursor.Position);
        }

        #endregion

        // =======================================================================

        #region DISPOSAL

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        // =======================================================================

        #region WINFORM DESIGNER GENERATED CODE
        private void InitializeComponent()
        {
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            labelControlSize = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditSize = new DevExpress.XtraEditors.ComboBoxEdit();
            spinEditHeight = new DevExpress.XtraEditors.SpinEdit();
            labelControlHeight = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSize.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditHeight.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            simpleButtonCancel.Location = new System.Drawing.Point(331, 41);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.DialogResult = DialogResult.OK;
            simpleButtonOK.Location = new System.Drawing.Point(331, 12);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // spinEditWidth
            // 
            spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditWidth.Location = new System.Drawing.Point(103, 43);
            spinEditWidth.Name = "spinEditWidth";
            spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditWidth.Size = new System.Drawing.Size(100, 20);
            spinEditWidth.TabIndex = 5;
            spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
            spinEditWidth.HelpRequested += spinEditWidth_HelpRequested;
            // 
            // labelControlWidth
            // 
            labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlWidth.Location = new System.Drawing.Point(12, 45);
            labelControlWidth.Name = "labelControlWidth";
            labelControlWidth.Size = new System.Drawing.Size(85, 15);
            labelControlWidth.TabIndex = 4;
            labelControlWidth.Text = "Image width:";
            // 
            // labelControlSize
            // 
            labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSize.Location = new System.Drawing.Point(12, 16);
            labelControlSize.Name = "labelControlSize";
            labelControlSize.Size = new System.Drawing.Size(85, 15);
            labelControlSize.TabIndex = 2;
            labelControlSize.Text = "Image size:";
            // 
            // comboBoxEditSize
            // 
            comboBoxEditSize.Location = new System.Drawing.Point(103, 14);
            comboBoxEditSize.Name = "comboBoxEditSize";
            comboBoxEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSize.Size = new System.Drawing.Size(100, 20);
            comboBoxEditSize.TabIndex = 3;
            comboBoxEditSize.SelectedIndexChanged += comboBoxEditSize_SelectedIndexChanged;
            comboBoxEditSize.HelpRequested += comboBoxEditSize_HelpRequested;
            // 
            // spinEditHeight
            // 
            spinEditHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditHeight.Location = new System.Drawing.Point(103, 69);
            spinEditHeight.Name = "spinEditHeight";
            spinEditHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditHeight.Size = new System.Drawing.Size(100, 20);
            spinEditHeight.TabIndex = 7;
            spinEditHeight.ValueChanged += spinEditHeight_ValueChanged;
            spinEditHeight.HelpRequested += spinEditHeight_HelpRequested;
            // 
            // labelControlHeight
            // 
            labelControlHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlHeight.Location = new System.Drawing.Point(12, 71);
            labelControlHeight.Name = "labelControlHeight";
            labelControlHeight.Size = new System.Drawing.Size(85, 15);
            labelControlHeight.TabIndex = 6;
            labelControlHeight.Text = "Image height:";
            // 
            // xformScreenshot
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(418, 118);
            Controls.Add(spinEditHeight);
            Controls.Add(labelControlHeight);
            Controls.Add(comboBoxEditSize);
            Controls.Add(labelControlSize);
            Controls.Add(spinEditWidth);
            Controls.Add(labelControlWidth);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Name = "xformScreenshot";
            Text = "Screenshot";
            Shown += xformScreenshot_Shown;
            ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSize.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditHeight.Properties).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

        #endregion
        /// <summary>
        /// The width and height editors are enabled only while Custom is selected. Their values
        /// feed m_iWidth and m_iHeight.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.LabelControl labelControlSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSize;
        private DevExpress.XtraEditors.SpinEdit spinEditHeight;
        private DevExpress.XtraEditors.LabelControl labelControlHeight;

        private System.ComponentModel.IContainer components;
    }
}
