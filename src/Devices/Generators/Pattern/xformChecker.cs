/*
 * Shows a modal editor for a checker-pattern generator device, with a live preview of its effect
 * on the device's datamap. The caller's device is copied into a local working device when the form
 * loads. Paired track bars and spin editors write into that local copy, and each change can start
 * a background preview build. The local copy is written back to the caller's device only when OK
 * is pressed. One flag suppresses event feedback while controls are updated from code. Two more
 * flags make sure only one build runs at a time and fold extra requests made during a build into a
 * single rerun.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Devices.Generators;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Pattern;
internal class xformChecker : XtraForm
{
    /// <summary>
    /// The caller's device, supplied through dlgCheckerDevice. It is read on load and on Reset, and
    /// it is written only by the OK button.
    /// </summary>
    private CheckerDevice m_cCheckerDeviceSource;
    
    /// <summary>
    /// While true, every ValueChanged handler returns at once. This keeps code-driven control
    /// updates from echoing back into the device or starting a preview.
    /// </summary>
    private bool m_nDoBlockEvents;
    /// <summary>
    /// Working copy that the controls edit and that the background build executes, so the caller's
    /// device stays untouched until OK.
    /// </summary>
    private readonly CheckerDevice m_cCheckerDeviceLocal = new();
    private readonly BackgroundWorker m_backgroundWorker = new();
    /// <summary>
    /// True from the moment a build starts until RunWorkerCompleted finishes. It blocks a second
    /// RunWorkerAsync call and also stops the form from closing.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;
    /// <summary>
    /// Set when a preview is requested during a build. However many requests arrive, they cause
    /// only one rerun after the current build completes.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.LabelControl labelControlCheckerCountX;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlCheckerCountX;
    private DevExpress.XtraEditors.SpinEdit spinEditCheckerCountX;
    private DevExpress.XtraEditors.LabelControl labelControlCheckerCountY;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlCheckerCountY;
    private DevExpress.XtraEditors.SpinEdit spinEditCheckerCountY;
    private DevExpress.XtraEditors.LabelControl labelControlColor1;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlColor1;
    private DevExpress.XtraEditors.SpinEdit spinEditColor1;
    private DevExpress.XtraEditors.LabelControl labelControlColor2;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlColor2;
    private DevExpress.XtraEditors.SpinEdit spinEditColor2;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

    public xformChecker()
    {
        InitializeComponent();
        InitializeFormContent();
    }
    /// <summary>
    /// Sets up dialog behaviour, control ranges and the worker. Checker counts are limited to 1–100
    /// and colours to 0–100. Events stay blocked while this runs so that the range changes start no
    /// previews.
    /// </summary>
    private void InitializeFormContent()
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        XtraFormx.SetKeyPreview(this);

        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        
        TrackBarControlx.MinimumMaximum(trackBarControlCheckerCountX, 1, 100);
        TrackBarControlx.LargeChange(trackBarControlCheckerCountX);
        TrackBarControlx.TickFrequency(trackBarControlCheckerCountX);
        
        SpinEditx.MinimumMaximum(spinEditCheckerCountX, 1M, 100M);
        SpinEditx.FiringModeDelay(spinEditCheckerCountX);
        SpinEditx.MaskNumericDecimal(spinEditCheckerCountX);
        
        TrackBarControlx.MinimumMaximum(trackBarControlCheckerCountY, 1, 100);
        TrackBarControlx.LargeChange(trackBarControlCheckerCountY);
        TrackBarControlx.TickFrequency(trackBarControlCheckerCountY);

        SpinEditx.MinimumMaximum(spinEditCheckerCountY, 1M, 100M);
        SpinEditx.FiringModeDelay(spinEditCheckerCountY);
        SpinEditx.MaskNumericDecimal(spinEditCheckerCountY);

        TrackBarControlx.MinimumMaximum(trackBarControlColor1, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlColor1);        
        TrackBarControlx.TickFrequency(trackBarControlColor1);

        SpinEditx.MinimumMaximum(spinEditColor1, 0M, 100M);
        SpinEditx.FiringModeDelay(spinEditColor1);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditColor1);
        
        TrackBarControlx.MinimumMaximum(trackBarControlColor2, 0, 100);
        TrackBarControlx.LargeChange(trackBarControlColor2);        
        TrackBarControlx.TickFrequency(trackBarControlColor2);

        SpinEditx.MinimumMaximum(spinEditColor2, 0M, 100M);
        SpinEditx.FiringModeDelay(spinEditColor2);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditColor2);


        m_nIsBackgroundWorkerBusy = false;
        m_nIsBackgroundWorkerRunPending = false;
        
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        // Progress reporting is turned on so that CheckerDevice.Execute can drive
        // progressBarControlBuild. Cancellation is off, so a build always runs to the end.
        m_backgroundWorker.WorkerReportsProgress = true;
        m_backgroundWorker.WorkerSupportsCancellation = false;

        m_nDoBlockEvents= false;
    }
    #region Public Properties
    
    /// <summary>
    /// Write-only. It must be set before the form loads, because Load closes the form when it is
    /// still null.
    /// </summary>
    public CheckerDevice dlgCheckerDevice
    {
        set { m_cCheckerDeviceSource = value; }
    }

    #endregion Public Properties



    #region Event Handling   
    /// <summary>
    /// Leaves the dialog if there is no device or its datamap is null or empty. Otherwise it binds
    /// the preview panel to the source datamap, copies the source into the local device and pushes
    /// those values into the controls. Events stay blocked for the whole load, so the initial
    /// control values do not start a preview.
    /// </summary>
    private void xformChecker_Load(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        
        if (m_cCheckerDeviceSource == null)
        {
            Close();
            return;
        }
        
        if (Datamap.IsNullOrEmpty(m_cCheckerDeviceSource.Datamap))
        {
            Close();
            return;
        }
        
        xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cCheckerDeviceSource.Datamap);
        xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);//no normalize
        xucPreviewBitmapMain.SetPopsCaption(m_cCheckerDeviceSource.SIMDCount, m_cCheckerDeviceSource.ThreadCount);
        ResetForm();
        SetControlsToProperties();
        
        m_nDoBlockEvents= false;
    }
    private void xformChecker_Shown(object sender, EventArgs e)
    {
        xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        Cursor.Current = Cursors.Default;
    }
    /// <summary>
    /// Closing is refused while a build runs, so the worker and preview panel are not torn down
    /// mid-build. OK, Cancel and the close box are disabled during builds as well.
    /// </summary>
    private void xformChecker_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (m_nIsBackgroundWorkerBusy == true)
        {
            e.Cancel = true;
        }
    }
    private void xformChecker_FormClosed(object sender, FormClosedEventArgs e)
    {
        m_backgroundWorker?.Dispose();
    }
    /// <summary>
    /// F5 starts a build the same way as the Preview button does, whether or not real-time preview
    /// is on.
    /// </summary>
    private void xformChecker_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F5)
        {
            DrawPreview();
            e.Handled= true;
        }
    }
    /// <summary>
    /// Copy is called on the receiving device with the device to read from, both here and in
    /// ResetForm. Here the local edits are committed to the caller's device.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        m_cCheckerDeviceSource.Copy(m_cCheckerDeviceLocal);
        DialogResult = DialogResult.OK;
        Close();
    }
    private void simpleButtonPreview_Click(object sender, EventArgs e)
    {
        DrawPreview();
    }
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cCheckerDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }
    /// <summary>
    /// Replaces the local settings with clipboard content and refreshes the controls. Events are
    /// blocked during the refresh, so pasting starts no preview by itself.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cCheckerDeviceLocal.FromClipboard();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }
    /// <summary>
    /// Throws away local edits by copying the caller's device again.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cCheckerDeviceLocal.Default();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }
    /// <summary>
    /// Keeps the paired spin editor in step and updates the device. Setting the flag first makes
    /// the spin editor's own ValueChanged return early. For example, dragging to 7 sets the spin
    /// value to 7, and its handler exits. CountX becomes 7 and a real-time preview may start.
    /// </summary>
    private void trackBarControlCheckerCountX_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        spinEditCheckerCountX.Value = trackBarControlCheckerCountX.Value;
        m_cCheckerDeviceLocal.CountX = trackBarControlCheckerCountX.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    private void spinEditCheckerCountX_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        // The decimal spin value is truncated to int for the track bar and CountX. With the 1–100
        // range and numeric mask the value should already be whole.
        trackBarControlCheckerCountX.Value = (int)spinEditCheckerCountX.Value;
        m_cCheckerDeviceLocal.CountX = (int)spinEditCheckerCountX.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    private void trackBarControlCheckerCountY_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        spinEditCheckerCountY.Value = trackBarControlCheckerCountY.Value;
        m_cCheckerDeviceLocal.CountY = trackBarControlCheckerCountY.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    private void spinEditCheckerCountY_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        trackBarControlCheckerCountY.Value = (int)spinEditCheckerCountY.Value;
        m_cCheckerDeviceLocal.CountY = (int)spinEditCheckerCountY.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    private void trackBarControlColor1_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        spinEditColor1.Value = trackBarControlColor1.Value;
        m_cCheckerDeviceLocal.Color1 = trackBarControlColor1.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    /// <summary>
    /// The track bar gets a truncated whole number, but the device keeps the fractional value. For
    /// example, 37.5 sets the track bar to 37 and Color1 to 37.5f.
    /// </summary>
    private void spinEditColor1_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        trackBarControlColor1.Value = (int)spinEditColor1.Value;
        m_cCheckerDeviceLocal.Color1 = (float)spinEditColor1.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    private void trackBarControlColor2_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        spinEditColor2.Value = trackBarControlColor2.Value;
        m_cCheckerDeviceLocal.Color2 = trackBarControlColor2.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    private void spinEditColor2_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents == true) return;
        m_nDoBlockEvents= true;
        trackBarControlColor2.Value = (int)spinEditColor2.Value;
        m_cCheckerDeviceLocal.Color2 = (float)spinEditColor2.Value;
        RealtimePreview();
        m_nDoBlockEvents= false;
    }
    /// <summary>
    /// Each HelpRequested handler shows a resource string as a popup at the mouse position. The
    /// colour and count controls reuse strings from the brick pattern form.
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
    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }
    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }
    private void trackBarControlCheckerCountX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlCheckerCountX, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountX, Cursor.Position);
    }
    private void spinEditCheckerCountX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditCheckerCountX, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountX, Cursor.Position);
    }
    private void trackBarControlCheckerCountY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlCheckerCountY, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountY, Cursor.Position);
    }
    private void spinEditCheckerCountY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditCheckerCountY, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountY, Cursor.Position);
    }
    private void trackBarControlColor1_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlColor1, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickColor, Cursor.Position);
    }
    private void spinEditColor1_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditColor1, Resources.zFormGeneratorPatternBrick_ContextHelp_BrickColor, Cursor.Position);
    }
    private void trackBarControlColor2_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(trackBarControlColor2, Resources.zFormGeneratorPatternBrick_ContextHelp_LineColor, Cursor.Position);
    }
    private void spinEditColor2_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditColor2, Resources.zFormGeneratorPatternBrick_ContextHelp_LineColor, Cursor.Position);
    }
    #endregion Event Handling   
    
    
    
    #region Private
    private void ResetForm()
    {
        m_cCheckerDeviceLocal.Copy(m_cCheckerDeviceSource);
    }
    /// <summary>
    /// Copies device values into both controls of each pair. Callers set m_nDoBlockEvents first,
    /// because each assignment raises ValueChanged. Colours use the same int truncation for the
    /// track bar as the spin handlers.
    /// </summary>
    private void SetControlsToProperties()
    {
        trackBarControlCheckerCountX.Value = m_cCheckerDeviceLocal.CountX;
        spinEditCheckerCountX.Value = m_cCheckerDeviceLocal.CountX;
        
        trackBarControlCheckerCountY.Value = m_cCheckerDeviceLocal.CountY;
        spinEditCheckerCountY.Value = m_cCheckerDeviceLocal.CountY;
        
        trackBarControlColor1.Value = (int)m_cCheckerDeviceLocal.Color1;
        spinEditColor1.Value = (decimal)m_cCheckerDeviceLocal.Color1;
        
        trackBarControlColor2.Value = (int)m_cCheckerDeviceLocal.Color2;
        spinEditColor2.Value = (decimal)m_cCheckerDeviceLocal.Color2;
    }
    /// <summary>
    /// Builds on every edit only when the preview control's real-time mode is on. Otherwise the
    /// user has to press Preview or F5.
    /// </summary>
    private void RealtimePreview()
    {
        if (xucPreviewBitmapMain.IsRealTimePreview == true)
        {
            DrawPreview();
        }
    }    
    /// <summary>
    /// Starts a build unless one is running. If one is running, it records a single pending request
    /// instead. The dialog buttons and close box are disabled until RunWorkerCompleted, and the
    /// busy flag is set before RunWorkerAsync, so a second call on the UI thread goes to the
    /// pending branch.
    /// </summary>
    private void DrawPreview()
    {
        if (m_nIsBackgroundWorkerBusy == false)
        {
            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;
            FormCloseButton.Enable(this, false);
            xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            m_nIsBackgroundWorkerRunPending= true;
        }
    }
    /// <summary>
    /// Runs on the worker thread. It resets the modified datamap from the source, then applies the
    /// local device to it, reporting progress through the worker. The panel is drawn whether or not
    /// the copy worked. The result is always true, so only an exception counts as failure.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
        {
            // Execute gets the worker itself so that it can call ReportProgress. That arrives in
            // backgroundWorker_ProgressChanged on the UI thread.
            m_cCheckerDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
        }
        xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
        e.Result = true;
    }
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        progressBarControlBuild.Position = e.ProgressPercentage;
    }
    /// <summary>
    /// Runs on the UI thread after every build, including failed ones. Because the error is checked
    /// first, e.Result is never read when DoWork threw. The panel is refreshed only after success,
    /// but the time caption, buttons, progress bar and busy flag are always restored.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error == null && (bool)e.Result == true)
        {
            xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
        }
        int nTime= m_cCheckerDeviceLocal.ExecuteTime;
        xucPreviewBitmapMain.SetTimeToBuildCaption(nTime);
        simpleButtonOK.Enabled = true;
        simpleButtonCancel.Enabled = true;
        FormCloseButton.Enable(this, true);
        progressBarControlBuild.Position = 0;
        // The busy flag is cleared before the pending check, so the DrawPreview call below really
        // starts a new build instead of recording another pending request.
        m_nIsBackgroundWorkerBusy = false;
        // One rerun picks up whatever settings the user changed while the last build was running.
        if (m_nIsBackgroundWorkerRunPending == true)
        {
            m_nIsBackgroundWorkerRunPending = false;
            DrawPreview();
        }
    }
    #endregion Private    

    #region dispose
    /// <summary>
    /// Only the designer container is disposed here. The background worker is disposed in
    /// FormClosed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }
    
    /// <summary>
    /// Creates the controls, lays them out and connects every event handler used by this form,
    /// including Load, Shown, FormClosing, FormClosed and KeyDown. BeginInit and EndInit bracket
    /// the property setup of the editors. The spin editors start at 0 here, and their real ranges
    /// are applied afterwards in InitializeFormContent.
    /// </summary>
    private void InitializeComponent()
    {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlCheckerCountX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlCheckerCountX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditCheckerCountX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCheckerCountY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlCheckerCountY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditCheckerCountY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlColor1 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlColor1 = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditColor1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlColor2 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlColor2 = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditColor2 = new DevExpress.XtraEditors.SpinEdit();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCheckerCountX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCheckerCountY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColor1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColor2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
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
            // labelControlCheckerCountX
            // 
            this.labelControlCheckerCountX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCheckerCountX.Location = new System.Drawing.Point(796, 22);
            this.labelControlCheckerCountX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlCheckerCountX.Name = "labelControlCheckerCountX";
            this.labelControlCheckerCountX.Size = new System.Drawing.Size(69, 15);
            this.labelControlCheckerCountX.TabIndex = 9;
            this.labelControlCheckerCountX.Text = "Checkers X:";
            // 
            // trackBarControlCheckerCountX
            // 
            this.trackBarControlCheckerCountX.EditValue = null;
            this.trackBarControlCheckerCountX.Location = new System.Drawing.Point(871, 18);
            this.trackBarControlCheckerCountX.Name = "trackBarControlCheckerCountX";
            this.trackBarControlCheckerCountX.Properties.AutoSize = false;
            this.trackBarControlCheckerCountX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCheckerCountX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlCheckerCountX.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlCheckerCountX.TabIndex = 10;
            this.trackBarControlCheckerCountX.ValueChanged += new System.EventHandler(this.trackBarControlCheckerCountX_ValueChanged);
            this.trackBarControlCheckerCountX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCheckerCountX_HelpRequested);
            // 
            // spinEditCheckerCountX
            // 
            this.spinEditCheckerCountX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCheckerCountX.Location = new System.Drawing.Point(1140, 20);
            this.spinEditCheckerCountX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.spinEditCheckerCountX.Name = "spinEditCheckerCountX";
            this.spinEditCheckerCountX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCheckerCountX.Size = new System.Drawing.Size(100, 20);
            this.spinEditCheckerCountX.TabIndex = 11;
            this.spinEditCheckerCountX.ValueChanged += new System.EventHandler(this.spinEditCheckerCountX_ValueChanged);
            this.spinEditCheckerCountX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCheckerCountX_HelpRequested);
            // 
            // labelControlCheckerCountY
            // 
            this.labelControlCheckerCountY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlCheckerCountY.Location = new System.Drawing.Point(796, 51);
            this.labelControlCheckerCountY.Name = "labelControlCheckerCountY";
            this.labelControlCheckerCountY.Size = new System.Drawing.Size(69, 15);
            this.labelControlCheckerCountY.TabIndex = 12;
            this.labelControlCheckerCountY.Text = "Checkers Y:";
            // 
            // trackBarControlCheckerCountY
            // 
            this.trackBarControlCheckerCountY.EditValue = null;
            this.trackBarControlCheckerCountY.Location = new System.Drawing.Point(871, 47);
            this.trackBarControlCheckerCountY.Name = "trackBarControlCheckerCountY";
            this.trackBarControlCheckerCountY.Properties.AutoSize = false;
            this.trackBarControlCheckerCountY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCheckerCountY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlCheckerCountY.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlCheckerCountY.TabIndex = 13;
            this.trackBarControlCheckerCountY.ValueChanged += new System.EventHandler(this.trackBarControlCheckerCountY_ValueChanged);
            this.trackBarControlCheckerCountY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCheckerCountY_HelpRequested);
            // 
            // spinEditCheckerCountY
            // 
            this.spinEditCheckerCountY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCheckerCountY.Location = new System.Drawing.Point(1140, 49);
            this.spinEditCheckerCountY.Name = "spinEditCheckerCountY";
            this.spinEditCheckerCountY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCheckerCountY.Size = new System.Drawing.Size(100, 20);
            this.spinEditCheckerCountY.TabIndex = 14;
            this.spinEditCheckerCountY.ValueChanged += new System.EventHandler(this.spinEditCheckerCountY_ValueChanged);
            this.spinEditCheckerCountY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCheckerCountY_HelpRequested);
            // 
            // labelControlColor1
            // 
            this.labelControlColor1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlColor1.Location = new System.Drawing.Point(796, 80);
            this.labelControlColor1.Name = "labelControlColor1";
            this.labelControlColor1.Size = new System.Drawing.Size(69, 15);
            this.labelControlColor1.TabIndex = 15;
            this.labelControlColor1.Text = "Color 1:";
            // 
            // trackBarControlColor1
            // 
            this.trackBarControlColor1.EditValue = null;
            this.trackBarControlColor1.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlColor1.Name = "trackBarControlColor1";
            this.trackBarControlColor1.Properties.AutoSize = false;
            this.trackBarControlColor1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlColor1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlColor1.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlColor1.TabIndex = 16;
            this.trackBarControlColor1.ValueChanged += new System.EventHandler(this.trackBarControlColor1_ValueChanged);
            this.trackBarControlColor1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlColor1_HelpRequested);
            // 
            // spinEditColor1
            // 
            this.spinEditColor1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditColor1.Location = new System.Drawing.Point(1140, 78);
            this.spinEditColor1.Name = "spinEditColor1";
            this.spinEditColor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditColor1.Size = new System.Drawing.Size(100, 20);
            this.spinEditColor1.TabIndex = 17;
            this.spinEditColor1.ValueChanged += new System.EventHandler(this.spinEditColor1_ValueChanged);
            this.spinEditColor1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditColor1_HelpRequested);
            // 
            // labelControlColor2
            // 
            this.labelControlColor2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlColor2.Location = new System.Drawing.Point(796, 109);
            this.labelControlColor2.Name = "labelControlColor2";
            this.labelControlColor2.Size = new System.Drawing.Size(69, 15);
            this.labelControlColor2.TabIndex = 18;
            this.labelControlColor2.Text = "Color 2:";
            // 
            // trackBarControlColor2
            // 
            this.trackBarControlColor2.EditValue = null;
            this.trackBarControlColor2.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlColor2.Name = "trackBarControlColor2";
            this.trackBarControlColor2.Properties.AutoSize = false;
            this.trackBarControlColor2.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlColor2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlColor2.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlColor2.TabIndex = 19;
            this.trackBarControlColor2.ValueChanged += new System.EventHandler(this.trackBarControlColor2_ValueChanged);
            this.trackBarControlColor2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlColor2_HelpRequested);
            // 
            // spinEditColor2
            // 
            this.spinEditColor2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditColor2.Location = new System.Drawing.Point(1140, 107);
            this.spinEditColor2.Name = "spinEditColor2";
            this.spinEditColor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditColor2.Size = new System.Drawing.Size(100, 20);
            this.spinEditColor2.TabIndex = 20;
            this.spinEditColor2.ValueChanged += new System.EventHandler(this.spinEditColor2_ValueChanged);
            this.spinEditColor2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditColor2_HelpRequested);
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
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 2;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 5;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 4;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 265);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 7;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 236);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 6;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // xucPreviewBitmapMain
            // 
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 8;
            // 
            // xformChecker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.spinEditColor2);
            this.Controls.Add(this.trackBarControlColor2);
            this.Controls.Add(this.labelControlColor2);
            this.Controls.Add(this.spinEditColor1);
            this.Controls.Add(this.trackBarControlColor1);
            this.Controls.Add(this.labelControlColor1);
            this.Controls.Add(this.spinEditCheckerCountY);
            this.Controls.Add(this.trackBarControlCheckerCountY);
            this.Controls.Add(this.labelControlCheckerCountY);
            this.Controls.Add(this.spinEditCheckerCountX);
            this.Controls.Add(this.trackBarControlCheckerCountX);
            this.Controls.Add(this.labelControlCheckerCountX);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformChecker";
            this.Text = "Pattern Checkers";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformChecker_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformChecker_FormClosed);
            this.Load += new System.EventHandler(this.xformChecker_Load);
            this.Shown += new System.EventHandler(this.xformChecker_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformChecker_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCheckerCountX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCheckerCountY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCheckerCountY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColor1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlColor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditColor2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    
    #endregion    
}
