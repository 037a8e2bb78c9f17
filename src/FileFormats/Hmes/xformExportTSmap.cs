/*
 * Shows a dialog where the user picks compression and a comment for a TSmap export, and writes
 * those two settings back into the TSmap only when OK is clicked. The caller must set dlgDatamap,
 * dlgTSmap and dlgFilespec before showing the form, because the Load handler reads all three to
 * fill the labels and the thumbnail and to decide whether compression is allowed. Compression is
 * disabled when four times the datamap width, computed in 64-bit, exceeds a fixed limit. For
 * example, a width of 600,000,000 gives 2,400,000,000, which is over the limit. The thumbnail
 * bitmap is created in Load and disposed in FormClosed. The busy cursor set at construction is
 * reset in Shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    /// <summary>
    /// Provides user interface to configure TSmap export settings.
    /// </summary>
    internal class xformExportTSmap : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// TSmap object for which settings are configured.
        /// </summary>
        private TSmap m_cTSmap;

        /// <summary>
        /// Underlying datamap to be exported to TSmap file, including user settings.
        /// </summary>
        private Datamap m_cDatamap;

        /// <summary>
        /// Filespec of export file.
        /// </summary>
        private string m_zFilespec;

        /// <summary>
        /// Thumbnail image.
        /// </summary>
        private Bitmap m_bitmapThumbnail;

        /// <summary>
        /// Container for non-visual components, disposed in Dispose when non-null; the visual
        /// controls below are created and parented in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        /// <summary>
        /// Its Checked state is read only in the OK handler; Load disables it for overly wide
        /// datamaps, leaving it at its unchecked default.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEditCompression;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        /// <summary>
        /// Pre-filled from the TSmap comment in Load, and its text is written back to the TSmap on
        /// OK.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEditComment;
        private DevExpress.XtraEditors.LabelControl labelControlComment;
        /// <summary>
        /// Shows the thumbnail bitmap as its background image inside a 130 by 130 bordered area.
        /// </summary>
        private DoublebufferPanel doublebufferPanelThumbnail;
        private DevExpress.XtraEditors.LabelControl labelControlScaleHValue;
        private DevExpress.XtraEditors.LabelControl labelControlScaleH;
        private DevExpress.XtraEditors.LabelControl labelControlScaleYValue;
        private DevExpress.XtraEditors.LabelControl labelControlScaleY;
        private DevExpress.XtraEditors.LabelControl labelControlScaleXValue;
        private DevExpress.XtraEditors.LabelControl labelControlScaleX;
        /// <summary>
        /// Load always sets this label to the same fixed data-type text, whatever the datamap
        /// holds.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlDataTypeValue;
        private DevExpress.XtraEditors.LabelControl labelControlDataType;
        private DevExpress.XtraEditors.LabelControl labelControlThumbnail;


        /// <summary>
        /// Creates, initializes, and displays dialog box to configure settings for exporting TSmap file.
        /// </summary>
        public xformExportTSmap()
            : base()
        {
            // Must run before InitializeFormContent, since that method configures controls that
            // only exist once InitializeComponent has created them.
            this.InitializeComponent();
            //
            // Additional initializations:
            // ============================================================================================================
            this.InitializeFormContent();
        }


        /// <summary>
        /// Initializes form-specific global settings and other properties by setting layout and control configurations.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor stays up through Load, including thumbnail rendering, until the
            // Shown handler restores the default cursor.
            Cursor.Current = Cursors.AppStarting;
            //
            // Form configurations:
            // ============================================================================================================
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
            // Wires the dialog results of the two buttons. OK also sets DialogResult explicitly in
            // its Click handler before closing.
            SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);
            // Limits the comment editor to 32 characters, so any comment typed or loaded from the
            // TSmap is edited within that length.
            TextEditx.MaxLength(this.textEditComment, 32);
        }


        /// <summary>
        /// Sets underlying datamap to be saved to disk, including user settings at time of export.
        /// </summary>
        public Datamap dlgDatamap
        {
            // Write-only. Load dereferences it for width, dimensions and thumbnail, so it must be
            // set before the form loads.
            set { m_cDatamap = value; }
        }


        /// <summary>
        /// Sets filespec for export TSmap file.
        /// </summary>
        public string dlgFilespec
        {
            // Only displayed, compacted to fit the label width. The dialog itself never opens or
            // writes this path.
            set { m_zFilespec = value; }
        }


        /// <summary>
        /// Sets TSmap object for which settings are configured.
        /// </summary>
        public TSmap dlgTSmap
        {
            // Write-only. Load reads its scales and comment, and the OK handler writes compression
            // and comment back into this same object.
            set { m_cTSmap = value; }
        }


        /// <summary>
        /// Loads the form object to configure settings for exporting datamap to TSmap file.
        /// </summary>
        private void xformExportTSmap_Load(System.Object sender,
                                           System.EventArgs e)
        {
            //
            // Disable compression if datamap is too large:
            // ============================================================================================================
            // Use 64-bit arithmetic to test for overflow and prevent out-of-memory exception:
            // --------------------------------------------------------------------------------------------------------------

            if ((4 * ((long)(m_cDatamap.Width))) > 2147483591L)
            {   // No label must be shown in this case!
                // ========================================================
                this.checkEditCompression.Enabled = false;
            }
            //
            // Set up display of scaling:
            // ============================================================================================================
            this.labelControlDataTypeValue.Text = "32-bit Floating-Point";
            // Convert.ToString formats floating-point values with the current culture, so the
            // decimal separator follows the user's locale.
            this.labelControlScaleXValue.Text   = Convert.ToString(m_cTSmap.ScaleX);
            // Same culture-dependent formatting as the X scale.
            this.labelControlScaleYValue.Text   = Convert.ToString(m_cTSmap.ScaleY);
            // Same culture-dependent formatting as the X scale.
            this.labelControlScaleHValue.Text   = Convert.ToString(m_cTSmap.ScaleH);
            //
            // Set up display of other fields:
            // ============================================================================================================
            this.textEditComment.Text = m_cTSmap.Comment;
            //
            // Display thumbnail image:
            // ============================================================================================================
            m_bitmapThumbnail = Common.ThumbnailDatamapToBitmap(m_cDatamap);
            // The bitmap is also kept in m_bitmapThumbnail so that FormClosed can dispose it; the
            // panel only holds a reference.
            this.doublebufferPanelThumbnail.BackgroundImage
            = m_bitmapThumbnail;
            //
            // Display filespec of TSmap file:
            // ============================================================================================================
            this.labelControlFilespecValue.Text
            = Filespec.Compact(m_zFilespec, this.labelControlFilespecValue);
            //
            // Display dimensions of TSmap file:
            // ============================================================================================================
            this.labelControlStatisticsValue.Text
            = Stringx.JoinWithColon(Resources.z_Resolution,
                                    m_cDatamap.FormattedDimensions);
        }


        /// <summary>
        /// Shows form.
        /// </summary>
        private void xformExportTSmap_Shown(System.Object sender,
                                            System.EventArgs e)
        {
            // Restores the cursor that InitializeFormContent switched to AppStarting, now that
            // loading is done and the form is visible.
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Closes the form object.
        /// </summary>
        private void xformExportTSmap_FormClosed(System.Object sender,
                                                 System.Windows.Forms.FormClosedEventArgs e)
        {
            // The null check covers a close without the thumbnail field having been assigned, for
            // instance if Load failed before creating it.
            if (m_bitmapThumbnail != null)
                m_bitmapThumbnail.Dispose();
        }


        /// <summary>
        /// Stores user settings when "OK" button is clicked.
        /// </summary>
        private void simpleButtonOK_Click(System.Object sender,
                                          EventArgs e)
        {
            //
            // Set TSmap object's file compression:
            // ============================================================================================================
            if (this.checkEditCompression.Checked == false)
            {   // No compression.
                // ========================================================
                m_cTSmap.FileCompression = TSmap.ECompression.None;
            }
            else
            {   // Yes compression.
                // ========================================================
                m_cTSmap.FileCompression = TSmap.ECompression.GZip;
            }
            //
            // Set TSmap file comment field:
            // ============================================================================================================
            m_cTSmap.Comment = this.textEditComment.Text;

            // By now the TSmap holds the chosen compression and comment; a disabled, unchecked box
            // yields no compression. Setting DialogResult lets a ShowDialog caller see OK and
            // proceed with the export.
            this.DialogResult = DialogResult.OK;
            // Closing raises FormClosed, which disposes the thumbnail bitmap.
            this.Close();
        }


        /// <summary>
        /// Displays help when OK button help topic is requested.
        /// </summary>
        private void simpleButtonOK_HelpRequested(System.Object sender,
                                                  System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Shows the OK-button help text as a popup at the current mouse position rather than
            // opening a help file.
            Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }


        /// <summary>
        /// Displays help when Cancel button help topic is requested.
        /// </summary>
        private void simpleButtonCancel_HelpRequested(System.Object sender,
                                                      System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Same popup help pattern as the OK button, using the Cancel-button text.
            Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }


        /// <summary>
        /// Displays help when compression selection box is requested.
        /// </summary>
        private void checkEditCompression_HelpRequested(System.Object sender,
                                                        System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Popup help for the compression check box, shown at the mouse position.
            Help.ShowPopup(this.checkEditCompression, Resources.zFormExportTSmap_ContextHelp_Compression, Cursor.Position);
        }


        /// <summary>
        /// Displays help when comment selection box is requested.
        /// </summary>
        private void textEditComment_HelpRequested(System.Object sender,
                                                   HelpEventArgs hlpevent)
        {
            // Popup help for the comment editor, shown at the mouse position.
            Help.ShowPopup(this.textEditComment, Resources.zFormExportTSmap_ContextHelp_Comment, Cursor.Position);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, and managed components
            // must not be touched, so only the explicit dispose path releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls and releases the window handle, so it must
            // run on both paths.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.labelControlThumbnail = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleHValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleH = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleYValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleXValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDataTypeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDataType = new DevExpress.XtraEditors.LabelControl();
            this.doublebufferPanelThumbnail = new DoublebufferPanel();
            this.textEditComment = new DevExpress.XtraEditors.TextEdit();
            this.labelControlComment = new DevExpress.XtraEditors.LabelControl();
            this.checkEditCompression = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCompression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            //
            // groupControlSettings
            //
            this.groupControlSettings.Controls.Add(this.labelControlThumbnail);
            this.groupControlSettings.Controls.Add(this.labelControlScaleHValue);
            this.groupControlSettings.Controls.Add(this.labelControlScaleH);
            this.groupControlSettings.Controls.Add(this.labelControlScaleYValue);
            this.groupControlSettings.Controls.Add(this.labelControlScaleY);
            this.groupControlSettings.Controls.Add(this.labelControlScaleXValue);
            this.groupControlSettings.Controls.Add(this.labelControlScaleX);
            this.groupControlSettings.Controls.Add(this.labelControlDataTypeValue);
            this.groupControlSettings.Controls.Add(this.labelControlDataType);
            this.groupControlSettings.Controls.Add(this.doublebufferPanelThumbnail);
            this.groupControlSettings.Controls.Add(this.textEditComment);
            this.groupControlSettings.Controls.Add(this.labelControlComment);
            this.groupControlSettings.Controls.Add(this.checkEditCompression);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 316);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            //
            // labelControlThumbnail
            //
            this.labelControlThumbnail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThumbnail.Location = new System.Drawing.Point(14, 175);
            this.labelControlThumbnail.Name = "labelControlThumbnail";
            this.labelControlThumbnail.Size = new System.Drawing.Size(80, 15);
            this.labelControlThumbnail.TabIndex = 11;
            this.labelControlThumbnail.Text = "Thumbnail:";
            //
            // labelControlScaleHValue
            //
            this.labelControlScaleHValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleHValue.Location = new System.Drawing.Point(100, 128);
            this.labelControlScaleHValue.Name = "labelControlScaleHValue";
            this.labelControlScaleHValue.Size = new System.Drawing.Size(130, 15);
            this.labelControlScaleHValue.TabIndex = 8;
            this.labelControlScaleHValue.Text = "0";
            //
            // labelControlScaleH
            //
            this.labelControlScaleH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleH.Location = new System.Drawing.Point(14, 128);
            this.labelControlScaleH.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlScaleH.Name = "labelControlScaleH";
            this.labelControlScaleH.Size = new System.Drawing.Size(80, 15);
            this.labelControlScaleH.TabIndex = 7;
            this.labelControlScaleH.Text = "Scale H:";
            //
            // labelControlScaleYValue
            //
            this.labelControlScaleYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleYValue.Location = new System.Drawing.Point(100, 105);
            this.labelControlScaleYValue.Name = "labelControlScaleYValue";
            this.labelControlScaleYValue.Size = new System.Drawing.Size(130, 15);
            this.labelControlScaleYValue.TabIndex = 6;
            this.labelControlScaleYValue.Text = "0";
            //
            // labelControlScaleY
            //
            this.labelControlScaleY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleY.Location = new System.Drawing.Point(14, 105);
            this.labelControlScaleY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlScaleY.Name = "labelControlScaleY";
            this.labelControlScaleY.Size = new System.Drawing.Size(80, 15);
            this.labelControlScaleY.TabIndex = 5;
            this.labelControlScaleY.Text = "Scale Y:";
            //
            // labelControlScaleXValue
            //
            this.labelControlScaleXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleXValue.Location = new System.Drawing.Point(100, 82);
            this.labelControlScaleXValue.Name = "labelControlScaleXValue";
            this.labelControlScaleXValue.Size = new System.Drawing.Size(130, 15);
            this.labelControlScaleXValue.TabIndex = 4;
            this.labelControlScaleXValue.Text = "0";
            //
            // labelControlScaleX
            //
            this.labelControlScaleX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleX.Location = new System.Drawing.Point(14, 82);
            this.labelControlScaleX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlScaleX.Name = "labelControlScaleX";
            this.labelControlScaleX.Size = new System.Drawing.Size(80, 15);
            this.labelControlScaleX.TabIndex = 3;
            this.labelControlScaleX.Text = "Scale X:";
            //
            // labelControlDataTypeValue
            //
            this.labelControlDataTypeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDataTypeValue.Location = new System.Drawing.Point(100, 59);
            this.labelControlDataTypeValue.Name = "labelControlDataTypeValue";
            this.labelControlDataTypeValue.Size = new System.Drawing.Size(130, 15);
            this.labelControlDataTypeValue.TabIndex = 2;
            this.labelControlDataTypeValue.Text = "-";
            //
            // labelControlDataType
            //
            this.labelControlDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDataType.Location = new System.Drawing.Point(14, 59);
            this.labelControlDataType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControlDataType.Name = "labelControlDataType";
            this.labelControlDataType.Size = new System.Drawing.Size(80, 15);
            this.labelControlDataType.TabIndex = 1;
            this.labelControlDataType.Text = "Data type:";
            //
            // doublebufferPanelThumbnail
            //
            this.doublebufferPanelThumbnail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doublebufferPanelThumbnail.Location = new System.Drawing.Point(100, 175);
            this.doublebufferPanelThumbnail.Name = "doublebufferPanelThumbnail";
            this.doublebufferPanelThumbnail.Size = new System.Drawing.Size(130, 130);
            this.doublebufferPanelThumbnail.TabIndex = 12;
            //
            // textEditComment
            //
            this.textEditComment.Location = new System.Drawing.Point(100, 149);
            this.textEditComment.Name = "textEditComment";
            this.textEditComment.Size = new System.Drawing.Size(275, 20);
            this.textEditComment.TabIndex = 10;
            this.textEditComment.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditComment_HelpRequested);
            //
            // labelControlComment
            //
            this.labelControlComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlComment.Location = new System.Drawing.Point(14, 151);
            this.labelControlComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.labelControlComment.Name = "labelControlComment";
            this.labelControlComment.Size = new System.Drawing.Size(80, 15);
            this.labelControlComment.TabIndex = 9;
            this.labelControlComment.Text = "Comment:";
            //
            // checkEditCompression
            //
            this.checkEditCompression.Location = new System.Drawing.Point(14, 31);
            this.checkEditCompression.Margin = new System.Windows.Forms.Padding(6, 9, 3, 3);
            this.checkEditCompression.Name = "checkEditCompression";
            this.checkEditCompression.Properties.Caption = "Compression";
            this.checkEditCompression.Size = new System.Drawing.Size(89, 20);
            this.checkEditCompression.TabIndex = 0;
            this.checkEditCompression.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditCompression_HelpRequested);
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
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            //
            // groupControlStatus
            //
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 334);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            //
            // labelControlStatisticsValue
            //
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(295, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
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
            // labelControlFilespecValue
            //
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(295, 15);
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
            // xformExportTSmap
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 425);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.groupControlSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportTSmap";
            this.Text = "Save TerreSculptor TSmap File";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExportTSmap_FormClosed);
            this.Load += new System.EventHandler(this.xformExportTSmap_Load);
            this.Shown += new System.EventHandler(this.xformExportTSmap_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCompression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
