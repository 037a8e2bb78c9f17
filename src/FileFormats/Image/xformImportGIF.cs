/*
 * A modal dialog that shows a GIF's import settings and file details and lets the user choose
 * which color component to import from. The constructor that takes a GIF and a path fills the
 * controls from that GIF's import properties. Pressing OK writes the chosen source back into the
 * same GIF object and closes with DialogResult.OK, so the caller reads the choice from the object
 * it passed in. Only the OK handler writes to the GIF. The busy cursor set during setup is reset
 * once the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image
{
    internal class xformImportGIF : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared with the caller: ImportColorSource is read during setup and overwritten on OK.
        /// </summary>
        private GIF m_cGIF;
        private string m_zFilespec;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlSource;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlColorResolutionValue;
        private DevExpress.XtraEditors.LabelControl labelControlColorResolution;
        private DevExpress.XtraEditors.LabelControl labelControlColorTableEntriesValue;
        private DevExpress.XtraEditors.LabelControl labelControlColorTableEntries;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColorSource;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;

        /// <summary>
        /// Leaves m_cGIF and m_zFilespec unset and skips InitializeFormContent, so the value labels
        /// keep their "-" placeholder text.
        /// </summary>
        public xformImportGIF()
        {
            InitializeComponent();
        }
        public xformImportGIF(GIF cGIF, string zFilespec)
        {
            InitializeComponent();

            m_cGIF = cGIF;
            m_zFilespec = zFilespec;

            // Must follow InitializeComponent, because it writes into the controls that call
            // creates.
            InitializeFormContent();
        }
        private void InitializeFormContent()
        {
            // Stays in effect until the Shown handler puts back the default cursor.
            Cursor.Current = Cursors.AppStarting;

            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
            // The combo index stands for an EColorComponent value, so this list's order must match
            // the enum's numeric values; the OK handler casts the index back the same way.
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
            comboBoxEditColorSource.SelectedIndex = (int)m_cGIF.ImportColorSource;

            int iCR = m_cGIF.ImportColorResolution;
            // The color count is 2 raised to the resolution: a resolution of 8 gives 256 and
            // displays as "8 (256 colors)".
            int iCT = (int)Math.Pow(2.0, iCR);
            string zCR = iCR.ToString() + " (" + iCT.ToString() + " colors)";
            labelControlColorResolutionValue.Text = zCR;
            labelControlColorTableEntriesValue.Text = Convert.ToString(m_cGIF.ImportColorTableEntries);

            // Compact receives the target label along with the path.
            labelControlFilespecValue.Text = QUAMERA.HMES.FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            // Joins the file information and the GIF's width by length into one line.
            labelControlStatisticsValue.Text = Stringx.JoinWithDash(Filex.GetFileInformation(m_zFilespec), Stringx.FormatDimensions(m_cGIF.Width, m_cGIF.Length));
        }

        private void xformImportGIF_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Reverses the index-to-enum mapping set up in InitializeFormContent.
            m_cGIF.ImportColorSource = (QUAMERA.HMES.ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;

            DialogResult = DialogResult.OK;
            Close();
        }
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }
        private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.zFormImport_ContextHelp_ColorSource, Cursor.Position);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null when the designer added container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlSource = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorTableEntriesValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorTableEntries = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorResolutionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColorResolution = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditColorSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlSource
            // 
            this.labelControlSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSource.Location = new System.Drawing.Point(14, 32);
            this.labelControlSource.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlSource.Name = "labelControlSource";
            this.labelControlSource.Size = new System.Drawing.Size(80, 15);
            this.labelControlSource.TabIndex = 0;
            this.labelControlSource.Text = "Source:";
            // 
            // labelControlColorTableEntriesValue
            // 
            this.labelControlColorTableEntriesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorTableEntriesValue.Location = new System.Drawing.Point(128, 77);
            this.labelControlColorTableEntriesValue.Name = "labelControlColorTableEntriesValue";
            this.labelControlColorTableEntriesValue.Size = new System.Drawing.Size(242, 15);
            this.labelControlColorTableEntriesValue.TabIndex = 5;
            this.labelControlColorTableEntriesValue.Text = "-";
            // 
            // labelControlColorTableEntries
            // 
            this.labelControlColorTableEntries.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorTableEntries.Location = new System.Drawing.Point(14, 77);
            this.labelControlColorTableEntries.Name = "labelControlColorTableEntries";
            this.labelControlColorTableEntries.Size = new System.Drawing.Size(105, 15);
            this.labelControlColorTableEntries.TabIndex = 4;
            this.labelControlColorTableEntries.Text = "Color table entries:";
            // 
            // labelControlColorResolutionValue
            // 
            this.labelControlColorResolutionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorResolutionValue.Location = new System.Drawing.Point(128, 56);
            this.labelControlColorResolutionValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlColorResolutionValue.Name = "labelControlColorResolutionValue";
            this.labelControlColorResolutionValue.Size = new System.Drawing.Size(242, 15);
            this.labelControlColorResolutionValue.TabIndex = 3;
            this.labelControlColorResolutionValue.Text = "-";
            // 
            // labelControlColorResolution
            // 
            this.labelControlColorResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlColorResolution.Location = new System.Drawing.Point(14, 56);
            this.labelControlColorResolution.Name = "labelControlColorResolution";
            this.labelControlColorResolution.Size = new System.Drawing.Size(105, 15);
            this.labelControlColorResolution.TabIndex = 2;
            this.labelControlColorResolution.Text = "Color resolution:";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // comboBoxEditColorSource
            // 
            this.comboBoxEditColorSource.Location = new System.Drawing.Point(100, 30);
            this.comboBoxEditColorSource.Name = "comboBoxEditColorSource";
            this.comboBoxEditColorSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColorSource.Size = new System.Drawing.Size(131, 20);
            this.comboBoxEditColorSource.TabIndex = 1;
            this.comboBoxEditColorSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditColorSource_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.labelControlColorTableEntriesValue);
            this.groupControlSettings.Controls.Add(this.labelControlSource);
            this.groupControlSettings.Controls.Add(this.labelControlColorTableEntries);
            this.groupControlSettings.Controls.Add(this.labelControlColorResolution);
            this.groupControlSettings.Controls.Add(this.comboBoxEditColorSource);
            this.groupControlSettings.Controls.Add(this.labelControlColorResolutionValue);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            // 
            // xformImportGIF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformImportGIF";
            this.Text = "Import GIF";
            this.Shown += new System.EventHandler(this.xformImportGIF_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColorSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
