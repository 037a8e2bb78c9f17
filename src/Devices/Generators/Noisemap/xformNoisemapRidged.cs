/*
 * Edits the settings of a ridged noisemap device in a modal dialog and previews the result in an
 * OpenGL panel. The caller hands in the device and a viewport control through two write-only
 * properties before showing the form, and Load closes the form at once if no device or no datamap
 * was given. Edits go to a private working copy, which SetControlsToProperties pushes into the
 * controls and GetPropertiesFromControls reads back. The caller's device receives the working copy
 * only when OK is clicked. Toolbar handlers change the working copy, resync the controls and call
 * BuildNoisemap, with m_nDoBlockEvents held true for the whole sequence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static QUAMERA.HMES.Datamap;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Noise.Generator;
using Random = System.Random;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WindowTheme;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    ///
    /// Generators.Noisemap.xformNoisemapRidged.
    /// 
    internal partial class xformNoisemapRidged : XtraForm
    {
        /// 
        /// Noisemap Generator.
        /// 
        private RidgedDevice m_cDeviceGeneratorNoisemapSource;
        /// <summary>
        /// Working copy that the toolbar actions below change; the caller's device is only handed
        /// this copy by the OK button, so closing any other way leaves the caller's device as it
        /// was.
        /// </summary>
        private RidgedDevice m_cDeviceGeneratorNoisemapLocal = new RidgedDevice();
        private RidgedDevice m_cDeviceGeneratorNoisemapRender = new RidgedDevice();

        private Random m_randomSeed = new Random();

        /// <summary>
        /// DoWork runs on a thread-pool thread, while ProgressChanged and RunWorkerCompleted come
        /// back on the UI thread. The handlers are attached in InitializeFormContent, and the
        /// worker is disposed when the form closes.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// Set to true by the Preview button just before it starts a build.
        /// </summary>
        private bool m_nDoBuildWithPreviewButton;
        /// <summary>
        /// Held true while the form itself writes to its controls or the working copy, and set back
        /// to false only when the whole sequence has finished.
        /// </summary>
        private bool m_nDoBlockEvents;
        private bool m_nIsBackgroundWorkerBusy;
        private bool m_nIsBackgroundWorkerRunPending;
        
        private xUCViewportControl m_cViewportControl;


        private IContainer components;
        private xUCPreviewOpenGL xucPreviewOpenGLMain;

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

        private ProgressBarControl progressBarControlBuild;

        private SimpleButton simpleButtonPreview;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;

        private GroupControl groupControlNoisemap;

        private ComboBoxEdit comboBoxEditGeneratorPresets;
        private LabelControl labelControlGeneratorPresets;

        private GroupControl groupControlStatistics;

        private LabelControl labelControlStatisticsHigh;
        private LabelControl labelControlStatisticsRangeValue;
        private LabelControl labelControlStatisticsLowValue;
        private LabelControl labelControlStatisticsHighValue;
        private LabelControl labelControlStatisticsLow;
        private LabelControl labelControlStatisticsRange;

        private GroupControl groupControlHeightfield;
        private TrackBarControl trackBarControlHeightfieldAltitude;
        private SpinEdit spinEditHeightfieldAltitude;
        private LabelControl labelControlHeightfieldAltitude;
        private TrackBarControl trackBarControlHeightfieldOutputOffset;
        private TrackBarControl trackBarControlHeightfieldOutputGain;
        private TrackBarControl trackBarControlHeightfieldDensity;
        private TrackBarControl trackBarControlHeightfieldShape;
        private TrackBarControl trackBarControlHeightfieldStrength;
        private TrackBarControl trackBarControlHeightfieldDetail;
        private TrackBarControl trackBarControlHeightfieldNoisefieldLayout;
        private SpinEdit spinEditHeightfieldOutputOffset;
        private SpinEdit spinEditHeightfieldOutputGain;
        private LabelControl labelControlHeightfieldNoisefieldLayout;
        private SpinEdit spinEditHeightfieldDensity;
        private SpinEdit spinEditHeightfieldStrength;
        private SpinEdit spinEditHeightfieldDetail;
        private SpinEdit spinEditHeightfieldNoisefieldLayout;
        private LabelControl labelControlHeightfieldOutputGain;
        private LabelControl labelControlHeightfieldShape;
        private LabelControl labelControlHeightfieldDensity;
        private LabelControl labelControlHeightfieldDetail;
        private LabelControl labelControlHeightfieldStrength;
        private LabelControl labelControlHeightfieldOutputOffset;

        private GroupControl groupControlSize;
        private TrackBarControl trackBarControlSize;
        private LabelControl labelControlSizeBoulder;
        private SpinEdit spinEditSize;
        private LabelControl labelControlSizeHill;
        private LabelControl labelControlSizeContinent;
        private LabelControl labelControlSizeMountain;

        private GroupControl groupControlGenerator;
        private ComboBoxEdit comboBoxEditGeneratorType;
        private LabelControl labelControlGeneratorNoisefieldOffsetXY;
        private CheckEdit checkEditGeneratorReseed;
        private LabelControl labelControlGeneratorNoisefieldOffsetX;
        private SpinEdit spinEditGeneratorSeed;
        private LabelControl labelControlGeneratorNoisefieldOffsetY;
        private SpinEdit spinEditGeneratorNoisefieldOffsetY;
        private LabelControl labelControlGeneratorSeed;
        private SpinEdit spinEditGeneratorNoisefieldOffsetX;
        private SimpleButton simpleButtonGeneratorNoisefieldOffsetXYZero;
        private CheckEdit checkEditGeneratorNoisefieldOffsetXY10;
        private LabelControl labelControlGeneratorType;
        private SimpleButton simpleButtonGeneratorRandomSeed;
        private SpinEdit spinEditHeightfieldShape;

        private GroupControl groupControlWarp;
        private ComboBoxEdit comboBoxEditWarpInterpolateType;
        private SimpleButton simpleButtonWarpSeedRandom;
        private LabelControl labelControlWarpInterpolationType;
        private SpinEdit spinEditWarpSeed;
        private LabelControl labelControlWarpSeed;
        private CheckEdit checkEditWarpEnable;
        private SpinEdit spinEditWarpFrequency;
        private TrackBarControl trackBarControlWarpFrequency;
        private LabelControl labelControlWarpFrequency;
        private TrackBarControl trackBarControlWarpGain;
        private SpinEdit spinEditWarpGain;
        private LabelControl labelControlWarpGain;

        /// 
        /// xformNoisemapRidged constructor.
        /// 
        public xformNoisemapRidged()
        {
            // Must follow InitializeComponent, because every control configured below is created
            // by the designer code.
            InitializeComponent();
            InitializeFormContent();
        }

        /// 
        /// InitializeFormContent().
        /// 
        private void InitializeFormContent()
        {
            // The busy cursor stays until the Shown handler restores it, so it covers the whole
            // load up to the first build.
            Cursor.Current = Cursors.AppStarting;
            // Every control set up below is changed from code, so the flag stays raised until the
            // end of this method.
            m_nDoBlockEvents = true;

            ResetTitle();
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new ColorTableToolStripControl());

            toolStripButtonNoisemapRandom.Image = Properties.Resources.imgDice;
            toolStripButtonNoisemapRandom.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;

            toolStripButtonNoisemapHold.Image = Properties.Resources.imgObjectHold;
            toolStripButtonNoisemapHold.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;

            toolStripButtonNoisemapSwap.Image = Properties.Resources.imgObjectSwap;
            toolStripButtonNoisemapSwap.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;

            toolStripButtonNoisemapOpen.Image = Properties.Resources.imgMenuFileOpen;
            toolStripButtonNoisemapOpen.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;

            toolStripButtonNoisemapSave.Image = Properties.Resources.imgMenuFileSave;
            toolStripButtonNoisemapSave.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;

            toolStripButtonNoisemapCopy.Image = Properties.Resources.imgMenuEditCopy;
            toolStripButtonNoisemapCopy.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;

            toolStripButtonNoisemapPaste.Image = Properties.Resources.imgMenuEditPaste;
            toolStripButtonNoisemapPaste.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;

            toolStripButtonNoisemapReset.Image = Properties.Resources.imgReset;
            toolStripButtonNoisemapReset.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;

            toolStripButtonNoisemapDefault.Image = Properties.Resources.imgDefault;
            toolStripButtonNoisemapDefault.ToolTipText = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;

            ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);
            // Presets are listed in PresetList order; the Default toolbar button relies on the
            // default preset sitting at index 0.
            comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);

            SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetX);
            SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetX);
            // The X and Y offsets accept a symmetric range, so an offset can move the noisefield
            // in either direction, e.g. from -999999 up to 999999.
            SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetX, -999999, 999999);
            SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetY);
            SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetY);
            SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetY, -999999, 999999);
            SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
            SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
            // The seed range stops at int.MaxValue, so any seed the editor accepts also fits in an
            // int.
            SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0, int.MaxValue);

            ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorType);
            comboBoxEditGeneratorType.Properties.Items.AddRange(Noise.Generator.Ridged.RidgedTypeList);

            // Each trackbar gets the same limits as its paired spin edit, here 5 to 10000 for
            // both. A value copied from one to the other therefore never falls outside the range
            // of the second control.
            TrackBarControlx.MinimumMaximum(trackBarControlSize, 5, 10000);
            TrackBarControlx.LargeChange(trackBarControlSize);
            TrackBarControlx.TickFrequency(trackBarControlSize);
            SpinEditx.FiringModeDefault(spinEditSize);
            SpinEditx.MaskNumericDecimal(spinEditSize);
            SpinEditx.MinimumMaximum(spinEditSize, 5, 10000);

            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldNoisefieldLayout, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldNoisefieldLayout);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldNoisefieldLayout);
            SpinEditx.FiringModeDefault(spinEditHeightfieldNoisefieldLayout);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldNoisefieldLayout);
            SpinEditx.MinimumMaximum(spinEditHeightfieldNoisefieldLayout, 0, 1000);
            
            // Detail is limited to whole steps from 1 to 16 on both controls.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDetail, 1, 16);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldDetail);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldDetail);
            SpinEditx.FiringModeDefault(spinEditHeightfieldDetail);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldDetail);
            SpinEditx.MinimumMaximum(spinEditHeightfieldDetail, 1, 16);

            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDensity, 100, 400);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldDensity);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldDensity);
            SpinEditx.FiringModeDefault(spinEditHeightfieldDensity);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldDensity);
            SpinEditx.MinimumMaximum(spinEditHeightfieldDensity, 100, 400);

            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldStrength, 1, 200);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldStrength);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldStrength);
            SpinEditx.FiringModeDefault(spinEditHeightfieldStrength);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldStrength);
            SpinEditx.MinimumMaximum(spinEditHeightfieldStrength, 1, 200);

            // Altitude is the only heightfield setting whose range goes below zero: from -200 up
            // to 400.
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldAltitude, -200, 400);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldAltitude);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldAltitude);
            SpinEditx.FiringModeDefault(spinEditHeightfieldAltitude);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldAltitude);
            SpinEditx.MinimumMaximum(spinEditHeightfieldAltitude, -200, 400);

            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldShape, 1, 5000);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldShape);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldShape);
            SpinEditx.FiringModeDefault(spinEditHeightfieldShape);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldShape);
            SpinEditx.MinimumMaximum(spinEditHeightfieldShape, 1, 5000);
            
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputGain, 1, 300);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputGain);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputGain);
            SpinEditx.FiringModeDefault(spinEditHeightfieldOutputGain);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputGain);
            SpinEditx.MinimumMaximum(spinEditHeightfieldOutputGain, 1, 300);
            
            TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputOffset, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputOffset);
            TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputOffset);
            SpinEditx.FiringModeDefault(spinEditHeightfieldOutputOffset);
            SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputOffset);
            SpinEditx.MinimumMaximum(spinEditHeightfieldOutputOffset, 0, 1000);

            SpinEditx.FiringModeDefault(spinEditWarpSeed);
            SpinEditx.MaskNumericDecimal(spinEditWarpSeed);
            SpinEditx.MinimumMaximum(spinEditWarpSeed, 0, int.MaxValue);
            
            ComboBoxEditx.DisableTextEditor(comboBoxEditWarpInterpolateType);
            // The interpolation choices come from the Warp generator's list, so the combo's index
            // order follows that list.
            comboBoxEditWarpInterpolateType.Properties.Items.AddRange(Noise.Generator.Warp.InterpolationTypeList);

            TrackBarControlx.MinimumMaximum(trackBarControlWarpFrequency, 1, 2000);
            TrackBarControlx.LargeChange(trackBarControlWarpFrequency);
            TrackBarControlx.TickFrequency(trackBarControlWarpFrequency);
            SpinEditx.FiringModeDefault(spinEditWarpFrequency);
            SpinEditx.MaskNumericDecimal(spinEditWarpFrequency);
            SpinEditx.MinimumMaximum(spinEditWarpFrequency, 1, 2000);
            
            TrackBarControlx.MinimumMaximum(trackBarControlWarpGain, 1, 100);
            TrackBarControlx.LargeChange(trackBarControlWarpGain);
            TrackBarControlx.TickFrequency(trackBarControlWarpGain);
            SpinEditx.FiringModeDefault(spinEditWarpGain);
            SpinEditx.MaskNumericDecimal(spinEditWarpGain);
            SpinEditx.MinimumMaximum(spinEditWarpGain, 1, 100);

            // The stored preference sets the checkbox first, and SetNoisefieldOffsetXYIncrement
            // then applies the matching step size to the offset editors.
            checkEditGeneratorNoisefieldOffsetXY10.Checked = Preferences.NoisemapOffsetXYx10;
            SetNoisefieldOffsetXYIncrement();

            // Starts with no build running; the progress and completion handlers are attached
            // before any build can be started from Shown.
            m_nIsBackgroundWorkerBusy = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            // The worker reports progress but cannot be cancelled, so a build that has started
            // always runs to the end.
            m_backgroundWorker.WorkerSupportsCancellation = false;
            
            // The flag is lowered only after every control has been configured, so the setup
            // writes above all happen while it is raised.
            m_nDoBlockEvents = false;
        }

        /// 
        /// dlgDeviceGeneratorNoisemapRidged.
        /// 
        public RidgedDevice dlgDeviceGeneratorNoisemapRidged
        {
            // Must be assigned before the form is shown; Load closes the dialog if this is still
            // null or its datamap is empty.
            set
            {
                m_cDeviceGeneratorNoisemapSource = value;
            }
        }

        /// 
        /// dlgEditorViewportControl.
        /// 
        public xUCViewportControl dlgEditorViewportControl
        {
            // Stores the caller's viewport control and keeps no other use of it in these handlers.
            set
            {
                m_cViewportControl = value;
            }
        }

        /// 
        /// xformNoisemapRidged_Load().
        /// 
        private void xformNoisemapRidged_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // No device was given, so there is nothing to edit and the dialog closes before the
            // preview is set up.
            if (null == m_cDeviceGeneratorNoisemapSource)
            {
                Close();
                return;
            }

            // An empty datamap would leave the preview and the build with nothing to work on, so
            // the dialog closes here too.
            if (Datamap.IsNullOrEmpty(m_cDeviceGeneratorNoisemapSource.Datamap))
            {
                Close();
                return;
            }

            // The preview is bound to the caller's datamap, and its thread caption takes the SIMD
            // and thread counts from the caller's device.
            xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);
            // ModifiedOnly mode and the perspective view are chosen here, and the Earth colorset
            // is selected next. On OK, the colorset chosen in this panel is passed to the caller's
            // device.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Earth, true);

            // ResetForm runs first so that SetControlsToProperties then copies the freshly reset
            // values into the controls.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        /// 
        /// xformNoisemapRidged_Shown().
        /// 
        private void xformNoisemapRidged_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that InitializeFormContent set, then builds the first noisemap
            // once the form is on screen.
            Cursor.Current = Cursors.Default;
            BuildNoisemap();
        }

        /// 
        /// xformNoisemapRidged_FormClosed().
        /// 
        private void xformNoisemapRidged_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the worker created with the form; the handlers attached to it in
            // InitializeFormContent go with it.
            m_backgroundWorker.Dispose();
        }

        /// 
        /// xformNoisemapRidged_KeyDown().
        /// 
        private void xformNoisemapRidged_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 rebuilds with the current settings, and Handled stops the key from being
            // processed any further.
            if (e.KeyCode == Keys.F5)
            {
                BuildNoisemap();
                e.Handled = true;
            }
        }

        /// 
        /// simpleButtonOK_Click().
        /// 
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Raised before the controls are read and never lowered, because the form closes at
            // the end of this handler.
            m_nDoBlockEvents = true;

            // The controls must be read into the working copy first; otherwise the last edits
            // would not reach the caller's device.
            GetPropertiesFromControls();

            // The caller's device is handed the working copy, and its colorset is handed the
            // colorset currently selected in the preview panel.
            m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
            m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);

            // The result is set before Close, so the caller sees OK once the dialog returns.
            DialogResult = DialogResult.OK;

            Close();
        }

        /// 
        /// simpleButtonPreview_Click().
        /// 
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            // The flag is set before the call, so it is already true while BuildNoisemap runs.
            m_nDoBuildWithPreviewButton = true;
            BuildNoisemap();
        }

        /// 
        /// toolStripButtonNoisemapRandom_Click().
        /// 
        private void toolStripButtonNoisemapRandom_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Randomizes the working copy, shows the new values in the controls and rebuilds. The
            // preset and file display is then cleared, since the random values match neither.
            m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();
            SetControlsToProperties();
            BuildNoisemap();
            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// 
        /// toolStripButtonNoisemapHold_Click().
        /// 
        private void toolStripButtonNoisemapHold_Click(object sender, EventArgs e)
        {
            // Stores the current settings in the hold buffer; the Swap button's image then shows
            // what was stored.
            m_cDeviceGeneratorNoisemapLocal.CopyToHold();
            toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
        }

        /// 
        /// toolStripButtonNoisemapSwap_Click().
        /// 
        private void toolStripButtonNoisemapSwap_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Exchanges the working settings with the held ones. The Swap button's image then
            // shows the settings that were current before the swap, and the controls and preview
            // follow the settings just taken from the hold buffer.
            m_cDeviceGeneratorNoisemapLocal.SwapWithHold();
            toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;

            SetControlsToProperties();
            BuildNoisemap();
            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// 
        /// toolStripButtonNoisemapOpen_Click().
        /// 
        private void toolStripButtonNoisemapOpen_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The controls, the preview and the file display are updated only when LoadFile
            // returns true; on false the form stays as it was.
            if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
            {
                SetControlsToProperties();
                BuildNoisemap();
                SetUIToFile();
            }

            m_nDoBlockEvents = false;
        }

        /// 
        /// toolStripButtonNoisemapSave_Click().
        /// 
        private void toolStripButtonNoisemapSave_Click(object sender, EventArgs e)
        {
            // The file display is updated only when SaveFile returns true.
            if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
            {
                SetUIToFile();
            }

            // Runs after either outcome of the save, not only after a failure.
            ErrorManager.ShowErrorMsgbox();
        }

        /// 
        /// toolStripButtonNoisemapCopy_Click().
        /// 
        private void toolStripButtonNoisemapCopy_Click(object sender, EventArgs e)
        {
            // Copies the working settings to the clipboard without changing the controls or the
            // preview.
            m_cDeviceGeneratorNoisemapLocal.ToClipboard();
        }

        /// 
        /// toolStripButtonNoisemapPaste_Click().
        /// 
        private void toolStripButtonNoisemapPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The result of FromClipboard is not checked: the controls, the preview and the preset
            // display are refreshed in every case.
            m_cDeviceGeneratorNoisemapLocal.FromClipboard();
            SetControlsToProperties();
            BuildNoisemap();
            SetUIToNoPresetOrFile();

            m_nDoBlockEvents = false;
        }

        /// 
        /// toolStripButtonNoisemapReset_Click().
        /// 
        private void toolStripButtonNoisemapReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Returns the working copy to its starting state, then pushes those values into the
            // controls and rebuilds, in the same order Load uses.
            ResetForm();
            SetControlsToProperties();
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }

        /// 
        /// toolStripButtonNoisemapDefault_Click
        /// 
        private void toolStripButtonNoisemapDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // The preset index is set while the flag is raised, and SelectDefault is then called
            // directly; after it, the controls are refreshed from the working copy and the preview
            // is rebuilt.
            ResetTitle();
            // Index 0 is the Default preset in PresetList (EPreset.Default).
            comboBoxEditGeneratorPresets.SelectedIndex = 0;
            SelectDefault();

            SetControlsToProperties();
            BuildNoisemap();

            m_nDoBlockEvents = false;
        }
    }
}
