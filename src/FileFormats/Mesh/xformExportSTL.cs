/*
 * Edits the export settings of an STL object in a fixed modal dialog before a mesh is written to a
 * file. The second constructor copies each setting into a DevExpress editor, applies bounds to
 * each one, and shows the target path and the vertex and triangle counts from the Datamap. OK
 * writes every editor value back into the STL object, sets DialogResult.OK and closes. Two
 * settings are written before OK is pressed: the format is forced to ASCII on load, and the Z
 * scale is written live as it changes so the range label can follow it. Each control's F1 help
 * shows a resource text at the cursor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Mesh
{
    internal class xformExportSTL : XtraForm
    {
        #region Variables

        /// <summary>
        /// The STL object whose export settings are read on load, written on OK and written live by
        /// the Z scale editor; it is null if the parameterless constructor was used.
        /// </summary>
        private STL m_cSTL;
        private string m_zFilespec;
        private Datamap m_cDatamap;
        /// <summary>
        /// True only while InitializeFormContent fills the editors, so that
        /// spinEditZScale_ValueChanged ignores the change events that loading raises.
        /// </summary>
        private bool m_nDoBlockEvents;

        #endregion

        #region Construction

        /// <summary>
        /// Builds the controls only: no STL object, path or Datamap is attached, and no editor is
        /// filled.
        /// </summary>
        public xformExportSTL()
        {
            InitializeComponent();
        }

        public xformExportSTL(STL cSTL,
                              string zFilespec,
                              Datamap cDatamap)
        {
            InitializeComponent();

            m_cSTL = cSTL;
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;

            // Must come after InitializeComponent, because it configures and fills controls that
            // InitializeComponent creates.
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            // Shows the busy cursor while the editors are filled; xformExportSTL_Shown sets it
            // back to the default.
            Cursor.Current = Cursors.AppStarting;

            // Setting the Z scale value below raises ValueChanged, and this flag makes the handler
            // return at once until loading is done.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this,
                                             simpleButtonOK,
                                             simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK,
                                       simpleButtonCancel);

            // Overwrites the caller's format before the combo box is filled, so the dialog always
            // opens with ASCII selected.
            m_cSTL.STLFormat = STL.ESTLFormat.ASCII;

            ComboBoxEditx.DisableTextEditor(comboBoxEditFormat);
            ComboBoxEditx.AddRange(comboBoxEditFormat,
                                   STL.STLFormatList);
            // The list index is the enum value minus one, so an enum value of 1 selects the first
            // entry; simpleButtonOK_Click adds the 1 back.
            comboBoxEditFormat.SelectedIndex = (int)m_cSTL.STLFormat - 1;

            SpinEditx.MaskNumericDecimal(spinEditVertexSpacing);
            // The bounds 1 to 65536 keep the (int) cast in simpleButtonOK_Click in range; that
            // cast truncates any fraction toward zero.
            SpinEditx.MinimumMaximum(spinEditVertexSpacing,
                                     1,
                                     65536.0m);
            spinEditVertexSpacing.Value = m_cSTL.ExportVertexSpacing;

            checkEditCenterXY.Checked = m_cSTL.ExportDoCenterXY;

            SpinEditx.MaskNumericDecimal(spinEditXOriginOffset);
            // The limits are the full Int32 range, so the (int) casts of both offsets on OK cannot
            // overflow.
            SpinEditx.MinimumMaximum(spinEditXOriginOffset,
                                     Int32.MinValue,
                                     Int32.MaxValue);
            spinEditXOriginOffset.Value = m_cSTL.ExportXOriginOffset;

            SpinEditx.MaskNumericDecimal(spinEditYOriginOffset);
            SpinEditx.MinimumMaximum(spinEditYOriginOffset,
                                     Int32.MinValue,
                                     Int32.MaxValue);
            spinEditYOriginOffset.Value = m_cSTL.ExportYOriginOffset;

            ComboBoxEditx.DisableTextEditor(comboBoxEditZOffset);
            ComboBoxEditx.AddRange(comboBoxEditZOffset,
                                   FileLayout.MeshZOffsetList);
            // Unlike the format list, this index equals the enum value itself, and OK casts it
            // straight back to FileLayout.EMeshZOffset.
            comboBoxEditZOffset.SelectedIndex = (int)m_cSTL.ExportZOffset;

            // Four fixed decimals with bounds of 0.010 to 250000; the float setting is converted
            // to decimal for the editor and back to float on OK.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditZScale,
                                                    4);
            SpinEditx.MinimumMaximum(spinEditZScale,
                                     0.010m,
                                     250000.0m);
            spinEditZScale.Value = (decimal)m_cSTL.ExportZScale;
            // Called directly because the ValueChanged event raised by the line above is blocked
            // and would not fill the label.
            ShowZScaleRange();

            SpinEditx.MaskNumericDecimal(spinEditVertexAccuracy);
            SpinEditx.MinimumMaximum(spinEditVertexAccuracy,
                                     1.0m,
                                     8.0m);
            // Accuracy is limited to 1 to 8, and the label beside the editor calls it decimal
            // digits.
            spinEditVertexAccuracy.Value = m_cSTL.ExportVertexAccuracy;

            checkEditReverseVertexOrder.Checked = m_cSTL.ExportDoReverseVertexOrder;
            checkEditFlipYAxis.Checked = m_cSTL.ExportDoFlipYAxis;
            checkEditSwapYZAxis.Checked = m_cSTL.ExportDoSwapYZAxis;

            labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec,
                                                              labelControlFilespecValue);
            // Puts the vertex and triangle counts on one line, separated by four spaces, using the
            // Datamap's own formatted strings.
            labelControlStatisticsValue.Text = Resources.z_Vertices + ": " + m_cDatamap.FormattedSize +
                                               "    " +
                                               Resources.z_Triangles + ": " + m_cDatamap.FormattedTriangles;

            // From here on, each change to the Z scale updates the STL object and the range label
            // straight away.
            m_nDoBlockEvents = false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Restores the cursor that InitializeFormContent set to AppStarting.
        /// </summary>
        private void xformExportSTL_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies every editor back into the STL object in turn. The order of assignments does not
        /// matter because none of them reads another setting.
        /// </summary>
        private void simpleButtonOK_Click(object sender,
                                          EventArgs e)
        {
            m_cSTL.STLFormat = (STL.ESTLFormat)(comboBoxEditFormat.SelectedIndex + 1);
            m_cSTL.ExportVertexSpacing = (int)spinEditVertexSpacing.Value;
            m_cSTL.ExportDoCenterXY = checkEditCenterXY.Checked;
            m_cSTL.ExportXOriginOffset = (int)spinEditXOriginOffset.Value;
            m_cSTL.ExportYOriginOffset = (int)spinEditYOriginOffset.Value;
            m_cSTL.ExportZOffset = (FileLayout.EMeshZOffset)comboBoxEditZOffset.SelectedIndex;
            m_cSTL.ExportZScale = (float)spinEditZScale.Value;
            m_cSTL.ExportVertexAccuracy = (int)spinEditVertexAccuracy.Value;
            m_cSTL.ExportDoReverseVertexOrder = checkEditReverseVertexOrder.Checked;
            m_cSTL.ExportDoFlipYAxis = checkEditFlipYAxis.Checked;
            m_cSTL.ExportDoSwapYZAxis = checkEditSwapYZAxis.Checked;

            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// Wired to the Z scale editor's ValueChanged event in InitializeComponent.
        /// </summary>
        private void spinEditZScale_ValueChanged(object sender,
                                                 EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Must come before ShowZScaleRange, because that method reads the STL object and not
            // the editor.
            m_cSTL.ExportZScale = (float)spinEditZScale.Value;
            ShowZScaleRange();
        }

        /// <summary>
        /// Each HelpRequested handler from here down shows the resource text for its own control at
        /// the mouse position; they are wired in InitializeComponent.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender,
                                                  HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK,
                           Resources.zForm_ContextHelp_ButtonOK,
                           Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender,
                                                      HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel,
                           Resources.zForm_ContextHelp_ButtonCancel,
                           Cursor.Position);
        }

        private void comboBoxEditFormat_HelpRequested(object sender,
                                                      HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditFormat,
                           Resources.zFormExportImport_ContextHelp_FileFormats,
                           Cursor.Position);
        }

        private void spinEditVertexSpacing_HelpRequested(object sender,
                                                         HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditVertexSpacing,
                           Resources.zFormExport_ContextHelp_MeshVertexSpacing,
                           Cursor.Position);
        }

        private void checkEditCenterXY_HelpRequested(object sender,
                                                     HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditCenterXY,
                           Resources.zFormExport_ContextHelp_MeshCenterXY,
                           Cursor.Position);
        }

        private void spinEditXOriginOffset_HelpRequested(object sender,
                                                         HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditXOriginOffset,
                           Resources.zFormExport_ContextHelp_MeshXOriginOffset,
                           Cursor.Position);
        }

        private void spinEditYOriginOffset_HelpRequested(object sender,
                                                         HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditYOriginOffset,
                           Resources.zFormExport_ContextHelp_MeshYOriginOffset,
                           Cursor.Position);
        }

        private void comboBoxEditZOffset_HelpRequested(object sender,
                                                       HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditZOffset,
                           Resources.zFormExport_ContextHelp_MeshZOffset,
                           Cursor.Position);
        }

        private void spinEditZScale_HelpRequested(object sender,
                                                  HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditZScale,
                           Resources.zFormExport_ContextHelp_ZScale,
                           Cursor.Position);
        }

        private void spinEditVertexAccuracy_HelpRequested(object sender,
                                                          HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditVertexAccuracy,
                           Resources.zFormExport_ContextHelp_MeshVertexAccuracy,
                           Cursor.Position);
        }

        private void checkEditReverseVertexOrder_HelpRequested(object sender,
                                                               HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditReverseVertexOrder,
                           Resources.zFormExport_ContextHelp_MeshReverseVertexOrder,
                           Cursor.Position);
        }

        /// <summary>
        /// Attached to checkEditFlipYAxis in InitializeComponent and shows the flip-Y-axis help,
        /// whatever its name says.
        /// </summary>
        private void checkEditRotateOrigin_HelpRequested(object sender,
                                                         HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditFlipYAxis,
                           Resources.zFormExport_ContextHelp_MeshFlipYAxis,
                           Cursor.Position);
        }

        private void checkEditSwapYZAxis_HelpRequested(object sender,
                                                       HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditSwapYZAxis,
                           Resources.zFormExportImport_ContextHelp_MeshSwapYZAxis,
                           Cursor.Position);
        }

        /// <summary>
        /// Builds the label from m_cSTL.ExportZScale, so that setting must be current first. The
        /// expression 100 × (z / 100) gives back z up to float rounding, and "0.0###" shows one to
        /// four decimals: 25 shows as "25.0" and 0.0125 as "0.0125".
        /// </summary>
        public void ShowZScaleRange()
        {
            var nRange = 0.0f;

            nRange = 100.0f * (m_cSTL.ExportZScale / 100.0f);
            labelControlZScaleRange.Text = "% = " + Resources.z_altituderange + ": " + nRange.ToString("0.0###");
        }

        #endregion

        #region Designer

        /// <summary>
        /// The designer's component container; Dispose disposes it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl labelControlVertexSpacing;
        private LabelControl labelControlFormat;
        private LabelControl labelControlZScale;
        private LabelControl labelControlZScaleRange;
        private LabelControl labelControlZOffset;
        private LabelControl labelControlVertexAccuracyDigits;
        private LabelControl labelControlVertexAccuracy;
        private CheckEdit checkEditFlipYAxis;
        private CheckEdit checkEditReverseVertexOrder;
        private SpinEdit spinEditVertexAccuracy;
        private SpinEdit spinEditZScale;
        private ComboBoxEdit comboBoxEditZOffset;
        private SpinEdit spinEditVertexSpacing;
        private ComboBoxEdit comboBoxEditFormat;
        private GroupControl groupControlSettings;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private GroupControl groupControlStatus;
        private LabelControl labelControlStatisticsValue;
        private LabelControl labelControlFilespec;
        private LabelControl labelControlFilespecValue;
        private LabelControl labelControlStatistics;
        private CheckEdit checkEditCenterXY;
        private LabelControl labelControlYOriginOffset;
        private SpinEdit spinEditYOriginOffset;
        private LabelControl labelControlXOriginOffset;
        private SpinEdit spinEditXOriginOffset;
        private CheckEdit checkEditSwapYZAxis;

        /// <summary>
        /// Disposes the component container only on explicit disposal and then lets the base form
        /// dispose itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, positions and labels every control, and attaches the Click, ValueChanged,
        /// HelpRequested and Shown handlers. Each BeginInit and SuspendLayout call at the top is
        /// paired with an EndInit or ResumeLayout call at the end, so the properties take effect
        /// together.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlVertexSpacing = new LabelControl();
            this.labelControlFormat = new LabelControl();
            this.labelControlZScale = new LabelControl();
            this.labelControlZScaleRange = new LabelControl();
            this.labelControlZOffset = new LabelControl();
            this.labelControlVertexAccuracyDigits = new LabelControl();
            this.labelControlVertexAccuracy = new LabelControl();
            this.checkEditFlipYAxis = new CheckEdit();
            this.checkEditReverseVertexOrder = new CheckEdit();
            this.spinEditVertexAccuracy = new SpinEdit();
            this.spinEditZScale = new SpinEdit();
            this.comboBoxEditZOffset = new ComboBoxEdit();
            this.spinEditVertexSpacing = new SpinEdit();
            this.comboBoxEditFormat = new ComboBoxEdit();
            this.groupControlSettings = new GroupControl();
            this.checkEditSwapYZAxis = new CheckEdit();
            this.labelControlYOriginOffset = new LabelControl();
            this.spinEditYOriginOffset = new SpinEdit();
            this.labelControlXOriginOffset = new LabelControl();
            this.spinEditXOriginOffset = new SpinEdit();
            this.checkEditCenterXY = new CheckEdit();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.groupControlStatus = new GroupControl();
            this.labelControlStatisticsValue = new LabelControl();
            this.labelControlFilespec = new LabelControl();
            this.labelControlFilespecValue = new LabelControl();
            this.labelControlStatistics = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlipYAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReverseVertexOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexAccuracy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexSpacing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwapYZAxis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOriginOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOriginOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterXY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlVertexSpacing
            // 
            this.labelControlVertexSpacing.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlVertexSpacing.Location = new System.Drawing.Point(14, 59);
            this.labelControlVertexSpacing.Name = "labelControlVertexSpacing";
            this.labelControlVertexSpacing.Size = new System.Drawing.Size(80, 15);
            this.labelControlVertexSpacing.TabIndex = 2;
            this.labelControlVertexSpacing.Text = "Vertex spacing:";
            // 
            // labelControlFormat
            // 
            this.labelControlFormat.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlFormat.Location = new System.Drawing.Point(14, 33);
            this.labelControlFormat.Margin = new Padding(12, 12, 3, 3);
            this.labelControlFormat.Name = "labelControlFormat";
            this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
            this.labelControlFormat.TabIndex = 0;
            this.labelControlFormat.Text = "Format:";
            // 
            // labelControlZScale
            // 
            this.labelControlZScale.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlZScale.Location = new System.Drawing.Point(14, 189);
            this.labelControlZScale.Name = "labelControlZScale";
            this.labelControlZScale.Size = new System.Drawing.Size(80, 15);
            this.labelControlZScale.TabIndex = 11;
            this.labelControlZScale.Text = "Z scale:";
            // 
            // labelControlZScaleRange
            // 
            this.labelControlZScaleRange.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlZScaleRange.Location = new System.Drawing.Point(187, 189);
            this.labelControlZScaleRange.Name = "labelControlZScaleRange";
            this.labelControlZScaleRange.Size = new System.Drawing.Size(183, 15);
            this.labelControlZScaleRange.TabIndex = 13;
            this.labelControlZScaleRange.Text = "% = range";
            // 
            // labelControlZOffset
            // 
            this.labelControlZOffset.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlZOffset.Location = new System.Drawing.Point(14, 163);
            this.labelControlZOffset.Name = "labelControlZOffset";
            this.labelControlZOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlZOffset.TabIndex = 9;
            this.labelControlZOffset.Text = "Z offset:";
            // 
            // labelControlVertexAccuracyDigits
            // 
            this.labelControlVertexAccuracyDigits.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlVertexAccuracyDigits.Location = new System.Drawing.Point(187, 215);
            this.labelControlVertexAccuracyDigits.Name = "labelControlVertexAccuracyDigits";
            this.labelControlVertexAccuracyDigits.Size = new System.Drawing.Size(79, 15);
            this.labelControlVertexAccuracyDigits.TabIndex = 16;
            this.labelControlVertexAccuracyDigits.Text = "decimal digits";
            // 
            // labelControlVertexAccuracy
            // 
            this.labelControlVertexAccuracy.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlVertexAccuracy.Location = new System.Drawing.Point(14, 215);
            this.labelControlVertexAccuracy.Name = "labelControlVertexAccuracy";
            this.labelControlVertexAccuracy.Size = new System.Drawing.Size(80, 15);
            this.labelControlVertexAccuracy.TabIndex = 14;
            this.labelControlVertexAccuracy.Text = "Accuracy:";
            // 
            // checkEditFlipYAxis
            // 
            this.checkEditFlipYAxis.Location = new System.Drawing.Point(14, 264);
            this.checkEditFlipYAxis.Name = "checkEditFlipYAxis";
            this.checkEditFlipYAxis.Properties.Caption = "Flip Y axis";
            this.checkEditFlipYAxis.Size = new System.Drawing.Size(167, 20);
            this.checkEditFlipYAxis.TabIndex = 18;
            this.checkEditFlipYAxis.HelpRequested += new HelpEventHandler(this.checkEditRotateOrigin_HelpRequested);
            // 
            // checkEditReverseVertexOrder
            // 
            this.checkEditReverseVertexOrder.Location = new System.Drawing.Point(14, 239);
            this.checkEditReverseVertexOrder.Name = "checkEditReverseVertexOrder";
            this.checkEditReverseVertexOrder.Properties.Caption = "Reverse vertex order";
            this.checkEditReverseVertexOrder.Size = new System.Drawing.Size(167, 20);
            this.checkEditReverseVertexOrder.TabIndex = 17;
            this.checkEditReverseVertexOrder.HelpRequested += new HelpEventHandler(this.checkEditReverseVertexOrder_HelpRequested);
            // 
            // spinEditVertexAccuracy
            // 
            this.spinEditVertexAccuracy.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditVertexAccuracy.Location = new System.Drawing.Point(100, 213);
            this.spinEditVertexAccuracy.Name = "spinEditVertexAccuracy";
            this.spinEditVertexAccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVertexAccuracy.Size = new System.Drawing.Size(81, 20);
            this.spinEditVertexAccuracy.TabIndex = 15;
            this.spinEditVertexAccuracy.HelpRequested += new HelpEventHandler(this.spinEditVertexAccuracy_HelpRequested);
            // 
            // spinEditZScale
            // 
            this.spinEditZScale.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditZScale.Location = new System.Drawing.Point(100, 187);
            this.spinEditZScale.Name = "spinEditZScale";
            this.spinEditZScale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditZScale.Size = new System.Drawing.Size(81, 20);
            this.spinEditZScale.TabIndex = 12;
            this.spinEditZScale.ValueChanged += new EventHandler(this.spinEditZScale_ValueChanged);
            this.spinEditZScale.HelpRequested += new HelpEventHandler(this.spinEditZScale_HelpRequested);
            // 
            // comboBoxEditZOffset
            // 
            this.comboBoxEditZOffset.Location = new System.Drawing.Point(100, 161);
            this.comboBoxEditZOffset.Name = "comboBoxEditZOffset";
            this.comboBoxEditZOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditZOffset.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditZOffset.TabIndex = 10;
            this.comboBoxEditZOffset.HelpRequested += new HelpEventHandler(this.comboBoxEditZOffset_HelpRequested);
            // 
            // spinEditVertexSpacing
            // 
            this.spinEditVertexSpacing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditVertexSpacing.Location = new System.Drawing.Point(100, 57);
            this.spinEditVertexSpacing.Name = "spinEditVertexSpacing";
            this.spinEditVertexSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVertexSpacing.Size = new System.Drawing.Size(81, 20);
            this.spinEditVertexSpacing.TabIndex = 3;
            this.spinEditVertexSpacing.HelpRequested += new HelpEventHandler(this.spinEditVertexSpacing_HelpRequested);
            // 
            // comboBoxEditFormat
            // 
            this.comboBoxEditFormat.Location = new System.Drawing.Point(100, 31);
            this.comboBoxEditFormat.Name = "comboBoxEditFormat";
            this.comboBoxEditFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFormat.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditFormat.TabIndex = 1;
            this.comboBoxEditFormat.HelpRequested += new HelpEventHandler(this.comboBoxEditFormat_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.checkEditSwapYZAxis);
            this.groupControlSettings.Controls.Add(this.labelControlYOriginOffset);
            this.groupControlSettings.Controls.Add(this.spinEditYOriginOffset);
            this.groupControlSettings.Controls.Add(this.labelControlXOriginOffset);
            this.groupControlSettings.Controls.Add(this.spinEditXOriginOffset);
            this.groupControlSettings.Controls.Add(this.checkEditCenterXY);
            this.groupControlSettings.Controls.Add(this.checkEditFlipYAxis);
            this.groupControlSettings.Controls.Add(this.labelControlFormat);
            this.groupControlSettings.Controls.Add(this.checkEditReverseVertexOrder);
            this.groupControlSettings.Controls.Add(this.labelControlZScaleRange);
            this.groupControlSettings.Controls.Add(this.spinEditVertexAccuracy);
            this.groupControlSettings.Controls.Add(this.labelControlZOffset);
            this.groupControlSettings.Controls.Add(this.spinEditZScale);
            this.groupControlSettings.Controls.Add(this.labelControlZScale);
            this.groupControlSettings.Controls.Add(this.comboBoxEditZOffset);
            this.groupControlSettings.Controls.Add(this.labelControlVertexAccuracy);
            this.groupControlSettings.Controls.Add(this.spinEditVertexSpacing);
            this.groupControlSettings.Controls.Add(this.labelControlVertexSpacing);
            this.groupControlSettings.Controls.Add(this.comboBoxEditFormat);
            this.groupControlSettings.Controls.Add(this.labelControlVertexAccuracyDigits);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 321);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // checkEditSwapYZAxis
            // 
            this.checkEditSwapYZAxis.Location = new System.Drawing.Point(14, 290);
            this.checkEditSwapYZAxis.Name = "checkEditSwapYZAxis";
            this.checkEditSwapYZAxis.Properties.Caption = "Swap Y and Z axis";
            this.checkEditSwapYZAxis.Size = new System.Drawing.Size(167, 20);
            this.checkEditSwapYZAxis.TabIndex = 19;
            this.checkEditSwapYZAxis.HelpRequested += new HelpEventHandler(this.checkEditSwapYZAxis_HelpRequested);
            // 
            // labelControlYOriginOffset
            // 
            this.labelControlYOriginOffset.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlYOriginOffset.Location = new System.Drawing.Point(14, 137);
            this.labelControlYOriginOffset.Margin = new Padding(12, 12, 3, 3);
            this.labelControlYOriginOffset.Name = "labelControlYOriginOffset";
            this.labelControlYOriginOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlYOriginOffset.TabIndex = 7;
            this.labelControlYOriginOffset.Text = "Y origin offset:";
            // 
            // spinEditYOriginOffset
            // 
            this.spinEditYOriginOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditYOriginOffset.Location = new System.Drawing.Point(100, 135);
            this.spinEditYOriginOffset.Name = "spinEditYOriginOffset";
            this.spinEditYOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditYOriginOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditYOriginOffset.TabIndex = 8;
            this.spinEditYOriginOffset.HelpRequested += new HelpEventHandler(this.spinEditYOriginOffset_HelpRequested);
            // 
            // labelControlXOriginOffset
            // 
            this.labelControlXOriginOffset.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlXOriginOffset.Location = new System.Drawing.Point(14, 111);
            this.labelControlXOriginOffset.Margin = new Padding(12, 12, 3, 3);
            this.labelControlXOriginOffset.Name = "labelControlXOriginOffset";
            this.labelControlXOriginOffset.Size = new System.Drawing.Size(80, 15);
            this.labelControlXOriginOffset.TabIndex = 5;
            this.labelControlXOriginOffset.Text = "X origin offset:";
            // 
            // spinEditXOriginOffset
            // 
            this.spinEditXOriginOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditXOriginOffset.Location = new System.Drawing.Point(100, 109);
            this.spinEditXOriginOffset.Name = "spinEditXOriginOffset";
            this.spinEditXOriginOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXOriginOffset.Size = new System.Drawing.Size(81, 20);
            this.spinEditXOriginOffset.TabIndex = 6;
            this.spinEditXOriginOffset.HelpRequested += new HelpEventHandler(this.spinEditXOriginOffset_HelpRequested);
            // 
            // checkEditCenterXY
            // 
            this.checkEditCenterXY.Location = new System.Drawing.Point(14, 83);
            this.checkEditCenterXY.Name = "checkEditCenterXY";
            this.checkEditCenterXY.Properties.Caption = "Center XY";
            this.checkEditCenterXY.Size = new System.Drawing.Size(167, 20);
            this.checkEditCenterXY.TabIndex = 4;
            this.checkEditCenterXY.HelpRequested += new HelpEventHandler(this.checkEditCenterXY_HelpRequested);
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
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 339);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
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
            // xformExportSTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 430);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.groupControlSettings);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "xformExportSTL";
            this.Text = "Export STL StereoLitho";
            this.Shown += new EventHandler(this.xformExportSTL_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlipYAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReverseVertexOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexAccuracy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditZScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditZOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVertexSpacing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSwapYZAxis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOriginOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOriginOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterXY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
