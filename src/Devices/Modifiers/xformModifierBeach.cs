/*
 * Provides a modal dialog that edits the settings of a beach device while a live 3D preview shows
 * their effect. The caller passes in a device through dlgBeachDevice before the form loads. On
 * load, the form copies that device into a private working copy. Each track bar and spin edit pair
 * edits one property of that copy, keeps its partner in step, and starts a preview build. Builds
 * run on a BackgroundWorker one at a time, and a request made during a build is folded into a
 * single rerun. OK reads the controls back into the working copy and copies it onto the caller's
 * device; Cancel leaves the caller's device unchanged.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers {
    using Common = QUAMERA.HMES.FileFormats.Common;
internal class xformModifierBeach : XtraForm {
    //=========================================================================
    // CONSTANTS
    //=========================================================================
    private const int EDITORBUTTONINDEX_ELLIPSES = 0;
    /// <summary>
    /// Index of the editor button on buttonEditFilespec; the ellipsis index below is the one used
    /// to attach the save-as tooltip.
    /// </summary>
    private const int EDITORBUTTONINDEX_DISK = 1;

    //=========================================================================
    // VARIABLES
    //=========================================================================
    private BeachDevice m_cBeachDeviceSource;
    /// <summary>
    /// Working copy that every control edit, clipboard paste, default and preview build acts on, so
    /// the caller's device is untouched until OK.
    /// </summary>
    private readonly BeachDevice m_cBeachDeviceLocal = new();
    /// <summary>
    /// Reentrancy guard. Each handler updates its partner control, and that update raises the
    /// partner's ValueChanged. Without this flag the two handlers would bounce between each other
    /// and start extra preview builds.
    /// </summary>
    private bool m_nDoBlockEvents;
    /// <summary>
    /// Viewport reference handed in by the caller through dlgEditorViewportControl.
    /// </summary>
    private xUCViewportControl m_cViewportControl;
    /// <summary>
    /// True from the moment DrawPreview starts a build until RunWorkerCompleted has finished. While
    /// it is set, the form refuses to close and new builds are deferred.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a build. The completed handler clears it and starts
    /// exactly one more build, so a burst of changes costs one rerun and not one per change.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;
    /// <summary>
    /// Runs the device on the preview data off the UI thread. It is disposed in FormClosed, not
    /// through components.
    /// </summary>
    private readonly System.ComponentModel.BackgroundWorker m_backgroundWorker = new();

    //=========================================================================
    // CONTROLS
    //=========================================================================
    private System.ComponentModel.IContainer components;
    private xUCPreviewOpenGL xucPreviewOpenGLMain;
    private LabelControl labelControlBeachTop;
    private LabelControl labelControlBeachFeather;
    private LabelControl labelControlBeachOffset;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private ProgressBarControl progressBarControlBuild;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private TrackBarControl trackBarControlBeachFeather;
    private TrackBarControl trackBarControlBeachOffset;
    private SpinEdit spinEditBeachFeather;
    private SpinEdit spinEditBeachOffset;
    private LabelControl labelControlNotePreviewType;
    private LabelControl labelControlBeachBottom;
    private SpinEdit spinEditBeachSmoothSize;
    private TrackBarControl trackBarControlBeachSmoothSize;
    private LabelControl labelControlBeachSmoothSize;
    private SpinEdit spinEditBeachBottom;
    private TrackBarControl trackBarControlBeachBottom;
    private SpinEdit spinEditBeachTop;
    private TrackBarControl trackBarControlBeachTop;
    private SpinEdit spinEditBeachSmoothStrength;
    private TrackBarControl trackBarControlBeachSmoothStrength;
    private LabelControl labelControlBeachSmoothStrength;
    private ComboBoxEdit comboBoxEditFileFormat;
    private ButtonEdit buttonEditFilespec;
    private LabelControl labelControlFileFormat;
    private LabelControl labelControlFileName;
    private GroupControl groupControlProperties;
    private GroupControl groupControlFileOutput;
    private CheckEdit checkEditFileSave;

    //=========================================================================
    // FORM ROUTINES
    //=========================================================================
    public xformModifierBeach() {
        // The designer must create the controls first, because InitializeFormContent configures
        // them and hooks the worker events.
        InitializeComponent();
        InitializeFormContent();
    }
    //-------------------------------------------------------------------------
    private void InitializeFormContent() {
        // The busy cursor set here is restored to the default at the end of the Shown handler.
        Cursor.Current = Cursors.AppStarting;
        // Events are blocked while ranges are applied, because changing a control's limits can
        // move its value and raise ValueChanged before any device is attached.
        m_nDoBlockEvents = true;

        // Form title bar.
        XtraFormx.SetFixedDialogHelpProperties(this);

        // Form ok/cancel buttons.
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        // Maps OK and Cancel to dialog results. The OK click handler still sets DialogResult.OK
        // itself before closing.
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

        // Set controls and their properties for the beach minimum level adjustment.
        TrackBarControlx.MinimumMaximum(
            trackBarControlBeachBottom, 
            TrackBarx.FloatToTrackBar(0f),
            TrackBarx.FloatToTrackBar(100f)
        );
        // The bottom track bar works in TrackBarx's integer units, so its limits are converted
        // with FloatToTrackBar, while the matching spin edit takes the plain 0 to 100 range.
        TrackBarControlx.LargeChange(trackBarControlBeachBottom);
        TrackBarControlx.TickFrequency(trackBarControlBeachBottom);
        SpinEditx.MinimumMaximum(spinEditBeachBottom, 0, 100);
        // The four beach spin edits use the delay firing helper, while the two smoothing spin
        // edits below use the default helper.
        SpinEditx.FiringModeDelay(spinEditBeachBottom);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBeachBottom);

        // Top altitude uses the same converted 0 to 100 range as bottom altitude. Nothing here
        // stops top being set below bottom.
        TrackBarControlx.MinimumMaximum(
            trackBarControlBeachTop,
            TrackBarx.FloatToTrackBar(0f),
            TrackBarx.FloatToTrackBar(100f)
        );
        TrackBarControlx.LargeChange(trackBarControlBeachTop);
        TrackBarControlx.TickFrequency(trackBarControlBeachTop);
        SpinEditx.MinimumMaximum(spinEditBeachTop, 0, 100);
        SpinEditx.FiringModeDelay(spinEditBeachTop);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBeachTop);

        // Feather is an integer property, so the track bar gets raw 0 to 100 limits and its Value
        // is copied directly without TrackBarx conversion.
        TrackBarControlx.MinimumMaximum(
            trackBarControlBeachFeather, 
            0,
            100
        );
        TrackBarControlx.LargeChange(trackBarControlBeachFeather);
        TrackBarControlx.TickFrequency(trackBarControlBeachFeather);
        SpinEditx.MinimumMaximum(spinEditBeachFeather, 0, 100);
        SpinEditx.FiringModeDelay(spinEditBeachFeather);
        SpinEditx.MaskNumericDecimal(spinEditBeachFeather);

        // Offset is the only property whose range goes negative, from -10 to 10, converted to
        // track bar units like bottom and top.
        TrackBarControlx.MinimumMaximum(
            trackBarControlBeachOffset,
            TrackBarx.FloatToTrackBar(-10f),
            TrackBarx.FloatToTrackBar(10f)
        );
        TrackBarControlx.LargeChange(trackBarControlBeachOffset);
        TrackBarControlx.TickFrequency(trackBarControlBeachOffset);
        SpinEditx.MinimumMaximum(spinEditBeachOffset, -10, 10);
        SpinEditx.FiringModeDelay(spinEditBeachOffset);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBeachOffset);

        // Set controls and their properties for smoothing.
        TrackBarControlx.MinimumMaximum(
            trackBarControlBeachSmoothSize,
            1,
            256
        );
        // Smooth size starts at 1, not 0, on both the track bar and the spin edit set just above.
        TrackBarControlx.LargeChange(trackBarControlBeachSmoothSize);
        TrackBarControlx.TickFrequency(trackBarControlBeachSmoothSize);
        SpinEditx.MinimumMaximum(spinEditBeachSmoothSize, 1, 256);
        SpinEditx.FiringModeDefault(spinEditBeachSmoothSize);
        SpinEditx.MaskNumericDecimal(spinEditBeachSmoothSize);

        TrackBarControlx.MinimumMaximum(
            trackBarControlBeachSmoothStrength, 
            0,
            100
        );
        TrackBarControlx.LargeChange(trackBarControlBeachSmoothStrength);
        TrackBarControlx.TickFrequency(trackBarControlBeachSmoothStrength);
        SpinEditx.MinimumMaximum(spinEditBeachSmoothStrength, 0, 100);
        SpinEditx.FiringModeDefault(spinEditBeachSmoothStrength);
        SpinEditx.MaskNumericDecimal(spinEditBeachSmoothStrength);

        // The selected index is cast straight to Common.EMaskFormat here, in the OK handler and in
        // the format handler. The order of MaskFormatList must therefore match the enum order.
        ComboBoxEditx.AddRange(comboBoxEditFileFormat, Common.MaskFormatList);
        // Disabling text entry limits the combo box to the listed formats, so SelectedIndex stays
        // a valid enum position.
        ComboBoxEditx.DisableTextEditor(comboBoxEditFileFormat);
        // Starting format from the settings. SetControlsToProperties overwrites it on load with
        // the device's own format.
        comboBoxEditFileFormat.SelectedIndex = (int)Settings.File.DefaultMaskFileFormat;
        // Attaches the save-as tooltip to button index 0, the one that opens the file dialog in
        // buttonEditFilespec_ButtonClick.
        ButtonEditx.ButtonToolTip(buttonEditFilespec, EDITORBUTTONINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
        ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFilespec);

        // Set various other text.
        labelControlNotePreviewType.Text = 
            Resources.z_NotePreviewType
        ;

        // Initialize variables related to background worker.
        m_nIsBackgroundWorkerBusy = false;
        // The worker flags are reset before the handlers are attached.
        m_nIsBackgroundWorkerRunPending = false;
        // The handlers are attached once here. DoWork runs on a worker thread, while
        // ProgressChanged and RunWorkerCompleted are raised on the UI thread that started the run.
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        // Needed so the device's Execute can report progress through the worker to the progress
        // bar.
        m_backgroundWorker.WorkerReportsProgress = true;
        // A running build cannot be cancelled, so FormClosing refuses to close until it finishes.
        m_backgroundWorker.WorkerSupportsCancellation = false;
        
        // From here on, a user change to any paired control writes the working copy and starts a
        // preview.
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    // Main Properties
    //-------------------------------------------------------------------------
    public BeachDevice dlgBeachDevice {
        // Set-only. It must be set before the form loads, otherwise Load closes the form at once.
        set {
            m_cBeachDeviceSource = value;
        }
    }
    //-------------------------------------------------------------------------
    public xUCViewportControl dlgEditorViewportControl {
        // Set-only; stored in m_cViewportControl.
        set {
            m_cViewportControl = value;
        }
    }
    //-------------------------------------------------------------------------
    // Form Events
    //-------------------------------------------------------------------------
    private void xformModifierBeach_Load(object sender, EventArgs e) {
        // Load runs before the form is visible. The first preview build is left to the Shown
        // handler.
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;

        // Without a device, a colorset or a non-empty datamap, the preview cannot be set up, so
        // the form closes straight away.
        if (m_cBeachDeviceSource == null) {
            Close();
            return;
        }

        // The colorset name and auto-range flag are needed for SelectColorset below.
        if (m_cBeachDeviceSource.Colorset == null) {
            Close();
            return;
        }

        // The datamap is what both the preview control and the preview panel are initialised from.
        if (Datamap.IsNullOrEmpty(m_cBeachDeviceSource.Datamap)) {
            Close();
            return;
        }

        xucPreviewOpenGLMain.Initialize(m_cBeachDeviceSource.Datamap);
        xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
        xucPreviewOpenGLMain.DoShowAltitudePanel(false);
        xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
        // Shows the device's SIMD and thread counts in the preview caption.
        xucPreviewOpenGLMain.SetThreadsCaption(m_cBeachDeviceSource.SIMDCount, m_cBeachDeviceSource.ThreadCount);
        xucPreviewOpenGLMain.PreviewOpenGLPanel.PreviewType = PreviewOpenGLPanel.EPreviewType.Crop;
        // OriginalAndModified mode keeps a second datamap. DoWork refills it from the original
        // before each Execute, and RunWorkerCompleted reads its size for the time estimate.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
            PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
            PreviewOpenGLPanel.EViewMode.Perspective,
            m_cBeachDeviceSource.Datamap
        );
        // Uses the same colorset as the source device, so the preview colours match.
        xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
            m_cBeachDeviceSource.Colorset.Name,
            m_cBeachDeviceSource.Colorset.IsAutoRange
        );

        // ResetForm must run before SetControlsToProperties so the controls show the source
        // values. Events are still blocked, so filling the controls starts no builds.
        ResetForm();
        SetControlsToProperties();
        // Unblocked only after every control holds the source values.
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void xformModifierBeach_Shown(object sender, EventArgs e) {
        // The first build starts once the form is visible, so progress and timing are shown to the
        // user.
        DrawPreview();
        xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
        Cursor.Current = Cursors.Default;
    }
    //-------------------------------------------------------------------------
    private void xformModifierBeach_FormClosing(object sender, FormClosingEventArgs e) {
        // A build still running uses the preview panel and the working copy. Closing is refused
        // until RunWorkerCompleted clears the busy flag.
        if (m_nIsBackgroundWorkerBusy) {
            e.Cancel = true;
        }
    }
    //-------------------------------------------------------------------------
    private void xformModifierBeach_FormClosed(object sender, FormClosedEventArgs e) {
        // The worker is disposed here because it is not part of components and so is not covered
        // by Dispose.
        m_backgroundWorker.Dispose();
    }
    //-------------------------------------------------------------------------
    // Form Modifier Events
    //-------------------------------------------------------------------------
    private void simpleButtonOK_Click(object sender, EventArgs e) {
        // Left blocked because the form is about to close, so nothing read below can start another
        // build.
        m_nDoBlockEvents = true;
        // The spin edits are read rather than the track bars, because each pair is kept equal.
        GetPropertiesFromControls();
        // DrawPreview clears DoSaveMask on the working copy before each build. It is set again
        // here from the checkbox so the value copied to the caller matches what the user chose.
        m_cBeachDeviceLocal.DoSaveMask = checkEditFileSave.Checked;
        m_cBeachDeviceLocal.MaskFileFormat = (Common.EMaskFormat) comboBoxEditFileFormat.SelectedIndex;
        m_cBeachDeviceLocal.MaskFilespec = buttonEditFilespec.Text;
        // Within this form, this is the single point where the caller's device changes. Cancel and
        // the close box skip it.
        m_cBeachDeviceSource.Copy(m_cBeachDeviceLocal);
        DialogResult = DialogResult.OK;
        Close();
    }
    //-------------------------------------------------------------------------
    private void simpleButtonCopy_Click(object sender, EventArgs e) {
        m_nDoBlockEvents = true;
        // Copies the working copy, including edits not yet confirmed with OK, rather than the
        // caller's device.
        m_cBeachDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void simpleButtonPaste_Click(object sender, EventArgs e) {
        m_nDoBlockEvents = true;
        // After a paste, the controls are refilled with events blocked and one preview is started
        // explicitly, instead of one build per control that changed.
        m_cBeachDeviceLocal.FromClipboard();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void simpleButtonReset_Click(object sender, EventArgs e) {
        m_nDoBlockEvents = true;
        // Discards all edits by copying the caller's device over the working copy again.
        ResetForm();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void simpleButtonDefault_Click(object sender, EventArgs e) {
        m_nDoBlockEvents = true;
        // Resets the working copy to the device defaults. The caller's device only changes if OK
        // is pressed afterwards.
        m_cBeachDeviceLocal.Default();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachBottom_ValueChanged(object sender, EventArgs e) {
        // Returns here when the change came from code that already holds the guard, such as a
        // partner handler or SetControlsToProperties.
        if (m_nDoBlockEvents) {
            return;
        }

        // Held while the spin edit is updated so its ValueChanged returns at once instead of
        // writing the property again.
        m_nDoBlockEvents = true;
        // Converts from track bar units back to the float value, the reverse of FloatToTrackBar.
        m_cBeachDeviceLocal.BeachBottom = TrackBarx.TrackBarToFloat(trackBarControlBeachBottom.Value);
        spinEditBeachBottom.Value = (decimal) TrackBarx.TrackBarToFloat(trackBarControlBeachBottom.Value);
        // Starts a build, or marks one as pending if a build is already running.
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachBottom_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // The spin edit holds the value in plain units, so a cast is enough here. The track bar
        // needs FloatToTrackBar on the next line.
        m_cBeachDeviceLocal.BeachBottom = (float) spinEditBeachBottom.Value;
        trackBarControlBeachBottom.Value = TrackBarx.FloatToTrackBar((float) spinEditBeachBottom.Value);
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachTop_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // Same pattern as bottom altitude: write the property, mirror it into the spin edit, then
        // request a preview.
        m_cBeachDeviceLocal.BeachTop = TrackBarx.TrackBarToFloat(trackBarControlBeachTop.Value);
        spinEditBeachTop.Value = (decimal) TrackBarx.TrackBarToFloat(trackBarControlBeachTop.Value);
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachTop_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        m_cBeachDeviceLocal.BeachTop = (float) spinEditBeachTop.Value;
        // Mirrors the spin value into the track bar in converted units while the guard stops that
        // update from running the track bar handler.
        trackBarControlBeachTop.Value = TrackBarx.FloatToTrackBar((float) spinEditBeachTop.Value);
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachFeather_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // Feather is an integer, so the track value is used without conversion.
        m_cBeachDeviceLocal.BeachFeather = trackBarControlBeachFeather.Value;
        spinEditBeachFeather.Value = trackBarControlBeachFeather.Value;
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachFeather_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // The decimal spin value is truncated to int by the cast before it is stored and mirrored.
        m_cBeachDeviceLocal.BeachFeather = (int) spinEditBeachFeather.Value;
        trackBarControlBeachFeather.Value = (int) spinEditBeachFeather.Value;
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachOffset_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // Offset values between -10 and 10 go through the same float conversion as the altitude
        // pairs.
        m_cBeachDeviceLocal.BeachOffset = TrackBarx.TrackBarToFloat(trackBarControlBeachOffset.Value);
        spinEditBeachOffset.Value = (decimal) TrackBarx.TrackBarToFloat(trackBarControlBeachOffset.Value);
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachOffset_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }
        
        m_nDoBlockEvents = true;
        m_cBeachDeviceLocal.BeachOffset = (float) spinEditBeachOffset.Value;
        trackBarControlBeachOffset.Value = TrackBarx.FloatToTrackBar((float) spinEditBeachOffset.Value);
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachSmoothSize_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // Smooth size copies the integer track value straight to the property and the spin edit.
        m_cBeachDeviceLocal.BeachSmoothSize = trackBarControlBeachSmoothSize.Value;
        spinEditBeachSmoothSize.Value = trackBarControlBeachSmoothSize.Value;
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachSmoothSize_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // Truncating cast, as for feather. The spin range keeps the value within the track bar's 1
        // to 256 limits.
        m_cBeachDeviceLocal.BeachSmoothSize = (int) spinEditBeachSmoothSize.Value;
        trackBarControlBeachSmoothSize.Value = (int) spinEditBeachSmoothSize.Value;
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachSmoothStrength_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        // Strength follows the integer pattern of feather and smooth size.
        m_cBeachDeviceLocal.BeachSmoothStrength = trackBarControlBeachSmoothStrength.Value;
        spinEditBeachSmoothStrength.Value = trackBarControlBeachSmoothStrength.Value;
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachSmoothStrength_ValueChanged(object sender, EventArgs e) {
        if (m_nDoBlockEvents) {
            return;
        }

        m_nDoBlockEvents = true;
        m_cBeachDeviceLocal.BeachSmoothStrength = (int) spinEditBeachSmoothStrength.Value;
        trackBarControlBeachSmoothStrength.Value = (int) spinEditBeachSmoothStrength.Value;
        DrawPreview();
        m_nDoBlockEvents = false;
    }
    //-------------------------------------------------------------------------
    private void comboBoxEditFileFormat_SelectedIndexChanged(object sender, EventArgs e) {
        // This handler does not check the guard and starts no build, so it also runs when
        // SetControlsToProperties sets the index. It then just stores the same format again.
        m_cBeachDeviceLocal.MaskFileFormat = (Common.EMaskFormat) comboBoxEditFileFormat.SelectedIndex;
    }
    //-------------------------------------------------------------------------
    private void buttonEditFilespec_ButtonClick(
        object sender,
        DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e
    ) {
        // The dialog is opened for the format currently selected in the combo box.
        string folderAndFilename = null;

        folderAndFilename = FileDialogx.GetMaskSaveFilespec(
            (Common.EMaskFormat) comboBoxEditFileFormat.SelectedIndex
        );
        // A null or empty result from the dialog clears the field instead of keeping the previous
        // path.
        if (string.IsNullOrEmpty(folderAndFilename)) {
            buttonEditFilespec.Text = null;
        }
        else {
            buttonEditFilespec.Text = folderAndFilename;
        }
    }
    //-------------------------------------------------------------------------
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent) {
        // Each help handler shows its resource text as a popup at the mouse position, over the
        // control that asked for help.
        Help.ShowPopup(
            simpleButtonOK, 
            Resources.zForm_ContextHelp_ButtonOK, 
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            simpleButtonCancel,
            Resources.zForm_ContextHelp_ButtonCancel,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            simpleButtonCopy,
            Resources.zForm_ContextHelp_ButtonCopy,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            simpleButtonPaste,
            Resources.zForm_ContextHelp_ButtonPaste,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            simpleButtonReset,
            Resources.zForm_ContextHelp_ButtonReset,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            simpleButtonDefault,
            Resources.zForm_ContextHelp_ButtonDefault,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachBottom_HelpRequested(object sender, HelpEventArgs hlpevent) {
        // The track bar and spin edit of each property share one help resource.
        Help.ShowPopup(
            trackBarControlBeachBottom,
            Resources.zFormModifierBeach_ContextHelp_BeachBottom,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachBottom_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            spinEditBeachBottom,
            Resources.zFormModifierBeach_ContextHelp_BeachBottom,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachTop_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            trackBarControlBeachTop,
            Resources.zFormModifierBeach_ContextHelp_BeachTop,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachTop_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            spinEditBeachTop,
            Resources.zFormModifierBeach_ContextHelp_BeachTop,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachFeather_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            trackBarControlBeachFeather,
            Resources.zFormModifierBeach_ContextHelp_BeachFeather,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachFeather_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            spinEditBeachFeather,
            Resources.zFormModifierBeach_ContextHelp_BeachFeather,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachOffset_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            trackBarControlBeachOffset,
            Resources.zFormModifierBeach_ContextHelp_BeachOffset,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachOffset_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            spinEditBeachOffset,
            Resources.zFormModifierBeach_ContextHelp_BeachOffset,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachSmoothSize_HelpRequested_1(object sender, HelpEventArgs hlpevent) {
        // The _1 handlers are the ones the designer wires to the smooth-size controls.
        Help.ShowPopup(
            trackBarControlBeachSmoothSize,
            Resources.zFormModifierBeach_ContextHelp_BeachSmoothSize,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachSmoothSize_HelpRequested_1(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            spinEditBeachSmoothSize,
            Resources.zFormModifierBeach_ContextHelp_BeachSmoothSize,
            Cursor.Position);            
    }
    //-------------------------------------------------------------------------
    private void trackBarControlBeachSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            trackBarControlBeachSmoothStrength,
            Resources.zFormModifierBeach_ContextHelp_BeachSmoothStrength,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void spinEditBeachSmoothStrength_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            spinEditBeachSmoothStrength,
            Resources.zFormModifierBeach_ContextHelp_BeachSmoothStrength,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void checkEditFileSave_HelpRequested(object sender, HelpEventArgs hlpevent) {
        // The file-output controls use the shared zFormModifier help texts rather than
        // beach-specific ones.
        Help.ShowPopup(
            checkEditFileSave,
            Resources.zFormModifier_ContextHelp_FileSave,
            Cursor.Position);            
    }
    //-------------------------------------------------------------------------
    private void comboBoxEditFileFormat_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            comboBoxEditFileFormat,
            Resources.zFormModifier_ContextHelp_FileFormat,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    private void buttonEditFilespec_HelpRequested(object sender, HelpEventArgs hlpevent) {
        Help.ShowPopup(
            buttonEditFilespec,
            Resources.zFormModifier_ContextHelp_Filespec,
            Cursor.Position);
    }
    //-------------------------------------------------------------------------
    // Form Modifier Routines
    //-------------------------------------------------------------------------
    private void ResetForm() {
        // Copies everything Copy transfers from the caller's device into the working copy, the
        // mask output settings included.
        m_cBeachDeviceLocal.Copy(m_cBeachDeviceSource);
    }
    //-------------------------------------------------------------------------
    private void SetControlsToProperties() {
        // Beach properties.
        trackBarControlBeachBottom.Value = TrackBarx.FloatToTrackBar(m_cBeachDeviceLocal.BeachBottom);
        // Callers hold the guard while this runs, so these assignments do not reach the
        // ValueChanged handlers or start builds.
        spinEditBeachBottom.Value = (decimal) m_cBeachDeviceLocal.BeachBottom;

        trackBarControlBeachTop.Value = TrackBarx.FloatToTrackBar(m_cBeachDeviceLocal.BeachTop);
        spinEditBeachTop.Value = (decimal) m_cBeachDeviceLocal.BeachTop;

        trackBarControlBeachFeather.Value = m_cBeachDeviceLocal.BeachFeather;
        spinEditBeachFeather.Value = m_cBeachDeviceLocal.BeachFeather;

        trackBarControlBeachOffset.Value = TrackBarx.FloatToTrackBar(m_cBeachDeviceLocal.BeachOffset);
        spinEditBeachOffset.Value = (decimal) m_cBeachDeviceLocal.BeachOffset;

        // Smoothing.
        trackBarControlBeachSmoothSize.Value = m_cBeachDeviceLocal.BeachSmoothSize;
        spinEditBeachSmoothSize.Value = m_cBeachDeviceLocal.BeachSmoothSize;

        trackBarControlBeachSmoothStrength.Value = m_cBeachDeviceLocal.BeachSmoothStrength;
        spinEditBeachSmoothStrength.Value = m_cBeachDeviceLocal.BeachSmoothStrength;

        checkEditFileSave.Checked = m_cBeachDeviceLocal.DoSaveMask;
        // The enum value is used as the combo index, which relies on the list order matching the
        // enum, as set up in InitializeFormContent.
        comboBoxEditFileFormat.SelectedIndex = (int) m_cBeachDeviceLocal.MaskFileFormat;
        // Filespec text comes from the device, replacing the text set by any earlier file dialog.
        buttonEditFilespec.Text = m_cBeachDeviceLocal.MaskFilespec;
    }
    //-------------------------------------------------------------------------
    private void GetPropertiesFromControls() {
        // Only the six paired properties are read here. The save flag, format and filespec are
        // read separately in the OK handler.
        m_cBeachDeviceLocal.BeachBottom = (float) spinEditBeachBottom.Value;
        m_cBeachDeviceLocal.BeachTop = (float) spinEditBeachTop.Value;
        m_cBeachDeviceLocal.BeachFeather = (int) spinEditBeachFeather.Value;
        m_cBeachDeviceLocal.BeachOffset = (float) spinEditBeachOffset.Value;
        m_cBeachDeviceLocal.BeachSmoothSize = (int) spinEditBeachSmoothSize.Value;
        m_cBeachDeviceLocal.BeachSmoothStrength = (int) spinEditBeachSmoothStrength.Value;
    }
    //-------------------------------------------------------------------------
    private void DrawPreview() {
        // Exit if a solution cannot occur.
        m_cBeachDeviceLocal.DoSaveMask = false;
        // DoSaveMask is cleared first, even when no build follows. No build starts while the
        // preview panel reports it is not valid.
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false) {
            return;
        }

        // Only one run may be active, since RunWorkerAsync throws InvalidOperationException while
        // the worker is busy.
        if (m_nIsBackgroundWorkerBusy == false) {
            // OK, Cancel and the title bar close button are disabled for the duration of the build
            // and re-enabled in RunWorkerCompleted.
            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;
            FormCloseButton.Enable(this, false);
            // Shows the building text and clears the estimate until the completed handler fills in
            // real times.
            xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
            // Set on the UI thread before the run starts, so a second request arriving before the
            // worker begins is deferred, not started twice.
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else {
            // Repeated requests only set this flag. For example, five slider moves during one
            // build lead to a single rerun that uses the latest values.
            m_nIsBackgroundWorkerRunPending = true;
        }
    }
    //-------------------------------------------------------------------------
    private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
        // If the panel lock cannot be taken, nothing is executed or rendered and Result is false,
        // so the completed handler skips Refresh3D.
        if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock()) {
            // Execute only runs when the copy from the original datamap succeeds. The lock is
            // released either way.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified()){
                // The worker is passed in so Execute can report progress, which ProgressChanged
                // shows on the progress bar.
                m_cBeachDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
            }
            // The lock is released before rendering. RenderPreviewData runs even if the copy
            // failed, and Result is still true in that case.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
            e.Result = true;
        }
        else {
            e.Result = false;
        }
    }
    //-------------------------------------------------------------------------
    private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e) {
        // Runs on the UI thread, so the progress bar can be set directly.
        progressBarControlBuild.Position = e.ProgressPercentage;
    }
    //-------------------------------------------------------------------------
    private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
        // DoWork always sets Result. It is not read when DoWork threw, since reading it would
        // then rethrow the exception.
        if (e.Error == null && (bool) e.Result) {
            // Redraws the 3D view only after a build that completed with the lock taken.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }

        // ExecuteTime is read from the working copy after the build. DateTimex turns it into an
        // estimate from the full datamap size and the preview datamap size.
        int executeTime = m_cBeachDeviceLocal.ExecuteTime;
        int estimatedTime = DateTimex.EstimatedMilliseconds(
            m_cBeachDeviceSource.Datamap.Size, 
            xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, 
            executeTime
        );
        // Shows the measured time next to the estimate for the full datamap.
        xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
        xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedTime);
        
        // Restores the controls that DrawPreview disabled and empties the progress bar.
        simpleButtonOK.Enabled = true;
        simpleButtonCancel.Enabled = true;
        FormCloseButton.Enable(this, true);
        progressBarControlBuild.Position = 0;
        // Cleared before the pending check, so the DrawPreview call below starts a new build
        // instead of just setting the pending flag again.
        m_nIsBackgroundWorkerBusy = false;

        // The pending flag is cleared before calling DrawPreview, so a request made during the
        // next build sets it afresh.
        if (m_nIsBackgroundWorkerRunPending) {
            m_nIsBackgroundWorkerRunPending = false;
            DrawPreview();
        }
    }
    //-------------------------------------------------------------------------
    // Form Overrides
    //-------------------------------------------------------------------------
    protected override bool SupportAdvancedTitlePainting {
        get {
            // Returning false turns off the advanced title painting for this form.
            return false;
        }
    }
    //-------------------------------------------------------------------------
    protected override void Dispose(bool disposing) {
        // Releases the designer components. The worker is not among them and is disposed in
        // FormClosed.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    //-------------------------------------------------------------------------
    // Designer Layout
    //-------------------------------------------------------------------------
    private void InitializeComponent() {
        this.labelControlBeachTop = new LabelControl();
        this.labelControlBeachFeather = new LabelControl();
        this.labelControlBeachOffset = new LabelControl();
        this.simpleButtonCancel = new SimpleButton();
        this.simpleButtonOK = new SimpleButton();
        this.progressBarControlBuild = new ProgressBarControl();
        this.simpleButtonPaste = new SimpleButton();
        this.simpleButtonCopy = new SimpleButton();
        this.simpleButtonDefault = new SimpleButton();
        this.simpleButtonReset = new SimpleButton();
        this.trackBarControlBeachFeather = new TrackBarControl();
        this.trackBarControlBeachOffset = new TrackBarControl();
        this.spinEditBeachFeather = new SpinEdit();
        this.spinEditBeachOffset = new SpinEdit();
        this.labelControlNotePreviewType = new LabelControl();
        this.labelControlBeachBottom = new LabelControl();
        this.spinEditBeachSmoothSize = new SpinEdit();
        this.trackBarControlBeachSmoothSize = new TrackBarControl();
        this.labelControlBeachSmoothSize = new LabelControl();
        this.spinEditBeachBottom = new SpinEdit();
        this.trackBarControlBeachBottom = new TrackBarControl();
        this.spinEditBeachTop = new SpinEdit();
        this.trackBarControlBeachTop = new TrackBarControl();
        this.spinEditBeachSmoothStrength = new SpinEdit();
        this.trackBarControlBeachSmoothStrength = new TrackBarControl();
        this.labelControlBeachSmoothStrength = new LabelControl();
        this.comboBoxEditFileFormat = new ComboBoxEdit();
        this.buttonEditFilespec = new ButtonEdit();
        this.labelControlFileFormat = new LabelControl();
        this.labelControlFileName = new LabelControl();
        this.xucPreviewOpenGLMain = new xUCPreviewOpenGL();
        this.groupControlProperties = new GroupControl();
        this.groupControlFileOutput = new GroupControl();
        this.checkEditFileSave = new CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFeather)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFeather.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachOffset)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachOffset.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachFeather.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachOffset.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachSmoothSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothSize)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothSize.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachBottom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachBottom)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachBottom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachTop.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachTop)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachTop.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachSmoothStrength.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothStrength)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothStrength.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlProperties)).BeginInit();
        this.groupControlProperties.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
        this.groupControlFileOutput.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // labelControlBeachTop
        // 
        this.labelControlBeachTop.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBeachTop.Location = new System.Drawing.Point(11, 32);
        this.labelControlBeachTop.Name = "labelControlBeachTop";
        this.labelControlBeachTop.Size = new System.Drawing.Size(89, 15);
        this.labelControlBeachTop.TabIndex = 0;
        this.labelControlBeachTop.Text = "Top altitude:";
        // 
        // labelControlBeachFeather
        // 
        this.labelControlBeachFeather.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBeachFeather.Location = new System.Drawing.Point(11, 90);
        this.labelControlBeachFeather.Name = "labelControlBeachFeather";
        this.labelControlBeachFeather.Size = new System.Drawing.Size(89, 15);
        this.labelControlBeachFeather.TabIndex = 6;
        this.labelControlBeachFeather.Text = "Edge feather:";
        // 
        // labelControlBeachOffset
        // 
        this.labelControlBeachOffset.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBeachOffset.Location = new System.Drawing.Point(11, 119);
        this.labelControlBeachOffset.Name = "labelControlBeachOffset";
        this.labelControlBeachOffset.Size = new System.Drawing.Size(89, 15);
        this.labelControlBeachOffset.TabIndex = 9;
        this.labelControlBeachOffset.Text = "Offset:";
        // 
        // simpleButtonCancel
        // 
        this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
        this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCancel.TabIndex = 1;
        this.simpleButtonCancel.Text = "Cancel";
        this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
        // 
        // simpleButtonOK
        // 
        this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
        this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOK.TabIndex = 0;
        this.simpleButtonOK.Text = "OK";
        this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
        this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
        // 
        // progressBarControlBuild
        // 
        this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
        this.progressBarControlBuild.Name = "progressBarControlBuild";
        this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
        this.progressBarControlBuild.TabIndex = 2;
        // 
        // simpleButtonPaste
        // 
        this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 151);
        this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.simpleButtonPaste.Name = "simpleButtonPaste";
        this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonPaste.TabIndex = 4;
        this.simpleButtonPaste.Text = "Paste";
        this.simpleButtonPaste.Click += new EventHandler(this.simpleButtonPaste_Click);
        this.simpleButtonPaste.HelpRequested += new HelpEventHandler(this.simpleButtonPaste_HelpRequested);
        // 
        // simpleButtonCopy
        // 
        this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 122);
        this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.simpleButtonCopy.Name = "simpleButtonCopy";
        this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCopy.TabIndex = 3;
        this.simpleButtonCopy.Text = "Copy";
        this.simpleButtonCopy.Click += new EventHandler(this.simpleButtonCopy_Click);
        this.simpleButtonCopy.HelpRequested += new HelpEventHandler(this.simpleButtonCopy_HelpRequested);
        // 
        // simpleButtonDefault
        // 
        this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
        this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        this.simpleButtonDefault.Name = "simpleButtonDefault";
        this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonDefault.TabIndex = 6;
        this.simpleButtonDefault.Text = "Default";
        this.simpleButtonDefault.Click += new EventHandler(this.simpleButtonDefault_Click);
        this.simpleButtonDefault.HelpRequested += new HelpEventHandler(this.simpleButtonDefault_HelpRequested);
        // 
        // simpleButtonReset
        // 
        this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
        this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonReset.Name = "simpleButtonReset";
        this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonReset.TabIndex = 5;
        this.simpleButtonReset.Text = "Reset";
        this.simpleButtonReset.Click += new EventHandler(this.simpleButtonReset_Click);
        this.simpleButtonReset.HelpRequested += new HelpEventHandler(this.simpleButtonReset_HelpRequested);
        // 
        // trackBarControlBeachFeather
        // 
        this.trackBarControlBeachFeather.EditValue = null;
        this.trackBarControlBeachFeather.Location = new System.Drawing.Point(103, 88);
        this.trackBarControlBeachFeather.Name = "trackBarControlBeachFeather";
        this.trackBarControlBeachFeather.Properties.AutoSize = false;
        this.trackBarControlBeachFeather.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBeachFeather.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlBeachFeather.Size = new System.Drawing.Size(244, 23);
        this.trackBarControlBeachFeather.TabIndex = 7;
        this.trackBarControlBeachFeather.ValueChanged += new EventHandler(this.trackBarControlBeachFeather_ValueChanged);
        this.trackBarControlBeachFeather.HelpRequested += new HelpEventHandler(this.trackBarControlBeachFeather_HelpRequested);
        // 
        // trackBarControlBeachOffset
        // 
        this.trackBarControlBeachOffset.EditValue = null;
        this.trackBarControlBeachOffset.Location = new System.Drawing.Point(103, 117);
        this.trackBarControlBeachOffset.Name = "trackBarControlBeachOffset";
        this.trackBarControlBeachOffset.Properties.AutoSize = false;
        this.trackBarControlBeachOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBeachOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlBeachOffset.Size = new System.Drawing.Size(244, 23);
        this.trackBarControlBeachOffset.TabIndex = 10;
        this.trackBarControlBeachOffset.ValueChanged += new EventHandler(this.trackBarControlBeachOffset_ValueChanged);
        this.trackBarControlBeachOffset.HelpRequested += new HelpEventHandler(this.trackBarControlBeachOffset_HelpRequested);
        // 
        // spinEditBeachFeather
        // 
        this.spinEditBeachFeather.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBeachFeather.Location = new System.Drawing.Point(353, 88);
        this.spinEditBeachFeather.Name = "spinEditBeachFeather";
        this.spinEditBeachFeather.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditBeachFeather.Size = new System.Drawing.Size(79, 20);
        this.spinEditBeachFeather.TabIndex = 8;
        this.spinEditBeachFeather.ValueChanged += new EventHandler(this.spinEditBeachFeather_ValueChanged);
        this.spinEditBeachFeather.HelpRequested += new HelpEventHandler(this.spinEditBeachFeather_HelpRequested);
        // 
        // spinEditBeachOffset
        // 
        this.spinEditBeachOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBeachOffset.Location = new System.Drawing.Point(353, 117);
        this.spinEditBeachOffset.Name = "spinEditBeachOffset";
        this.spinEditBeachOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditBeachOffset.Size = new System.Drawing.Size(79, 20);
        this.spinEditBeachOffset.TabIndex = 11;
        this.spinEditBeachOffset.ValueChanged += new EventHandler(this.spinEditBeachOffset_ValueChanged);
        this.spinEditBeachOffset.HelpRequested += new HelpEventHandler(this.spinEditBeachOffset_HelpRequested);
        // 
        // labelControlNotePreviewType
        // 
        this.labelControlNotePreviewType.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlNotePreviewType.Location = new System.Drawing.Point(820, 352);
        this.labelControlNotePreviewType.Name = "labelControlNotePreviewType";
        this.labelControlNotePreviewType.Size = new System.Drawing.Size(443, 15);
        this.labelControlNotePreviewType.TabIndex = 10;
        this.labelControlNotePreviewType.Text = "-";
        // 
        // labelControlBeachBottom
        // 
        this.labelControlBeachBottom.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBeachBottom.Location = new System.Drawing.Point(11, 61);
        this.labelControlBeachBottom.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.labelControlBeachBottom.Name = "labelControlBeachBottom";
        this.labelControlBeachBottom.Size = new System.Drawing.Size(89, 15);
        this.labelControlBeachBottom.TabIndex = 3;
        this.labelControlBeachBottom.Text = "Bottom altitude:";
        // 
        // spinEditBeachSmoothSize
        // 
        this.spinEditBeachSmoothSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBeachSmoothSize.Location = new System.Drawing.Point(353, 146);
        this.spinEditBeachSmoothSize.Name = "spinEditBeachSmoothSize";
        this.spinEditBeachSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditBeachSmoothSize.Size = new System.Drawing.Size(79, 20);
        this.spinEditBeachSmoothSize.TabIndex = 14;
        this.spinEditBeachSmoothSize.ValueChanged += new EventHandler(this.spinEditBeachSmoothSize_ValueChanged);
        this.spinEditBeachSmoothSize.HelpRequested += new HelpEventHandler(this.spinEditBeachSmoothSize_HelpRequested_1);
        // 
        // trackBarControlBeachSmoothSize
        // 
        this.trackBarControlBeachSmoothSize.EditValue = null;
        this.trackBarControlBeachSmoothSize.Location = new System.Drawing.Point(103, 146);
        this.trackBarControlBeachSmoothSize.Name = "trackBarControlBeachSmoothSize";
        this.trackBarControlBeachSmoothSize.Properties.AutoSize = false;
        this.trackBarControlBeachSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBeachSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlBeachSmoothSize.Size = new System.Drawing.Size(244, 23);
        this.trackBarControlBeachSmoothSize.TabIndex = 13;
        this.trackBarControlBeachSmoothSize.ValueChanged += new EventHandler(this.trackBarControlBeachSmoothSize_ValueChanged);
        this.trackBarControlBeachSmoothSize.HelpRequested += new HelpEventHandler(this.trackBarControlBeachSmoothSize_HelpRequested_1);
        // 
        // labelControlBeachSmoothSize
        // 
        this.labelControlBeachSmoothSize.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBeachSmoothSize.Location = new System.Drawing.Point(11, 148);
        this.labelControlBeachSmoothSize.Name = "labelControlBeachSmoothSize";
        this.labelControlBeachSmoothSize.Size = new System.Drawing.Size(89, 15);
        this.labelControlBeachSmoothSize.TabIndex = 12;
        this.labelControlBeachSmoothSize.Text = "Smooth size:";
        // 
        // spinEditBeachBottom
        // 
        this.spinEditBeachBottom.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBeachBottom.Location = new System.Drawing.Point(353, 59);
        this.spinEditBeachBottom.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.spinEditBeachBottom.Name = "spinEditBeachBottom";
        this.spinEditBeachBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditBeachBottom.Size = new System.Drawing.Size(79, 20);
        this.spinEditBeachBottom.TabIndex = 5;
        this.spinEditBeachBottom.ValueChanged += new EventHandler(this.spinEditBeachBottom_ValueChanged);
        this.spinEditBeachBottom.HelpRequested += new HelpEventHandler(this.spinEditBeachBottom_HelpRequested);
        // 
        // trackBarControlBeachBottom
        // 
        this.trackBarControlBeachBottom.EditValue = null;
        this.trackBarControlBeachBottom.Location = new System.Drawing.Point(103, 59);
        this.trackBarControlBeachBottom.Name = "trackBarControlBeachBottom";
        this.trackBarControlBeachBottom.Properties.AutoSize = false;
        this.trackBarControlBeachBottom.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBeachBottom.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlBeachBottom.Size = new System.Drawing.Size(244, 23);
        this.trackBarControlBeachBottom.TabIndex = 4;
        this.trackBarControlBeachBottom.ValueChanged += new EventHandler(this.trackBarControlBeachBottom_ValueChanged);
        this.trackBarControlBeachBottom.HelpRequested += new HelpEventHandler(this.trackBarControlBeachBottom_HelpRequested);
        // 
        // spinEditBeachTop
        // 
        this.spinEditBeachTop.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBeachTop.Location = new System.Drawing.Point(353, 30);
        this.spinEditBeachTop.Name = "spinEditBeachTop";
        this.spinEditBeachTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditBeachTop.Size = new System.Drawing.Size(79, 20);
        this.spinEditBeachTop.TabIndex = 2;
        this.spinEditBeachTop.ValueChanged += new EventHandler(this.spinEditBeachTop_ValueChanged);
        this.spinEditBeachTop.HelpRequested += new HelpEventHandler(this.spinEditBeachTop_HelpRequested);
        // 
        // trackBarControlBeachTop
        // 
        this.trackBarControlBeachTop.EditValue = null;
        this.trackBarControlBeachTop.Location = new System.Drawing.Point(103, 30);
        this.trackBarControlBeachTop.Name = "trackBarControlBeachTop";
        this.trackBarControlBeachTop.Properties.AutoSize = false;
        this.trackBarControlBeachTop.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBeachTop.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlBeachTop.Size = new System.Drawing.Size(244, 23);
        this.trackBarControlBeachTop.TabIndex = 1;
        this.trackBarControlBeachTop.ValueChanged += new EventHandler(this.trackBarControlBeachTop_ValueChanged);
        this.trackBarControlBeachTop.HelpRequested += new HelpEventHandler(this.trackBarControlBeachTop_HelpRequested);
        // 
        // spinEditBeachSmoothStrength
        // 
        this.spinEditBeachSmoothStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBeachSmoothStrength.Location = new System.Drawing.Point(353, 175);
        this.spinEditBeachSmoothStrength.Name = "spinEditBeachSmoothStrength";
        this.spinEditBeachSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditBeachSmoothStrength.Size = new System.Drawing.Size(79, 20);
        this.spinEditBeachSmoothStrength.TabIndex = 17;
        this.spinEditBeachSmoothStrength.ValueChanged += new EventHandler(this.spinEditBeachSmoothStrength_ValueChanged);
        this.spinEditBeachSmoothStrength.HelpRequested += new HelpEventHandler(this.spinEditBeachSmoothStrength_HelpRequested);
        // 
        // trackBarControlBeachSmoothStrength
        // 
        this.trackBarControlBeachSmoothStrength.EditValue = null;
        this.trackBarControlBeachSmoothStrength.Location = new System.Drawing.Point(103, 175);
        this.trackBarControlBeachSmoothStrength.Name = "trackBarControlBeachSmoothStrength";
        this.trackBarControlBeachSmoothStrength.Properties.AutoSize = false;
        this.trackBarControlBeachSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBeachSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.trackBarControlBeachSmoothStrength.Size = new System.Drawing.Size(244, 23);
        this.trackBarControlBeachSmoothStrength.TabIndex = 16;
        this.trackBarControlBeachSmoothStrength.ValueChanged += new EventHandler(this.trackBarControlBeachSmoothStrength_ValueChanged);
        this.trackBarControlBeachSmoothStrength.HelpRequested += new HelpEventHandler(this.trackBarControlBeachSmoothStrength_HelpRequested);
        // 
        // labelControlBeachSmoothStrength
        // 
        this.labelControlBeachSmoothStrength.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBeachSmoothStrength.Location = new System.Drawing.Point(11, 177);
        this.labelControlBeachSmoothStrength.Name = "labelControlBeachSmoothStrength";
        this.labelControlBeachSmoothStrength.Size = new System.Drawing.Size(89, 15);
        this.labelControlBeachSmoothStrength.TabIndex = 15;
        this.labelControlBeachSmoothStrength.Text = "Smooth strength:";
        // 
        // comboBoxEditFileFormat
        // 
        this.comboBoxEditFileFormat.Location = new System.Drawing.Point(106, 56);
        this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
        this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditFileFormat.Size = new System.Drawing.Size(164, 20);
        this.comboBoxEditFileFormat.TabIndex = 2;
        this.comboBoxEditFileFormat.SelectedIndexChanged += new EventHandler(this.comboBoxEditFileFormat_SelectedIndexChanged);
        this.comboBoxEditFileFormat.HelpRequested += new HelpEventHandler(this.comboBoxEditFileFormat_HelpRequested);
        // 
        // buttonEditFilespec
        // 
        this.buttonEditFilespec.Location = new System.Drawing.Point(106, 82);
        this.buttonEditFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.buttonEditFilespec.Name = "buttonEditFilespec";
        this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.buttonEditFilespec.Size = new System.Drawing.Size(326, 20);
        this.buttonEditFilespec.TabIndex = 4;
        this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
        this.buttonEditFilespec.HelpRequested += new HelpEventHandler(this.buttonEditFilespec_HelpRequested);
        // 
        // labelControlFileFormat
        // 
        this.labelControlFileFormat.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlFileFormat.Location = new System.Drawing.Point(11, 58);
        this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
        this.labelControlFileFormat.Name = "labelControlFileFormat";
        this.labelControlFileFormat.Size = new System.Drawing.Size(89, 15);
        this.labelControlFileFormat.TabIndex = 1;
        this.labelControlFileFormat.Text = "Format:";
        // 
        // labelControlFileName
        // 
        this.labelControlFileName.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlFileName.Location = new System.Drawing.Point(11, 84);
        this.labelControlFileName.Name = "labelControlFileName";
        this.labelControlFileName.Size = new System.Drawing.Size(89, 15);
        this.labelControlFileName.TabIndex = 3;
        this.labelControlFileName.Text = "File name:";
        // 
        // xucPreviewOpenGLMain
        // 
        this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
        this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
        this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
        this.xucPreviewOpenGLMain.TabIndex = 7;
        // 
        // groupControlProperties
        // 
        this.groupControlProperties.Controls.Add(this.labelControlBeachBottom);
        this.groupControlProperties.Controls.Add(this.labelControlBeachOffset);
        this.groupControlProperties.Controls.Add(this.labelControlBeachFeather);
        this.groupControlProperties.Controls.Add(this.labelControlBeachTop);
        this.groupControlProperties.Controls.Add(this.trackBarControlBeachFeather);
        this.groupControlProperties.Controls.Add(this.spinEditBeachSmoothStrength);
        this.groupControlProperties.Controls.Add(this.trackBarControlBeachOffset);
        this.groupControlProperties.Controls.Add(this.trackBarControlBeachSmoothStrength);
        this.groupControlProperties.Controls.Add(this.spinEditBeachFeather);
        this.groupControlProperties.Controls.Add(this.labelControlBeachSmoothStrength);
        this.groupControlProperties.Controls.Add(this.spinEditBeachOffset);
        this.groupControlProperties.Controls.Add(this.labelControlBeachSmoothSize);
        this.groupControlProperties.Controls.Add(this.trackBarControlBeachSmoothSize);
        this.groupControlProperties.Controls.Add(this.spinEditBeachTop);
        this.groupControlProperties.Controls.Add(this.spinEditBeachBottom);
        this.groupControlProperties.Controls.Add(this.trackBarControlBeachTop);
        this.groupControlProperties.Controls.Add(this.spinEditBeachSmoothSize);
        this.groupControlProperties.Controls.Add(this.trackBarControlBeachBottom);
        this.groupControlProperties.Location = new System.Drawing.Point(820, 18);
        this.groupControlProperties.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.groupControlProperties.Name = "groupControlProperties";
        this.groupControlProperties.Size = new System.Drawing.Size(443, 207);
        this.groupControlProperties.TabIndex = 8;
        this.groupControlProperties.Text = "Properties";
        // 
        // groupControlFileOutput
        // 
        this.groupControlFileOutput.Controls.Add(this.checkEditFileSave);
        this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
        this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
        this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
        this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
        this.groupControlFileOutput.Location = new System.Drawing.Point(820, 231);
        this.groupControlFileOutput.Name = "groupControlFileOutput";
        this.groupControlFileOutput.Size = new System.Drawing.Size(443, 115);
        this.groupControlFileOutput.TabIndex = 9;
        this.groupControlFileOutput.Text = "File Output";
        // 
        // checkEditFileSave
        // 
        this.checkEditFileSave.Location = new System.Drawing.Point(11, 29);
        this.checkEditFileSave.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
        this.checkEditFileSave.Name = "checkEditFileSave";
        this.checkEditFileSave.Properties.Caption = "Save the mask to disk";
        this.checkEditFileSave.Size = new System.Drawing.Size(135, 20);
        this.checkEditFileSave.TabIndex = 0;
        this.checkEditFileSave.HelpRequested += new HelpEventHandler(this.checkEditFileSave_HelpRequested);
        // 
        // xformModifierBeach
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1378, 868);
        this.Controls.Add(this.groupControlFileOutput);
        this.Controls.Add(this.groupControlProperties);
        this.Controls.Add(this.labelControlNotePreviewType);
        this.Controls.Add(this.simpleButtonDefault);
        this.Controls.Add(this.simpleButtonReset);
        this.Controls.Add(this.simpleButtonPaste);
        this.Controls.Add(this.simpleButtonCopy);
        this.Controls.Add(this.progressBarControlBuild);
        this.Controls.Add(this.simpleButtonCancel);
        this.Controls.Add(this.simpleButtonOK);
        this.Controls.Add(this.xucPreviewOpenGLMain);
        this.Name = "xformModifierBeach";
        this.Text = "Beach";
        this.FormClosing += new FormClosingEventHandler(this.xformModifierBeach_FormClosing);
        this.FormClosed += new FormClosedEventHandler(this.xformModifierBeach_FormClosed);
        this.Load += new EventHandler(this.xformModifierBeach_Load);
        this.Shown += new EventHandler(this.xformModifierBeach_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFeather.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachFeather)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachOffset.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachOffset)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachFeather.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachOffset.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachSmoothSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothSize.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothSize)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachBottom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachBottom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachBottom)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachTop.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachTop.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachTop)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditBeachSmoothStrength.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothStrength.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBeachSmoothStrength)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlProperties)).EndInit();
        this.groupControlProperties.ResumeLayout(false);
        this.groupControlProperties.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
        this.groupControlFileOutput.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    //-------------------------------------------------------------------------
} // class
} // namespace
