/*
 * Edits a terrace device in a modal dialog. The caller's device is copied into a local working
 * copy, and the user changes that copy through a grid of terraces, a preset list, a range-mode
 * list, a random fill and clipboard buttons; only OK copies the working copy back to the caller's
 * device. Every change ends in DrawPreview, which runs the working copy on a BackgroundWorker
 * against a fresh copy of the original datamap in the OpenGL preview and refreshes the 3D view
 * when the run is done. A busy flag and a pending flag collapse edits made during a run into one
 * follow-up run, and OK, Cancel and the window's close button stay disabled while a run is in
 * progress. The m_nDoBlockEvents flag is raised around programmatic control changes so that events
 * the code fires itself do not start extra previews or re-enter handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary></summary>
    internal class xformModifierTerrace : XtraForm
    {
        /// <summary>
        /// Working copy the dialog edits. Its TerraceList is the grid's data source, and DoWork
        /// executes it for the preview, so the caller's device stays unchanged until OK.
        /// </summary>
        private TerraceDevice m_cTerraceDeviceLocal = new TerraceDevice();

        /// <summary>
        /// Caller's device, supplied through dlgTerraceDevice. Load checks it, ResetForm reads it,
        /// and the OK handler is the only code here that writes to it.
        /// </summary>
        private TerraceDevice m_cTerraceDeviceSource;

        /// <summary>
        /// Re-entrancy guard. While it is true, the preset, range-mode and grid-cell handlers
        /// return at once. Code that sets control values itself raises it first, so those changes
        /// neither apply a preset nor start a preview.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Editor viewport handed in through dlgEditorViewportControl and kept for the lifetime of
        /// the form.
        /// </summary>
        private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Runs the terrace device on the preview datamap off the UI thread. Its handlers are
        /// hooked in InitializeFormContent, and it is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// True from the moment DrawPreview starts a run until RunWorkerCompleted has finished its
        /// UI updates. While it is set, new previews are deferred and the form refuses to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when DrawPreview is called during a run. RunWorkerCompleted clears it and starts one
        /// more run, so any number of edits during a run lead to a single rerun with the latest
        /// values.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        /// <summary></summary>
        public xformModifierTerrace()
        {
            // The designer controls must exist before InitializeFormContent configures them.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary></summary>
        private void InitializeFormContent()
        {
            // The busy cursor set here is only restored in the Shown handler, after the first
            // preview has been started.
            Cursor.Current = Cursors.AppStarting;

            // Filling the combo boxes and binding the grid below can raise SelectedIndexChanged
            // and CellValueChanged. The guard keeps those events from applying presets or starting
            // previews before the device and the preview panel are ready.
            m_nDoBlockEvents = true;

            //Initialize form
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            //Initialize terrace presets
            ComboBoxEditx.AddRange(comboBoxEditPresets, TerracePresetsList);
            // The preset combo's position is cast straight to ETerracePresets in
            // comboBoxEditPresets_SelectedIndexChanged, so TerracePresetsList and the enum must
            // keep the same order and length.
            ComboBoxEditx.DisableTextEditor(comboBoxEditPresets);

            //Initialize range mode
            ComboBoxEditx.AddRange(comboBoxEditRangeMode, QUAMERA.HMES.Modifier.Terrace.RangeModeList);
            // The range-mode combo's index is cast to and from ERangeMode elsewhere in the form,
            // so RangeModeList must list the modes in enum order.
            ComboBoxEditx.DisableTextEditor(comboBoxEditRangeMode);

            //Initialize terrace grid
            GridControlx.SetGridViewDefaultProperties(gridViewTerraceList);

            // Binding to the working copy's list means grid edits write straight into
            // m_cTerraceDeviceLocal. Code that rewrites the list wraps the change in
            // BeginDataUpdate/EndDataUpdate, so the grid reloads once.
            gridControlTerrace.DataSource = m_cTerraceDeviceLocal.TerraceList;

            GridControlx.SetColumnDefaultProperties(gridViewTerraceList);

            // Column 0 is hidden and column 1 is shown but can be neither edited nor focused.
            // Columns 2 to 6 get the editors created below.
            GridControlx.HideColumn(gridViewTerraceList, 0);
            GridControlx.SetColumnReadOnlyNoFocus(gridViewTerraceList, 1);
            // Widths are set after the column visibility changes above.
            GridControlx.SetColumnWidthsEqual(gridViewTerraceList);

            // Each repository item is added to the grid's RepositoryItems and hooks
            // EditValueChanged to OnEditValueChanged. A value is therefore committed as soon as it
            // changes, not when the cell loses focus.
            RepositoryItemCheckEdit repositoryItemCheckEdit
                = new RepositoryItemCheckEdit();
            gridControlTerrace.RepositoryItems.Add(repositoryItemCheckEdit);
            repositoryItemCheckEdit.EditValueChanged += OnEditValueChanged;

            RepositoryItemComboBox repositoryItemComboBoxShape
                = new RepositoryItemComboBox();
            // Shape can only be picked from TerraceShapeList, not typed, so the cell always holds
            // one of the listed shapes.
            repositoryItemComboBoxShape.TextEditStyle = TextEditStyles.DisableTextEditor;
            repositoryItemComboBoxShape.Items.AddRange(QUAMERA.HMES.Modifier.Terrace.TerraceShapeList);
            gridControlTerrace.RepositoryItems.Add(repositoryItemComboBoxShape);
            repositoryItemComboBoxShape.EditValueChanged += OnEditValueChanged;

            RepositoryItemSpinEdit repositoryItemSpinEditStart
                = new RepositoryItemSpinEdit();
            // Accepts values from 0 to 100 with two decimals. The same editor instance is assigned
            // to both column 4 and column 5 below.
            repositoryItemSpinEditStart.Mask.MaskType = MaskType.Numeric;
            repositoryItemSpinEditStart.Mask.EditMask = "F2";
            repositoryItemSpinEditStart.MinValue = 0M;
            repositoryItemSpinEditStart.MaxValue = 100M;
            gridControlTerrace.RepositoryItems.Add(repositoryItemSpinEditStart);
            repositoryItemSpinEditStart.EditValueChanged += OnEditValueChanged;

            RepositoryItemSpinEdit repositoryItemSpinEditStrength
                = new RepositoryItemSpinEdit();
            // Accepts whole numbers from 0 to 100. It is used only for column 6.
            repositoryItemSpinEditStrength.Mask.MaskType = MaskType.Numeric;
            repositoryItemSpinEditStrength.Mask.EditMask = "D";
            repositoryItemSpinEditStrength.MinValue = 0M;
            repositoryItemSpinEditStrength.MaxValue = 100M;
            gridControlTerrace.RepositoryItems.Add(repositoryItemSpinEditStrength);
            repositoryItemSpinEditStrength.EditValueChanged += OnEditValueChanged;

            // Columns are addressed by position, so this mapping depends on the column order the
            // grid builds from the TerraceList items.
            gridViewTerraceList.Columns[2].ColumnEdit = repositoryItemCheckEdit;
            gridViewTerraceList.Columns[3].ColumnEdit = repositoryItemComboBoxShape;
            gridViewTerraceList.Columns[4].ColumnEdit = repositoryItemSpinEditStart;
            gridViewTerraceList.Columns[5].ColumnEdit = repositoryItemSpinEditStart;
            gridViewTerraceList.Columns[6].ColumnEdit = repositoryItemSpinEditStrength;

            //Preview
            m_nIsBackgroundWorkerBusy = false;
            // Both flags start cleared, so the first DrawPreview call starts a run instead of
            // deferring it.
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs on a pool thread. ProgressChanged and RunWorkerCompleted come back on
            // the UI thread because RunWorkerAsync is called from the UI thread, so those two
            // handlers may touch controls directly.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reports drive progressBarControlBuild. Cancellation is off, so FormClosing
            // has to wait for a run to finish instead of stopping it.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            //Finish
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Pushes the active cell editor's value into the bound row as soon as it changes. That
        /// raises CellValueChanged and, through it, a new preview for every change.
        /// </summary>
        private void OnEditValueChanged(object sender, EventArgs e)
        {
            gridViewTerraceList.PostEditor();
        }

        /// <summary></summary>
        public TerraceDevice dlgTerraceDevice
		{
			// Set-only. It must be assigned before the form loads, because Load closes the form
			// when this is null.
			set 
			{
				m_cTerraceDeviceSource = value;
			}
		}

        /// <summary></summary>
        public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        /// <summary></summary>
        private void xformModifierTerrace_Load(object sender, EventArgs e)
        {
            // The guard stays up through preview setup, ResetForm and SetControlsToProperties, so
            // combo changes made here do not start a preview before the form is shown.
            m_nDoBlockEvents = true;

            //Checks
            if (m_cTerraceDeviceSource == null)
            {
                // Closing from Load leaves the caller's device untouched. The two checks below do
                // the same when the device has no colorset or its datamap is null or empty.
                Close();
                return;
            }

            if (m_cTerraceDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cTerraceDeviceSource.Datamap))
            {
                Close();
                return;
            }

            //Initialize preview panel in a 3D viewer
            xucPreviewOpenGLMain.Initialize(m_cTerraceDeviceSource.Datamap);

            xucPreviewOpenGLMain.SetSupportedViewModes(
                true,
                true,
                true);

            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(
                m_cTerraceDeviceSource.SIMDCount,
                m_cTerraceDeviceSource.ThreadCount);

            //Set other properties to same value of main viewport
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
                WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective,
                m_cTerraceDeviceSource.Datamap);

            // The preview uses the source device's colorset name and auto-range setting.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
                m_cTerraceDeviceSource.Colorset.Name,
                m_cTerraceDeviceSource.Colorset.IsAutoRange);

            //Read the default properties
            ResetForm();
            // ResetForm fills the working copy from the source first, so SetControlsToProperties
            // then shows the source's range mode in the combo.
            SetControlsToProperties();

            m_nDoBlockEvents = false;
		}

        private void xformModifierTerrace_Shown(object sender, EventArgs e)
        {
            // The first preview starts only once the form is visible. DrawPreview returns without
            // a run while the preview panel is not valid.
            DrawPreview();

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            // Restores the cursor that was set to AppStarting in InitializeFormContent.
            Cursor.Current = Cursors.Default;
        }

        private void xformModifierTerrace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running worker is still executing against the preview datamap, and its completion
            // handler updates controls on this form. Closing is refused until it finishes, since
            // the worker cannot be cancelled.
            if (m_nIsBackgroundWorkerBusy == true)
            {
                e.Cancel = true;
            }
        }

        private void xformModifierTerrace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The worker is disposed only after the close, which FormClosing allows only once no
            // run is active.
            m_backgroundWorker.Dispose();
        }

        /// <summary></summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
            // Left raised because the form is closing, so no handler reacts to the control reads
            // below.
            m_nDoBlockEvents = true;

            // Reads RangeMode from the combo so the working copy matches what the combo shows
            // before it is copied.
            GetPropertiesFromControls();

            // This is the only line here that changes the caller's device. OK is disabled while a
            // preview runs, so the working copy is not being executed while it is copied.
            m_cTerraceDeviceSource.Copy(m_cTerraceDeviceLocal);

            DialogResult = DialogResult.OK;
            Close();
		}

        /// <summary></summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Puts the working copy on the clipboard. The grid, the controls and the preview stay
            // as they are.
            m_cTerraceDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        /// <summary></summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Wrapping FromClipboard in BeginDataUpdate/EndDataUpdate makes the grid reload the
            // rewritten list once instead of reacting to each value.
            gridViewTerraceList.BeginDataUpdate();

            m_cTerraceDeviceLocal.FromClipboard();

            gridViewTerraceList.EndDataUpdate();

            // Pasted data can carry a different range mode, so the range-mode combo is resynced
            // and the preset combo cleared before the preview.
            SetControlsToProperties();

            // The guard only blocks control events; DrawPreview still starts or queues a run.
            DrawPreview();
            
            m_nDoBlockEvents = false;
        }

		/// <summary></summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
            m_nDoBlockEvents = true;

            // Discards all edits by copying the source device into the working copy again.
            ResetForm();
            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary></summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            gridViewTerraceList.BeginDataUpdate();

            // Default() rewrites the working copy. The grid reload, the combo resync and the
            // preview follow the same sequence as Paste.
            m_cTerraceDeviceLocal.Default();

            gridViewTerraceList.EndDataUpdate();

            SetControlsToProperties();

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Has one value per entry of TerracePresetsList, in the same order. The SpacerNN values
        /// stand for the divider entries, and the preset handler casts the combo index straight to
        /// this enum.
        /// </summary>
        enum ETerracePresets
        {
            EqualLightAbsolute3,
            EqualLightAbsolute4,
            EqualLightAbsolute5,
            EqualLightAbsolute6,
            EqualLightAbsolute7,
            EqualLightAbsolute8,
            EqualLightAbsolute9,
            EqualLightAbsolute10,
            EqualLightAbsolute15,
            EqualLightAbsolute20,
            EqualLightAbsolute25,
            /// <summary>
            /// Divider position. The preset handler has no case for it, so choosing a divider only
            /// clears the list and redraws.
            /// </summary>
            Spacer01,
            EqualMediumAbsolute3,
            EqualMediumAbsolute4,
            EqualMediumAbsolute5,
            EqualMediumAbsolute6,
            EqualMediumAbsolute7,
            EqualMediumAbsolute8,
            EqualMediumAbsolute9,
            EqualMediumAbsolute10,
            EqualMediumAbsolute15,
            EqualMediumAbsolute20,
            EqualMediumAbsolute25,
            Spacer02,
            EqualLightRelative3,
            EqualLightRelative4,
            EqualLightRelative5,
            EqualLightRelative6,
            EqualLightRelative7,
            EqualLightRelative8,
            EqualLightRelative9,
            EqualLightRelative10,
            EqualLightRelative15,
            EqualLightRelative20,
            EqualLightRelative25,
            Spacer03,
            EqualMediumRelative3,
            EqualMediumRelative4,
            EqualMediumRelative5,
            EqualMediumRelative6,
            EqualMediumRelative7,
            EqualMediumRelative8,
            EqualMediumRelative9,
            EqualMediumRelative10,
            EqualMediumRelative15,
            EqualMediumRelative20,
            EqualMediumRelative25,
            Spacer04,
            OverlappingMediumRelative3,
            OverlappingMediumRelative4,
            OverlappingMediumRelative5,
            OverlappingMediumRelative6,
            OverlappingMediumRelative7,
            OverlappingMediumRelative8,
            OverlappingMediumRelative9,
            OverlappingMediumRelative10,
            Spacer05,
            Reducing75LightRelative3,
            Reducing75LightRelative4,
            Reducing75LightRelative5,
            Reducing75LightRelative6,
            Reducing75LightRelative7,
            Reducing75LightRelative8,
            Reducing75LightRelative9,
            Reducing75LightRelative10,
            Spacer06,
            Reducing75MediumRelative3,
            Reducing75MediumRelative4,
            Reducing75MediumRelative5,
            Reducing75MediumRelative6,
            Reducing75MediumRelative7,
            Reducing75MediumRelative8,
            Reducing75MediumRelative9,
            Reducing75MediumRelative10,
            Spacer07,
            Reducing875LightRelative3,
            Reducing875LightRelative4,
            Reducing875LightRelative5,
            Reducing875LightRelative6,
            Reducing875LightRelative7,
            Reducing875LightRelative8,
            Reducing875LightRelative9,
            Reducing875LightRelative10,
            Spacer08,
            Reducing875MediumRelative3,
            Reducing875MediumRelative4,
            Reducing875MediumRelative5,
            Reducing875MediumRelative6,
            Reducing875MediumRelative7,
            Reducing875MediumRelative8,
            Reducing875MediumRelative9,
            Reducing875MediumRelative10,
            Spacer09,
            TerracesOnTerraces10on2,
            TerracesOnTerraces12on3,
            TerracesOnTerraces15on3,
            TerracesOnTerraces12on4,
            TerracesOnTerraces16on4,
            TerracesOnTerraces20on4,
            TerracesOnTerraces25on5
        };

        /// <summary>
        /// Display text of the preset combo, in ETerracePresets order. Each divider entry appends a
        /// different number of trailing spaces to the same resource text, so no two entries have
        /// the same text.
        /// </summary>
        private static string[] TerracePresetsList =
        [
"Equal Spaced, Light Strength, Absolute Altitude, 3 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 4 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 5 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 6 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 7 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 8 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 9 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 10 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 15 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 20 Terraces",
"Equal Spaced, Light Strength, Absolute Altitude, 25 Terraces",
Resources.zFormModifierTerrace_Preset_Divider,
"Equal Spaced, Medium Strength, Absolute Altitude, 3 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 4 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 5 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 6 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 7 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 8 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 9 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 10 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 15 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 20 Terraces",
"Equal Spaced, Medium Strength, Absolute Altitude, 25 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + " ",
"Equal Spaced, Light Strength, Relative Altitude, 3 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 4 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 5 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 6 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 7 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 8 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 9 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 10 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 15 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 20 Terraces",
"Equal Spaced, Light Strength, Relative Altitude, 25 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "  ",
"Equal Spaced, Medium Strength, Relative Altitude, 3 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 4 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 5 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 6 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 7 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 8 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 9 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 10 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 15 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 20 Terraces",
"Equal Spaced, Medium Strength, Relative Altitude, 25 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "   ",
"Overlapping, Medium Strength, Relative Altitude, 3 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 4 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 5 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 6 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 7 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 8 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 9 Terraces",
"Overlapping, Medium Strength, Relative Altitude, 10 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "    ",
"Reducing 75%, Light Strength, Relative Altitude, 3 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 4 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 5 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 6 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 7 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 8 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 9 Terraces",
"Reducing 75%, Light Strength, Relative Altitude, 10 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "     ",
"Reducing 75%, Medium Strength, Relative Altitude, 3 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 4 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 5 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 6 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 7 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 8 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 9 Terraces",
"Reducing 75%, Medium Strength, Relative Altitude, 10 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "      ",
"Reducing 87.5%, Light Strength, Relative Altitude, 3 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 4 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 5 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 6 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 7 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 8 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 9 Terraces",
"Reducing 87.5%, Light Strength, Relative Altitude, 10 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "       ",
"Reducing 87.5%, Medium Strength, Relative Altitude, 3 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 4 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 5 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 6 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 7 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 8 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 9 Terraces",
"Reducing 87.5%, Medium Strength, Relative Altitude, 10 Terraces",
Resources.zFormModifierTerrace_Preset_Divider + "        ",
"Terraces on Terraces 10 on 2",
"Terraces on Terraces 12 on 3",
"Terraces on Terraces 15 on 3",
"Terraces on Terraces 12 on 4",
"Terraces on Terraces 16 on 4",
"Terraces on Terraces 20 on 4",
"Terraces on Terraces 25 on 5"];


        /// <summary>
        /// Applies the chosen preset to the working copy. It clears the list and fills it through
        /// one of the three generators; for the terraces-on-terraces presets it then stretches
        /// selected terraces. Finally it reloads the grid once and starts a preview. Light presets
        /// use strength 35 and medium presets use 50.
        /// </summary>
        private void comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the code itself changes controls, which includes
            // SetControlsToProperties setting SelectedIndex to -1.
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // The generators set comboBoxEditRangeMode.SelectedIndex. With the guard up, that
            // change does not run the range-mode handler and its extra preview.
            m_nDoBlockEvents = true;

            // ClearList and all the writes below happen inside this data-update bracket. The
            // generators write entries by index, so after ClearList the list must still hold as
            // many entries as the largest preset uses, which is 25.
            gridViewTerraceList.BeginDataUpdate();

            //Clear before
            m_cTerraceDeviceLocal.ClearList();

            //Apply selected preset            
            switch ((ETerracePresets)comboBoxEditPresets.SelectedIndex)
            {
                // Equal spacing, absolute range mode and light strength 35. For example, 3
                // terraces start at 0, 33.33 and 66.67, each 33.33 high.
                case ETerracePresets.EqualLightAbsolute3:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        3,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute4:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        4,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute5:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        5,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute6:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        6,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute7:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        7,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute8:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        8,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute9:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        9,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute10:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        10,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute15:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        15,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute20:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        20,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightAbsolute25:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        25,
                        35);
                    break;
                }

                // Same spacing as the light set, with strength 50.
                case ETerracePresets.EqualMediumAbsolute3:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        3,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute4:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        4,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute5:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        5,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute6:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        6,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute7:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        7,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute8:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        8,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute9:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        9,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute10:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        10,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute15:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        15,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute20:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        20,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumAbsolute25:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Absolute,
                        25,
                        50);
                    break;
                }

                // Relative range mode; otherwise the same as the absolute sets above.
                case ETerracePresets.EqualLightRelative3:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative4:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative5:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative6:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative7:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative8:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative9:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative10:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative15:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        15,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative20:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        20,
                        35);
                    break;
                }

                case ETerracePresets.EqualLightRelative25:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        25,
                        35);
                    break;
                }

                case ETerracePresets.EqualMediumRelative3:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative4:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative5:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative6:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative7:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative8:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative9:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative10:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative15:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        15,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative20:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        20,
                        50);
                    break;
                }

                case ETerracePresets.EqualMediumRelative25:
                {
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        25,
                        50);
                    break;
                }

                // The Overlapping presets pass Relative, but SetTerraceListOverlapping sets
                // relative mode and strength 50 by itself.
                case ETerracePresets.OverlappingMediumRelative3:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative4:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative5:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative6:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative7:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative8:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative9:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9);
                    break;
                }

                case ETerracePresets.OverlappingMediumRelative10:
                {
                    SetTerraceListOverlapping(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10);
                    break;
                }

                // Shrinking presets: each terrace is 75% as high as the one before it, and
                // together they fill 0 to 100 back to back.
                case ETerracePresets.Reducing75LightRelative3:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative4:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative5:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative6:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative7:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative8:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative9:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75LightRelative10:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        35,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative3:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative4:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative5:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative6:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative7:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative8:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative9:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9,
                        50,
                        0.75F);
                    break;
                }

                case ETerracePresets.Reducing75MediumRelative10:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        50,
                        0.75F);
                    break;
                }

                // Same as above with factor 0.875, so heights fall more slowly. For example, 3
                // terraces get about 37.87, 33.14 and 28.99.
                case ETerracePresets.Reducing875LightRelative3:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative4:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative5:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative6:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative7:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative8:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative9:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875LightRelative10:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        35,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative3:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        3,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative4:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        4,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative5:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        5,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative6:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        6,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative7:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        7,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative8:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        8,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative9:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        9,
                        50,
                        0.875F);
                    break;
                }

                case ETerracePresets.Reducing875MediumRelative10:
                {
                    SetTerraceListShrinking(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        50,
                        0.875F);
                    break;
                }

                // Ten equal terraces of height 10 start at 0, 10 and so on up to 90. Terraces 0
                // and 5 are stretched to height 50, so they span 0 to 50 and 50 to 100 over the
                // small ones, giving two large steps with five small ones on each.
                case ETerracePresets.TerracesOnTerraces10on2:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        10,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 50F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[5].Height = 50F;
                    m_cTerraceDeviceLocal.TerraceList[5].Strength = 35;

                    //Finish
                    break;
                }

                // Twelve terraces of 8.33 each. Indices 0, 4 and 8 start at 0, 33.33 and 66.67 and
                // become 33 high, forming three large steps, each over four small ones.
                case ETerracePresets.TerracesOnTerraces12on3:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        12,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 33F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[4].Height = 33F;
                    m_cTerraceDeviceLocal.TerraceList[4].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[8].Height = 33F;
                    m_cTerraceDeviceLocal.TerraceList[8].Strength = 35;

                    //Finish
                    break;
                }

                // Fifteen terraces of 6.67 each. Indices 0, 5 and 10 start at 0, 33.33 and 66.67
                // and become 33 high, forming three large steps, each over five small ones.
                case ETerracePresets.TerracesOnTerraces15on3:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        15,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 33F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[5].Height = 33F;
                    m_cTerraceDeviceLocal.TerraceList[5].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[10].Height = 33F;
                    m_cTerraceDeviceLocal.TerraceList[10].Strength = 35;

                    //Finish
                    break;
                }

                // Twelve terraces of 8.33 each. Indices 0, 3, 6 and 9 start at 0, 25, 50 and 75
                // and become 25 high, forming four large steps, each over three small ones.
                case ETerracePresets.TerracesOnTerraces12on4:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        12,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[3].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[3].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[6].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[6].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[9].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[9].Strength = 35;

                    //Finish
                    break;
                }

                // Sixteen terraces of 6.25 each. Indices 0, 4, 8 and 12 start at 0, 25, 50 and 75
                // and become 25 high, forming four large steps, each over four small ones.
                case ETerracePresets.TerracesOnTerraces16on4:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        16,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[4].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[4].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[8].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[8].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[12].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[12].Strength = 35;

                    //Finish
                    break;
                }

                // Twenty terraces of 5 each. Indices 0, 5, 10 and 15 start at 0, 25, 50 and 75 and
                // become 25 high, forming four large steps, each over five small ones.
                case ETerracePresets.TerracesOnTerraces20on4:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        20,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[5].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[5].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[10].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[10].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[15].Height = 25F;
                    m_cTerraceDeviceLocal.TerraceList[15].Strength = 35;

                    //Finish
                    break;
                }

                // Twenty-five terraces of 4 each. Indices 0, 5, 10, 15 and 20 start at 0, 20, 40,
                // 60 and 80 and become 20 high, covering the whole range in five large steps.
                case ETerracePresets.TerracesOnTerraces25on5:
                {
                    //Set equal spaced
                    SetTerraceListEqual(
                        QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative,
                        25,
                        35);

                    //Set new height in some terraces
                    m_cTerraceDeviceLocal.TerraceList[0].Height = 20F;
                    m_cTerraceDeviceLocal.TerraceList[0].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[5].Height = 20F;
                    m_cTerraceDeviceLocal.TerraceList[5].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[10].Height = 20F;
                    m_cTerraceDeviceLocal.TerraceList[10].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[15].Height = 20F;
                    m_cTerraceDeviceLocal.TerraceList[15].Strength = 35;

                    m_cTerraceDeviceLocal.TerraceList[20].Height = 20F;
                    m_cTerraceDeviceLocal.TerraceList[20].Strength = 35;

                    //Finish
                    break;
                }
            }            

            // The grid picks up the rewritten list here. A divider choice reaches this point after
            // ClearList alone.
            gridViewTerraceList.EndDataUpdate();

            //Preview result
            DrawPreview();

            // Lowered only after DrawPreview has started or queued its run.
            m_nDoBlockEvents = false;
        }

        /// <summary></summary>
        private void SetTerraceListEqual(
            QUAMERA.HMES.Modifier.Terrace.ERangeMode eRangeMode,
            int TerraceCount,
            int iStrength)
        {
            // Both the combo and the working copy are set here. The caller's guard suppresses the
            // combo's change handler, so the combo alone would not update RangeMode.
            comboBoxEditRangeMode.SelectedIndex = (int)eRangeMode;
            m_cTerraceDeviceLocal.RangeMode = eRangeMode;

            int i;
            float fOffset = 0F;
            // Splits 0 to 100 into equal bands. With 4 terraces each is 25 high, starting at 0,
            // 25, 50 and 75, and the last ends at 100. Entries from TerraceCount onward are not
            // touched.
            float fHeight = 100F / TerraceCount;

            // The start is accumulated in a float, so later starts can differ from i times the
            // height by rounding.
            for (i = 0; i < TerraceCount; i++)
            {
                //Terrace on
                m_cTerraceDeviceLocal.TerraceList[i].IsActive = true;

                //terrace shape
                m_cTerraceDeviceLocal.TerraceList[i].Shape = QUAMERA.HMES.Modifier.Terrace.ETerraceShape.Default;

                //Terrace start
                m_cTerraceDeviceLocal.TerraceList[i].Start = fOffset;

                //Terrace height
                m_cTerraceDeviceLocal.TerraceList[i].Height = fHeight;

                //Terrace strength
                m_cTerraceDeviceLocal.TerraceList[i].Strength = iStrength;

                //Advance offset
                fOffset += fHeight;
            }
        }

        /// <summary></summary>
        private void SetTerraceListOverlapping(
            QUAMERA.HMES.Modifier.Terrace.ERangeMode eRangeMode,
            int TerraceCount)
        {
            //Ignore eRangeMode

            comboBoxEditRangeMode.SelectedIndex 
                = (int)QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative;

            // Relative mode is forced, both in the combo and in the working copy.
            m_cTerraceDeviceLocal.RangeMode 
                = QUAMERA.HMES.Modifier.Terrace.ERangeMode.Relative;

            int i;
            float fOffset = 0F;
            // Each terrace is 1.5 times the equal-spaced height, and each start moves by only half
            // of that, so neighbours overlap by half. With 3 terraces the height is 50, the starts
            // are 0, 25 and 50, and the last ends at 100. With 10 the height is 15 and the starts
            // run from 0 to 67.5, so the last ends at 82.5.
            float fHeight = 100F / TerraceCount;

            //Increase height by 50%
            fHeight *= 1.5F;

            for (i = 0; i < TerraceCount; i++)
            {
                //Terrace on
                m_cTerraceDeviceLocal.TerraceList[i].IsActive = true;

                //terrace shape
                m_cTerraceDeviceLocal.TerraceList[i].Shape = QUAMERA.HMES.Modifier.Terrace.ETerraceShape.Default;

                //Terrace start
                m_cTerraceDeviceLocal.TerraceList[i].Start = fOffset;

                //Terrace height
                m_cTerraceDeviceLocal.TerraceList[i].Height = fHeight;

                //Terrace strength
                m_cTerraceDeviceLocal.TerraceList[i].Strength = 50;

                //Advance offset
                fOffset += (fHeight * 0.5F);    //Advance only 50% of previous's height
            }
        }

        /// <summary></summary>
        private void SetTerraceListShrinking(
            QUAMERA.HMES.Modifier.Terrace.ERangeMode eRangeMode,
            int TerraceCount,
            int iStrength,
            float fShrinkFactor)
        {
            // Range mode is applied to both the combo and the working copy, as in
            // SetTerraceListEqual.
            comboBoxEditRangeMode.SelectedIndex = (int)eRangeMode;
            m_cTerraceDeviceLocal.RangeMode = eRangeMode;

            int i;
            // The first loop sums the geometric series 1 + f + f² and so on over TerraceCount
            // terms. Dividing 100 by that sum gives a first height for which all the shrinking
            // heights add up to 100. With 3 terraces and 0.75, the sum is 2.3125, the heights are
            // 43.24, 32.43 and 24.32, and the starts are 0, 43.24 and 75.68.
            float fTotalSum = 0F;
            float fHeightOffset = 1F;
            float fHeight;
            float fStart = 0F;

            //Calculate total sum
            for (i = 0; i < TerraceCount; i++)
            {
                // At step i, fHeightOffset holds f raised to the power i, the relative size of
                // terrace i.
                fTotalSum += fHeightOffset;
                fHeightOffset = fHeightOffset = fHeightOffset * fShrinkFactor;
            }

            //Calculdde the initial height
            fHeight = 100F / fTotalSum;

            // The second loop places the terraces back to back from 0. Each start is the previous
            // start plus the previous height.
            for (i = 0; i < TerraceCount; i++)
            {
                //Terrace on
                m_cTerraceDeviceLocal.TerraceList[i].IsActive = true;

                //terrace shape
                m_cTerraceDeviceLocal.TerraceList[i].Shape = QUAMERA.HMES.Modifier.Terrace.ETerraceShape.Default;

                //Terrace start
                m_cTerraceDeviceLocal.TerraceList[i].Start = fStart;

                //Terrace height
                m_cTerraceDeviceLocal.TerraceList[i].Height = fHeight;

                //Terrace strength
                m_cTerraceDeviceLocal.TerraceList[i].Strength = iStrength;

                //Adjustments
                fStart += fHeight;      //Sum last height to each Start
                // Multiplying after the assignment makes terrace i receive the first height times
                // f raised to the power i.
                fHeight *= fShrinkFactor;   //Shring target height
            }
        }

        /// <summary>
        /// Handles a manual range-mode change. It writes the combo index into the working copy's
        /// RangeMode and previews, and it is ignored when the code sets the combo itself.
        /// </summary>
        private void comboBoxEditRangeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            // The cast relies on RangeModeList being in ERangeMode order.
            m_cTerraceDeviceLocal.RangeMode = (QUAMERA.HMES.Modifier.Terrace.ERangeMode)comboBoxEditRangeMode.SelectedIndex;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Fills the range mode and the first 25 terraces with random values, reloads the grid once
        /// and previews. Only the combo change is wrapped in the guard here.
        /// </summary>
        private void simpleButtonRandom_Click(object sender, EventArgs e)
        {
            gridViewTerraceList.BeginDataUpdate();

            int i, iCount, iShape;
            bool nIsActive;
            float fStart, fHeight;
            int iStrength;

            RandomNumber cRandomNumber = new RandomNumber();

            // The same number is used as the RangeMode value and as the combo index, which matches
            // because the combo lists the modes in enum order.
            iCount = cRandomNumber.GetNumber(0, 1);
            m_cTerraceDeviceLocal.RangeMode = (QUAMERA.HMES.Modifier.Terrace.ERangeMode)iCount;

            m_nDoBlockEvents = true;
            // The guard keeps the range-mode handler from starting its own preview. The single
            // DrawPreview at the end covers this change.
            comboBoxEditRangeMode.SelectedIndex = iCount;
            m_nDoBlockEvents = false;

            // Writes indices 0 to 24 whatever they held before, so the list must have at least 25
            // entries. Start, height and strength are drawn with bounds 0 and 100, and the shape
            // index with bounds 0 and 2.
            for (i = 0; i < 25; i++)
            {
                nIsActive = cRandomNumber.GetBoolean();
                iShape = cRandomNumber.GetNumber(0, 2);
                fStart = (float)cRandomNumber.GetNumber(0, 100.0);
                fHeight = (float)cRandomNumber.GetNumber(0, 100.0);
                iStrength = cRandomNumber.GetNumber(0, 100);

                m_cTerraceDeviceLocal.TerraceList[i].IsActive = nIsActive;
                m_cTerraceDeviceLocal.TerraceList[i].Shape = (QUAMERA.HMES.Modifier.Terrace.ETerraceShape)iShape;
                m_cTerraceDeviceLocal.TerraceList[i].Start = fStart;
                m_cTerraceDeviceLocal.TerraceList[i].Height = fHeight;
                m_cTerraceDeviceLocal.TerraceList[i].Strength = iStrength;
            }

            // The grid reloads here, after all 25 entries have been rewritten.
            gridViewTerraceList.EndDataUpdate();

            DrawPreview();
        }

        /// <summary>
        /// Fires after a cell value is committed, which OnEditValueChanged forces on every editor
        /// change. Each commit starts or queues a preview.
        /// </summary>
        private void gridViewTerraceList_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Held while DrawPreview starts the run, so no nested grid event can start another
            // one.
            m_nDoBlockEvents = true;

            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary></summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // HelpRequested is raised by F1 or the caption help button. This handler and the ones
            // below each show a resource text as a popup at the mouse position for their own
            // control.
            Help.ShowPopup(simpleButtonOK,
                Resources.zForm_ContextHelp_ButtonOK,
                Cursor.Position);
        }

        /// <summary></summary>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel,
                Resources.zForm_ContextHelp_ButtonCancel,
                Cursor.Position);
        }

        /// <summary></summary>
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy,
                Resources.zForm_ContextHelp_ButtonCopy,
                Cursor.Position);
        }

        /// <summary></summary>
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste,
                Resources.zForm_ContextHelp_ButtonPaste,
                Cursor.Position);
        }

        /// <summary></summary>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset,
                Resources.zForm_ContextHelp_ButtonReset,
                Cursor.Position);
        }

        /// <summary></summary>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault,
                Resources.zForm_ContextHelp_ButtonDefault,
                Cursor.Position);
        }

        /// <summary></summary>
        private void comboBoxEditPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditPresets,
                Resources.zFormModifierTerrace_ContextHelp_Presets,
                Cursor.Position);
        }

        /// <summary></summary>
        private void comboBoxEditRangeMode_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditRangeMode,
                Resources.zFormModifierTerrace_ContextHelp_RangeMode,
                Cursor.Position);
        }

        /// <summary></summary>
        private void simpleButtonRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonRandom,
                Resources.zFormModifierTerrace_ContextHelp_Random,
                Cursor.Position);
        }

        /// <summary></summary>
        private void gridControlTerrace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(gridControlTerrace,
                Resources.zFormModifierTerrace_ContextHelp_TerraceGrid,
                Cursor.Position);
        }

        /// <summary></summary>
        private void ResetForm()
        {
            //Block cell change
            gridViewTerraceList.BeginDataUpdate();

            // Replaces the whole working copy with the source device's state. The surrounding
            // Begin/EndDataUpdate makes the bound grid reload once afterwards.
            m_cTerraceDeviceLocal.Copy(m_cTerraceDeviceSource);

            //Unblock cell change
            gridViewTerraceList.EndDataUpdate();
        }

        /// <summary></summary>
        private void SetControlsToProperties()
        {
            // -1 shows no preset, because after load, reset, paste or default the list need not
            // match any preset. Callers hold the guard, so neither assignment runs a handler.
            comboBoxEditPresets.SelectedIndex = -1;
            comboBoxEditRangeMode.SelectedIndex = (int)m_cTerraceDeviceLocal.RangeMode;
        }

        /// <summary></summary>
        private void GetPropertiesFromControls()
        {
            // The cast assumes the combo lists modes in ERangeMode order.
            m_cTerraceDeviceLocal.RangeMode 
                = (QUAMERA.HMES.Modifier.Terrace.ERangeMode)comboBoxEditRangeMode.SelectedIndex;
        }

        /// <summary></summary>
        private void DrawPreview()
        {
            // An invalid panel returns without setting the pending flag, so no rerun follows later
            // by itself.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
            {
                return;
            }

            // A call during a run only records that another run is needed. Repeated calls set the
            // same flag, so they collapse into one rerun.
            if (m_nIsBackgroundWorkerBusy == true)
            {
                //Signal for another process run
                m_nIsBackgroundWorkerRunPending = true;

                return;
            }

            //Lock
            m_nIsBackgroundWorkerBusy = true;

            // OK, Cancel and the window close button stay off until RunWorkerCompleted, so the
            // dialog can neither commit nor close mid-run.
            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;

            FormCloseButton.Enable(this, false);
            
            // Shows the building text in place of a time until completion writes the measured
            // time.
            xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);

            xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

            //Start threaded task
            m_backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a pool thread. AccessLock guards the preview panel's datamaps; if the lock is
        /// not obtained, the run reports false and no refresh happens. Otherwise the modified
        /// datamap is reset from the original, the working copy is executed on it, and the worker
        /// is passed in for progress reports.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
            {
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
                {
                    m_cTerraceDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
                }

                // The lock is released before rendering. RenderPreviewData is called, and the
                // result is true, even when copying the original datamap failed.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Raised on the UI thread for the worker's progress reports; the reported percentage
        /// becomes the progress bar position.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after each run. It refreshes the 3D view when the run succeeded;
        /// Error is tested first because reading Result after a failed run throws. It then shows
        /// the measured and estimated build times, re-enables the buttons, clears the busy flag and
        /// starts a queued run if one was requested.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Process running completed, you can obtain the result via e.result and paint it
            if (e.Error == null && (bool)e.Result == true)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            int iExecuteTime = m_cTerraceDeviceLocal.ExecuteTime;
            // The estimate comes from the full source datamap size, the preview datamap size and
            // the measured time of the working copy's last execution.
            int iEstimatedTime = DateTimex.EstimatedMilliseconds(
                m_cTerraceDeviceSource.Datamap.Size,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
                iExecuteTime);

            xucPreviewOpenGLMain.SetTimeToBuild(iExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(iEstimatedTime);

            // These buttons re-enable before the busy flag clears, which is safe because all of
            // this runs on the UI thread.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;

            FormCloseButton.Enable(this, true);

            // The progress bar returns to zero for the next run.
            progressBarControlBuild.Position = 0;

            //Unlock
            m_nIsBackgroundWorkerBusy = false;
            
            //Check for pending process run
            if (m_nIsBackgroundWorkerRunPending == true)
            {
                // The pending flag is cleared before DrawPreview. Busy is already false, so
                // DrawPreview starts the queued run at once, using the working copy's current
                // values.
                m_nIsBackgroundWorkerRunPending = false;

                DrawPreview();
            }
        }

        /// <summary></summary>
        protected override bool SupportAdvancedTitlePainting
        {
            // Turns off the base form's advanced title painting for this dialog.
            get
            {
                return false;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Preview control holding the OpenGL panel with the original and modified datamaps that
        /// DrawPreview and the worker use.
        /// </summary>
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.GroupControl groupControlTerraces;
        private DevExpress.XtraEditors.LabelControl labelControlPresets;
        private DevExpress.XtraEditors.LabelControl labelControlRangeMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
        private DevExpress.XtraGrid.GridControl gridControlTerrace;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTerraceList;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRangeMode;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;

        /// <summary></summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls after the designer container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates and places the controls and wires the Click,
        /// HelpRequested, SelectedIndexChanged, CellValueChanged, Load, Shown, FormClosing and
        /// FormClosed handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlTerraces = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditRangeMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControlTerrace = new DevExpress.XtraGrid.GridControl();
            this.gridViewTerraceList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControlRangeMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPresets = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTerraces)).BeginInit();
            this.groupControlTerraces.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRangeMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTerrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTerraceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 233);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 204);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 163);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 134);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // groupControlTerraces
            // 
            this.groupControlTerraces.Controls.Add(this.simpleButtonRandom);
            this.groupControlTerraces.Controls.Add(this.comboBoxEditRangeMode);
            this.groupControlTerraces.Controls.Add(this.gridControlTerrace);
            this.groupControlTerraces.Controls.Add(this.labelControlRangeMode);
            this.groupControlTerraces.Controls.Add(this.comboBoxEditPresets);
            this.groupControlTerraces.Controls.Add(this.labelControlPresets);
            this.groupControlTerraces.Location = new System.Drawing.Point(820, 18);
            this.groupControlTerraces.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlTerraces.Name = "groupControlTerraces";
            this.groupControlTerraces.Size = new System.Drawing.Size(455, 608);
            this.groupControlTerraces.TabIndex = 8;
            this.groupControlTerraces.Text = "Terraces";
            // 
            // simpleButtonRandom
            // 
            this.simpleButtonRandom.Location = new System.Drawing.Point(369, 55);
            this.simpleButtonRandom.Name = "simpleButtonRandom";
            this.simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRandom.TabIndex = 4;
            this.simpleButtonRandom.Text = "Random";
            this.simpleButtonRandom.Click += new System.EventHandler(this.simpleButtonRandom_Click);
            this.simpleButtonRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonRandom_HelpRequested);
            // 
            // comboBoxEditRangeMode
            // 
            this.comboBoxEditRangeMode.Location = new System.Drawing.Point(86, 55);
            this.comboBoxEditRangeMode.Name = "comboBoxEditRangeMode";
            this.comboBoxEditRangeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRangeMode.Size = new System.Drawing.Size(135, 20);
            this.comboBoxEditRangeMode.TabIndex = 3;
            this.comboBoxEditRangeMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRangeMode_SelectedIndexChanged);
            this.comboBoxEditRangeMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditRangeMode_HelpRequested);
            // 
            // gridControlTerrace
            // 
            this.gridControlTerrace.Location = new System.Drawing.Point(11, 87);
            this.gridControlTerrace.MainView = this.gridViewTerraceList;
            this.gridControlTerrace.Margin = new System.Windows.Forms.Padding(9);
            this.gridControlTerrace.Name = "gridControlTerrace";
            this.gridControlTerrace.Size = new System.Drawing.Size(433, 510);
            this.gridControlTerrace.TabIndex = 5;
            this.gridControlTerrace.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTerraceList});
            this.gridControlTerrace.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.gridControlTerrace_HelpRequested);
            // 
            // gridViewTerraceList
            // 
            this.gridViewTerraceList.GridControl = this.gridControlTerrace;
            this.gridViewTerraceList.Name = "gridViewTerraceList";
            this.gridViewTerraceList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewTerraceList_CellValueChanged);
            // 
            // labelControlRangeMode
            // 
            this.labelControlRangeMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRangeMode.Location = new System.Drawing.Point(11, 58);
            this.labelControlRangeMode.Name = "labelControlRangeMode";
            this.labelControlRangeMode.Size = new System.Drawing.Size(69, 15);
            this.labelControlRangeMode.TabIndex = 2;
            this.labelControlRangeMode.Text = "Range mode:";
            // 
            // comboBoxEditPresets
            // 
            this.comboBoxEditPresets.Location = new System.Drawing.Point(86, 29);
            this.comboBoxEditPresets.Name = "comboBoxEditPresets";
            this.comboBoxEditPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPresets.Size = new System.Drawing.Size(358, 20);
            this.comboBoxEditPresets.TabIndex = 1;
            this.comboBoxEditPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPresets_SelectedIndexChanged);
            this.comboBoxEditPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditPresets_HelpRequested);
            // 
            // labelControlPresets
            // 
            this.labelControlPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPresets.Location = new System.Drawing.Point(11, 31);
            this.labelControlPresets.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlPresets.Name = "labelControlPresets";
            this.labelControlPresets.Size = new System.Drawing.Size(69, 15);
            this.labelControlPresets.TabIndex = 0;
            this.labelControlPresets.Text = "Presets:";
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 88);
            this.progressBarControlBuild.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 2;
            // 
            // xformModifierTerrace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.groupControlTerraces);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierTerrace";
            this.Text = "Terrace";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierTerrace_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierTerrace_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierTerrace_Load);
            this.Shown += new System.EventHandler(this.xformModifierTerrace_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlTerraces)).EndInit();
            this.groupControlTerraces.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRangeMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTerrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTerraceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
