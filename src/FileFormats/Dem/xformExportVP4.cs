/*
 * Shows a fixed-size modal dialog for editing the export settings held in a VP4 object: the header
 * name and comment, the export size, the range conversion and a compression flag the user cannot
 * change. The three-argument constructor builds the controls and stores the settings object, the
 * file path and the data map. It then copies the settings into the controls and fills a status
 * area with the compacted path and the map's sample count and dimensions. Nothing is written back
 * until OK is clicked; the control values are then copied into the VP4 object and the dialog
 * closes with an OK result.
 */
using System;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using System.Windows.Forms;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Dem;

/// <summary>
/// Provides a dialog box for exporting VistaPro4 DEM files.
/// </summary>
internal class xformExportVP4 : XtraForm
{
   /// <summary>
   /// Settings source and target: it is read to fill the controls on load and written only in the
   /// OK handler.
   /// </summary>
   private readonly VP4 m_cVP4;
   /// <summary>
   /// May be null; it is only passed to Filespec.Compact for the status label and is not used for
   /// any file access here.
   /// </summary>
   private readonly string? m_zFilespec;
   /// <summary>
   /// Only read for its formatted size and dimensions shown in the status area.
   /// </summary>
   private readonly Datamap m_cDatamap;

   private System.ComponentModel.IContainer? components = null;
   private LabelControl labelControlName;
   private LabelControl labelControlComment;
   private LabelControl labelControlStatisticsValue;
   private LabelControl labelControlFilespecValue;
   private LabelControl labelControlStatistics;
   private LabelControl labelControlFilespec;
   private LabelControl labelControlScaleMode;
   private LabelControl labelControlSize;
   private SimpleButton simpleButtonCancel;
   private SimpleButton simpleButtonOK;
   private ComboBoxEdit comboBoxEditSize;
   /// <summary>
   /// On screen this combo box is captioned "Scale mode:" by labelControlScaleMode, which sits on
   /// the same row, not by a label named after range conversion.
   /// </summary>
   private ComboBoxEdit comboBoxEditRangeConversion;
   private CheckEdit checkEditCompression;
   private TextEdit textEditName;
   private TextEdit textEditComment;
   private GroupControl groupControlSettings;
   /// <summary>
   /// Holds the filespec and statistics labels; these only display data and take no input.
   /// </summary>
   private GroupControl groupControlStatus;

   /// <summary>
   /// Builds the controls only: the three fields keep their default values and
   /// InitializeFormContent is not run, so the labels keep the designer text "-".
   /// </summary>
   public xformExportVP4()
   {
      this.InitializeComponent();
   }

   /// <summary>
   /// InitializeComponent runs first because InitializeFormContent writes into controls that it
   /// creates.
   /// </summary>
   public xformExportVP4(VP4 cVP4, string? zFilespec, Datamap cDatamap)
   {
      this.InitializeComponent();
      this.m_cVP4 = cVP4;
      this.m_zFilespec = zFilespec;
      this.m_cDatamap = cDatamap;
      // This must run after the three fields are assigned because it reads all of them to fill the
      // controls.
      this.InitializeFormContent();
   }

   /// <summary>
   /// Fills the form with its default content.
   /// </summary>
   private void InitializeFormContent()
   {
      // Do not delete - Form initializes with Arrow cursor
      Cursor.Current = Cursors.AppStarting;
      // Do not delete - non-resizeable form with close button only in caption
      this.SetFixedDialogHelpProperties();
      // Do not delete - standard OK/Cancel handling
      this.SetAcceptCancelButtons(this.simpleButtonOK, this.simpleButtonCancel);
      this.simpleButtonOK.DialogResult(this.simpleButtonCancel);

      // Initialize fixed controls
      this.textEditName.MaxLength(31);
      // The length limits on the name and comment boxes are set before their text is loaded, and
      // they constrain what the user can type.
      this.textEditName.Text = this.m_cVP4.Name;
      this.textEditComment.MaxLength(63);
      this.textEditComment.Text = this.m_cVP4.Comment;
      // Set the Export Size combo box
      this.comboBoxEditSize.DisableTextEditor();
      // The list is filled before SelectedIndex is set because the index refers to a position in
      // it. For example, an ExportSize whose underlying value is 2 selects the third entry of
      // VP4SizeList.
      this.comboBoxEditSize.AddRange(VP4.VP4SizeList);
      // The selected index is taken as the export size value, so the order of VP4.VP4SizeList must
      // match the order of VP4.EVP4Size. Inserting or reordering an entry in one without the other
      // shifts every selection.
      this.comboBoxEditSize.SelectedIndex = (int)this.m_cVP4.ExportSize;
      // Set the Conversion combo box
      this.comboBoxEditRangeConversion.DisableTextEditor();
      // As with the size list, the entries must be added before the index taken from
      // ExportRangeConversion is applied.
      this.comboBoxEditRangeConversion.AddRange(FileLayout.RangeConversionList);
      // The same index-to-enum rule applies here: FileLayout.RangeConversionList must stay in the
      // order of FileLayout.ERangeConversion.
      this.comboBoxEditRangeConversion.SelectedIndex = (int)this.m_cVP4.ExportRangeConversion;
      // Set the Compression check box
      this.checkEditCompression.Checked = this.m_cVP4.DoCompression;
      // The user cannot change this box, so the flag written back on OK is the value that was
      // loaded.
      this.checkEditCompression.Enabled = false;
      // Data status fields
      this.labelControlFilespecValue.Text = Filespec.Compact(this.m_zFilespec, this.labelControlFilespecValue);
      // The path is compacted to fit the width of its label, so the full path may not be visible.
      this.labelControlStatisticsValue.Text = Resources.z_Samples + ": " + this.m_cDatamap.FormattedSize + "    " +
                                              Resources.z_Resolution + ": " + this.m_cDatamap.FormattedDimensions;
   }

   /// <summary>
   /// This undoes the AppStarting cursor set while the form content was filled.
   /// </summary>
   private void xformExportVP4_Shown(object sender, EventArgs e)
   {
      // Do not delete - Restore the default Cursor
      Cursor.Current = Cursors.Default;
   }

   /// <summary>
   /// Wired only to the OK button's Click event in InitializeComponent; the Cancel button has no
   /// Click handler in this form.
   /// </summary>
   private void simpleButtonOK_Click(object? sender, EventArgs? e)
   {
      // The VP4 settings object is only changed here, so Cancel or closing the caption leaves it
      // exactly as it was passed in.
      this.m_cVP4.Name = this.textEditName.Text;
      this.m_cVP4.Comment = this.textEditComment.Text;
      // This cast reverses the mapping set up when the form was filled. It relies on the same list
      // and enum order, and no range check is made.
      this.m_cVP4.ExportSize = (VP4.EVP4Size)this.comboBoxEditSize.SelectedIndex;
      // For example, choosing the second entry in the conversion list gives SelectedIndex 1, which
      // is stored as the ERangeConversion member whose value is 1.
      this.m_cVP4.ExportRangeConversion = (FileLayout.ERangeConversion)this.comboBoxEditRangeConversion.SelectedIndex;
      this.m_cVP4.DoCompression = this.checkEditCompression.Checked;

      // DialogResult is set before Close so the caller of ShowDialog sees OK rather than the
      // default result.
      this.DialogResult = DialogResult.OK;
      this.Close();
   }

   /// <summary>
   /// Each of the seven HelpRequested handlers, wired in InitializeComponent, shows a popup with a
   /// resource text at the current mouse position for the control that raised the request,
   /// typically when F1 is pressed.
   /// </summary>
   private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
   }

   private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
   }

   private void textEditName_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.textEditName, Resources.zFormExportImportVP4_ContextHelp_HeaderName, Cursor.Position);
   }

   private void textEditComment_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.textEditComment, Resources.zFormExportImportVP4_ContextHelp_HeaderComment, Cursor.Position);
   }

   private void comboBoxEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.comboBoxEditSize, Resources.zFormExportImportVP4_ContextHelp_Size, Cursor.Position);
   }

   private void comboBoxEditRangeConversion_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.comboBoxEditRangeConversion, Resources.zFormExportVP4_ContextHelp_RangeConversion, Cursor.Position);
   }

   private void checkEditCompression_HelpRequested(object sender, HelpEventArgs hlpevent)
   {
      Help.ShowPopup(this.checkEditCompression, Resources.zFormExportImportVP4_ContextHelp_Compression, Cursor.Position);
   }

   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
   protected override void Dispose(bool disposing)
   {
      // The components container stays null unless the designer adds non-visual components, so
      // this guard is needed.
      if (disposing && (this.components != null))
      {
         this.components.Dispose();
      }
      // The base form is disposed on every call, after the components container when one exists.
      base.Dispose(disposing);
   }

   /// <summary>
   /// Required method for Designer support.
   /// </summary>
   private void InitializeComponent()
   {
      this.labelControlName = new LabelControl();
      this.labelControlComment = new LabelControl();
      this.labelControlSize = new LabelControl();
      this.labelControlScaleMode = new LabelControl();
      this.labelControlStatisticsValue = new LabelControl();
      this.labelControlFilespecValue = new LabelControl();
      this.labelControlStatistics = new LabelControl();
      this.labelControlFilespec = new LabelControl();
      this.simpleButtonCancel = new SimpleButton();
      this.simpleButtonOK = new SimpleButton();
      this.comboBoxEditSize = new ComboBoxEdit();
      this.comboBoxEditRangeConversion = new ComboBoxEdit();
      this.checkEditCompression = new CheckEdit();
      this.textEditName = new TextEdit();
      this.textEditComment = new TextEdit();
      this.groupControlSettings = new GroupControl();
      this.groupControlStatus = new GroupControl();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRangeConversion.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditCompression.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
      this.groupControlSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
      this.groupControlStatus.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelControlName
      // 
      this.labelControlName.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlName.Location = new System.Drawing.Point(14, 32);
      this.labelControlName.Margin = new Padding(12, 12, 3, 3);
      this.labelControlName.Name = "labelControlName";
      this.labelControlName.Size = new System.Drawing.Size(80, 15);
      this.labelControlName.TabIndex = 0;
      this.labelControlName.Text = "Name:";
      // 
      // labelControlComment
      // 
      this.labelControlComment.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlComment.Location = new System.Drawing.Point(14, 58);
      this.labelControlComment.Name = "labelControlComment";
      this.labelControlComment.Size = new System.Drawing.Size(80, 15);
      this.labelControlComment.TabIndex = 2;
      this.labelControlComment.Text = "Comment:";
      // 
      // labelControlSize
      // 
      this.labelControlSize.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlSize.Location = new System.Drawing.Point(14, 84);
      this.labelControlSize.Name = "labelControlSize";
      this.labelControlSize.Size = new System.Drawing.Size(80, 15);
      this.labelControlSize.TabIndex = 4;
      this.labelControlSize.Text = "Size:";
      // 
      // labelControlScaleMode
      // 
      this.labelControlScaleMode.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlScaleMode.Location = new System.Drawing.Point(14, 110);
      this.labelControlScaleMode.Name = "labelControlScaleMode";
      this.labelControlScaleMode.Size = new System.Drawing.Size(80, 15);
      this.labelControlScaleMode.TabIndex = 6;
      this.labelControlScaleMode.Text = "Scale mode:";
      // 
      // labelControlStatisticsValue
      // 
      this.labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
      this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
      this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
      this.labelControlStatisticsValue.TabIndex = 3;
      this.labelControlStatisticsValue.Text = "-";
      // 
      // labelControlFilespecValue
      // 
      this.labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
      this.labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
      this.labelControlFilespecValue.Name = "labelControlFilespecValue";
      this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
      this.labelControlFilespecValue.TabIndex = 1;
      this.labelControlFilespecValue.Text = "-";
      // 
      // labelControlStatistics
      // 
      this.labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
      this.labelControlStatistics.Name = "labelControlStatistics";
      this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
      this.labelControlStatistics.TabIndex = 2;
      this.labelControlStatistics.Text = "Statistics:";
      // 
      // labelControlFilespec
      // 
      this.labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
      this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
      this.labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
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
      this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonOK
      // 
      this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
      // 
      // comboBoxEditSize
      // 
      this.comboBoxEditSize.Location = new System.Drawing.Point(100, 82);
      this.comboBoxEditSize.Name = "comboBoxEditSize";
      this.comboBoxEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSize.Size = new System.Drawing.Size(121, 20);
      this.comboBoxEditSize.TabIndex = 5;
      this.comboBoxEditSize.HelpRequested += new HelpEventHandler(this.comboBoxEditSize_HelpRequested);
      // 
      // comboBoxEditRangeConversion
      // 
      this.comboBoxEditRangeConversion.Location = new System.Drawing.Point(100, 108);
      this.comboBoxEditRangeConversion.Name = "comboBoxEditRangeConversion";
      this.comboBoxEditRangeConversion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditRangeConversion.Size = new System.Drawing.Size(121, 20);
      this.comboBoxEditRangeConversion.TabIndex = 7;
      this.comboBoxEditRangeConversion.HelpRequested += new HelpEventHandler(this.comboBoxEditRangeConversion_HelpRequested);
      // 
      // checkEditCompression
      // 
      this.checkEditCompression.Location = new System.Drawing.Point(14, 136);
      this.checkEditCompression.Margin = new Padding(3, 5, 3, 3);
      this.checkEditCompression.Name = "checkEditCompression";
      this.checkEditCompression.Properties.Caption = "Compression";
      this.checkEditCompression.Size = new System.Drawing.Size(90, 20);
      this.checkEditCompression.TabIndex = 8;
      this.checkEditCompression.HelpRequested += new HelpEventHandler(this.checkEditCompression_HelpRequested);
      // 
      // textEditName
      // 
      this.textEditName.Location = new System.Drawing.Point(100, 30);
      this.textEditName.Name = "textEditName";
      this.textEditName.Size = new System.Drawing.Size(256, 20);
      this.textEditName.TabIndex = 1;
      this.textEditName.HelpRequested += new HelpEventHandler(this.textEditName_HelpRequested);
      // 
      // textEditComment
      // 
      this.textEditComment.Location = new System.Drawing.Point(100, 56);
      this.textEditComment.Name = "textEditComment";
      this.textEditComment.Size = new System.Drawing.Size(256, 20);
      this.textEditComment.TabIndex = 3;
      this.textEditComment.HelpRequested += new HelpEventHandler(this.textEditComment_HelpRequested);
      // 
      // groupControlSettings
      // 
      this.groupControlSettings.Controls.Add(this.labelControlSize);
      this.groupControlSettings.Controls.Add(this.labelControlName);
      this.groupControlSettings.Controls.Add(this.textEditComment);
      this.groupControlSettings.Controls.Add(this.labelControlComment);
      this.groupControlSettings.Controls.Add(this.checkEditCompression);
      this.groupControlSettings.Controls.Add(this.labelControlScaleMode);
      this.groupControlSettings.Controls.Add(this.textEditName);
      this.groupControlSettings.Controls.Add(this.comboBoxEditSize);
      this.groupControlSettings.Controls.Add(this.comboBoxEditRangeConversion);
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
      // xformExportVP4
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(519, 417);
      this.Controls.Add(this.groupControlStatus);
      this.Controls.Add(this.groupControlSettings);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Name = "xformExportVP4";
      this.Text = "Export VistaPro4 DEM";
      this.Shown += new EventHandler(this.xformExportVP4_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRangeConversion.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditCompression.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditComment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
      this.groupControlSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
      this.groupControlStatus.ResumeLayout(false);
      this.ResumeLayout(false);
   }
}
