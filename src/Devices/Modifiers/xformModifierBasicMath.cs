/*
 * A modal editor for a basic math modifier device: the caller passes in a source device, the form
 * edits a private working copy, and only OK writes that copy back to the source. The math type
 * combo, the value track bar and the value spin edit all update the working copy and ask for a
 * preview rebuild. Each rebuild runs on a BackgroundWorker that copies the original datamap into
 * the modified one and executes the working device on it. When a build ends, the UI thread shows
 * timings, clipping and the new high and low. Requests made during a build are merged into one
 * follow-up run, and OK, Cancel and closing stay disabled until every build has finished.
 */
namespace QUAMERA.HMES.Devices.Modifiers
{
  internal class xformModifierBasicMath : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Working copy that every control edits and the preview executes; the source device is
    /// untouched until OK copies this back.
    /// </summary>
    private QUAMERA.HMES.Devices.Modifiers.BasicMathDevice m_cBasicMathDeviceLocal = new QUAMERA.HMES.Devices.Modifiers.BasicMathDevice();
    /// <summary>
    /// Caller's device, set through dlgBasicMathDevice before the form loads; Load closes the form
    /// if it stays null.
    /// </summary>
    private QUAMERA.HMES.Devices.Modifiers.BasicMathDevice m_cBasicMathDeviceSource = null;
    /// <summary>
    /// Re-entrancy guard: while true, the value-changed handlers return at once, so code that sets
    /// controls doesn't feed back into the device or start extra previews.
    /// </summary>
    private bool m_nDoBlockEvents = false;
    private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl = null;
    /// <summary>
    /// True from the start of a preview build until its completion handler runs; DrawPreview and
    /// FormClosing both read it.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy = false;
    /// <summary>
    /// Set when a preview is requested during a build; however many requests arrive, the completion
    /// handler runs only one more build.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending = false;
    private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
    private System.ComponentModel.IContainer components = null;
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private DevExpress.XtraEditors.LabelControl labelControlBasicMathValue;
    private DevExpress.XtraEditors.LabelControl labelControlBasicMathType;
    private DevExpress.XtraEditors.LabelControl labelControlHighLabel;
    private DevExpress.XtraEditors.LabelControl labelControlHigh;
    private DevExpress.XtraEditors.LabelControl labelControlLowLabel;
    private DevExpress.XtraEditors.LabelControl labelControlLow;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.SpinEdit spinEditBasicMathValue;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlBasicMathValue;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBasicMathType;

    public xformModifierBasicMath()
    {
      this.InitializeComponent();
      this.InitializeFormContent();
    }

    private void InitializeFormContent()
    {
      // Busy cursor stays until Shown sets it back to Default after the first preview starts.
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
      // Keeps the handlers quiet while the combo is filled and index zero is selected below.
      this.m_nDoBlockEvents = true;
      QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
      QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);
      QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);
      DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBasicMathType = this.comboBoxEditBasicMathType;
      object[] eBasicMathTypeList = QUAMERA.HMES.Modifier.BasicMath.EBasicMathTypeList;
      QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditBasicMathType, eBasicMathTypeList);
      QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditBasicMathType);
      QUAMERA.HMES.DevExpressx.ComboBoxEditx.SelectIndexZero(this.comboBoxEditBasicMathType);
      // Track bar and spin edit share the range -100000 to 100000, so a value set on one always
      // fits the other.
      QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(this.trackBarControlBasicMathValue, -100000, 100000);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(this.trackBarControlBasicMathValue);
      QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(this.trackBarControlBasicMathValue);
      QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditBasicMathValue, new Decimal(-100000), new Decimal(100000));
      QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditBasicMathValue);
      QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditBasicMathValue);
      this.m_nIsBackgroundWorkerBusy = false;
      this.m_nIsBackgroundWorkerRunPending = false;
      this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      this.m_backgroundWorker.WorkerReportsProgress = false;
      this.m_backgroundWorker.WorkerSupportsCancellation = false;
      this.m_nDoBlockEvents = false;
    }

    public QUAMERA.HMES.Devices.Modifiers.BasicMathDevice dlgBasicMathDevice
    {
      set
      {
        // Must be set before the form is shown, because Load reads it.
        this.m_cBasicMathDeviceSource = value;
      }
    }

    public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
    {
      set
      {
        this.m_cViewportControl = value;
      }
    }

    private void xformModifierBasicMath_Load(object sender, System.EventArgs e)
    {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
      this.m_nDoBlockEvents = true;
      // The form needs a source device that has a colorset and a non-empty datamap; if any is
      // missing it closes before the preview is set up.
      if (this.m_cBasicMathDeviceSource == null)
      {
        this.Close();
      }
      else
      {
        if (this.m_cBasicMathDeviceSource.Colorset == null)
        {
          this.Close();
        }
        else
        {
          if (QUAMERA.HMES.Datamap.IsNullOrEmpty(this.m_cBasicMathDeviceSource.Datamap))
          {
            this.Close();
          }
          else
          {
            this.xucPreviewOpenGLMain.Initialize(this.m_cBasicMathDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            this.xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            this.xucPreviewOpenGLMain.SetThreadsCaption(this.m_cBasicMathDeviceSource.SIMDCount, this.m_cBasicMathDeviceSource.ThreadCount);
            // Original-and-modified mode gives DoWork a pristine original to copy into the
            // modified datamap on every build.
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, this.m_cBasicMathDeviceSource.Datamap);
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(this.m_cBasicMathDeviceSource.Colorset.Name, this.m_cBasicMathDeviceSource.Colorset.IsAutoRange);
            // Controls are filled from the working copy while events are still blocked, so no
            // handler fires and no preview starts here; the first preview starts in Shown.
            this.ResetForm();
            this.SetControlsToProperties();
            this.m_nDoBlockEvents = false;
          }
        }
      }
    }

    private void xformModifierBasicMath_Shown(object sender, System.EventArgs e)
    {
      // Starts the first build only once the form is visible.
      this.DrawPreview();
      this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }

    private void xformModifierBasicMath_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // While a build runs the close is cancelled, so the worker never finishes against a closed
      // form.
      if (!this.m_nIsBackgroundWorkerBusy)
        return;
      e.Cancel = true;
    }

    private void xformModifierBasicMath_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      this.m_backgroundWorker.Dispose();
    }

    private void simpleButtonOK_Click(object sender, System.EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      // Reads the controls once more so the working copy matches what is shown, then copies it
      // into the caller's device; Cancel skips this and leaves the source unchanged.
      this.GetPropertiesFromControls();
      this.m_cBasicMathDeviceSource.Copy(this.m_cBasicMathDeviceLocal);
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    private void simpleButtonCopy_Click(object sender, System.EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      this.m_cBasicMathDeviceLocal.ToClipboard();
      this.m_nDoBlockEvents = false;
    }

    private void simpleButtonPaste_Click(object sender, System.EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      // Pasted settings replace the working copy, so the controls are set from it and the preview
      // is rebuilt; the guard keeps that control update from starting a second build.
      this.m_cBasicMathDeviceLocal.FromClipboard();
      this.SetControlsToProperties();
      this.DrawPreview();
      this.m_nDoBlockEvents = false;
    }

    private void simpleButtonReset_Click(object sender, System.EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      // Discards every edit by copying the source device back into the working copy.
      this.ResetForm();
      this.SetControlsToProperties();
      this.DrawPreview();
      this.m_nDoBlockEvents = false;
    }

    private void simpleButtonDefault_Click(object sender, System.EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      this.m_cBasicMathDeviceLocal.Default();
      this.SetControlsToProperties();
      this.DrawPreview();
      this.m_nDoBlockEvents = false;
    }

    private void comboBoxEditBasicMathType_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_nDoBlockEvents = true;
      // The selected index is cast straight to the enum, so the order of EBasicMathTypeList must
      // match the enum's numbering.
      this.m_cBasicMathDeviceLocal.BasicMathType = (QUAMERA.HMES.Modifier.BasicMath.EBasicMathType)this.comboBoxEditBasicMathType.SelectedIndex;
      this.DrawPreview();
      this.m_nDoBlockEvents = false;
    }

    private void trackBarControlBasicMathValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_nDoBlockEvents = true;
      this.m_cBasicMathDeviceLocal.BasicMathValue = this.trackBarControlBasicMathValue.Value;
      // Setting the spin edit would raise its ValueChanged; the guard set above makes that handler
      // return, so the two controls don't update each other in a loop.
      this.spinEditBasicMathValue.Value = new Decimal(this.trackBarControlBasicMathValue.Value);
      this.DrawPreview();
      this.m_nDoBlockEvents = false;
    }

    private void spinEditBasicMathValue_ValueChanged(object sender, System.EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_nDoBlockEvents = true;
      this.m_cBasicMathDeviceLocal.BasicMathValue = (float)this.spinEditBasicMathValue.Value;
      // The cast truncates toward zero: a spin value of 12.7 stores 12.7 in the device but puts
      // the slider at 12, and -12.7 puts it at -12.
      this.trackBarControlBasicMathValue.Value = (int)this.spinEditBasicMathValue.Value;
      this.DrawPreview();
      this.m_nDoBlockEvents = false;
    }

    private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, System.Windows.Forms.Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, System.Windows.Forms.Cursor.Position);
    }

    private void trackBarControlBasicMathValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.trackBarControlBasicMathValue, QUAMERA.HMES.Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, System.Windows.Forms.Cursor.Position);
    }

    private void spinEditBasicMathValue_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      System.Windows.Forms.Help.ShowPopup(this.spinEditBasicMathValue, QUAMERA.HMES.Properties.Resources.zFormModifierBiasGainLevel_ContextHelp_Upper, System.Windows.Forms.Cursor.Position);
    }

    private void ResetForm()
    {
      this.m_cBasicMathDeviceLocal.Copy(this.m_cBasicMathDeviceSource);
    }

    private void SetControlsToProperties()
    {
      // Callers set the guard first, because each assignment here raises a change event.
      this.comboBoxEditBasicMathType.SelectedIndex = (int)this.m_cBasicMathDeviceLocal.BasicMathType;
      // The slider only holds integers, so a device value of 3.5 shows as 3 on the slider and 3.5
      // in the spin edit.
      this.trackBarControlBasicMathValue.Value = (int)this.m_cBasicMathDeviceLocal.BasicMathValue;
      this.spinEditBasicMathValue.Value = (Decimal)this.m_cBasicMathDeviceLocal.BasicMathValue;
    }

    private void GetPropertiesFromControls()
    {
      this.m_cBasicMathDeviceLocal.BasicMathType = (QUAMERA.HMES.Modifier.BasicMath.EBasicMathType)this.comboBoxEditBasicMathType.SelectedIndex;
      // The value comes from the spin edit and not the slider, so any fraction is kept.
      this.m_cBasicMathDeviceLocal.BasicMathValue = (float)this.spinEditBasicMathValue.Value;
    }

    private void ShowHighLow()
    {
      // Shows the extremes of the modified datamap left by the last completed build.
      this.labelControlHigh.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High);
      this.labelControlLow.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low);
    }

    private void DrawPreview()
    {
      // With no valid preview panel nothing runs and no pending run is recorded.
      if (!this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
        return;
      if (!this.m_nIsBackgroundWorkerBusy)
      {
        this.m_nIsBackgroundWorkerBusy = true;
        this.simpleButtonOK.Enabled = false;
        this.simpleButtonCancel.Enabled = false;
        // Until the build completes, OK, Cancel and the title-bar close are disabled, on top of
        // the FormClosing check.
        QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, false);
        this.xucPreviewOpenGLMain.SetTimeToBuild(QUAMERA.HMES.Properties.Resources.z_building);
        this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
        this.m_backgroundWorker.RunWorkerAsync();
      }
      else
        this.m_nIsBackgroundWorkerRunPending = true;
    }

    private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      // Holding the panel's access lock keeps the datamap copy and the device execution from
      // overlapping other use of the panel's data.
      if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
      {
        // Starting from a fresh copy of the original applies each build to unmodified data, not to
        // the result of the last build.
        if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
          this.m_cBasicMathDeviceLocal.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
        // Rendering happens after the lock is released; the result tells the completion handler
        // whether there is new data to show.
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
        e.Result = true;
      }
      else
        e.Result = false;
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      // Error is tested first because reading Result on a failed run throws instead of returning a
      // value.
      if (e.Error == null && (bool)e.Result)
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
      int executeTime = this.m_cBasicMathDeviceLocal.ExecuteTime;
      // Estimates the full build time from the last execution time and the sizes of the source
      // datamap and the preview datamap.
      int milliseconds = QUAMERA.HMES.DateTimex.EstimatedMilliseconds(this.m_cBasicMathDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);
      this.xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
      this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(milliseconds);
      this.xucPreviewOpenGLMain.AltitudePanel.IsClipping = this.m_cBasicMathDeviceLocal.IsClipping;
      this.xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
      this.ShowHighLow();
      this.simpleButtonOK.Enabled = true;
      this.simpleButtonCancel.Enabled = true;
      QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, true);
      // Busy is cleared before the pending check so the DrawPreview call below starts a new build
      // instead of just setting the pending flag again.
      this.m_nIsBackgroundWorkerBusy = false;
      if (!this.m_nIsBackgroundWorkerRunPending)
        return;
      this.m_nIsBackgroundWorkerRunPending = false;
      // One follow-up build uses the latest working copy, which covers every change made during
      // the last build; three slider moves during a build give one extra build, not three.
      this.DrawPreview();
    }

    protected override bool SupportAdvancedTitlePainting
    {
      get
      {
        return false;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates the controls, sets their positions and tab order, and wires the
    /// click, help, value-changed and form lifecycle events that the handlers above rely on.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelControlBasicMathValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlBasicMathType = new DevExpress.XtraEditors.LabelControl();
      this.labelControlHighLabel = new DevExpress.XtraEditors.LabelControl();
      this.labelControlHigh = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLowLabel = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLow = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      this.spinEditBasicMathValue = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlBasicMathValue = new DevExpress.XtraEditors.TrackBarControl();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
      this.comboBoxEditBasicMathType = new DevExpress.XtraEditors.ComboBoxEdit();
      this.spinEditBasicMathValue.Properties.BeginInit();
      this.trackBarControlBasicMathValue.BeginInit();
      this.trackBarControlBasicMathValue.Properties.BeginInit();
      this.comboBoxEditBasicMathType.Properties.BeginInit();
      this.SuspendLayout();
      this.labelControlBasicMathValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlBasicMathValue.Location = new System.Drawing.Point(847, 58);
      this.labelControlBasicMathValue.Name = "labelControlBasicMathValue";
      this.labelControlBasicMathValue.Size = new System.Drawing.Size(69, 15);
      this.labelControlBasicMathValue.TabIndex = 10;
      this.labelControlBasicMathValue.Text = "Math value:";
      this.labelControlBasicMathType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlBasicMathType.Location = new System.Drawing.Point(847, 21);
      this.labelControlBasicMathType.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
      this.labelControlBasicMathType.Name = "labelControlBasicMathType";
      this.labelControlBasicMathType.Size = new System.Drawing.Size(69, 15);
      this.labelControlBasicMathType.TabIndex = 7;
      this.labelControlBasicMathType.Text = "Math type:";
      this.labelControlHighLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlHighLabel.Location = new System.Drawing.Point(847, 107);
      this.labelControlHighLabel.Name = "labelControlHighLabel";
      this.labelControlHighLabel.Size = new System.Drawing.Size(69, 15);
      this.labelControlHighLabel.TabIndex = 22;
      this.labelControlHighLabel.Text = "High:";
      this.labelControlHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlHigh.Location = new System.Drawing.Point(922, 107);
      this.labelControlHigh.Name = "labelControlHigh";
      this.labelControlHigh.Size = new System.Drawing.Size(69, 15);
      this.labelControlHigh.TabIndex = 23;
      this.labelControlHigh.Text = "100.00000";
      this.labelControlLowLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlLowLabel.Location = new System.Drawing.Point(847, 128);
      this.labelControlLowLabel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
      this.labelControlLowLabel.Name = "labelControlLowLabel";
      this.labelControlLowLabel.Size = new System.Drawing.Size(69, 15);
      this.labelControlLowLabel.TabIndex = 24;
      this.labelControlLowLabel.Text = "Low:";
      this.labelControlLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlLow.Location = new System.Drawing.Point(922, 128);
      this.labelControlLow.Name = "labelControlLow";
      this.labelControlLow.Size = new System.Drawing.Size(69, 15);
      this.labelControlLow.TabIndex = 25;
      this.labelControlLow.Text = "0.00000";
      this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
      this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
      this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      this.simpleButtonPaste.Name = "simpleButtonPaste";
      this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonPaste.TabIndex = 3;
      this.simpleButtonPaste.Text = "Paste";
      this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
      this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
      this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
      this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      this.simpleButtonCopy.Name = "simpleButtonCopy";
      this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCopy.TabIndex = 2;
      this.simpleButtonCopy.Text = "Copy";
      this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
      this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
      this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
      this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      this.simpleButtonDefault.Name = "simpleButtonDefault";
      this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDefault.TabIndex = 5;
      this.simpleButtonDefault.Text = "Default";
      this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
      this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
      this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
      this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      this.simpleButtonReset.Name = "simpleButtonReset";
      this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonReset.TabIndex = 4;
      this.simpleButtonReset.Text = "Reset";
      this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
      this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
      this.spinEditBasicMathValue.EditValue = new Decimal(new int[4]
      {
        0,
        0,
        0,
        0
      });
      this.spinEditBasicMathValue.Location = new System.Drawing.Point(1162, 56);
      this.spinEditBasicMathValue.Name = "spinEditBasicMathValue";
      this.spinEditBasicMathValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.spinEditBasicMathValue.Size = new System.Drawing.Size(90, 20);
      this.spinEditBasicMathValue.TabIndex = 12;
      this.spinEditBasicMathValue.ValueChanged += new System.EventHandler(this.spinEditBasicMathValue_ValueChanged);
      this.spinEditBasicMathValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBasicMathValue_HelpRequested);
      this.trackBarControlBasicMathValue.EditValue = null;
      this.trackBarControlBasicMathValue.Location = new System.Drawing.Point(916, 55);
      this.trackBarControlBasicMathValue.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
      this.trackBarControlBasicMathValue.Name = "trackBarControlBasicMathValue";
      this.trackBarControlBasicMathValue.Properties.AutoSize = false;
      this.trackBarControlBasicMathValue.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlBasicMathValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlBasicMathValue.Size = new System.Drawing.Size(240, 31);
      this.trackBarControlBasicMathValue.TabIndex = 11;
      this.trackBarControlBasicMathValue.ValueChanged += new System.EventHandler(this.trackBarControlBasicMathValue_ValueChanged);
      this.trackBarControlBasicMathValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBasicMathValue_HelpRequested);
      this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
      this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
      this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
      this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
      this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
      this.xucPreviewOpenGLMain.TabIndex = 6;
      this.comboBoxEditBasicMathType.Location = new System.Drawing.Point(922, 19);
      this.comboBoxEditBasicMathType.Name = "comboBoxEditBasicMathType";
      this.comboBoxEditBasicMathType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.comboBoxEditBasicMathType.Size = new System.Drawing.Size(150, 20);
      this.comboBoxEditBasicMathType.TabIndex = 26;
      this.comboBoxEditBasicMathType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBasicMathType_SelectedIndexChanged);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1378, 868);
      this.Controls.Add(this.comboBoxEditBasicMathType);
      this.Controls.Add(this.trackBarControlBasicMathValue);
      this.Controls.Add(this.spinEditBasicMathValue);
      this.Controls.Add(this.simpleButtonDefault);
      this.Controls.Add(this.simpleButtonReset);
      this.Controls.Add(this.simpleButtonPaste);
      this.Controls.Add(this.simpleButtonCopy);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.Controls.Add(this.labelControlLow);
      this.Controls.Add(this.labelControlLowLabel);
      this.Controls.Add(this.labelControlHigh);
      this.Controls.Add(this.labelControlHighLabel);
      this.Controls.Add(this.labelControlBasicMathValue);
      this.Controls.Add(this.labelControlBasicMathType);
      this.Controls.Add(this.xucPreviewOpenGLMain);
      this.Name = "xformModifierBasicMath";
      this.Text = "Basic Math";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierBasicMath_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierBasicMath_FormClosed);
      this.Load += new System.EventHandler(this.xformModifierBasicMath_Load);
      this.Shown += new System.EventHandler(this.xformModifierBasicMath_Shown);
      this.spinEditBasicMathValue.Properties.EndInit();
      this.trackBarControlBasicMathValue.Properties.EndInit();
      this.trackBarControlBasicMathValue.EndInit();
      this.comboBoxEditBasicMathType.Properties.EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
