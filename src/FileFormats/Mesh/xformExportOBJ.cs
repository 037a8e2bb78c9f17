/*
 * Edits the export settings of an OBJ object in a modal dialog. The constructor loads each Export
 * setting into a control and shows the compacted target path along with the vertex and triangle
 * counts from the Datamap. Clicking OK copies every control back into the OBJ object and closes
 * with DialogResult.OK. The Z scale spinner is the one control wired to update while the dialog is
 * open: it writes straight to the OBJ object so that the range label, which reads from there,
 * stays current. A flag suppresses that update while the controls are first being filled.
 */
namespace QUAMERA.HMES.FileFormats.Mesh
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using QUAMERA.HMES;
    using QUAMERA.HMES.DevExpressx;
    using QUAMERA.HMES.FileSystem;
    using QUAMERA.HMES.Properties;

    /// <summary>
    /// Fixed-size dialog with a Settings group, a Status group and OK/Cancel buttons; every
    /// editable control has a context-help popup wired to it.
    /// </summary>
    internal class xformExportOBJ : XtraForm
    {
        /// <summary>
        /// Settings source and target: read into the controls on load, written back on OK and on
        /// each Z scale change.
        /// </summary>
        private OBJ m_cOBJ;
        /// <summary>
        /// Export target path; it is only displayed, in compacted form, in the Status group.
        /// </summary>
        private string m_zFilespec;
        /// <summary>
        /// Used only for its formatted vertex and triangle counts in the Status group.
        /// </summary>
        private Datamap m_cDatamap;
        /// <summary>
        /// True while InitializeFormContent assigns control values, so spinEditZScale_ValueChanged
        /// returns without writing to m_cOBJ or redrawing the label.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Builds the designer controls only; no settings are loaded, and m_cOBJ and the other
        /// fields stay null.
        /// </summary>
        public xformExportOBJ()
        {
            this.InitializeComponent();
        }

        public xformExportOBJ(OBJ cOBJ, string zFilespec, Datamap cDatamap)
        {
            this.InitializeComponent();

            this.m_cOBJ = cOBJ;
            this.m_zFilespec = zFilespec;
            this.m_cDatamap = cDatamap;

            // Must run after the three fields are assigned, because it reads m_cOBJ, m_zFilespec
            // and m_cDatamap.
            this.InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // The busy cursor set here is restored to the default in xformExportOBJ_Shown once the
            // dialog appears.
            Cursor.Current = Cursors.AppStarting;

            // Raised before any control value is set so that setting spinEditZScale.Value below
            // does not trigger its ValueChanged handler.
            this.m_nDoBlockEvents = true;

            // Applies the shared dialog setup, sets OK and Cancel as the accept and cancel
            // buttons, and assigns their dialog results.
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
            SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            // Settings

            this.checkEditScaleByTerrainSpacing.Checked = this.m_cOBJ.ExportDoScaleByTerrainSpacing;

            SpinEditx.MaskNumericDecimal(this.spinEditVertexSpacing);
            // The range is set before the value is assigned; UInt16.MaxValue + 1 makes the upper
            // bound 65536, so spacing runs from 1 to 65536.
            SpinEditx.MinimumMaximum(this.spinEditVertexSpacing, 1, UInt16.MaxValue + 1);
            this.spinEditVertexSpacing.Value = this.m_cOBJ.ExportVertexSpacing;

            this.checkEditCenterXY.Checked = this.m_cOBJ.ExportDoCenterXY;
            SpinEditx.MaskNumericDecimal(this.spinEditXOriginOffset);
            // Limits span the full Int32 range, so the (int) casts in simpleButtonOK_Click always
            // fit.
            SpinEditx.MinimumMaximum(this.spinEditXOriginOffset, Int32.MinValue, Int32.MaxValue);
            this.spinEditXOriginOffset.Value = this.m_cOBJ.ExportXOriginOffset;
            SpinEditx.MaskNumericDecimal(this.spinEditYOriginOffset);
            SpinEditx.MinimumMaximum(this.spinEditYOriginOffset, Int32.MinValue, Int32.MaxValue);
            this.spinEditYOriginOffset.Value = this.m_cOBJ.ExportYOriginOffset;

            ComboBoxEditx.AddRange(this.comboBoxEditZOffset, FileLayout.MeshZOffsetList);
            ComboBoxEditx.DisableTextEditor(this.comboBoxEditZOffset);
            // The selected index is the enum value cast to int, and OK casts it back, so the item
            // order of MeshZOffsetList must match the EMeshZOffset value order.
            this.comboBoxEditZOffset.SelectedIndex = (int)this.m_cOBJ.ExportZOffset;

            SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditZScale, 4);
            // Four fixed decimal places, with a range from 0.010 to 250000.
            SpinEditx.MinimumMaximum(this.spinEditZScale, 0.010M, 250000);
            this.spinEditZScale.Value = (decimal)this.m_cOBJ.ExportZScale;
            // Called directly because the ValueChanged handler is blocked during loading and would
            // not fill the range label.
            this.ShowZScaleRange();

            SpinEditx.MaskNumericDecimal(this.spinEditVertexAccuracy);
            // Limits the accuracy to 1 to 8; the neighbouring label reads "decimal digits".
            SpinEditx.MinimumMaximum(this.spinEditVertexAccuracy, 1, 8);
            this.spinEditVertexAccuracy.Value = this.m_cOBJ.ExportVertexAccuracy;

            this.checkEditReverseVertexOrder.Checked = this.m_cOBJ.ExportDoReverseVertexOrder;
            this.checkEditFlipYAxis.Checked = this.m_cOBJ.ExportDoFlipYAxis;
            this.checkEditSwapYZAxis.Checked = this.m_cOBJ.ExportDoSwapYZAxis;
            this.checkEditIncludeObjectName.Checked = this.m_cOBJ.ExportDoIncludeObjectName;
            this.checkEditIncludeSmoothingGroup.Checked = this.m_cOBJ.ExportDoIncludeSmoothingGroup;
            this.checkEditIncludeTextureCoordinates.Checked = this.m_cOBJ.ExportDoIncludeTextureCoordinates;
            this.checkEditIncludeVertexColors.Checked = this.m_cOBJ.ExportDoIncludeVertexColors;
            this.checkEditCreateMaterial.Checked = this.m_cOBJ.ExportDoCreateMaterial;

            ComboBoxEditx.AddRange(this.comboBoxEditTextureResolution, BFileFormatMesh.TextureResolutionList);
            ComboBoxEditx.DisableTextEditor(this.comboBoxEditTextureResolution);
            // As with the Z offset, the list position stands for the ETextureResolution value, and
            // OK casts the index back.
            this.comboBoxEditTextureResolution.SelectedIndex =
            (int)this.m_cOBJ.ExportTextureResolution;

            ComboBoxEditx.AddRange(this.comboBoxEditTextureFileFormat, BFileFormatMesh.TextureFileFormatList);
            ComboBoxEditx.DisableTextEditor(this.comboBoxEditTextureFileFormat);
            // The list position stands for the ETextureFileFormat value in the same way.
            this.comboBoxEditTextureFileFormat.SelectedIndex =
            (int)this.m_cOBJ.ExportTextureFileFormat;

            // Status

            this.labelControlFilespecValue.Text =
                Filespec.Compact(this.m_zFilespec, this.labelControlFilespecValue);
            // Joins two resource labels with the Datamap's formatted counts, each as "label:
            // value", separated by four spaces.
            this.labelControlStatisticsValue.Text =
                Resources.z_Vertices + ": " + this.m_cDatamap.FormattedSize + "    " +
                Resources.z_Triangles + ": " + this.m_cDatamap.FormattedTriangles;

            // Loading is done; from here on, user edits to the Z scale run the ValueChanged
            // handler.
            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Undoes the AppStarting cursor set in InitializeFormContent.
        /// </summary>
        private void xformExportOBJ_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        // Event: OnClick
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Settings

            this.m_cOBJ.ExportDoScaleByTerrainSpacing = this.checkEditScaleByTerrainSpacing.Checked;

            // A decimal-to-int cast truncates toward zero; the spinner limits keep the value
            // within 1 to 65536.
            this.m_cOBJ.ExportVertexSpacing = (int)this.spinEditVertexSpacing.Value;

            this.m_cOBJ.ExportDoCenterXY = this.checkEditCenterXY.Checked;
            this.m_cOBJ.ExportXOriginOffset = (int)this.spinEditXOriginOffset.Value;
            this.m_cOBJ.ExportYOriginOffset = (int)this.spinEditYOriginOffset.Value;
            // The reverse of the index mapping set in InitializeFormContent.
            this.m_cOBJ.ExportZOffset =
                (FileLayout.EMeshZOffset)this.comboBoxEditZOffset.SelectedIndex;
            // Converts the decimal back to float, so four-place values may come back with float
            // rounding.
            this.m_cOBJ.ExportZScale = (float)this.spinEditZScale.Value;

            this.m_cOBJ.ExportVertexAccuracy = (int)this.spinEditVertexAccuracy.Value;

            this.m_cOBJ.ExportDoReverseVertexOrder = this.checkEditReverseVertexOrder.Checked;
            this.m_cOBJ.ExportDoFlipYAxis = this.checkEditFlipYAxis.Checked;
            this.m_cOBJ.ExportDoSwapYZAxis = this.checkEditSwapYZAxis.Checked;
            this.m_cOBJ.ExportDoIncludeObjectName = this.checkEditIncludeObjectName.Checked;
            this.m_cOBJ.ExportDoIncludeSmoothingGroup =
                this.checkEditIncludeSmoothingGroup.Checked;
            this.m_cOBJ.ExportDoIncludeTextureCoordinates =
                this.checkEditIncludeTextureCoordinates.Checked;
            this.m_cOBJ.ExportDoIncludeVertexColors = this.checkEditIncludeVertexColors.Checked;
            this.m_cOBJ.ExportDoCreateMaterial = this.checkEditCreateMaterial.Checked;

            this.m_cOBJ.ExportTextureFileFormat = (BFileFormatMesh.ETextureFileFormat)
            this.comboBoxEditTextureFileFormat.SelectedIndex;

            this.m_cOBJ.ExportTextureResolution = (BFileFormatMesh.ETextureResolution)
            this.comboBoxEditTextureResolution.SelectedIndex;

            // All done

            this.DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so the caller that shows this dialog receives OK.
            this.Close();
        }

        // Event: OnValueChanged
        private void spinEditZScale_ValueChanged(object sender, EventArgs e)
        {
            // Skips the write-back and label refresh while InitializeFormContent is still
            // assigning values.
            if (this.m_nDoBlockEvents)
            {
                return;
            }

            // Writes to m_cOBJ first because ShowZScaleRange reads the scale from there, not from
            // the spinner.
            this.m_cOBJ.ExportZScale = (float)this.spinEditZScale.Value;
            this.ShowZScaleRange();
        }

        // Event: OnHelpRequested
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Every HelpRequested handler shows its text as a popup at the current mouse position,
            // anchored to its control.
            Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK,
                Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel,
                Cursor.Position);
        }

        private void checkEditScaleByTerrainSpacing_HelpRequested(object sender, 
            HelpEventArgs hlpevent)
        {
            // This popup text is a literal English string rather than a resource string.
            Help.ShowPopup(this.checkEditScaleByTerrainSpacing, 
                "Scale the Mesh Vertex XYZ by the Terrain Properties Spacing XYZ.", Cursor.Position);
        }

        private void spinEditVertexSpacing_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditVertexSpacing,
                Resources.zFormExport_ContextHelp_MeshVertexSpacing, Cursor.Position);
        }

        private void checkEditCenterXY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditCenterXY,
                Resources.zFormExport_ContextHelp_MeshCenterXY, Cursor.Position);
        }

        private void spinEditXOriginOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditXOriginOffset,
                Resources.zFormExport_ContextHelp_MeshXOriginOffset, Cursor.Position);
        }

        private void spinEditYOriginOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditYOriginOffset,
                Resources.zFormExport_ContextHelp_MeshYOriginOffset, Cursor.Position);
        }

        private void comboBoxEditZOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditZOffset,
                Resources.zFormExport_ContextHelp_MeshZOffset, Cursor.Position);
        }

        private void spinEditZScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditZScale,
                Resources.zFormExport_ContextHelp_ZScale, Cursor.Position);
        }

        private void spinEditVertexAccuracy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.spinEditVertexAccuracy,
                Resources.zFormExport_ContextHelp_MeshVertexAccuracy, Cursor.Position);
        }

        private void checkEditReverseVertexOrder_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditReverseVertexOrder,
                Resources.zFormExport_ContextHelp_MeshReverseVertexOrder, Cursor.Position);
        }

        /// <summary>
        /// Despite its name, this is the handler wired to checkEditFlipYAxis, and it shows the
        /// flip-Y help text.
        /// </summary>
        private void checkEditRotateMeshOrigin_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditFlipYAxis,
                Resources.zFormExport_ContextHelp_MeshFlipYAxis, Cursor.Position);
        }

        private void checkEditSwapYZAxis_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Uses a resource string shared with the import dialogs rather than an export-only
            // one.
            Help.ShowPopup(this.checkEditSwapYZAxis,
                Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis, Cursor.Position);
        }

        private void checkEditIncludeObjectName_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditIncludeObjectName,
                Resources.zFormExport_ContextHelp_MeshIncludeObjectName, Cursor.Position);
        }

        private void checkEditIncludeSmoothingGroup_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditIncludeSmoothingGroup,
                Resources.zFormExport_ContextHelp_MeshIncludeSmoothingGroup, Cursor.Position);
        }

        private void checkEditIncludeTextureCoordinates_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditIncludeTextureCoordinates,
                Resources.zFormExport_ContextHelp_MeshIncludeTextureCoordinates, Cursor.Position);

        }

        private void checkEditIncludeVertexColors_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditIncludeVertexColors,
                Resources.zFormExport_ContextHelp_MeshIncludeVertexColors, Cursor.Position);
        }

        /// <summary>
        /// Wired to checkEditCreateMaterial in InitializeComponent.
        /// </summary>
        private void checkEditCreateMaterialFile_HelpRequested(object sender,
            HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditCreateMaterial,
                Resources.zFormExport_ContextHelp_MeshCreateMaterial, Cursor.Position);
        }

        // Helper: common
        private void ShowZScaleRange()
        {
            // Multiplying by 100 after dividing by 100 returns ExportZScale apart from float
            // rounding; for example, 2.5 gives 2.5.
            float nZScaleRange = 100.0f * (this.m_cOBJ.ExportZScale / 100.0f);
            // The format "0.0###" shows between one and four decimals, so 1 becomes "1.0" and
            // 0.0125 becomes "0.0125".
            this.labelControlZScaleRange.Text = "% = " + Resources.z_altituderange + ": " +
            nZScaleRange.ToString("0.0###");
        }

        // Dispose
        protected override void Dispose(bool disposing)
        {
            // Frees the designer container's components only on an explicit dispose, then lets the
            // base class release the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Designer

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlZScaleRange;
        private DevExpress.XtraEditors.LabelControl labelControlZScale;
        private DevExpress.XtraEditors.LabelControl labelControlVertexSpacing;
        private DevExpress.XtraEditors.LabelControl labelControlVertexAccuracy;
        private DevExpress.XtraEditors.LabelControl labelControlVertexAccuracyDigits;
        private DevExpress.XtraEditors.LabelControl labelControlZOffset;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.GroupControl groupControlStatus;
        private DevExpress.XtraEditors.SpinEdit spinEditVertexSpacing;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditZOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditZScale;
        private DevExpress.XtraEditors.SpinEdit spinEditVertexAccuracy;
        private DevExpress.XtraEditors.CheckEdit checkEditReverseVertexOrder;
        private DevExpress.XtraEditors.CheckEdit checkEditFlipYAxis;
        private DevExpress.XtraEditors.CheckEdit checkEditSwapYZAxis;
        private DevExpress.XtraEditors.CheckEdit checkEditIncludeSmoothingGroup;
        private DevExpress.XtraEditors.CheckEdit checkEditIncludeObjectName;
        private DevExpress.XtraEditors.CheckEdit checkEditIncludeTextureCoordinates;
        private DevExpress.XtraEditors.CheckEdit checkEditIncludeVertexColors;
        private DevExpress.XtraEditors.CheckEdit checkEditCreateMaterial;
        private DevExpress.XtraEditors.LabelControl labelControlYOriginOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditYOriginOffset;
        private DevExpress.XtraEditors.LabelControl labelControlXOriginOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditXOriginOffset;
        private DevExpress.XtraEditors.CheckEdit checkEditCenterXY;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTextureFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlTextureFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTextureResolution;
        private DevExpress.XtraEditors.LabelControl labelControlTextureResolution;
        private DevExpress.XtraEditors.CheckEdit checkEditScaleByTerrainSpacing;

        /// <summary>
        /// Creates and places all controls, then wires the event handlers. OK gets Click, the Z
        /// scale spinner gets ValueChanged, and the form gets Shown. The two texture combo boxes
        /// are the only editable controls with no HelpRequested handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlZScaleRange = new DevExpress.XtraEditors.LabelControl();
            this.labelControlZScale = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVertexSpacing = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVertexAccuracy = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVertexAccuracyDigits = new DevExpress.XtraEditors.LabelControl();
            this.labelControlZOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.checkEditScaleByTerrainSpacing = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditTextureFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlTextureFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditTextureResolution = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlTextureResolution = new DevExpress.XtraEditors.LabelControl();
            this.labelControlYOriginOffset = new DevExpress.XtraEditors.LabelControl();
            this.spinEditYOriginOffset = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlXOriginOffset = new DevExpress.XtraEditors.LabelControl();
            this.spinEditXOriginOffset = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditCenterXY = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditCreateMaterial = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIncludeTextureCoordinates = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIncludeVertexColors = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIncludeObjectName = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditIncludeSmoothingGroup = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSwapYZAxis = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditVertexSpacing = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditFlipYAxis = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditZOffset = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditReverseVertexOrder = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditZScale = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditVertexAccuracy = new DevExpress.XtraEditors.SpinEdit();
            this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditScaleByTerrainSpacing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureResolution.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOriginOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOriginOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterXY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCreateMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeTextureCoordinates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeVertexColors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeObjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeSmoothingGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwapYZAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexSpacing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlipYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReverseVertexOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexAccuracy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlZScaleRange
            // 
            this.labelControlZScaleRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlZScaleRange.Location = new System.Drawing.Point(187, 190);
            this.labelControlZScaleRange.Name = "labelControlZScaleRange";
            this.labelControlZScaleRange.Size = new System.Drawing.Size(186, 15);
            this.labelControlZScaleRange.TabIndex = 12;
            this.labelControlZScaleRange.Text = "% = range";
            // 
            // labelControlZScale
            // 
            this.labelControlZScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlZScale.Location = new System.Drawing.Point(14, 190);
            this.labelControlZScale.Name = "labelControlZScale";
            this.labelControlZScale.Size = new System.Drawing.Size(80, 15);
            this.labelControlZScale.TabIndex = 10;
            this.labelControlZScale.Text = "Z scale:";
            // 
            // labelControlVertexSpacing
            // 
            this.labelControlVertexSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVertexSpacing.Location = new System.Drawing.Point(14, 60);
            this.labelControlVertexSpacing.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlVertexSpacing.Name = "labelControlVertexSpacing";
            this.labelControlVertexSpacing.Size = new System.Drawing.Size(80, 15);
            this.labelControlVertexSpacing.TabIndex = 1;
            this.labelControlVertexSpacing.Text = "Vertex spacing:";
            // 
            // labelControlVertexAccuracy
            // 
            this.labelControlVertexAccuracy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVertexAccuracy.Location = new System.Drawing.Point(14, 216);
            this.labelControlVertexAccuracy.Name = "labelControlVertexAccuracy";
            this.labelControlVertexAccuracy.Size = new System.Drawing.Size(80, 15);
            this.labelControlVertexAccuracy.TabIndex = 13;
            this.labelControlVertexAccuracy.Text = "Accuracy:";
            // 
            // labelControlVertexAccuracyDigits
            // 
            this.labelControlVertexAccuracyDigits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVertexAccuracyDigits.Location = new System.Drawing.Point(187, 216);
            this.labelControlVertexAccuracyDigits.Name = "labelControlVertexAccuracyDigits";
            this.labelControlVertexAccuracyDigits.Size = new System.Drawing.Size(79, 15);
            this.labelControlVertexAccuracyDigits.TabIndex = 15;
            this.labelControlVertexAccuracyDigits.Text = "decimal digits";
            // 
            // labelControlZOffset
            // 
            this.labelControlZOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlZOffset.Location = new System.Drawing.Point(14, 164);
            this.labelControlZOffset.Name = "labelControlZOffset";
            this.labelControlZOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlZOffset.TabIndex = 8;
            this.labelControlZOffset.Text = "Z offset:";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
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
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.checkEditScaleByTerrainSpacing);
            this.groupControlSettings.Controls.Add(this.comboBoxEditTextureFileFormat);
            this.groupControlSettings.Controls.Add(this.labelControlTextureFileFormat);
            this.groupControlSettings.Controls.Add(this.comboBoxEditTextureResolution);
            this.groupControlSettings.Controls.Add(this.labelControlTextureResolution);
            this.groupControlSettings.Controls.Add(this.labelControlYOriginOffset);
            this.groupControlSettings.Controls.Add(this.spinEditYOriginOffset);
            this.groupControlSettings.Controls.Add(this.labelControlXOriginOffset);
            this.groupControlSettings.Controls.Add(this.spinEditXOriginOffset);
            this.groupControlSettings.Controls.Add(this.checkEditCenterXY);
            this.groupControlSettings.Controls.Add(this.checkEditCreateMaterial);
            this.groupControlSettings.Controls.Add(this.checkEditIncludeTextureCoordinates);
            this.groupControlSettings.Controls.Add(this.checkEditIncludeVertexColors);
            this.groupControlSettings.Controls.Add(this.checkEditIncludeObjectName);
            this.groupControlSettings.Controls.Add(this.labelControlVertexSpacing);
            this.groupControlSettings.Controls.Add(this.labelControlVertexAccuracy);
            this.groupControlSettings.Controls.Add(this.checkEditIncludeSmoothingGroup);
            this.groupControlSettings.Controls.Add(this.labelControlZScaleRange);
            this.groupControlSettings.Controls.Add(this.checkEditSwapYZAxis);
            this.groupControlSettings.Controls.Add(this.spinEditVertexSpacing);
            this.groupControlSettings.Controls.Add(this.checkEditFlipYAxis);
            this.groupControlSettings.Controls.Add(this.comboBoxEditZOffset);
            this.groupControlSettings.Controls.Add(this.checkEditReverseVertexOrder);
            this.groupControlSettings.Controls.Add(this.labelControlVertexAccuracyDigits);
            this.groupControlSettings.Controls.Add(this.labelControlZOffset);
            this.groupControlSettings.Controls.Add(this.spinEditZScale);
            this.groupControlSettings.Controls.Add(this.spinEditVertexAccuracy);
            this.groupControlSettings.Controls.Add(this.labelControlZScale);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 450);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // checkEditScaleByTerrainSpacing
            // 
            this.checkEditScaleByTerrainSpacing.Location = new System.Drawing.Point(14, 32);
            this.checkEditScaleByTerrainSpacing.Name = "checkEditScaleByTerrainSpacing";
            this.checkEditScaleByTerrainSpacing.Properties.Caption = "Scale by Terrain Properties Spacing";
            this.checkEditScaleByTerrainSpacing.Size = new System.Drawing.Size(207, 20);
            this.checkEditScaleByTerrainSpacing.TabIndex = 0;
            this.checkEditScaleByTerrainSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditScaleByTerrainSpacing_HelpRequested);
            // 
            // comboBoxEditTextureFileFormat
            // 
            this.comboBoxEditTextureFileFormat.Location = new System.Drawing.Point(100, 391);
            this.comboBoxEditTextureFileFormat.Name = "comboBoxEditTextureFileFormat";
            this.comboBoxEditTextureFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTextureFileFormat.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditTextureFileFormat.TabIndex = 25;
            // 
            // labelControlTextureFileFormat
            // 
            this.labelControlTextureFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTextureFileFormat.Location = new System.Drawing.Point(14, 393);
            this.labelControlTextureFileFormat.Name = "labelControlTextureFileFormat";
            this.labelControlTextureFileFormat.Size = new System.Drawing.Size(80, 15);
            this.labelControlTextureFileFormat.TabIndex = 24;
            this.labelControlTextureFileFormat.Text = "File format:";
            // 
            // comboBoxEditTextureResolution
            // 
            this.comboBoxEditTextureResolution.Location = new System.Drawing.Point(100, 417);
            this.comboBoxEditTextureResolution.Name = "comboBoxEditTextureResolution";
            this.comboBoxEditTextureResolution.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTextureResolution.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditTextureResolution.TabIndex = 27;
            // 
            // labelControlTextureResolution
            // 
            this.labelControlTextureResolution.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTextureResolution.Location = new System.Drawing.Point(14, 419);
            this.labelControlTextureResolution.Name = "labelControlTextureResolution";
            this.labelControlTextureResolution.Size = new System.Drawing.Size(80, 15);
            this.labelControlTextureResolution.TabIndex = 26;
            this.labelControlTextureResolution.Text = "Resolution:";
            // 
            // labelControlYOriginOffset
            // 
            this.labelControlYOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlYOriginOffset.Location = new System.Drawing.Point(14, 138);
            this.labelControlYOriginOffset.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlYOriginOffset.Name = "labelControlYOriginOffset";
            this.labelControlYOriginOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlYOriginOffset.TabIndex = 6;
            this.labelControlYOriginOffset.Text = "Y origin offset:";
            // 
            // spinEditYOriginOffset
            // 
            this.spinEditYOriginOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditYOriginOffset.Location = new System.Drawing.Point(100, 136);
            this.spinEditYOriginOffset.Name = "spinEditYOriginOffset";
            this.spinEditYOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditYOriginOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditYOriginOffset.TabIndex = 7;
            this.spinEditYOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYOriginOffset_HelpRequested);
            // 
            // labelControlXOriginOffset
            // 
            this.labelControlXOriginOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlXOriginOffset.Location = new System.Drawing.Point(14, 112);
            this.labelControlXOriginOffset.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlXOriginOffset.Name = "labelControlXOriginOffset";
            this.labelControlXOriginOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlXOriginOffset.TabIndex = 4;
            this.labelControlXOriginOffset.Text = "X origin offset:";
            // 
            // spinEditXOriginOffset
            // 
            this.spinEditXOriginOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXOriginOffset.Location = new System.Drawing.Point(100, 110);
            this.spinEditXOriginOffset.Name = "spinEditXOriginOffset";
            this.spinEditXOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXOriginOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditXOriginOffset.TabIndex = 5;
            this.spinEditXOriginOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXOriginOffset_HelpRequested);
            // 
            // checkEditCenterXY
            // 
            this.checkEditCenterXY.Location = new System.Drawing.Point(14, 84);
            this.checkEditCenterXY.Name = "checkEditCenterXY";
            this.checkEditCenterXY.Properties.Caption = "Center XY";
            this.checkEditCenterXY.Size = new System.Drawing.Size(167, 20);
            this.checkEditCenterXY.TabIndex = 3;
            this.checkEditCenterXY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditCenterXY_HelpRequested);
            // 
            // checkEditCreateMaterial
            // 
            this.checkEditCreateMaterial.Location = new System.Drawing.Point(14, 365);
            this.checkEditCreateMaterial.Name = "checkEditCreateMaterial";
            this.checkEditCreateMaterial.Properties.Caption = "Create Material file";
            this.checkEditCreateMaterial.Size = new System.Drawing.Size(167, 20);
            this.checkEditCreateMaterial.TabIndex = 23;
            this.checkEditCreateMaterial.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditCreateMaterialFile_HelpRequested);
            // 
            // checkEditIncludeTextureCoordinates
            // 
            this.checkEditIncludeTextureCoordinates.Location = new System.Drawing.Point(203, 315);
            this.checkEditIncludeTextureCoordinates.Name = "checkEditIncludeTextureCoordinates";
            this.checkEditIncludeTextureCoordinates.Properties.Caption = "Include texture coordinates";
            this.checkEditIncludeTextureCoordinates.Size = new System.Drawing.Size(160, 20);
            this.checkEditIncludeTextureCoordinates.TabIndex = 21;
            this.checkEditIncludeTextureCoordinates.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditIncludeTextureCoordinates_HelpRequested);
            // 
            // checkEditIncludeVertexColors
            // 
            this.checkEditIncludeVertexColors.Location = new System.Drawing.Point(203, 340);
            this.checkEditIncludeVertexColors.Name = "checkEditIncludeVertexColors";
            this.checkEditIncludeVertexColors.Properties.Caption = "Include vertex colors";
            this.checkEditIncludeVertexColors.Size = new System.Drawing.Size(150, 20);
            this.checkEditIncludeVertexColors.TabIndex = 22;
            this.checkEditIncludeVertexColors.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditIncludeVertexColors_HelpRequested);
            // 
            // checkEditIncludeObjectName
            // 
            this.checkEditIncludeObjectName.Location = new System.Drawing.Point(14, 315);
            this.checkEditIncludeObjectName.Name = "checkEditIncludeObjectName";
            this.checkEditIncludeObjectName.Properties.Caption = "Include object name";
            this.checkEditIncludeObjectName.Size = new System.Drawing.Size(167, 20);
            this.checkEditIncludeObjectName.TabIndex = 19;
            this.checkEditIncludeObjectName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditIncludeObjectName_HelpRequested);
            // 
            // checkEditIncludeSmoothingGroup
            // 
            this.checkEditIncludeSmoothingGroup.Location = new System.Drawing.Point(14, 340);
            this.checkEditIncludeSmoothingGroup.Name = "checkEditIncludeSmoothingGroup";
            this.checkEditIncludeSmoothingGroup.Properties.Caption = "Include smoothing group";
            this.checkEditIncludeSmoothingGroup.Size = new System.Drawing.Size(167, 20);
            this.checkEditIncludeSmoothingGroup.TabIndex = 20;
            this.checkEditIncludeSmoothingGroup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditIncludeSmoothingGroup_HelpRequested);
            // 
            // checkEditSwapYZAxis
            // 
            this.checkEditSwapYZAxis.Location = new System.Drawing.Point(14, 290);
            this.checkEditSwapYZAxis.Name = "checkEditSwapYZAxis";
            this.checkEditSwapYZAxis.Properties.Caption = "Swap Y and Z axis";
            this.checkEditSwapYZAxis.Size = new System.Drawing.Size(167, 20);
            this.checkEditSwapYZAxis.TabIndex = 18;
            this.checkEditSwapYZAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSwapYZAxis_HelpRequested);
            // 
            // spinEditVertexSpacing
            // 
            this.spinEditVertexSpacing.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditVertexSpacing.Location = new System.Drawing.Point(100, 58);
            this.spinEditVertexSpacing.Name = "spinEditVertexSpacing";
            this.spinEditVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVertexSpacing.Size = new System.Drawing.Size(81, 20);
            this.spinEditVertexSpacing.TabIndex = 2;
            this.spinEditVertexSpacing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVertexSpacing_HelpRequested);
            // 
            // checkEditFlipYAxis
            // 
            this.checkEditFlipYAxis.Location = new System.Drawing.Point(14, 265);
            this.checkEditFlipYAxis.Name = "checkEditFlipYAxis";
            this.checkEditFlipYAxis.Properties.Caption = "Flip Y axis";
            this.checkEditFlipYAxis.Size = new System.Drawing.Size(167, 20);
            this.checkEditFlipYAxis.TabIndex = 17;
            this.checkEditFlipYAxis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditRotateMeshOrigin_HelpRequested);
            // 
            // comboBoxEditZOffset
            // 
            this.comboBoxEditZOffset.Location = new System.Drawing.Point(100, 162);
            this.comboBoxEditZOffset.Name = "comboBoxEditZOffset";
            this.comboBoxEditZOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditZOffset.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditZOffset.TabIndex = 9;
            this.comboBoxEditZOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditZOffset_HelpRequested);
            // 
            // checkEditReverseVertexOrder
            // 
            this.checkEditReverseVertexOrder.Location = new System.Drawing.Point(14, 240);
            this.checkEditReverseVertexOrder.Name = "checkEditReverseVertexOrder";
            this.checkEditReverseVertexOrder.Properties.Caption = "Reverse vertex order";
            this.checkEditReverseVertexOrder.Size = new System.Drawing.Size(167, 20);
            this.checkEditReverseVertexOrder.TabIndex = 16;
            this.checkEditReverseVertexOrder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditReverseVertexOrder_HelpRequested);
            // 
            // spinEditZScale
            // 
            this.spinEditZScale.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditZScale.Location = new System.Drawing.Point(100, 188);
            this.spinEditZScale.Name = "spinEditZScale";
            this.spinEditZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditZScale.Size = new System.Drawing.Size(81, 20);
            this.spinEditZScale.TabIndex = 11;
            this.spinEditZScale.ValueChanged += new System.EventHandler(this.spinEditZScale_ValueChanged);
            this.spinEditZScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditZScale_HelpRequested);
            // 
            // spinEditVertexAccuracy
            // 
            this.spinEditVertexAccuracy.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditVertexAccuracy.Location = new System.Drawing.Point(100, 214);
            this.spinEditVertexAccuracy.Name = "spinEditVertexAccuracy";
            this.spinEditVertexAccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVertexAccuracy.Size = new System.Drawing.Size(81, 20);
            this.spinEditVertexAccuracy.TabIndex = 14;
            this.spinEditVertexAccuracy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVertexAccuracy_HelpRequested);
            // 
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 468);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            // 
            // xformExportOBJ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 559);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformExportOBJ";
            this.Text = "Export Alias OBJ";
            this.Shown += new System.EventHandler(this.xformExportOBJ_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditScaleByTerrainSpacing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTextureResolution.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOriginOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOriginOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterXY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCreateMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeTextureCoordinates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeVertexColors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeObjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeSmoothingGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwapYZAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexSpacing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlipYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReverseVertexOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexAccuracy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Designer
    }
}
