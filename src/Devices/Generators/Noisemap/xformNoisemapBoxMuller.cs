/*
 * Lets the user edit a noisemap generator device in a dialog and preview the result without
 * changing the caller's device until OK is pressed. The caller's device (source) is copied into a
 * local working copy, which every control handler edits. Before each build the local copy is
 * copied again into a render copy, and a BackgroundWorker executes that copy into the preview
 * panel's modified datamap. m_nDoBlockEvents stops paired controls from re-entering each other's
 * handlers. The busy and pending flags make sure only one build runs at a time and that quick
 * edits collapse into a single follow-up build. The device setter must be assigned before the form
 * loads, because Load closes the form when the source device or its datamap is missing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using Modifier = QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    /// <summary>
    /// Modal generator dialog whose state lives in three BoxMullerDevice instances plus the control
    /// values; OK is the only path that writes back into the source device.
    /// </summary>
    class xformNoisemapBoxMuller : XtraForm
    {
        #region Common Enumerations

        /// <summary>
        /// The order of these entries must match EPreset, because the presets combo's SelectedIndex
        /// is cast straight to EPreset.
        /// </summary>
        private static string[] PresetList = { Resources.zNoisemap_Preset_Default, Resources.zNoisemap_Preset_Basic, Resources.zNoisemap_Preset_Cubic, Resources.zNoisemap_Preset_DetailNoise };

        /// <summary>
        /// The values double as indexes into PresetList and into the presets combo.
        /// </summary>
        private enum EPreset
        {
            Default,
            Basic,
            Cubic,
            Detail
        }

        #endregion

        /// <summary>
        /// Caller-owned device, set through dlgDeviceGeneratorNoisemapBoxMuller; it is read on load
        /// and reset, and written only by the OK handler.
        /// </summary>
        BoxMullerDevice m_cDeviceGeneratorNoisemapSource;
        /// <summary>
        /// Working copy that every control handler and toolbar action edits; it is the single place
        /// the control values are stored between builds.
        /// </summary>
        private BoxMullerDevice m_cDeviceGeneratorNoisemapLocal = new BoxMullerDevice();
        /// <summary>
        /// Snapshot taken from the local copy at the start of each build and read by the worker
        /// thread, so edits made while a build runs don't change that build's input.
        /// </summary>
        private BoxMullerDevice m_cDeviceGeneratorNoisemapRender = new BoxMullerDevice();
        /// <summary>
        /// Gives random seeds; Next() returns 0 to int.MaxValue - 1, which fits the seed spin
        /// edit's 0 to int.MaxValue range.
        /// </summary>
        System.Random m_randomSeed = new System.Random();
        /// <summary>
        /// Runs Execute off the UI thread and reports progress to progressBarControlBuild; it is
        /// disposed when the form closes.
        /// </summary>
        BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Set only by the Preview button, so that the completion handler returns focus to that
        /// button after the build it started.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton = false;
        /// <summary>
        /// Re-entrancy guard: every value-changed handler returns at once while this is true. Code
        /// that writes controls itself sets it first, so that one user change leads to exactly one
        /// model update and one build.
        /// </summary>
        private bool m_nDoBlockEvents = false;

        xUCViewportControl m_cViewportControl;

        /// <summary>
        /// True from RunWorkerAsync until RunWorkerCompleted; while true, BuildNoisemap only
        /// records a pending request.
        /// </summary>
        private bool m_nIsBackgroundWorkerBusy = false;
        /// <summary>
        /// Collapses any number of build requests made during a running build into one rerun when
        /// that build ends.
        /// </summary>
        private bool m_nIsBackgroundWorkerRunPending = false;

        /// <summary>
        /// InitializeComponent has to run first, because InitializeFormContent configures the
        /// controls it creates.
        /// </summary>
        public xformNoisemapBoxMuller()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Applies icons, tooltips, value ranges and list items to the controls and wires the
        /// worker. Events stay blocked throughout, because setting ranges and items can raise
        /// value-changed events before any device is loaded.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor stays until the Shown handler puts back the default cursor.
            Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

            ResetTitle();

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new ColorTableToolStripControl());
            toolStripButtonNoisemapRandom.Image = Resources.imgDice;
            toolStripButtonNoisemapRandom.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;
            toolStripButtonNoisemapHold.Image = Resources.imgObjectHold;
            toolStripButtonNoisemapHold.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;
            toolStripButtonNoisemapSwap.Image = Resources.imgObjectSwap;
            toolStripButtonNoisemapSwap.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;
            toolStripButtonNoisemapOpen.Image = Resources.imgMenuFileOpen;
            toolStripButtonNoisemapOpen.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;
            toolStripButtonNoisemapSave.Image = Resources.imgMenuFileSave;
            toolStripButtonNoisemapSave.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;
            toolStripButtonNoisemapCopy.Image = Resources.imgMenuEditCopy;
            toolStripButtonNoisemapCopy.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;
            toolStripButtonNoisemapPaste.Image = Resources.imgMenuEditPaste;
            toolStripButtonNoisemapPaste.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;
            toolStripButtonNoisemapReset.Image = Resources.imgReset;
            toolStripButtonNoisemapReset.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;
            toolStripButtonNoisemapDefault.Image = Resources.imgDefault;
            toolStripButtonNoisemapDefault.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;

            // The presets combo only accepts picks from its list, so SelectedIndex is always -1 or
            // a valid EPreset index.
            comboBoxEditGeneratorPresets.DisableTextEditor();
            comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);

            spinEditGeneratorSeed.FiringModeDefault();
            spinEditGeneratorSeed.MaskNumericDecimal();
            // The seed is kept non-negative; the handlers cast the decimal value to int, and
            // int.MaxValue is the largest value that cast accepts.
            spinEditGeneratorSeed.MinimumMaximum(0, int.MaxValue);

            // The trackbar and its spin edit share the range 2 to 4096, so copying a value from
            // one to the other always stays in range; the other slider and spin pairs below follow
            // the same rule.
            trackBarControlSize.MinimumMaximum(2, 4096);
            trackBarControlSize.LargeChange();
            trackBarControlSize.TickFrequency();

            spinEditSize.FiringModeDefault();
            spinEditSize.MaskNumericDecimal();
            spinEditSize.MinimumMaximum(2, 4096);

            trackBarControlHeightfieldOutputRange.MinimumMaximum(0, 100);
            trackBarControlHeightfieldOutputRange.LargeChange();
            trackBarControlHeightfieldOutputRange.TickFrequency();

            spinEditHeightfieldOutputRange.FiringModeDefault();
            spinEditHeightfieldOutputRange.MaskNumericDecimal();
            spinEditHeightfieldOutputRange.MinimumMaximum(0, 100);

            // The standard deviation starts at 1, while the output range and offset both start at
            // 0.
            trackBarControlHeightfieldStandardDeviation.MinimumMaximum(1, 100);
            trackBarControlHeightfieldStandardDeviation.LargeChange();
            trackBarControlHeightfieldStandardDeviation.TickFrequency();

            spinEditHeightfieldStandardDeviation.FiringModeDefault();
            spinEditHeightfieldStandardDeviation.MaskNumericDecimal();
            spinEditHeightfieldStandardDeviation.MinimumMaximum(1, 100);

            trackBarControlHeightfieldOutputOffset.MinimumMaximum(0, 100);
            trackBarControlHeightfieldOutputOffset.LargeChange();
            trackBarControlHeightfieldOutputOffset.TickFrequency();

            spinEditHeightfieldOutputOffset.FiringModeDefault();
            spinEditHeightfieldOutputOffset.MaskNumericDecimal();
            spinEditHeightfieldOutputOffset.MinimumMaximum(0, 100);

            comboBoxEditSmoothStyle.DisableTextEditor();
            // The combo index is cast straight to ESmoothStyle, so SmoothStyleList has to list the
            // styles in enum order.
            comboBoxEditSmoothStyle.Properties.Items.AddRange(Modifier.Smooth.SmoothStyleList);

            // The smooth size trackbar value, 0 to 9, serves both as the ESmoothSize value and as
            // the SelectedIndex of comboBoxEditSmoothSize.
            trackBarControlSmoothSize.MinimumMaximum(0, 9);
            trackBarControlSmoothSize.LargeChange();
            trackBarControlSmoothSize.TickFrequency();

            comboBoxEditSmoothSize.DisableTextEditor();
            comboBoxEditSmoothSize.Properties.Items.AddRange(Modifier.Smooth.SmoothSizeList);

            trackBarControlSmoothStrength.MinimumMaximum(0, 100);
            trackBarControlSmoothStrength.LargeChange();
            trackBarControlSmoothStrength.TickFrequency();

            spinEditSmoothStrength.FiringModeDefault();
            spinEditSmoothStrength.MaskNumericDecimal();
            spinEditSmoothStrength.MinimumMaximum(0, 100);

            m_nIsBackgroundWorkerBusy = false;

            // Execute receives the worker so it can report progress, and ProgressChanged moves the
            // bar. Cancellation is off, so a build that has started always runs to
            // RunWorkerCompleted.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Write-only; it must be assigned before the form is shown, or Load closes the dialog.
        /// </summary>
        public BoxMullerDevice dlgDeviceGeneratorNoisemapBoxMuller { set { m_cDeviceGeneratorNoisemapSource = value; } }

        /// <summary>
        /// Stores the viewport control reference passed in by the caller.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }

        /// <summary>
        /// Checks the source device, binds the preview to its datamap, then loads the local copy
        /// and the controls from it. It closes the form with no result when the device is null or
        /// its datamap is null or empty.
        /// </summary>
        private void xformNoisemapBoxMuller_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            if (m_cDeviceGeneratorNoisemapSource == null)
            {
                this.Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDeviceGeneratorNoisemapSource.Datamap))
            {
                this.Close();
                return;
            }

            // The preview receives the source datamap; builds later write into the panel's
            // DatamapModified, which the statistics read.
            xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);

            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);

            // The panel shows only the modified datamap, in perspective view, with the Earth
            // colorset and auto range.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Earth, true);

            // ResetForm copies the source into the local copy; that has to happen before
            // SetControlsToProperties, or the controls would show default values.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first build runs here, after Load has bound the preview; BuildNoisemap does nothing
        /// while the preview panel reports IsValid false.
        /// </summary>
        private void xformNoisemapBoxMuller_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;

            BuildNoisemap();
        }

        private void xformNoisemapBoxMuller_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// F5 starts a rebuild from the current local settings; Handled stops the key from being
        /// processed further.
        /// </summary>
        private void xformNoisemapBoxMuller_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                BuildNoisemap();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the controls into the local copy with events blocked, then copies the local copy
        /// and the preview's current colorset into the source device. DialogResult is set before
        /// Close so the caller sees OK.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            GetPropertiesFromControls();

            m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
            m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);

            DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// The flag tells RunWorkerCompleted to refocus this button; if a build is already running,
        /// the request only becomes pending, and the flag is consumed by that running build's
        /// completion.
        /// </summary>
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            m_nDoBuildWithPreviewButton = true;
            BuildNoisemap();
        }

        /// <summary>
        /// With events blocked, the randomized values are pushed into the controls without firing
        /// their handlers, so only the single explicit build runs. Afterwards the preset and file
        /// markers are cleared, since the settings no longer match either.
        /// </summary>
        private void toolStripButtonNoisemapRandom_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();

            SetControlsToProperties();
            BuildNoisemap();

            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Saves the current settings into the device's hold buffer and shows that buffer's image
        /// on the Swap button.
        /// </summary>
        private void toolStripButtonNoisemapHold_Click(object sender, EventArgs e)
        {
            m_cDeviceGeneratorNoisemapLocal.CopyToHold();
            toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
        }

        /// <summary>
        /// Exchanges the current settings with the held ones, refreshes the Swap icon to show what
        /// is now held, and rebuilds once.
        /// </summary>
        private void toolStripButtonNoisemapSwap_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
            toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;

            SetControlsToProperties();
            BuildNoisemap();

            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The controls, the preview and the title change only when LoadFile returns true; a failed
        /// or cancelled open leaves everything as it was.
        /// </summary>
        private void toolStripButtonNoisemapOpen_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            if (m_cDeviceGeneratorNoisemapLocal.LoadFile() == true)
            {
                SetControlsToProperties();
                BuildNoisemap();

                SetUIToFile();
            }

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// On a successful save the title shows the file name. ErrorManager.ShowErrorMsgbox is
        /// called whatever the result.
        /// </summary>
        private void toolStripButtonNoisemapSave_Click(object sender, EventArgs e)
        {
            if (m_cDeviceGeneratorNoisemapLocal.SaveFile() == true)
            {
                SetUIToFile();
            }

            ErrorManager.ShowErrorMsgbox();
        }

        /// <summary>
        /// Puts the local settings on the clipboard; the preview and the controls are not touched.
        /// </summary>
        private void toolStripButtonNoisemapCopy_Click(object sender, EventArgs e)
        {
            m_cDeviceGeneratorNoisemapLocal.ToClipboard();
        }

        /// <summary>
        /// FromClipboard's result is not checked, so the controls and the preview are refreshed
        /// from the local copy in every case.
        /// </summary>
        private void toolStripButtonNoisemapPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.FromClipboard();

            SetControlsToProperties();
            BuildNoisemap();

            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Drops every edit by copying the source device into the local copy again; it also clears
        /// the file name through ResetTitle.
        /// </summary>
        private void toolStripButtonNoisemapReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The combo index is set while events are blocked, so the preset handler does not run;
        /// SelectDefault applies the defaults directly.
        /// </summary>
        private void toolStripButtonNoisemapDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetTitle();
            comboBoxEditGeneratorPresets.SelectedIndex = (int)EPreset.Default;

            SelectDefault();

            SetControlsToProperties();
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Applies a fixed parameter set for each preset and picks the Earth colorset; only Detail
        /// turns on auto range. An index of -1 matches no case, so only the control refresh, the
        /// rebuild and the title reset run.
        /// </summary>
        private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
            {
                case EPreset.Default:
                    {
                        SelectDefault();
                    }
                    break;

                case EPreset.Basic:
                    {
                        m_cDeviceGeneratorNoisemapLocal.SetProperties( 0, 48, 1, 80,
                                                                      50,
                                                                      Modifier.Smooth.ESmoothStyle.Gaussian,
                                                                      100,
                                                                      Modifier.Smooth.ESmoothSize.Size9x9);
                        SelectColorset(Colorset.EName.Earth, false);
                    }
                    break;

                case EPreset.Cubic:
                    {
                        m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 48, 1, 50,
                                                                      50,
                                                                      Modifier.Smooth.ESmoothStyle.Median,
                                                                      100,
                                                                      Modifier.Smooth.ESmoothSize.Size9x9);
                        SelectColorset(Colorset.EName.Earth, false);
                    }
                    break;

                case EPreset.Detail:
                    {
                        m_cDeviceGeneratorNoisemapLocal.SetProperties( 0, 1024, 1, 5, 50,
                                                                      Modifier.Smooth.ESmoothStyle.Average,
                                                                      0,
                                                                      Modifier.Smooth.ESmoothSize.Size3x3);
                        SelectColorset(Colorset.EName.Earth, true);
                    }
                    break;
            }

            SetControlsToProperties();
            BuildNoisemap();

            // Clears the file association, since the settings now come from a preset and not from
            // a file.
            ResetTitle();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The decimal spin value is cast to int; it stays within the seed range set in
        /// InitializeFormContent.
        /// </summary>
        private void spinEditGeneratorSeed_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Events are blocked, so writing the new seed into the spin edit does not run
        /// spinEditGeneratorSeed_ValueChanged and start a second build.
        /// </summary>
        private void simpleButtonGeneratorRandomSeed_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed
                                                            = m_randomSeed.Next();

            spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Example: dragging to 512 sets NoisemapSize to 512 and the spin edit to 512, but the spin
        /// edit's handler returns at once because of the guard, so one build is requested.
        /// </summary>
        private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = trackBarControlSize.Value;
            spinEditSize.Value = trackBarControlSize.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The mirror of the trackbar handler; the (int) cast drops any fractional part the spin
        /// edit might hold, so 300.7 becomes 300.
        /// </summary>
        private void spinEditSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = (int)spinEditSize.Value;
            trackBarControlSize.Value = (int)spinEditSize.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This pair and the standard deviation, offset and smooth strength pairs below follow the
        /// same pattern: guard, update the model, mirror into the twin control, build once.
        /// </summary>
        private void trackBarControlHeightfieldOutputRange_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = trackBarControlHeightfieldOutputRange.Value;
            spinEditHeightfieldOutputRange.Value = trackBarControlHeightfieldOutputRange.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldOutputRange_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = (int)spinEditHeightfieldOutputRange.Value;
            trackBarControlHeightfieldOutputRange.Value = (int)spinEditHeightfieldOutputRange.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlHeightfieldStandardDeviation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation = trackBarControlHeightfieldStandardDeviation.Value;
            spinEditHeightfieldStandardDeviation.Value = trackBarControlHeightfieldStandardDeviation.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldStandardDeviation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation = (int)spinEditHeightfieldStandardDeviation.Value;
            trackBarControlHeightfieldStandardDeviation.Value = (int)spinEditHeightfieldStandardDeviation.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
            spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
            trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The combo index is cast directly to ESmoothStyle; there is no twin control to keep in
        /// sync.
        /// </summary>
        private void comboBoxEditSmoothStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle = (Modifier.Smooth.ESmoothStyle)comboBoxEditSmoothStyle.SelectedIndex;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = trackBarControlSmoothStrength.Value;
            spinEditSmoothStrength.Value = trackBarControlSmoothStrength.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void spinEditSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = (int)spinEditSmoothStrength.Value;
            trackBarControlSmoothStrength.Value = (int)spinEditSmoothStrength.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The trackbar value doubles as the combo index. Example: value 3 selects ESmoothSize 3
        /// and combo entry 3.
        /// </summary>
        private void trackBarControlSmoothSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (Modifier.Smooth.ESmoothSize)trackBarControlSmoothSize.Value;
            comboBoxEditSmoothSize.SelectedIndex = trackBarControlSmoothSize.Value;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        private void comboBoxEditSmoothSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            m_nDoBlockEvents = true;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (Modifier.Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
            trackBarControlSmoothSize.Value = comboBoxEditSmoothSize.SelectedIndex;
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each HelpRequested handler shows a resource string as a popup at the cursor; each
        /// trackbar and spin edit pair shares one help string.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
        }

        private void comboBoxEditGeneratorPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditGeneratorPresets, Resources.zFormGeneratorNoisemap_ContextHelp_Preset, Cursor.Position);
        }

        private void spinEditGeneratorSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditGeneratorSeed, Resources.zFormGeneratorNoisemap_ContextHelp_Seed, Cursor.Position);
        }

        private void simpleButtonGeneratorRandomSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonGeneratorRandomSeed, Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, Cursor.Position);
        }

        private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
        }

        private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
        }

        private void trackBarControlHeightfieldOutputRange_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldOutputRange, Resources.zFormGeneratorNoisemapRandom_ContextHelp_Range, Cursor.Position);
        }

        private void spinEditHeightfieldOutputRange_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldOutputRange, Resources.zFormGeneratorNoisemapRandom_ContextHelp_Range, Cursor.Position);
        }

        private void trackBarControlHeightfieldStandardDeviation_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldStandardDeviation, Resources.zFormGeneratorNoisemapRandom_ContextHelp_StandardDeviation, Cursor.Position);
        }

        private void spinEditHeightfieldStandardDeviation_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldStandardDeviation, Resources.zFormGeneratorNoisemapRandom_ContextHelp_StandardDeviation, Cursor.Position);
        }

        private void trackBarControlHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
        }

        private void spinEditHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
        }

        private void comboBoxEditSmoothStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothStyle, Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStyle, Cursor.Position);
        }

        private void trackBarControlSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothStrength, Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength, Cursor.Position);
        }

        private void spinEditSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSmoothStrength, Resources.zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength, Cursor.Position);
        }

        private void trackBarControlSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSmoothSize, Resources.zFormNoisemapRandom_ContextHelp_SmoothSize, Cursor.Position);
        }

        private void comboBoxEditSmoothSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSmoothSize, Resources.zFormNoisemapRandom_ContextHelp_SmoothSize, Cursor.Position);
        }

        /// <summary>
        /// Besides putting back the plain title, this clears NoisemapFilespec, so the local copy is
        /// no longer tied to a file.
        /// </summary>
        private void ResetTitle()
        {
            Text = Resources.zFormGeneratorNoisemapBoxMuller_Title;
            m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
        }

        /// <summary>
        /// Copies the source device over the local copy; the caller then has to refresh the
        /// controls and rebuild.
        /// </summary>
        private void ResetForm()
        {
            ResetTitle();

            m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
        }

        /// <summary>
        /// Resets the local device to its defaults and applies the Earth colorset with auto range
        /// to the preview.
        /// </summary>
        private void SelectDefault()
        {
            m_cDeviceGeneratorNoisemapLocal.Default();
            SelectColorset(Colorset.EName.Earth, true);
        }

        /// <summary>
        /// Called with false before a build and with true after it, so that OK, Cancel, Preview and
        /// the window close button are unavailable while the worker runs. In both cases the
        /// progress bar goes back to 0.
        /// </summary>
        private void SetInterfaceForBuild(bool nEnabled)
        {
            simpleButtonOK.Enabled = nEnabled;
            simpleButtonCancel.Enabled = nEnabled;
            simpleButtonPreview.Enabled = nEnabled;
            FormCloseButton.Enable(this, nEnabled);
            progressBarControlBuild.Position = 0;
        }

        /// <summary>
        /// Starts a build, or marks one pending. Example: three slider moves during one build
        /// result in one more build, using the latest local values, after the running one
        /// completes.
        /// </summary>
        private void BuildNoisemap()
        {
            // Builds requested before the preview panel is valid are dropped rather than queued.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
            {
                return;
            }

            if (m_nIsBackgroundWorkerBusy == false)
            {
                SetInterfaceForBuild(false);

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // The snapshot is taken on the UI thread before the worker starts, so the worker
                // never reads the local copy that the handlers keep changing.
                m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);

                // The flag is set before RunWorkerAsync and cleared only in RunWorkerCompleted, so
                // RunWorkerAsync is never called on a busy worker; that call would throw
                // InvalidOperationException.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void SelectColorset(Colorset.EName eName, bool nIsAutoRange)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
        }

        /// <summary>
        /// Writes every local value into its controls; callers block events first, otherwise each
        /// write would start its own build. Each slider and spin or combo pair receives the same
        /// value.
        /// </summary>
        private void SetControlsToProperties()
        {
            spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

            trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize;
            spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize;

            trackBarControlHeightfieldOutputRange.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange;
            spinEditHeightfieldOutputRange.Value = (decimal)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange;

            trackBarControlHeightfieldStandardDeviation.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation;
            spinEditHeightfieldStandardDeviation.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation;

            trackBarControlHeightfieldOutputOffset.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
            spinEditHeightfieldOutputOffset.Value = (decimal)m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;

            comboBoxEditSmoothStyle.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle;
            trackBarControlSmoothStrength.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength;
            spinEditSmoothStrength.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength;
            trackBarControlSmoothSize.Value = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize;
            comboBoxEditSmoothSize.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize;
        }

        /// <summary>
        /// Reads the spin edits and combos and skips their trackbars, which mirror the same values.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoisemapSize = (int)spinEditSize.Value;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputRange = (int)spinEditHeightfieldOutputRange.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.StandardDeviation = (int)spinEditHeightfieldStandardDeviation.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;

            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStyle = (Modifier.Smooth.ESmoothStyle)comboBoxEditSmoothStyle.SelectedIndex;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothStrength = (int)spinEditSmoothStrength.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.SmoothSize = (Modifier.Smooth.ESmoothSize)comboBoxEditSmoothSize.SelectedIndex;
        }

        /// <summary>
        /// Used after randomize, swap and paste: the title and file name are cleared, and index -1
        /// leaves the presets combo empty.
        /// </summary>
        private void SetUIToNoPresetOrFile()
        {
            ResetTitle();
            comboBoxEditGeneratorPresets.SelectedIndex = -1;
        }

        /// <summary>
        /// The title becomes the base title joined with the file name; the presets combo is
        /// cleared.
        /// </summary>
        private void SetUIToFile()
        {
            Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapBoxMuller_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
            comboBoxEditGeneratorPresets.SelectedIndex = -1;
        }

        /// <summary>
        /// Runs on a worker thread: the render snapshot writes into the preview's DatamapModified
        /// and reports progress through the worker. Result = true marks a finished build for the
        /// completion handler.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
            e.Result = true;
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
        /// bar can be updated directly.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// The Error check comes first; reading e.Result when Error is set throws, and the
        /// &amp;&amp; short-circuit avoids that.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (bool)e.Result == true)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            SetInterfaceForBuild(true);

            // The timing comes from the render snapshot that actually ran; the estimate uses the
            // source datamap size, the preview datamap size and that time.
            int nBuildTimeActualMsecs = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
            int nEstimatedTimeMsecs = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size,
                                                            xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
                                                            nBuildTimeActualMsecs);

            xucPreviewOpenGLMain.SetTimeToBuild(nBuildTimeActualMsecs);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTimeMsecs);

            // The clipping flag is read from the render copy, because that is the copy that
            // produced the shown data.
            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // High, Low and Range come from the modified datamap that the build just filled.
            labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
            labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
            labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();

            if (m_nDoBuildWithPreviewButton == true)
            {
                m_nDoBuildWithPreviewButton = false;
                simpleButtonPreview.Focus();
            }

            // The busy flag is cleared before the pending check, so the BuildNoisemap call below
            // starts a new run instead of only marking itself pending again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending == true)
            {
                m_nIsBackgroundWorkerRunPending = false;
                BuildNoisemap();
            }
        }

        /// <summary>
        /// Turns off XtraForm's advanced title painting for this dialog.
        /// </summary>
        protected override bool SupportAdvancedTitlePainting => false;

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds components that Dispose frees along with the form.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, lays out and wires every control, including the form's Load, Shown, FormClosed
        /// and KeyDown handlers. Cancel has no Click handler here; only its help handler is wired.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(xformNoisemapBoxMuller));
            this.toolStripNoisemap = new ToolStrip();
            this.toolStripButtonNoisemapRandom = new ToolStripButton();
            this.toolStripNoisemapSeparator1 = new ToolStripSeparator();
            this.toolStripButtonNoisemapHold = new ToolStripButton();
            this.toolStripButtonNoisemapSwap = new ToolStripButton();
            this.toolStripNoisemapSeparator2 = new ToolStripSeparator();
            this.toolStripButtonNoisemapOpen = new ToolStripButton();
            this.toolStripButtonNoisemapSave = new ToolStripButton();
            this.toolStripNoisemapSeparator3 = new ToolStripSeparator();
            this.toolStripButtonNoisemapCopy = new ToolStripButton();
            this.toolStripButtonNoisemapPaste = new ToolStripButton();
            this.toolStripNoisemapSeparator4 = new ToolStripSeparator();
            this.toolStripButtonNoisemapReset = new ToolStripButton();
            this.toolStripButtonNoisemapDefault = new ToolStripButton();
            this.labelControlStatisticsHigh = new LabelControl();
            this.labelControlStatisticsRangeValue = new LabelControl();
            this.labelControlStatisticsHighValue = new LabelControl();
            this.labelControlStatisticsRange = new LabelControl();
            this.labelControlStatisticsLow = new LabelControl();
            this.labelControlStatisticsLowValue = new LabelControl();
            this.labelControlSmoothStyle = new LabelControl();
            this.labelControlSmoothStrength = new LabelControl();
            this.labelControlSmoothSize = new LabelControl();
            this.labelControlGeneratorSeed = new LabelControl();
            this.labelControlSizeBoulder = new LabelControl();
            this.labelControlSizeHill = new LabelControl();
            this.labelControlSizeMountain = new LabelControl();
            this.labelControlSizeContinent = new LabelControl();
            this.labelControlHeightfieldStandardDeviation = new LabelControl();
            this.labelControlHeightfieldOutputRange = new LabelControl();
            this.labelControlHeightfieldOutputOffset = new LabelControl();
            this.labelControlGeneratorPresets = new LabelControl();
            this.xucPreviewOpenGLMain = new xUCPreviewOpenGL();
            this.progressBarControlBuild = new ProgressBarControl();
            this.simpleButtonPreview = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.groupControlGenerator = new GroupControl();
            this.simpleButtonGeneratorRandomSeed = new SimpleButton();
            this.spinEditGeneratorSeed = new SpinEdit();
            this.comboBoxEditGeneratorPresets = new ComboBoxEdit();
            this.groupControlSize = new GroupControl();
            this.spinEditSize = new SpinEdit();
            this.trackBarControlSize = new TrackBarControl();
            this.groupControlHeightfield = new GroupControl();
            this.spinEditHeightfieldOutputOffset = new SpinEdit();
            this.spinEditHeightfieldStandardDeviation = new SpinEdit();
            this.spinEditHeightfieldOutputRange = new SpinEdit();
            this.trackBarControlHeightfieldOutputOffset = new TrackBarControl();
            this.trackBarControlHeightfieldStandardDeviation = new TrackBarControl();
            this.trackBarControlHeightfieldOutputRange = new TrackBarControl();
            this.groupControlSmooth = new GroupControl();
            this.comboBoxEditSmoothSize = new ComboBoxEdit();
            this.spinEditSmoothStrength = new SpinEdit();
            this.trackBarControlSmoothSize = new TrackBarControl();
            this.trackBarControlSmoothStrength = new TrackBarControl();
            this.comboBoxEditSmoothStyle = new ComboBoxEdit();
            this.groupControlStatistics = new GroupControl();
            this.groupControlNoisemap = new GroupControl();
            this.toolStripNoisemap.SuspendLayout();
            ((ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlGenerator)).BeginInit();
            this.groupControlGenerator.SuspendLayout();
            ((ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlSize)).BeginInit();
            this.groupControlSize.SuspendLayout();
            ((ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlSize)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlHeightfield)).BeginInit();
            this.groupControlHeightfield.SuspendLayout();
            ((ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditHeightfieldStandardDeviation.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditHeightfieldOutputRange.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputRange)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputRange.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditSmoothStyle.Properties)).BeginInit();
            ((ISupportInitialize)(this.groupControlStatistics)).BeginInit();
            this.groupControlStatistics.SuspendLayout();
            ((ISupportInitialize)(this.groupControlNoisemap)).BeginInit();
            this.groupControlNoisemap.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripNoisemap
            // 
            this.toolStripNoisemap.AutoSize = false;
            this.toolStripNoisemap.Dock = DockStyle.None;
            this.toolStripNoisemap.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripNoisemap.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonNoisemapRandom,
            this.toolStripNoisemapSeparator1,
            this.toolStripButtonNoisemapHold,
            this.toolStripButtonNoisemapSwap,
            this.toolStripNoisemapSeparator2,
            this.toolStripButtonNoisemapOpen,
            this.toolStripButtonNoisemapSave,
            this.toolStripNoisemapSeparator3,
            this.toolStripButtonNoisemapCopy,
            this.toolStripButtonNoisemapPaste,
            this.toolStripNoisemapSeparator4,
            this.toolStripButtonNoisemapReset,
            this.toolStripButtonNoisemapDefault});
            this.toolStripNoisemap.Location = new System.Drawing.Point(11, 22);
            this.toolStripNoisemap.Margin = new Padding(9, 0, 0, 3);
            this.toolStripNoisemap.Name = "toolStripNoisemap";
            this.toolStripNoisemap.Size = new System.Drawing.Size(310, 25);
            this.toolStripNoisemap.TabIndex = 0;
            // 
            // toolStripButtonNoisemapRandom
            // 
            this.toolStripButtonNoisemapRandom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapRandom.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapRandom.Image")));
            this.toolStripButtonNoisemapRandom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
            this.toolStripButtonNoisemapRandom.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapRandom.Click += new EventHandler(this.toolStripButtonNoisemapRandom_Click);
            // 
            // toolStripNoisemapSeparator1
            // 
            this.toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
            this.toolStripNoisemapSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapHold
            // 
            this.toolStripButtonNoisemapHold.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapHold.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapHold.Image")));
            this.toolStripButtonNoisemapHold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
            this.toolStripButtonNoisemapHold.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapHold.Click += new EventHandler(this.toolStripButtonNoisemapHold_Click);
            // 
            // toolStripButtonNoisemapSwap
            // 
            this.toolStripButtonNoisemapSwap.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapSwap.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapSwap.Image")));
            this.toolStripButtonNoisemapSwap.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
            this.toolStripButtonNoisemapSwap.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapSwap.Click += new EventHandler(this.toolStripButtonNoisemapSwap_Click);
            // 
            // toolStripNoisemapSeparator2
            // 
            this.toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
            this.toolStripNoisemapSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapOpen
            // 
            this.toolStripButtonNoisemapOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapOpen.Image")));
            this.toolStripButtonNoisemapOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
            this.toolStripButtonNoisemapOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapOpen.Click += new EventHandler(this.toolStripButtonNoisemapOpen_Click);
            // 
            // toolStripButtonNoisemapSave
            // 
            this.toolStripButtonNoisemapSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapSave.Image")));
            this.toolStripButtonNoisemapSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
            this.toolStripButtonNoisemapSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapSave.Click += new EventHandler(this.toolStripButtonNoisemapSave_Click);
            // 
            // toolStripNoisemapSeparator3
            // 
            this.toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
            this.toolStripNoisemapSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapCopy
            // 
            this.toolStripButtonNoisemapCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapCopy.Image")));
            this.toolStripButtonNoisemapCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
            this.toolStripButtonNoisemapCopy.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapCopy.Click += new EventHandler(this.toolStripButtonNoisemapCopy_Click);
            // 
            // toolStripButtonNoisemapPaste
            // 
            this.toolStripButtonNoisemapPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapPaste.Image")));
            this.toolStripButtonNoisemapPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
            this.toolStripButtonNoisemapPaste.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapPaste.Click += new EventHandler(this.toolStripButtonNoisemapPaste_Click);
            // 
            // toolStripNoisemapSeparator4
            // 
            this.toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
            this.toolStripNoisemapSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonNoisemapReset
            // 
            this.toolStripButtonNoisemapReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapReset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapReset.Image")));
            this.toolStripButtonNoisemapReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
            this.toolStripButtonNoisemapReset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapReset.Click += new EventHandler(this.toolStripButtonNoisemapReset_Click);
            // 
            // toolStripButtonNoisemapDefault
            // 
            this.toolStripButtonNoisemapDefault.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNoisemapDefault.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoisemapDefault.Image")));
            this.toolStripButtonNoisemapDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
            this.toolStripButtonNoisemapDefault.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNoisemapDefault.Click += new EventHandler(this.toolStripButtonNoisemapDefault_Click);
            // 
            // labelControlStatisticsHigh
            // 
            this.labelControlStatisticsHigh.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsHigh.Location = new System.Drawing.Point(8, 28);
            this.labelControlStatisticsHigh.Margin = new Padding(6, 6, 3, 3);
            this.labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
            this.labelControlStatisticsHigh.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsHigh.TabIndex = 0;
            this.labelControlStatisticsHigh.Text = "High:";
            // 
            // labelControlStatisticsRangeValue
            // 
            this.labelControlStatisticsRangeValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsRangeValue.Location = new System.Drawing.Point(315, 28);
            this.labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
            this.labelControlStatisticsRangeValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsRangeValue.TabIndex = 5;
            this.labelControlStatisticsRangeValue.Text = "0";
            // 
            // labelControlStatisticsHighValue
            // 
            this.labelControlStatisticsHighValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsHighValue.Location = new System.Drawing.Point(63, 28);
            this.labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
            this.labelControlStatisticsHighValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsHighValue.TabIndex = 1;
            this.labelControlStatisticsHighValue.Text = "0";
            // 
            // labelControlStatisticsRange
            // 
            this.labelControlStatisticsRange.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsRange.Location = new System.Drawing.Point(260, 28);
            this.labelControlStatisticsRange.Margin = new Padding(3, 6, 3, 3);
            this.labelControlStatisticsRange.Name = "labelControlStatisticsRange";
            this.labelControlStatisticsRange.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsRange.TabIndex = 4;
            this.labelControlStatisticsRange.Text = "Range:";
            // 
            // labelControlStatisticsLow
            // 
            this.labelControlStatisticsLow.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsLow.Location = new System.Drawing.Point(134, 28);
            this.labelControlStatisticsLow.Margin = new Padding(3, 6, 3, 3);
            this.labelControlStatisticsLow.Name = "labelControlStatisticsLow";
            this.labelControlStatisticsLow.Size = new System.Drawing.Size(49, 15);
            this.labelControlStatisticsLow.TabIndex = 2;
            this.labelControlStatisticsLow.Text = "Low:";
            // 
            // labelControlStatisticsLowValue
            // 
            this.labelControlStatisticsLowValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsLowValue.Location = new System.Drawing.Point(189, 28);
            this.labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
            this.labelControlStatisticsLowValue.Size = new System.Drawing.Size(65, 15);
            this.labelControlStatisticsLowValue.TabIndex = 3;
            this.labelControlStatisticsLowValue.Text = "0";
            // 
            // labelControlSmoothStyle
            // 
            this.labelControlSmoothStyle.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSmoothStyle.Location = new System.Drawing.Point(8, 30);
            this.labelControlSmoothStyle.Margin = new Padding(6, 3, 3, 3);
            this.labelControlSmoothStyle.Name = "labelControlSmoothStyle";
            this.labelControlSmoothStyle.Size = new System.Drawing.Size(65, 15);
            this.labelControlSmoothStyle.TabIndex = 0;
            this.labelControlSmoothStyle.Text = "Style:";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(8, 82);
            this.labelControlSmoothStrength.Margin = new Padding(6, 3, 3, 3);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(65, 15);
            this.labelControlSmoothStrength.TabIndex = 5;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(8, 56);
            this.labelControlSmoothSize.Margin = new Padding(6, 3, 3, 3);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(65, 15);
            this.labelControlSmoothSize.TabIndex = 2;
            this.labelControlSmoothSize.Text = "Size:";
            // 
            // labelControlGeneratorSeed
            // 
            this.labelControlGeneratorSeed.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlGeneratorSeed.Location = new System.Drawing.Point(8, 30);
            this.labelControlGeneratorSeed.Margin = new Padding(6, 3, 3, 3);
            this.labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
            this.labelControlGeneratorSeed.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorSeed.TabIndex = 0;
            this.labelControlGeneratorSeed.Text = "Seed:";
            // 
            // labelControlSizeBoulder
            // 
            this.labelControlSizeBoulder.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSizeBoulder.Location = new System.Drawing.Point(303, 51);
            this.labelControlSizeBoulder.Name = "labelControlSizeBoulder";
            this.labelControlSizeBoulder.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeBoulder.TabIndex = 5;
            this.labelControlSizeBoulder.Text = "Boulder";
            // 
            // labelControlSizeHill
            // 
            this.labelControlSizeHill.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSizeHill.Location = new System.Drawing.Point(189, 51);
            this.labelControlSizeHill.Margin = new Padding(33, 3, 3, 3);
            this.labelControlSizeHill.Name = "labelControlSizeHill";
            this.labelControlSizeHill.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeHill.TabIndex = 4;
            this.labelControlSizeHill.Text = "Hill";
            // 
            // labelControlSizeMountain
            // 
            this.labelControlSizeMountain.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSizeMountain.Location = new System.Drawing.Point(88, 51);
            this.labelControlSizeMountain.Margin = new Padding(12, 3, 3, 3);
            this.labelControlSizeMountain.Name = "labelControlSizeMountain";
            this.labelControlSizeMountain.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeMountain.TabIndex = 3;
            this.labelControlSizeMountain.Text = "Mountain";
            // 
            // labelControlSizeContinent
            // 
            this.labelControlSizeContinent.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlSizeContinent.Location = new System.Drawing.Point(8, 51);
            this.labelControlSizeContinent.Name = "labelControlSizeContinent";
            this.labelControlSizeContinent.Size = new System.Drawing.Size(65, 15);
            this.labelControlSizeContinent.TabIndex = 2;
            this.labelControlSizeContinent.Text = "Continent";
            // 
            // labelControlHeightfieldStandardDeviation
            // 
            this.labelControlHeightfieldStandardDeviation.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlHeightfieldStandardDeviation.Location = new System.Drawing.Point(8, 56);
            this.labelControlHeightfieldStandardDeviation.Margin = new Padding(6, 3, 3, 3);
            this.labelControlHeightfieldStandardDeviation.Name = "labelControlHeightfieldStandardDeviation";
            this.labelControlHeightfieldStandardDeviation.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldStandardDeviation.TabIndex = 3;
            this.labelControlHeightfieldStandardDeviation.Text = "Std Dev:";
            // 
            // labelControlHeightfieldOutputRange
            // 
            this.labelControlHeightfieldOutputRange.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlHeightfieldOutputRange.Location = new System.Drawing.Point(8, 30);
            this.labelControlHeightfieldOutputRange.Margin = new Padding(6, 3, 3, 3);
            this.labelControlHeightfieldOutputRange.Name = "labelControlHeightfieldOutputRange";
            this.labelControlHeightfieldOutputRange.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldOutputRange.TabIndex = 0;
            this.labelControlHeightfieldOutputRange.Text = "Range:";
            // 
            // labelControlHeightfieldOutputOffset
            // 
            this.labelControlHeightfieldOutputOffset.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlHeightfieldOutputOffset.Location = new System.Drawing.Point(8, 82);
            this.labelControlHeightfieldOutputOffset.Margin = new Padding(6, 3, 3, 3);
            this.labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
            this.labelControlHeightfieldOutputOffset.Size = new System.Drawing.Size(65, 15);
            this.labelControlHeightfieldOutputOffset.TabIndex = 6;
            this.labelControlHeightfieldOutputOffset.Text = "Offset:";
            // 
            // labelControlGeneratorPresets
            // 
            this.labelControlGeneratorPresets.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlGeneratorPresets.Location = new System.Drawing.Point(8, 55);
            this.labelControlGeneratorPresets.Margin = new Padding(6, 3, 3, 3);
            this.labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
            this.labelControlGeneratorPresets.Size = new System.Drawing.Size(65, 15);
            this.labelControlGeneratorPresets.TabIndex = 1;
            this.labelControlGeneratorPresets.Text = "Presets:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 4;
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 3;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
            this.simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 2;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new Padding(3, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // groupControlGenerator
            // 
            this.groupControlGenerator.Controls.Add(this.simpleButtonGeneratorRandomSeed);
            this.groupControlGenerator.Controls.Add(this.spinEditGeneratorSeed);
            this.groupControlGenerator.Controls.Add(this.labelControlGeneratorSeed);
            this.groupControlGenerator.Location = new System.Drawing.Point(820, 105);
            this.groupControlGenerator.Name = "groupControlGenerator";
            this.groupControlGenerator.Size = new System.Drawing.Size(451, 56);
            this.groupControlGenerator.TabIndex = 6;
            this.groupControlGenerator.Text = "Generator";
            // 
            // simpleButtonGeneratorRandomSeed
            // 
            this.simpleButtonGeneratorRandomSeed.Location = new System.Drawing.Point(246, 26);
            this.simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
            this.simpleButtonGeneratorRandomSeed.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonGeneratorRandomSeed.TabIndex = 2;
            this.simpleButtonGeneratorRandomSeed.Text = "Randomize";
            this.simpleButtonGeneratorRandomSeed.Click += new EventHandler(this.simpleButtonGeneratorRandomSeed_Click);
            this.simpleButtonGeneratorRandomSeed.HelpRequested += new HelpEventHandler(this.simpleButtonGeneratorRandomSeed_HelpRequested);
            // 
            // spinEditGeneratorSeed
            // 
            this.spinEditGeneratorSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditGeneratorSeed.Location = new System.Drawing.Point(79, 28);
            this.spinEditGeneratorSeed.Margin = new Padding(3, 6, 3, 3);
            this.spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
            this.spinEditGeneratorSeed.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.spinEditGeneratorSeed.Size = new System.Drawing.Size(161, 20);
            this.spinEditGeneratorSeed.TabIndex = 1;
            this.spinEditGeneratorSeed.ValueChanged += new EventHandler(this.spinEditGeneratorSeed_ValueChanged);
            this.spinEditGeneratorSeed.HelpRequested += new HelpEventHandler(this.spinEditGeneratorSeed_HelpRequested);
            // 
            // comboBoxEditGeneratorPresets
            // 
            this.comboBoxEditGeneratorPresets.Location = new System.Drawing.Point(79, 53);
            this.comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
            this.comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditGeneratorPresets.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditGeneratorPresets.TabIndex = 2;
            this.comboBoxEditGeneratorPresets.SelectedIndexChanged += new EventHandler(this.comboBoxEditGeneratorPresets_SelectedIndexChanged);
            this.comboBoxEditGeneratorPresets.HelpRequested += new HelpEventHandler(this.comboBoxEditGeneratorPresets_HelpRequested);
            // 
            // groupControlSize
            // 
            this.groupControlSize.Controls.Add(this.labelControlSizeBoulder);
            this.groupControlSize.Controls.Add(this.spinEditSize);
            this.groupControlSize.Controls.Add(this.labelControlSizeHill);
            this.groupControlSize.Controls.Add(this.trackBarControlSize);
            this.groupControlSize.Controls.Add(this.labelControlSizeMountain);
            this.groupControlSize.Controls.Add(this.labelControlSizeContinent);
            this.groupControlSize.Location = new System.Drawing.Point(820, 167);
            this.groupControlSize.Name = "groupControlSize";
            this.groupControlSize.Size = new System.Drawing.Size(451, 71);
            this.groupControlSize.TabIndex = 7;
            this.groupControlSize.Text = "Size";
            // 
            // spinEditSize
            // 
            this.spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSize.Location = new System.Drawing.Point(374, 28);
            this.spinEditSize.Margin = new Padding(3, 6, 6, 3);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.spinEditSize.Size = new System.Drawing.Size(69, 20);
            this.spinEditSize.TabIndex = 1;
            this.spinEditSize.ValueChanged += new EventHandler(this.spinEditSize_ValueChanged);
            this.spinEditSize.HelpRequested += new HelpEventHandler(this.spinEditSize_HelpRequested);
            // 
            // trackBarControlSize
            // 
            this.trackBarControlSize.EditValue = null;
            this.trackBarControlSize.Location = new System.Drawing.Point(11, 27);
            this.trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlSize.Size = new System.Drawing.Size(357, 23);
            this.trackBarControlSize.TabIndex = 0;
            this.trackBarControlSize.ValueChanged += new EventHandler(this.trackBarControlSize_ValueChanged);
            this.trackBarControlSize.HelpRequested += new HelpEventHandler(this.trackBarControlSize_HelpRequested);
            // 
            // groupControlHeightfield
            // 
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldStandardDeviation);
            this.groupControlHeightfield.Controls.Add(this.spinEditHeightfieldOutputRange);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldStandardDeviation);
            this.groupControlHeightfield.Controls.Add(this.trackBarControlHeightfieldOutputRange);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputRange);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldOutputOffset);
            this.groupControlHeightfield.Controls.Add(this.labelControlHeightfieldStandardDeviation);
            this.groupControlHeightfield.Location = new System.Drawing.Point(820, 244);
            this.groupControlHeightfield.Name = "groupControlHeightfield";
            this.groupControlHeightfield.Size = new System.Drawing.Size(451, 109);
            this.groupControlHeightfield.TabIndex = 8;
            this.groupControlHeightfield.Text = "Heightfield";
            // 
            // spinEditHeightfieldOutputOffset
            // 
            this.spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditHeightfieldOutputOffset.Location = new System.Drawing.Point(374, 80);
            this.spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
            this.spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.spinEditHeightfieldOutputOffset.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldOutputOffset.TabIndex = 8;
            this.spinEditHeightfieldOutputOffset.ValueChanged += new EventHandler(this.spinEditHeightfieldOutputOffset_ValueChanged);
            this.spinEditHeightfieldOutputOffset.HelpRequested += new HelpEventHandler(this.spinEditHeightfieldOutputOffset_HelpRequested);
            // 
            // spinEditHeightfieldStandardDeviation
            // 
            this.spinEditHeightfieldStandardDeviation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditHeightfieldStandardDeviation.Location = new System.Drawing.Point(374, 54);
            this.spinEditHeightfieldStandardDeviation.Name = "spinEditHeightfieldStandardDeviation";
            this.spinEditHeightfieldStandardDeviation.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.spinEditHeightfieldStandardDeviation.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldStandardDeviation.TabIndex = 5;
            this.spinEditHeightfieldStandardDeviation.ValueChanged += new EventHandler(this.spinEditHeightfieldStandardDeviation_ValueChanged);
            this.spinEditHeightfieldStandardDeviation.HelpRequested += new HelpEventHandler(this.spinEditHeightfieldStandardDeviation_HelpRequested);
            // 
            // spinEditHeightfieldOutputRange
            // 
            this.spinEditHeightfieldOutputRange.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditHeightfieldOutputRange.Location = new System.Drawing.Point(374, 28);
            this.spinEditHeightfieldOutputRange.Margin = new Padding(3, 6, 6, 3);
            this.spinEditHeightfieldOutputRange.Name = "spinEditHeightfieldOutputRange";
            this.spinEditHeightfieldOutputRange.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.spinEditHeightfieldOutputRange.Size = new System.Drawing.Size(69, 20);
            this.spinEditHeightfieldOutputRange.TabIndex = 2;
            this.spinEditHeightfieldOutputRange.ValueChanged += new EventHandler(this.spinEditHeightfieldOutputRange_ValueChanged);
            this.spinEditHeightfieldOutputRange.HelpRequested += new HelpEventHandler(this.spinEditHeightfieldOutputRange_HelpRequested);
            // 
            // trackBarControlHeightfieldOutputOffset
            // 
            this.trackBarControlHeightfieldOutputOffset.EditValue = null;
            this.trackBarControlHeightfieldOutputOffset.Location = new System.Drawing.Point(79, 79);
            this.trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
            this.trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
            this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlHeightfieldOutputOffset.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldOutputOffset.TabIndex = 7;
            this.trackBarControlHeightfieldOutputOffset.ValueChanged += new EventHandler(this.trackBarControlHeightfieldOutputOffset_ValueChanged);
            this.trackBarControlHeightfieldOutputOffset.HelpRequested += new HelpEventHandler(this.trackBarControlHeightfieldOutputOffset_HelpRequested);
            // 
            // trackBarControlHeightfieldStandardDeviation
            // 
            this.trackBarControlHeightfieldStandardDeviation.EditValue = null;
            this.trackBarControlHeightfieldStandardDeviation.Location = new System.Drawing.Point(79, 53);
            this.trackBarControlHeightfieldStandardDeviation.Name = "trackBarControlHeightfieldStandardDeviation";
            this.trackBarControlHeightfieldStandardDeviation.Properties.AutoSize = false;
            this.trackBarControlHeightfieldStandardDeviation.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldStandardDeviation.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlHeightfieldStandardDeviation.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldStandardDeviation.TabIndex = 4;
            this.trackBarControlHeightfieldStandardDeviation.ValueChanged += new EventHandler(this.trackBarControlHeightfieldStandardDeviation_ValueChanged);
            this.trackBarControlHeightfieldStandardDeviation.HelpRequested += new HelpEventHandler(this.trackBarControlHeightfieldStandardDeviation_HelpRequested);
            // 
            // trackBarControlHeightfieldOutputRange
            // 
            this.trackBarControlHeightfieldOutputRange.EditValue = null;
            this.trackBarControlHeightfieldOutputRange.Location = new System.Drawing.Point(79, 27);
            this.trackBarControlHeightfieldOutputRange.Name = "trackBarControlHeightfieldOutputRange";
            this.trackBarControlHeightfieldOutputRange.Properties.AutoSize = false;
            this.trackBarControlHeightfieldOutputRange.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHeightfieldOutputRange.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlHeightfieldOutputRange.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlHeightfieldOutputRange.TabIndex = 1;
            this.trackBarControlHeightfieldOutputRange.ValueChanged += new EventHandler(this.trackBarControlHeightfieldOutputRange_ValueChanged);
            this.trackBarControlHeightfieldOutputRange.HelpRequested += new HelpEventHandler(this.trackBarControlHeightfieldOutputRange_HelpRequested);
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothStyle);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStyle);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
            this.groupControlSmooth.Location = new System.Drawing.Point(820, 359);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(451, 109);
            this.groupControlSmooth.TabIndex = 9;
            this.groupControlSmooth.Text = "Smooth";
            // 
            // comboBoxEditSmoothSize
            // 
            this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(374, 54);
            this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(69, 20);
            this.comboBoxEditSmoothSize.TabIndex = 4;
            this.comboBoxEditSmoothSize.SelectedIndexChanged += new EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
            this.comboBoxEditSmoothSize.HelpRequested += new HelpEventHandler(this.comboBoxEditSmoothSize_HelpRequested);
            // 
            // spinEditSmoothStrength
            // 
            this.spinEditSmoothStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSmoothStrength.Location = new System.Drawing.Point(374, 80);
            this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            this.spinEditSmoothStrength.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.spinEditSmoothStrength.Size = new System.Drawing.Size(69, 20);
            this.spinEditSmoothStrength.TabIndex = 7;
            this.spinEditSmoothStrength.ValueChanged += new EventHandler(this.spinEditSmoothStrength_ValueChanged);
            this.spinEditSmoothStrength.HelpRequested += new HelpEventHandler(this.spinEditSmoothStrength_HelpRequested);
            // 
            // trackBarControlSmoothSize
            // 
            this.trackBarControlSmoothSize.EditValue = null;
            this.trackBarControlSmoothSize.Location = new System.Drawing.Point(79, 53);
            this.trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            this.trackBarControlSmoothSize.Properties.AutoSize = false;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlSmoothSize.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlSmoothSize.TabIndex = 3;
            this.trackBarControlSmoothSize.ValueChanged += new EventHandler(this.trackBarControlSmoothSize_ValueChanged);
            this.trackBarControlSmoothSize.HelpRequested += new HelpEventHandler(this.trackBarControlSmoothSize_HelpRequested);
            // 
            // trackBarControlSmoothStrength
            // 
            this.trackBarControlSmoothStrength.EditValue = null;
            this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(79, 79);
            this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            this.trackBarControlSmoothStrength.Properties.AutoSize = false;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(289, 23);
            this.trackBarControlSmoothStrength.TabIndex = 6;
            this.trackBarControlSmoothStrength.ValueChanged += new EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
            this.trackBarControlSmoothStrength.HelpRequested += new HelpEventHandler(this.trackBarControlSmoothStrength_HelpRequested);
            // 
            // comboBoxEditSmoothStyle
            // 
            this.comboBoxEditSmoothStyle.Location = new System.Drawing.Point(79, 28);
            this.comboBoxEditSmoothStyle.Margin = new Padding(3, 6, 3, 3);
            this.comboBoxEditSmoothStyle.Name = "comboBoxEditSmoothStyle";
            this.comboBoxEditSmoothStyle.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditSmoothStyle.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditSmoothStyle.TabIndex = 1;
            this.comboBoxEditSmoothStyle.SelectedIndexChanged += new EventHandler(this.comboBoxEditSmoothStyle_SelectedIndexChanged);
            this.comboBoxEditSmoothStyle.HelpRequested += new HelpEventHandler(this.comboBoxEditSmoothStyle_HelpRequested);
            // 
            // groupControlStatistics
            // 
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHigh);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRangeValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLowValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsHighValue);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsLow);
            this.groupControlStatistics.Controls.Add(this.labelControlStatisticsRange);
            this.groupControlStatistics.Location = new System.Drawing.Point(820, 474);
            this.groupControlStatistics.Name = "groupControlStatistics";
            this.groupControlStatistics.Size = new System.Drawing.Size(451, 51);
            this.groupControlStatistics.TabIndex = 10;
            this.groupControlStatistics.Text = "Statistics";
            // 
            // groupControlNoisemap
            // 
            this.groupControlNoisemap.Controls.Add(this.toolStripNoisemap);
            this.groupControlNoisemap.Controls.Add(this.labelControlGeneratorPresets);
            this.groupControlNoisemap.Controls.Add(this.comboBoxEditGeneratorPresets);
            this.groupControlNoisemap.Location = new System.Drawing.Point(820, 18);
            this.groupControlNoisemap.Margin = new Padding(9, 3, 3, 3);
            this.groupControlNoisemap.Name = "groupControlNoisemap";
            this.groupControlNoisemap.Size = new System.Drawing.Size(451, 81);
            this.groupControlNoisemap.TabIndex = 5;
            this.groupControlNoisemap.Text = "Noisemap";
            // 
            // xformNoisemapBoxMuller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlNoisemap);
            this.Controls.Add(this.groupControlStatistics);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.groupControlHeightfield);
            this.Controls.Add(this.groupControlSize);
            this.Controls.Add(this.groupControlGenerator);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformNoisemapBoxMuller";
            this.Text = "BoxMuller Noisemap Generator";
            this.FormClosed += new FormClosedEventHandler(this.xformNoisemapBoxMuller_FormClosed);
            this.Load += new EventHandler(this.xformNoisemapBoxMuller_Load);
            this.Shown += new EventHandler(this.xformNoisemapBoxMuller_Shown);
            this.KeyDown += new KeyEventHandler(this.xformNoisemapBoxMuller_KeyDown);
            this.toolStripNoisemap.ResumeLayout(false);
            this.toolStripNoisemap.PerformLayout();
            ((ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControlGenerator)).EndInit();
            this.groupControlGenerator.ResumeLayout(false);
            ((ISupportInitialize)(this.spinEditGeneratorSeed.Properties)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditGeneratorPresets.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControlSize)).EndInit();
            this.groupControlSize.ResumeLayout(false);
            this.groupControlSize.PerformLayout();
            ((ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlSize)).EndInit();
            ((ISupportInitialize)(this.groupControlHeightfield)).EndInit();
            this.groupControlHeightfield.ResumeLayout(false);
            this.groupControlHeightfield.PerformLayout();
            ((ISupportInitialize)(this.spinEditHeightfieldOutputOffset.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditHeightfieldStandardDeviation.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditHeightfieldOutputRange.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputOffset)).EndInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldStandardDeviation)).EndInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputRange.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlHeightfieldOutputRange)).EndInit();
            ((ISupportInitialize)(this.groupControlSmooth)).EndInit();
            this.groupControlSmooth.ResumeLayout(false);
            this.groupControlSmooth.PerformLayout();
            ((ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
            ((ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlSmoothSize)).EndInit();
            ((ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
            ((ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditSmoothStyle.Properties)).EndInit();
            ((ISupportInitialize)(this.groupControlStatistics)).EndInit();
            this.groupControlStatistics.ResumeLayout(false);
            ((ISupportInitialize)(this.groupControlNoisemap)).EndInit();
            this.groupControlNoisemap.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private LabelControl labelControlGeneratorSeed;
        private LabelControl labelControlGeneratorPresets;
        private LabelControl labelControlHeightfieldOutputRange;
        private LabelControl labelControlHeightfieldOutputOffset;
        private LabelControl labelControlSizeBoulder;
        private LabelControl labelControlSizeHill;
        private LabelControl labelControlSizeMountain;
        private LabelControl labelControlSizeContinent;
        private LabelControl labelControlSmoothStyle;
        private LabelControl labelControlSmoothStrength;
        private LabelControl labelControlSmoothSize;
        private LabelControl labelControlHeightfieldStandardDeviation;
        /// <summary>
        /// Preview control that the whole build pipeline depends on: its panel validity gates
        /// builds, its DatamapModified receives results, and its colorset is copied on OK.
        /// </summary>
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private LabelControl labelControlStatisticsHigh;
        private LabelControl labelControlStatisticsRangeValue;
        private LabelControl labelControlStatisticsHighValue;
        private LabelControl labelControlStatisticsRange;
        private LabelControl labelControlStatisticsLow;
        private LabelControl labelControlStatisticsLowValue;
        private ToolStrip toolStripNoisemap;
        private ToolStripButton toolStripButtonNoisemapRandom;
        private ToolStripSeparator toolStripNoisemapSeparator1;
        private ToolStripButton toolStripButtonNoisemapHold;
        private ToolStripButton toolStripButtonNoisemapSwap;
        private ToolStripSeparator toolStripNoisemapSeparator2;
        private ToolStripButton toolStripButtonNoisemapOpen;
        private ToolStripButton toolStripButtonNoisemapSave;
        private ToolStripSeparator toolStripNoisemapSeparator3;
        private ToolStripButton toolStripButtonNoisemapCopy;
        private ToolStripButton toolStripButtonNoisemapPaste;
        private ToolStripSeparator toolStripNoisemapSeparator4;
        private ToolStripButton toolStripButtonNoisemapReset;
        private ToolStripButton toolStripButtonNoisemapDefault;
        /// <summary>
        /// Shows worker progress; SetInterfaceForBuild sets it back to 0 before and after each
        /// build.
        /// </summary>
        private ProgressBarControl progressBarControlBuild;
        private SimpleButton simpleButtonPreview;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private GroupControl groupControlGenerator;
        private SimpleButton simpleButtonGeneratorRandomSeed;
        /// <summary>
        /// Seed editor; its value is written to the noise generator's Seed and read back on OK.
        /// </summary>
        private SpinEdit spinEditGeneratorSeed;
        /// <summary>
        /// Its indexes follow EPreset, and -1 means the settings came from no preset.
        /// </summary>
        private ComboBoxEdit comboBoxEditGeneratorPresets;
        private GroupControl groupControlSize;
        private GroupControl groupControlHeightfield;
        private GroupControl groupControlSmooth;
        private GroupControl groupControlStatistics;
        private SpinEdit spinEditSize;
        /// <summary>
        /// The size slider, paired with spinEditSize.
        /// </summary>
        private TrackBarControl trackBarControlSize;
        private SpinEdit spinEditHeightfieldOutputOffset;
        private SpinEdit spinEditHeightfieldStandardDeviation;
        private SpinEdit spinEditHeightfieldOutputRange;
        private TrackBarControl trackBarControlHeightfieldOutputOffset;
        private TrackBarControl trackBarControlHeightfieldStandardDeviation;
        private TrackBarControl trackBarControlHeightfieldOutputRange;
        private ComboBoxEdit comboBoxEditSmoothSize;
        private SpinEdit spinEditSmoothStrength;
        /// <summary>
        /// The smooth size slider, paired with comboBoxEditSmoothSize through a shared index.
        /// </summary>
        private TrackBarControl trackBarControlSmoothSize;
        private TrackBarControl trackBarControlSmoothStrength;
        private ComboBoxEdit comboBoxEditSmoothStyle;
        private GroupControl groupControlNoisemap;
    }
}
