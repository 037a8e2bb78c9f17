/*
 * Shows a fixed-size modal dialog where the user picks which project components to load from a
 * file, and writes those choices back to the TSworld object. The caller must set dlgFilespec and
 * dlgTSworld before showing the form, because the Load handler reads both. The constructor fills
 * the checklist from TSworld.ComponentList with every item checked. Load then shows the file name,
 * the project title and the thumbnail. OK copies the eight checkbox states onto the TSworld flags
 * by position.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using DevExpress.Utils;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;

using DevExpress.XtraGrid;

using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using DevExpress.Skins;
using DevExpress.LookAndFeel;



using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.GDIDrawing;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    internal class xformProjectOpen : DevExpress.XtraEditors.XtraForm
    {
        // Object Fields

        private TSworld m_cTSworld;
        /// <summary>
        /// Owned by the form and filled in place on Load. The 130x130 panel with a single border
        /// leaves a 128x128 area for it.
        /// </summary>
        private Bitmap m_bitmapThumbnail = new Bitmap(128, 128, PixelFormat.Format24bppRgb);
        /// <summary>
        /// Full path. Only the file-name part is displayed.
        /// </summary>
        private string m_zFilespec;

        // Designer Fields

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlComponents;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectNone;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectAll;
        private DevExpress.XtraEditors.GroupControl groupControlOptions;
        private DevExpress.XtraEditors.CheckEdit checkEditOptionsMerge;
        private DevExpress.XtraEditors.CheckEdit checkEditOptionsNew;
        private QUAMERA.HMES.WinForms.Controls.DoublebufferPanel doublebufferPanelThumbnail;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.TextEdit textEditTitle;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;


        //  *************************** CONSTRUCTOR ***************************

        public xformProjectOpen()
        {
            //  Designer wiring method, required by the DevExpress designer.
            InitializeComponent();
            //  Form intialization method.
            InitializeFormContent();
        }


        //  *************************** INITIALIZE FORM CONTENT  ***************************

        private void InitializeFormContent()
        {
            // Busy cursor while the form is built. The Shown handler restores the default cursor
            // once the dialog is visible.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            //  Set Control Appearance.
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            TextEditx.ReadOnly(textEditTitle);
            // Property Values
            CheckedListBoxControlx.AddRange(checkedListBoxControlComponents, TSworld.ComponentList);
            CheckedListBoxControlx.SelectAllItems(checkedListBoxControlComponents);
            // Both radio editors share group 0, so checking one unchecks the other.
            CheckEditx.SetRadioGroup(checkEditOptionsNew, 0);
            CheckEditx.SetRadioGroup(checkEditOptionsMerge, 0);
            CheckEditx.Checked(checkEditOptionsNew, true);
            // Both options are disabled, so "Reset to new project state" is the only mode the user
            // can get.
            checkEditOptionsNew.Enabled = false;
            checkEditOptionsMerge.Enabled = false;
        }


        //  *************************** SET OBJECT PROPERTY DELEGATES ***************************

        public string dlgFilespec
        {
            // Write-only. It must be assigned before the form loads.
            set { m_zFilespec = value; }
        }

        public TSworld dlgTSworld
        {
            // The project object whose component flags OK overwrites, and whose thumbnail bytes
            // Load reads. A null value makes Load throw.
            set { m_cTSworld = value; }
        }


        //  ********************************  FORM EVENT PROCEDURES  ********************************

        // LOAD FORM
        private void xformProjectOpen_Load(object sender, EventArgs e)
        {
            // Set display data from datamembers.
            labelControlFilespecValue.Text = FileName.GetFileName(m_zFilespec);
            textEditTitle.Text = ProjectProperties.Title;
            // Copy Project Thumbnail to Panel.
            Bitmapx.CopyByteArrayToBitmap(m_cTSworld.ThumbnailByteArray, ref m_bitmapThumbnail);
            doublebufferPanelThumbnail.BackgroundImage = m_bitmapThumbnail;
        }


        // OPEN FORM
        private void xformProjectOpen_Shown(object sender, EventArgs e)
        {
            // Undoes the AppStarting cursor set during construction.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        // CLOSE FORM
        private void xformProjectOpen_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the thumbnail bitmap, which the panel only borrows as its background.
            m_bitmapThumbnail?.Dispose();
        }


        // OK
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            // Component Checkbox Order Must and Does Align With TSworld.ComponentList.
            m_cTSworld.ComponentProjectProperties = checkedListBoxControlComponents.GetItemChecked(0);
            // Each index must match the position of the same item in TSworld.ComponentList. For
            // example, index 1 is the second list entry, which sets ComponentSceneObjects. If that
            // list is reordered, the wrong flags get set.
            m_cTSworld.ComponentSceneObjects = checkedListBoxControlComponents.GetItemChecked(1);
            m_cTSworld.ComponentTerrainMaterial = checkedListBoxControlComponents.GetItemChecked(2);
            m_cTSworld.ComponentTerrainStack = checkedListBoxControlComponents.GetItemChecked(3);
            m_cTSworld.ComponentExtractors = checkedListBoxControlComponents.GetItemChecked(4);
            m_cTSworld.ComponentGenerators = checkedListBoxControlComponents.GetItemChecked(5);
            m_cTSworld.ComponentModifiers = checkedListBoxControlComponents.GetItemChecked(6);
            m_cTSworld.ComponentBaseDatamap = checkedListBoxControlComponents.GetItemChecked(7);

            DialogResult = DialogResult.OK; // not necessary when ACCEPT/CANCEL are set
            // Closing with DialogResult.OK is how the caller tells a confirmed choice from Cancel.
            // Cancel has no Click handler, so the TSworld flags stay unchanged.
            Close();
        }


        // SELECT ALL
        private void simpleButtonSelectAll_Click(object sender, System.EventArgs e)
        {
            // Restores the all-checked state used at startup.
            CheckedListBoxControlx.SelectAllItems(checkedListBoxControlComponents);
        }


        // SELECT NONE
        private void simpleButtonSelectNone_Click(object sender, System.EventArgs e)
        {
            // Unchecking everything is allowed, and OK then sets all eight flags to false.
            CheckedListBoxControlx.SelectNoItems(checkedListBoxControlComponents);
        }


        //  ********************************  DESIGNER  ********************************

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. It also wires the Load, Shown and FormClosed handlers and the
        /// OK, All and None clicks that drive the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.checkedListBoxControlComponents = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.simpleButtonSelectNone = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectAll = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlOptions = new DevExpress.XtraEditors.GroupControl();
            this.checkEditOptionsMerge = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditOptionsNew = new DevExpress.XtraEditors.CheckEdit();
            this.doublebufferPanelThumbnail = new QUAMERA.HMES.WinForms.Controls.DoublebufferPanel();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.textEditTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOptions)).BeginInit();
            this.groupControlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOptionsMerge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOptionsNew.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(411, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(411, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            //
            // labelControlMessage
            //
            this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMessage.Location = new System.Drawing.Point(18, 74);
            this.labelControlMessage.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(260, 15);
            this.labelControlMessage.TabIndex = 8;
            this.labelControlMessage.Text = "Choose the project components to open or merge:";
            //
            // checkedListBoxControlComponents
            //
            this.checkedListBoxControlComponents.Location = new System.Drawing.Point(18, 101);
            this.checkedListBoxControlComponents.Margin = new System.Windows.Forms.Padding(9, 3, 3, 9);
            this.checkedListBoxControlComponents.Name = "checkedListBoxControlComponents";
            this.checkedListBoxControlComponents.Size = new System.Drawing.Size(360, 101);
            this.checkedListBoxControlComponents.TabIndex = 9;
            //
            // simpleButtonSelectNone
            //
            this.simpleButtonSelectNone.Location = new System.Drawing.Point(411, 111);
            this.simpleButtonSelectNone.Name = "simpleButtonSelectNone";
            this.simpleButtonSelectNone.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSelectNone.TabIndex = 3;
            this.simpleButtonSelectNone.Text = "None";
            this.simpleButtonSelectNone.Click += new System.EventHandler(this.simpleButtonSelectNone_Click);
            //
            // simpleButtonSelectAll
            //
            this.simpleButtonSelectAll.Location = new System.Drawing.Point(411, 82);
            this.simpleButtonSelectAll.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.simpleButtonSelectAll.Name = "simpleButtonSelectAll";
            this.simpleButtonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSelectAll.TabIndex = 2;
            this.simpleButtonSelectAll.Text = "All";
            this.simpleButtonSelectAll.Click += new System.EventHandler(this.simpleButtonSelectAll_Click);
            //
            // groupControlOptions
            //
            this.groupControlOptions.Controls.Add(this.checkEditOptionsMerge);
            this.groupControlOptions.Controls.Add(this.checkEditOptionsNew);
            this.groupControlOptions.Location = new System.Drawing.Point(18, 214);
            this.groupControlOptions.Margin = new System.Windows.Forms.Padding(9, 3, 3, 9);
            this.groupControlOptions.Name = "groupControlOptions";
            this.groupControlOptions.Size = new System.Drawing.Size(360, 78);
            this.groupControlOptions.TabIndex = 10;
            this.groupControlOptions.Text = "Open Options";
            //
            // checkEditOptionsMerge
            //
            this.checkEditOptionsMerge.Location = new System.Drawing.Point(5, 50);
            this.checkEditOptionsMerge.Name = "checkEditOptionsMerge";
            this.checkEditOptionsMerge.Properties.Caption = "Merge with existing project";
            this.checkEditOptionsMerge.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditOptionsMerge.Properties.RadioGroupIndex = 0;
            this.checkEditOptionsMerge.Size = new System.Drawing.Size(180, 20);
            this.checkEditOptionsMerge.TabIndex = 1;
            this.checkEditOptionsMerge.TabStop = false;
            //
            // checkEditOptionsNew
            //
            this.checkEditOptionsNew.Location = new System.Drawing.Point(5, 25);
            this.checkEditOptionsNew.Name = "checkEditOptionsNew";
            this.checkEditOptionsNew.Properties.Caption = "Reset to new project state";
            this.checkEditOptionsNew.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditOptionsNew.Properties.RadioGroupIndex = 0;
            this.checkEditOptionsNew.Size = new System.Drawing.Size(180, 20);
            this.checkEditOptionsNew.TabIndex = 0;
            this.checkEditOptionsNew.TabStop = false;
            //
            // doublebufferPanelThumbnail
            //
            this.doublebufferPanelThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doublebufferPanelThumbnail.Location = new System.Drawing.Point(18, 304);
            this.doublebufferPanelThumbnail.Name = "doublebufferPanelThumbnail";
            this.doublebufferPanelThumbnail.Size = new System.Drawing.Size(130, 130);
            this.doublebufferPanelThumbnail.TabIndex = 11;
            //
            // labelControlTitle
            //
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitle.Location = new System.Drawing.Point(18, 45);
            this.labelControlTitle.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(60, 15);
            this.labelControlTitle.TabIndex = 6;
            this.labelControlTitle.Text = "Title:";
            //
            // textEditTitle
            //
            this.textEditTitle.Location = new System.Drawing.Point(90, 43);
            this.textEditTitle.Name = "textEditTitle";
            this.textEditTitle.Size = new System.Drawing.Size(288, 20);
            this.textEditTitle.TabIndex = 7;
            //
            // labelControlFilespec
            //
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(18, 16);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(9, 3, 9, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 4;
            this.labelControlFilespec.Text = "Filespec:";
            //
            // labelControlFilespecValue
            //
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(96, 16);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(9, 3, 30, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(282, 15);
            this.labelControlFilespecValue.TabIndex = 5;
            this.labelControlFilespecValue.Text = "-";
            //
            // xformProjectOpen
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 453);
            this.Controls.Add(this.labelControlFilespecValue);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.textEditTitle);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.doublebufferPanelThumbnail);
            this.Controls.Add(this.groupControlOptions);
            this.Controls.Add(this.simpleButtonSelectNone);
            this.Controls.Add(this.simpleButtonSelectAll);
            this.Controls.Add(this.checkedListBoxControlComponents);
            this.Controls.Add(this.labelControlMessage);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformProjectOpen";
            this.Text = "Project Open Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformProjectOpen_FormClosed);
            this.Load += new System.EventHandler(this.xformProjectOpen_Load);
            this.Shown += new System.EventHandler(this.xformProjectOpen_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOptions)).EndInit();
            this.groupControlOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOptionsMerge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOptionsNew.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTitle.Properties)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
