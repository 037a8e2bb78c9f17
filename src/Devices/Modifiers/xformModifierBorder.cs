namespace QUAMERA.HMES.Devices.Modifiers;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Size = System.Drawing.Size;

/// <summary>
/// A dialog which allows for changing the border size and blur of a BorderDevice.
/// </summary>
internal class xformModifierBorder : XtraForm
{
    /// <summary>
    /// Local container for copies of the passed in BorderDevice settings. Only if OK is clicked is the information copied to the passed in item.
    /// </summary>
    private BorderDevice m_cBorderDeviceLocal = new();

    /// <summary>
    /// For the preview, this contains a scaled version of the border device.
    /// </summary>
    private BorderDevice m_cBorderDevicePreview = new();

    /// <summary>
    /// Container for device passed in to the form.
    /// </summary>
    private BorderDevice m_cBorderDeviceSource;

    /// <summary>
    /// Background thread worker.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new();

    /// <summary>
    /// Set to true to not respond to any control events.
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// A reference to the viewport control. This is used here to deactivate tool window panels on the other owners window during a preview to avoid a race condition.
    /// </summary>
    private xUCViewportControl m_cViewportControl;

    /// <summary>
    /// Set to true while the worker thread is busy.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy;

    /// <summary>
    /// Set to true when a request to run is made while the background thread is busy. The pending run is then carried out on completion if it has not already been superseded.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerRunPending;

    /// <summary>
    /// Initializes a new instance of the <see cref="xformModifierBorder"/> class.
    /// </summary>
    public xformModifierBorder()
    {
        this.InitializeComponent();
        this.InitializeFormContent();
    }

    /// <summary>
    /// Handles initialization duties that only need to be done once.
    /// </summary>
    private void InitializeFormContent()
    {
        // wait cursor if form takes a bit to load
        Cursor.Current = Cursors.AppStarting;

        // block events while initializing
        this.m_nDoBlockEvents = true;

        // set to dialog fixed form
        this.SetFixedDialogHelpProperties();

        // set form accept and cancel buttons and set the dialog buttons
        this.SetAcceptCancelButtons(this.simpleButtonOK, this.simpleButtonCancel);
        SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

        // set data values
        this.comboBoxEditBorderShape.AddRange(Border.BorderShapeList);

        // disable editing of the combobox
        this.comboBoxEditBorderShape.DisableTextEditor();

        // The blur range is fixed at 0 to 256 here, while the border size range depends on the map
        // and is set in Load.
        this.trackBarControlBlurRadius.MinimumMaximum(0, 256);
        this.trackBarControlBlurRadius.LargeChange();
        this.trackBarControlBlurRadius.TickFrequency();

        this.spinEditBlurRadius.MinimumMaximum(0M, 256M);
        this.spinEditBlurRadius.FiringModeDefault();
        this.spinEditBlurRadius.MaskNumericDecimal();

        // initialize the background worker
        this.m_nIsBackgroundWorkerBusy = false;
        this.m_nIsBackgroundWorkerRunPending = false;
        // Handlers are attached once in the constructor path, because attaching them again would
        // run each callback more than once.
        this.m_backgroundWorker.DoWork += this.backgroundWorker_DoWork;
        this.m_backgroundWorker.RunWorkerCompleted += this.backgroundWorker_RunWorkerCompleted;
        // Progress and cancellation are off. A run always finishes, and later requests are queued
        // through the pending flag instead.
        this.m_backgroundWorker.WorkerReportsProgress = false;
        this.m_backgroundWorker.WorkerSupportsCancellation = false;

        // unblock events after initialization complete
        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Allows for setting the BorderDevice copy operations source BorderDevice.
    /// </summary>
    public BorderDevice dlgBorderDevice
    {
        set
        {
            this.m_cBorderDeviceSource = value;
        }
    }

    /// <summary>
    /// Sets a reference to the viewport control. This is used here to deactivate tool window panels on the other owners window during a preview to avoid a race condition.
    /// </summary>
    public xUCViewportControl dlgEditorViewportControl
    {
        set
        {
            this.m_cViewportControl = value;
        }
    }

    /// <summary>
    /// Event: Handles form on load.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void xformModifierBorder_Load(object sender, EventArgs e)
    {
        // block event handling while the form validates and loads in the properties
        this.m_nDoBlockEvents = true;

        // wait cursor if form takes a bit to load
        Cursor.Current = Cursors.AppStarting;

        // check the source device is valid
        if (this.m_cBorderDeviceSource == null)
        {
            this.Close();
            return;
        }

        // check the colorset is valid
        if (this.m_cBorderDeviceSource.Colorset == null)
        {
            this.Close();
            return;
        }

        // check Datamap is valid
        if (Datamap.IsNullOrEmpty(this.m_cBorderDeviceSource.Datamap))
        {
            this.Close();
            return;
        }

        // set range values
        int smallestDimension = Dimensions.GetSmallerDimension(this.m_cBorderDeviceSource.Datamap.Width, this.m_cBorderDeviceSource.Datamap.Length);
        // A quarter of the smaller side caps the border size, so a 1024 x 512 map allows 0 to 128,
        // and the border size track bar and spin edit get the same range.
        smallestDimension /= 4;

        this.trackBarControlBorderSize.MinimumMaximum(0, smallestDimension);
        this.trackBarControlBorderSize.LargeChange();
        this.trackBarControlBorderSize.TickFrequency();

        this.spinEditBorderSize.MinimumMaximum(0M, smallestDimension);
        this.spinEditBorderSize.FiringModeDefault();
        this.spinEditBorderSize.MaskNumericDecimal();

        // load preview PreviewOpenGL
        this.xucPreviewOpenGLMain.Initialize(this.m_cBorderDeviceSource.Datamap);

        // set the supported view modes
        this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);

        // show altitude legend
        this.xucPreviewOpenGLMain.DoShowAltitudePanel(true);

        // show the source button
        this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);

        // set the threads
        this.xucPreviewOpenGLMain.SetThreadsCaption(this.m_cBorderDeviceSource.SIMDCount, this.m_cBorderDeviceSource.ThreadCount);
        // The panel is initialized with both the original and the modified datamap views, because
        // the worker copies the original into the modified view before applying the border.
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, this.m_cBorderDeviceSource.Datamap);
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(this.m_cBorderDeviceSource.Colorset.Name, this.m_cBorderDeviceSource.Colorset.IsAutoRange);

        // fill control values
        this.ResetForm();
        // Events are still blocked here, so setting the controls does not start previews. The
        // first preview is drawn in Shown instead.
        this.SetControlsToProperties();

        // unblock event handling
        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event: Handles form show.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void xformModifierBorder_Shown(object sender, EventArgs e)
    {
        // The first preview is started in Shown rather than Load, so the form is already visible
        // while the worker runs.
        this.DrawPreview();

        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Handles before the dialog closes for execution but after the dialog appears on returning with OK.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void xformModifierBorder_FormClosing(object sender, FormClosingEventArgs e)
    {
        // prevent close if background worker is busy
        if (this.m_nIsBackgroundWorkerBusy == true)
        {
            // Closing is refused while a preview run is busy, which covers closing from code as
            // well as the disabled buttons. The form can close once RunWorkerCompleted has cleared
            // the flag.
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Handles the dialog close event.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void xformModifierBorder_FormClosed(object sender, FormClosedEventArgs e)
    {
        // The worker is disposed only after the form has closed. FormClosing refuses to close
        // while a run is busy, so no run is in progress at this point.
        this.m_backgroundWorker.Dispose();
    }

    /// <summary>
    /// Handles the OK click.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        // Events stay blocked until the form closes, so no preview is started during the copy.
        this.m_nDoBlockEvents = true;

        // Values are read back from the controls before copying, so the source receives what is
        // shown even if an event update was skipped while events were blocked.
        this.GetPropertiesFromControls();

        // Only OK writes to the caller's device. Cancel and closing the window leave the source
        // untouched.
        this.m_cBorderDeviceSource.Copy(this.m_cBorderDeviceLocal);

        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Handles the copy click.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        this.m_nDoBlockEvents = true;

        this.m_cBorderDeviceLocal.ToClipboard();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Handles the paste click.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        // Events are blocked while the pasted values are pushed into the controls. The single
        // preview below then covers all of them.
        this.m_nDoBlockEvents = true;

        this.m_cBorderDeviceLocal.FromClipboard();

        this.SetControlsToProperties();
        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Handles the reset click.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        // Reset reloads the local settings from the caller's device as they were when they were
        // passed in, and discards any edits.
        this.m_nDoBlockEvents = true;

        this.ResetForm();

        this.SetControlsToProperties();
        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Handles the default click.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        // Default replaces the local settings with the device defaults. The caller's device is
        // still unchanged until OK is clicked.
        this.m_nDoBlockEvents = true;

        this.m_cBorderDeviceLocal.Default();

        this.SetControlsToProperties();
        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event: Handles combo box changing indexes.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void comboBoxEditBorderShape_SelectedIndexChanged(object sender, EventArgs e)
    {
        // exit if events are blocked
        if (this.m_nDoBlockEvents == true)
        {
            return;
        }

        // The selected index is cast straight to the shape enum, so the order of
        // Border.BorderShapeList must match the enum values.
        this.m_cBorderDeviceLocal.BorderShape = (Border.EBorderShape)this.comboBoxEditBorderShape.SelectedIndex;

        this.DrawPreview();
    }

    /// <summary>
    /// Event: Handles trackbar value changing.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void trackBarControlBorderSize_ValueChanged(object sender, EventArgs e)
    {
        // exit if events are blocked
        if (this.m_nDoBlockEvents == true)
        {
            return;
        }

        // Events are blocked while the paired spin edit is set, so its ValueChanged handler does
        // not write back and start a second preview.
        this.m_nDoBlockEvents = true;

        // copy the trackbar value to the spin edit value
        this.m_cBorderDeviceLocal.BorderSize = this.trackBarControlBorderSize.Value;
        this.spinEditBorderSize.Value = this.trackBarControlBorderSize.Value;

        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event: Handles spin edit value changing.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void spinEditBorderSize_ValueChanged(object sender, EventArgs e)
    {
        // exit if events are blocked
        if (this.m_nDoBlockEvents == true)
        {
            return;
        }

        // Events are blocked while the paired track bar is set, so its handler does not echo back
        // the change. The decimal value is truncated to int.
        this.m_nDoBlockEvents = true;

        // copy the spinedit value to the trackbar value
        this.m_cBorderDeviceLocal.BorderSize = (int)this.spinEditBorderSize.Value;
        this.trackBarControlBorderSize.Value = (int)this.spinEditBorderSize.Value;

        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event: Handles trackbar value changing.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void trackBarControlBlurRadius_ValueChanged(object sender, EventArgs e)
    {
        // exit if events are blocked
        if (this.m_nDoBlockEvents == true)
        {
            return;
        }

        // Events are blocked while the paired spin edit is set, so only one preview is requested
        // per change.
        this.m_nDoBlockEvents = true;

        // copy the trackbar value to the spin edit value
        this.m_cBorderDeviceLocal.BlurRadius = this.trackBarControlBlurRadius.Value;
        this.spinEditBlurRadius.Value = this.trackBarControlBlurRadius.Value;

        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event: Handles spin edit value changing.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void spinEditBlurRadius_ValueChanged(object sender, EventArgs e)
    {
        // exit if events are blocked
        if (this.m_nDoBlockEvents == true)
        {
            return;
        }

        // Events are blocked while the paired track bar is set. The blur range is 0 to 256 in both
        // controls, so the value fits either one.
        this.m_nDoBlockEvents = true;

        // copy the spinedit value to the trackbar value
        this.m_cBorderDeviceLocal.BlurRadius = (int)this.spinEditBlurRadius.Value;
        this.trackBarControlBlurRadius.Value = (int)this.spinEditBlurRadius.Value;

        this.DrawPreview();

        this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Event: Help request for the OK button.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the Cancel button.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the Copy button.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the Paste button.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the Reset button.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the Default button.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the border shape combobox.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void comboBoxEditBorderShape_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }

    /// <summary>
    /// Event: Help request for the trackbarcontrol border size trackbar control.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void trackBarControlBorderSize_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlBorderSize, Resources.zFormModifierBorder_ContextHelp_BorderSize, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the spinedit border size value control.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void spinEditBorderSize_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditBorderSize, Resources.zFormModifierBorder_ContextHelp_BorderSize, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the trackbarcontrol blur radius trackbar control.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void trackBarControlBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.trackBarControlBlurRadius, Resources.zFormModifierBorder_ContextHelp_BlurRadius, Cursor.Position);
    }

    /// <summary>
    /// Event: Help request for the spinedit blur radius value control.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="hlpevent">Events being passed.</param>
    private void spinEditBlurRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditBlurRadius, Resources.zFormModifierBorder_ContextHelp_BlurRadius, Cursor.Position);
    }

    /// <summary>
    /// Resets the form to its default values.
    /// </summary>
    private void ResetForm()
    {
        this.m_cBorderDeviceLocal.Copy(this.m_cBorderDeviceSource);
    }

    /// <summary>
    /// Sets the visible controls to the form's properties.
    /// </summary>
    private void SetControlsToProperties()
    {
        // The enum value is used as the combo index, which has the same ordering requirement as in
        // the SelectedIndexChanged handler.
        this.comboBoxEditBorderShape.SelectedIndex = (int)this.m_cBorderDeviceLocal.BorderShape;

        this.trackBarControlBorderSize.Value = this.m_cBorderDeviceLocal.BorderSize;
        this.spinEditBorderSize.Value = this.m_cBorderDeviceLocal.BorderSize;

        this.trackBarControlBlurRadius.Value = this.m_cBorderDeviceLocal.BlurRadius;
        this.spinEditBlurRadius.Value = this.m_cBorderDeviceLocal.BlurRadius;
    }

    /// <summary>
    /// Sets the form's properties to the visual control values.
    /// </summary>
    private void GetPropertiesFromControls()
    {
        this.m_cBorderDeviceLocal.BorderShape = (Border.EBorderShape)this.comboBoxEditBorderShape.SelectedIndex;

        this.m_cBorderDeviceLocal.BorderSize = (int)this.spinEditBorderSize.Value;

        this.m_cBorderDeviceLocal.BlurRadius = (int)this.spinEditBlurRadius.Value;
    }

    /// <summary>
    /// Anything that needs to be done before rendering a preview is done here.
    /// </summary>
    private void DrawPreview()
    {
        // Nothing is drawn until the preview panel reports itself valid. No pending run is
        // recorded here either, so such a request is dropped.
        if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
        {
            return;
        }

        // Only one worker run exists at a time. A request that arrives while busy only sets the
        // pending flag, which the completed handler picks up.
        if (!this.m_nIsBackgroundWorkerBusy)
        {
            // The busy flag is set before the buttons are disabled and the worker starts, so a
            // second event raised in between takes the pending path.
            this.m_nIsBackgroundWorkerBusy = true;

            // disable OK and cancel buttons to prevent dialog close mid thread run
            this.simpleButtonOK.Enabled = false;
            this.simpleButtonCancel.Enabled = false;

            // disable the window frame close button to prevent dialog close mid thread run
            FormCloseButton.Enable(this, false);

            // indicate processing
            this.xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
            this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

            // RunWorkerAsync is only reached when the busy flag is false, so it is never called
            // while the worker is running.
            this.m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            // mark a request to run when done, we can do this even for rapid fire events since only the final run on worker completed needs to occur
            this.m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// Worker: Occurs when the background thread is requested.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // gain access rights to avoid dialog cancel while worker busy
        if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == false)
        {
            e.Result = false;
            return;
        }

        // apply the border device to a copy of the original image
        if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
        {
            // The preview device is overwritten from the local settings on every run, so scaling
            // never builds up on the values the user edits.
            this.m_cBorderDevicePreview.Copy(this.m_cBorderDeviceLocal);

            // calculate a ratio for scaling the border device. The border device is changed for just the preview so that it appears similar to the actual border device has been applied
            float ratio = (float)this.m_cBorderDeviceSource.Datamap.Width / this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width;
            // Scaling the size and blur down by the ratio keeps the preview looking like the
            // full-size result. A 2048-wide map shown on a 512-wide preview gives a ratio of 4, so
            // a border size of 100 becomes 25. The cast to int truncates, so small values can
            // become 0 in the preview.
            this.m_cBorderDevicePreview.BorderSize = (int)(this.m_cBorderDevicePreview.BorderSize / ratio);
            this.m_cBorderDevicePreview.BlurRadius = (int)(this.m_cBorderDevicePreview.BlurRadius / ratio);

            this.m_cBorderDevicePreview.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
        }

        // release the access lock
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

        // update texture and normalmap
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

        e.Result = true;
    }

    /// <summary>
    /// Worker: Occurs when the background thread is complete.
    /// </summary>
    /// <param name="sender">Sender of the event.</param>
    /// <param name="e">Events being passed.</param>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // The result is false when the access lock could not be taken. The 3D view is then left as
        // it was, but the timing labels and buttons below are still updated.
        if (e.Error == null && (bool)e.Result == true)
        {
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }

        // get the execution time in milliseconds
        int milliseconds = this.m_cBorderDevicePreview.ExecuteTime;
        // The time measured on the preview map is scaled by the ratio of the source size to the
        // preview size to estimate the time on the full map.
        int estimatedMilliseconds = DateTimex.EstimatedMilliseconds(this.m_cBorderDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, milliseconds);

        this.xucPreviewOpenGLMain.SetTimeToBuild(milliseconds);
        this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedMilliseconds);
        this.xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

        // re-enable close buttons
        this.simpleButtonOK.Enabled = true;
        this.simpleButtonCancel.Enabled = true;
        FormCloseButton.Enable(this, true);

        // The busy flag is cleared only after the buttons are re-enabled, and before the pending
        // check, so the DrawPreview call below can start a new run instead of marking another
        // pending one.
        this.m_nIsBackgroundWorkerBusy = false;

        // worked finished, check if a rerun is required
        if (this.m_nIsBackgroundWorkerRunPending == true)
        {
            // The flag is cleared before calling DrawPreview. Any number of changes made during
            // one run therefore collapse into a single rerun that uses the latest local settings.
            this.m_nIsBackgroundWorkerRunPending = false;
            this.DrawPreview();
        }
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
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private xUCPreviewOpenGL xucPreviewOpenGLMain;
    private LabelControl labelControlBlurRadius;
    private LabelControl labelControlBorderSize;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private SpinEdit spinEditBorderSize;
    private SpinEdit spinEditBlurRadius;
    private TrackBarControl trackBarControlBorderSize;
    private TrackBarControl trackBarControlBlurRadius;
    private SimpleButton simpleButtonOK;
    private LabelControl labelControlBorderShape;
    private ComboBoxEdit comboBoxEditBorderShape;

    /// <summary>
    /// Initializes the visual components.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelControlBlurRadius = new LabelControl();
        this.labelControlBorderSize = new LabelControl();
        this.xucPreviewOpenGLMain = new xUCPreviewOpenGL();
        this.simpleButtonCancel = new SimpleButton();
        this.simpleButtonPaste = new SimpleButton();
        this.simpleButtonCopy = new SimpleButton();
        this.simpleButtonDefault = new SimpleButton();
        this.simpleButtonReset = new SimpleButton();
        this.spinEditBorderSize = new SpinEdit();
        this.spinEditBlurRadius = new SpinEdit();
        this.trackBarControlBorderSize = new TrackBarControl();
        this.trackBarControlBlurRadius = new TrackBarControl();
        this.simpleButtonOK = new SimpleButton();
        this.labelControlBorderShape = new LabelControl();
        this.comboBoxEditBorderShape = new ComboBoxEdit();
        ((System.ComponentModel.ISupportInitialize)this.spinEditBorderSize.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.spinEditBlurRadius.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBorderSize).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBorderSize.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBlurRadius).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBlurRadius.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.comboBoxEditBorderShape.Properties).BeginInit();
        base.SuspendLayout();
        // 
        // labelControlBlurRadius
        // 
        this.labelControlBlurRadius.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBlurRadius.Location = new Point(826, 92);
        this.labelControlBlurRadius.Name = "labelControlBlurRadius";
        this.labelControlBlurRadius.Size = new Size(69, 15);
        this.labelControlBlurRadius.TabIndex = 12;
        this.labelControlBlurRadius.Text = "Blur radius:";
        // 
        // labelControlBorderSize
        // 
        this.labelControlBorderSize.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBorderSize.Location = new Point(826, 55);
        this.labelControlBorderSize.Margin = new Padding(15, 0, 0, 0);
        this.labelControlBorderSize.Name = "labelControlBorderSize";
        this.labelControlBorderSize.Size = new Size(69, 15);
        this.labelControlBorderSize.TabIndex = 9;
        this.labelControlBorderSize.Text = "Border size:";
        // 
        // xucPreviewOpenGLMain
        // 
        this.xucPreviewOpenGLMain.Location = new Point(12, 12);
        this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
        this.xucPreviewOpenGLMain.Size = new Size(796, 846);
        this.xucPreviewOpenGLMain.TabIndex = 6;
        // 
        // simpleButtonCancel
        // 
        this.simpleButtonCancel.Location = new Point(1285, 47);
        this.simpleButtonCancel.Margin = new Padding(30, 3, 9, 3);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new Size(75, 23);
        this.simpleButtonCancel.TabIndex = 1;
        this.simpleButtonCancel.Text = "Cancel";
        this.simpleButtonCancel.HelpRequested += this.simpleButtonCancel_HelpRequested;
        // 
        // simpleButtonPaste
        // 
        this.simpleButtonPaste.Location = new Point(1285, 132);
        this.simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
        this.simpleButtonPaste.Name = "simpleButtonPaste";
        this.simpleButtonPaste.Size = new Size(75, 23);
        this.simpleButtonPaste.TabIndex = 3;
        this.simpleButtonPaste.Text = "Paste";
        this.simpleButtonPaste.Click += this.simpleButtonPaste_Click;
        this.simpleButtonPaste.HelpRequested += this.simpleButtonPaste_HelpRequested;
        // 
        // simpleButtonCopy
        // 
        this.simpleButtonCopy.Location = new Point(1285, 103);
        this.simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
        this.simpleButtonCopy.Name = "simpleButtonCopy";
        this.simpleButtonCopy.Size = new Size(75, 23);
        this.simpleButtonCopy.TabIndex = 2;
        this.simpleButtonCopy.Text = "Copy";
        this.simpleButtonCopy.Click += this.simpleButtonCopy_Click;
        this.simpleButtonCopy.HelpRequested += this.simpleButtonCopy_HelpRequested;
        // 
        // simpleButtonDefault
        // 
        this.simpleButtonDefault.Location = new Point(1285, 202);
        this.simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
        this.simpleButtonDefault.Name = "simpleButtonDefault";
        this.simpleButtonDefault.Size = new Size(75, 23);
        this.simpleButtonDefault.TabIndex = 5;
        this.simpleButtonDefault.Text = "Default";
        this.simpleButtonDefault.Click += this.simpleButtonDefault_Click;
        this.simpleButtonDefault.HelpRequested += this.simpleButtonDefault_HelpRequested;
        // 
        // simpleButtonReset
        // 
        this.simpleButtonReset.Location = new Point(1285, 173);
        this.simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
        this.simpleButtonReset.Name = "simpleButtonReset";
        this.simpleButtonReset.Size = new Size(75, 23);
        this.simpleButtonReset.TabIndex = 4;
        this.simpleButtonReset.Text = "Reset";
        this.simpleButtonReset.Click += this.simpleButtonReset_Click;
        this.simpleButtonReset.HelpRequested += this.simpleButtonReset_HelpRequested;
        // 
        // spinEditBorderSize
        // 
        this.spinEditBorderSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBorderSize.Location = new Point(1173, 53);
        this.spinEditBorderSize.Name = "spinEditBorderSize";
        this.spinEditBorderSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.spinEditBorderSize.Size = new Size(79, 20);
        this.spinEditBorderSize.TabIndex = 11;
        this.spinEditBorderSize.ValueChanged += this.spinEditBorderSize_ValueChanged;
        this.spinEditBorderSize.HelpRequested += this.spinEditBorderSize_HelpRequested;
        // 
        // spinEditBlurRadius
        // 
        this.spinEditBlurRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditBlurRadius.Location = new Point(1173, 89);
        this.spinEditBlurRadius.Name = "spinEditBlurRadius";
        this.spinEditBlurRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.spinEditBlurRadius.Size = new Size(79, 20);
        this.spinEditBlurRadius.TabIndex = 14;
        this.spinEditBlurRadius.ValueChanged += this.spinEditBlurRadius_ValueChanged;
        this.spinEditBlurRadius.HelpRequested += this.spinEditBlurRadius_HelpRequested;
        // 
        // trackBarControlBorderSize
        // 
        this.trackBarControlBorderSize.EditValue = null;
        this.trackBarControlBorderSize.Location = new Point(895, 52);
        this.trackBarControlBorderSize.Margin = new Padding(0, 3, 3, 3);
        this.trackBarControlBorderSize.Name = "trackBarControlBorderSize";
        this.trackBarControlBorderSize.Properties.AutoSize = false;
        this.trackBarControlBorderSize.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBorderSize.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.trackBarControlBorderSize.Size = new Size(272, 31);
        this.trackBarControlBorderSize.TabIndex = 10;
        this.trackBarControlBorderSize.ValueChanged += this.trackBarControlBorderSize_ValueChanged;
        this.trackBarControlBorderSize.HelpRequested += this.trackBarControlBorderSize_HelpRequested;
        // 
        // trackBarControlBlurRadius
        // 
        this.trackBarControlBlurRadius.EditValue = null;
        this.trackBarControlBlurRadius.Location = new Point(895, 89);
        this.trackBarControlBlurRadius.Margin = new Padding(0, 3, 3, 3);
        this.trackBarControlBlurRadius.Name = "trackBarControlBlurRadius";
        this.trackBarControlBlurRadius.Properties.AutoSize = false;
        this.trackBarControlBlurRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlBlurRadius.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.trackBarControlBlurRadius.Size = new Size(272, 31);
        this.trackBarControlBlurRadius.TabIndex = 13;
        this.trackBarControlBlurRadius.ValueChanged += this.trackBarControlBlurRadius_ValueChanged;
        this.trackBarControlBlurRadius.HelpRequested += this.trackBarControlBlurRadius_HelpRequested;
        // 
        // simpleButtonOK
        // 
        this.simpleButtonOK.Location = new Point(1285, 18);
        this.simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new Size(75, 23);
        this.simpleButtonOK.TabIndex = 0;
        this.simpleButtonOK.Text = "OK";
        this.simpleButtonOK.Click += this.simpleButtonOK_Click;
        this.simpleButtonOK.HelpRequested += this.simpleButtonOK_HelpRequested;
        // 
        // labelControlBorderShape
        // 
        this.labelControlBorderShape.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControlBorderShape.Location = new Point(826, 22);
        this.labelControlBorderShape.Margin = new Padding(15, 0, 0, 0);
        this.labelControlBorderShape.Name = "labelControlBorderShape";
        this.labelControlBorderShape.Size = new Size(69, 15);
        this.labelControlBorderShape.TabIndex = 7;
        this.labelControlBorderShape.Text = "Border shape:";
        // 
        // comboBoxEditBorderShape
        // 
        this.comboBoxEditBorderShape.Location = new Point(898, 20);
        this.comboBoxEditBorderShape.Name = "comboBoxEditBorderShape";
        this.comboBoxEditBorderShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEditBorderShape.Size = new Size(129, 20);
        this.comboBoxEditBorderShape.TabIndex = 8;
        this.comboBoxEditBorderShape.SelectedIndexChanged += this.comboBoxEditBorderShape_SelectedIndexChanged;
        this.comboBoxEditBorderShape.HelpRequested += this.comboBoxEditBorderShape_HelpRequested;
        // 
        // xformModifierBorder
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(1378, 868);
        this.Controls.Add(this.comboBoxEditBorderShape);
        this.Controls.Add(this.labelControlBorderShape);
        this.Controls.Add(this.trackBarControlBlurRadius);
        this.Controls.Add(this.trackBarControlBorderSize);
        this.Controls.Add(this.spinEditBlurRadius);
        this.Controls.Add(this.spinEditBorderSize);
        this.Controls.Add(this.simpleButtonDefault);
        this.Controls.Add(this.simpleButtonReset);
        this.Controls.Add(this.simpleButtonPaste);
        this.Controls.Add(this.simpleButtonCopy);
        this.Controls.Add(this.simpleButtonCancel);
        this.Controls.Add(this.simpleButtonOK);
        this.Controls.Add(this.labelControlBlurRadius);
        this.Controls.Add(this.labelControlBorderSize);
        this.Controls.Add(this.xucPreviewOpenGLMain);
        this.Name = "xformModifierBorder";
        this.Text = "Border";
        this.FormClosing += this.xformModifierBorder_FormClosing;
        this.FormClosed += this.xformModifierBorder_FormClosed;
        this.Load += this.xformModifierBorder_Load;
        this.Shown += this.xformModifierBorder_Shown;
        ((System.ComponentModel.ISupportInitialize)this.spinEditBorderSize.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.spinEditBlurRadius.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBorderSize.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBorderSize).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBlurRadius.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.trackBarControlBlurRadius).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.comboBoxEditBorderShape.Properties).EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
