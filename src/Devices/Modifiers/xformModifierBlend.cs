/*
 * Edits a blend setup on a private copy of the caller's BlendDevice and shows the result live in
 * an OpenGL preview. The copy is blended into a height datamap from a blend source and an optional
 * alpha source: the blend source is a constant, an external file or a terrain stack item, and the
 * alpha source is a file or a stack item. The caller sets dlgBlendDevice before showing the form.
 * Load checks that device, copies it into m_cBlendDeviceLocal and fills the controls, and Shown
 * draws the first preview. Each control handler writes one setting into the local copy, reloads
 * the affected datamap at the preview's size, and redraws the thumbnail and preview. Previews run
 * on a BackgroundWorker, and requests made during a run collapse into one rerun; the local
 * settings reach the caller's device only when OK is clicked.
 */
namespace QUAMERA.HMES.Devices.Modifiers
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using HMES.DevExpressx;
    using HMES.Editor.Viewport;
    using HMES.FileFormats;
    using HMES.Modifier;
    using HMES.Properties;
    using HMES.TerrainStack;
    using HMES.WinForms;
    using HMES.WinForms.Controls;
    using HMES.WinForms.Preview;

    
    /// <summary>
    /// Modifier for blending two source datamaps together.
    /// </summary>
    internal class xformModifierBlend : XtraForm
    {
        #region CONSTANTS & ENUMS ------------------------------------------------------------------
        /// <summary>
        /// Index of the single button the designer gives each filespec ButtonEdit; the tooltip
        /// setup and the ButtonClick switches both rely on this position.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_BROWSE = 0;
        /// <summary>
        /// Index of the second button, appended by AddButtonDelete during setup; the ButtonClick
        /// handlers treat it as "clear the filespec".
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_CLEAR = 1;
        #endregion ---------------------------------------------------------------------------------


        #region PRIVATE VARIABLES ------------------------------------------------------------------
        /// <summary>
        /// The caller's device. Load reads it, ResetForm copies from it and the completion handler
        /// reads its datamap size. Only the OK button writes the local settings back into it.
        /// </summary>
        private BlendDevice m_cBlendDeviceSource;
        /// <summary>
        /// The working copy that every control edits and the background worker executes. It is
        /// created once and filled by Copy, so the caller's device is untouched until OK.
        /// </summary>
        private readonly BlendDevice m_cBlendDeviceLocal = new BlendDevice();
        /// <summary>
        /// Guard flag: while true, every change handler returns at once. Code sets it around
        /// programmatic control updates so that assigning a SelectedIndex or Value doesn't start
        /// datamap loads and previews. The paired slider and spin handlers also use it to stop them
        /// from echoing each other.
        /// </summary>
        private bool m_nDoBlockEvents;
        private xUCViewportControl m_cViewportControl;
        /// <summary>
        /// True from just before RunWorkerAsync until the end of RunWorkerCompleted. It decides
        /// whether DrawPreview starts a run or only records a request, and it blocks FormClosing.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is requested while a run is in progress. RunWorkerCompleted clears it
        /// and starts exactly one more run, so a burst of changes costs one extra build, not one
        /// per change.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Runs the blend off the UI thread. Its handlers are attached in InitializeFormContent and
        /// it is disposed in FormClosed.
        /// </summary>
        private readonly BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        #endregion ---------------------------------------------------------------------------------


        #region PUBLIC ACCESSORS -------------------------------------------------------------------
        /// <summary>
        /// Sets the <see cref="BlendDevice"/> datasource.
        /// </summary>
        public BlendDevice dlgBlendDevice
        {
            // Write-only. It must be set before the form is shown, because Load closes the form
            // when the device is null or its datamap is empty.
            set
            {
                m_cBlendDeviceSource = value;
            }
        }

        /// <summary>
        /// Sets the <see cref="xUCViewportControl"/> datasource.
        /// </summary>
        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }
        #endregion ---------------------------------------------------------------------------------


        #region ENTRY POINT ------------------------------------------------------------------------
        /// <summary>
        /// Constructor for <see cref="xformModifierBlend"/>.
        /// </summary>
        public xformModifierBlend()
        {
            // Designer controls must exist before InitializeFormContent configures them, so this
            // order is required.
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Initializes form content.
        /// </summary>
        private void InitializeFormContent()
        {
            // Sets the wait cursor visible while this form is instantiating.
            Cursor.Current = Cursors.AppStarting;

            // Setup below selects index 0 in combos and sets ranges. That would fire the change
            // handlers, which read the preview panel's modified datamap before Load has
            // initialized it, so events stay blocked until the end of this method.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);

            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // The handlers cast SelectedIndex straight to Blend.EBlendSource, so the list order
            // must match the enum order.
            ComboBoxEditx.AddRange(comboBoxEditBlendSource, Blend.BlendSourceList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditBlendSource);
            ComboBoxEditx.SelectIndexZero(comboBoxEditBlendSource);

            // The slider holds whole numbers 0 to 100 and the spin edit below holds decimals in
            // the same range. Both mirror BlendConstantValue, so the slider shows the value
            // truncated.
            TrackBarControlx.MinimumMaximum(trackBarControlBlendConstantValue, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBlendConstantValue);
            TrackBarControlx.TickFrequency(trackBarControlBlendConstantValue);

            SpinEditx.MinimumMaximum(spinEditBlendConstantValue, 0.0m, 100.0m);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBlendConstantValue);

            // Adds the clear button at index 1 beside the designer's browse button at index 0. The
            // tooltips and the ButtonClick switch depend on this layout.
            ButtonEditx.AddButtonDelete(buttonEditBlendFilespec);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditBlendFilespec);
            ButtonEditx.ButtonToolTip(buttonEditBlendFilespec, BUTTONEDIT_BUTTONINDEX_BROWSE, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditBlendFilespec, BUTTONEDIT_BUTTONINDEX_CLEAR, Resources.z_ToolTip_FileClear);

            // The combo position is used directly as an index into Stack.Items and to fetch that
            // item's GUID, so this list must stay in the same order as the stack's items.
            ComboBoxEditx.AddRange(comboBoxEditBlendTerrainStack, HMES.TerrainStack.Stack.GetItemDatamapList());
            ComboBoxEditx.DisableTextEditor(comboBoxEditBlendTerrainStack);
            ComboBoxEditx.SelectIndexZero(comboBoxEditBlendTerrainStack);

            // SelectedIndex is cast to Stack.ESourceDatamap, so the list order must match that
            // enum.
            ComboBoxEditx.AddRange(comboBoxEditBlendSourceDatamap, HMES.TerrainStack.Stack.SourceDatamapList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditBlendSourceDatamap);
            ComboBoxEditx.SelectIndexZero(comboBoxEditBlendSourceDatamap);

            // The thumbnail starts empty; DrawBlendThumbnail assigns its datamap once settings are
            // loaded.
            thumbnailPanelBlend.Initialize(null);

            // SelectedIndex is cast to Blend.EAlphaSource, so the list order must match that enum.
            ComboBoxEditx.AddRange(comboBoxEditAlphaSource, Blend.AlphaSourceList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditAlphaSource);
            ComboBoxEditx.SelectIndexZero(comboBoxEditAlphaSource);

            ButtonEditx.AddButtonDelete(buttonEditAlphaFilespec);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditAlphaFilespec);
            ButtonEditx.ButtonToolTip(buttonEditAlphaFilespec, BUTTONEDIT_BUTTONINDEX_BROWSE, Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditAlphaFilespec, BUTTONEDIT_BUTTONINDEX_CLEAR, Resources.z_ToolTip_FileClear);

            ComboBoxEditx.AddRange(comboBoxEditAlphaTerrainStack, HMES.TerrainStack.Stack.GetItemDatamapList());
            ComboBoxEditx.DisableTextEditor(comboBoxEditAlphaTerrainStack);
            ComboBoxEditx.SelectIndexZero(comboBoxEditAlphaTerrainStack);

            ComboBoxEditx.AddRange(comboBoxEditAlphaSourceDatamap, HMES.TerrainStack.Stack.SourceDatamapList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditAlphaSourceDatamap);
            ComboBoxEditx.SelectIndexZero(comboBoxEditAlphaSourceDatamap);

            // The alpha thumbnail likewise stays empty until DrawAlphaThumbnail runs.
            thumbnailPanelAlpha.Initialize(null);

            // Same 0 to 100 slider and spin pairing as the constant value, here mirroring
            // BlendAmount.
            TrackBarControlx.MinimumMaximum(trackBarControlBlendAmount, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlBlendAmount);
            TrackBarControlx.TickFrequency(trackBarControlBlendAmount);

            SpinEditx.MinimumMaximum(spinEditBlendAmount, 0.0m, 100.0m);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditBlendAmount);

            // Both flags start false so the first DrawPreview starts a run rather than queuing
            // one.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // Progress reports drive progressBarControlBuild. With cancellation off, a started run
            // always completes, and FormClosing waits for that by refusing to close while busy.
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            // Setup is complete; Load sets the guard again for its own control updates.
            m_nDoBlockEvents = false;
        }
        #endregion ---------------------------------------------------------------------------------


        #region WINDOWS FORM EVENTS ----------------------------------------------------------------
        /// <summary>
        /// Acquired from Load event.
        /// <para/>Performs miscellaneous tasks when this form is loaded -- including populating controls.
        /// </summary>
        private void xformModifierBlend_Load(object sender, EventArgs e)
        {
            // Stays blocked through SetControlsToProperties. Otherwise each control assignment
            // would fire its handler and reload or redraw before the local copy is fully in place.
            m_nDoBlockEvents = true;

            // Without a device there is nothing to edit, so the form closes during Load and
            // nothing below runs.
            if (m_cBlendDeviceSource == null)
            {
                Close();
                return;
            }

            // An empty target datamap gives the preview nothing to blend into, so the form closes
            // as well.
            if (Datamap.IsNullOrEmpty(m_cBlendDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The preview must be set up before CreateBlendSource below, which sizes its data from
            // the panel's DatamapModified width and length.
            xucPreviewOpenGLMain.Initialize(m_cBlendDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cBlendDeviceSource.SIMDCount, m_cBlendDeviceSource.ThreadCount);
            // The panel keeps the original and a modified datamap. Each background run copies the
            // original over the modified one and blends into it, so results never pile up across
            // runs.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(
                PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                PreviewOpenGLPanel.EViewMode.Perspective,
                m_cBlendDeviceSource.Datamap);

            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(
                m_cBlendDeviceSource.Colorset.Name,
                m_cBlendDeviceSource.Colorset.IsAutoRange);


            // Old files may store references to Terrain Stack Items, Masks or Filespecs that are no longer valid or invalid indexes.
            m_cBlendDeviceSource.FixupTerrainStackIndexes();

            // Copies the original BlendDevice to the local BlendDevice and prepares the controls from the local properties.
            ResetForm();
            
            // Pushes the freshly copied local settings into the controls. Events are blocked, so
            // no handler runs; this method draws both thumbnails itself.
            SetControlsToProperties();

            // Builds the blend source at preview size now, but the preview itself is first drawn
            // in Shown.
            CreateBlendSource();

            // From here on, user changes to controls reach their handlers.
            m_nDoBlockEvents = false;
        }
        
        /// <summary>
        /// Acquired from Shown event.
        /// <para/>Shows the preview drawing after the form has finished loading.
        /// </summary>
        private void xformModifierBlend_Shown(object sender, EventArgs e)
        {
            // The first preview is drawn here, once the form is on screen. DrawPreview does
            // nothing while the panel reports it is not valid.
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            // Ends the AppStarting cursor set at the start of InitializeFormContent.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Acquired from FormClosing event.
        /// </summary>
        private void xformModifierBlend_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The worker is still using the preview panel and the local device, and its completion
            // handler updates this form's controls. Closing is therefore refused until the run
            // ends.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Acquired from FormClosed event.
        /// </summary>
        private void xformModifierBlend_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing refuses to close while a run is busy, so the worker is idle when it is
            // disposed here.
            m_backgroundWorker.Dispose();
        }
        #endregion ---------------------------------------------------------------------------------


        #region BUTTON EVENTS ----------------------------------------------------------------------
        /// <summary>
        /// Acquired from Click event.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // OK is disabled during a preview run, so this never overlaps a background Execute.
            Cursor.Current = Cursors.WaitCursor;

            // Blocks handlers so that nothing reacts to control changes while the result is copied
            // and the form closes.
            m_nDoBlockEvents = true;

            // Reads every control back into the local copy, so the saved result matches what the
            // dialog shows, whichever handlers ran.
            GetPropertiesFromControls();

            // Copy fills the receiver from its argument: here the caller's device takes the local
            // settings. ResetForm uses the opposite direction.
            m_cBlendDeviceSource.Copy(m_cBlendDeviceLocal);

            Cursor.Current = Cursors.Default;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Acquired from Click event.
        /// <para/>Copies <see cref="BlendDevice"/> data to the clipboard. 
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Only the local settings are serialized; no control changes, so blocking events here
            // has no visible effect.
            m_nDoBlockEvents = true;
            m_cBlendDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Acquired from Click event.
        /// <para/>Pastes <see cref="BlendDevice"/> data from the clipboard. 
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            // Pasted settings replace the local copy. The controls are refreshed with events
            // blocked, and then the blend source is rebuilt and the preview redrawn once, instead
            // of once per changed control.
            m_nDoBlockEvents = true;
            m_cBlendDeviceLocal.FromClipboard();
            SetControlsToProperties();
            CreateBlendSource();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Acquired from Click event.
        /// <para/>Resets the properties and controls to defaults.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards all edits by copying the caller's device back into the local copy, then
            // follows the same refresh sequence as Paste.
            ResetForm();
            SetControlsToProperties();
            CreateBlendSource();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Acquired from Click event.
        /// <para/>Sets the properties and controls to defaults.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Default replaces the local settings with the device's defaults; the caller's device
            // is untouched until OK.
            m_cBlendDeviceLocal.Default();
            SetControlsToProperties();
            CreateBlendSource();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
        #endregion ---------------------------------------------------------------------------------


        #region COMBOBOX EDIT EVENTS ---------------------------------------------------------------
        /// <summary>
        /// Acquired from SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditBlendSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set while code is filling controls; the caller then rebuilds data and redraws
            // itself.
            if (m_nDoBlockEvents)
            {
                return;
            }

           // The index is cast straight to the enum, which relies on the list order set during
           // setup.
           m_cBlendDeviceLocal.BlendSource = (Blend.EBlendSource)(comboBoxEditBlendSource.SelectedIndex);

            SplashScreenManagerx.ShowWaitForm(this);
            // The blend data is sized to the preview's modified datamap, so it lines up with what
            // Execute blends into. The wait form covers the rebuild.
            m_cBlendDeviceLocal.CreateBlendBlend(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            // Redraws the thumbnail first so it reflects the new source, then queues a preview
            // build.
            DrawBlendThumbnail();
            DrawPreview();
        }

        /// <summary>
        /// Acquired from ValueChanged event.
        /// <para/>Event triggered by either the slider or the spinedit. Synchronizes the controls.
        /// </summary>
        private void trackBarControlBlendConstantValue_ValueChanged(object sender, EventArgs e)
        {
            // Ignored during programmatic updates, including the update this pair's spin handler
            // makes.
            if (m_nDoBlockEvents)
            {
                return;
            }

            // The guard goes up before the spin edit is set, so its ValueChanged returns at once
            // instead of writing back. For example, dragging to 37 stores 37, shows 37 in the spin
            // edit, and queues one preview.
            m_nDoBlockEvents = true;
            m_cBlendDeviceLocal.BlendConstantValue = trackBarControlBlendConstantValue.Value;
            spinEditBlendConstantValue.Value = trackBarControlBlendConstantValue.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Acquired from ValueChanged event.
        /// <para/>Event triggered by either the slider or the spinedit.Synchronizes the controls.
        /// </summary>
        private void spinEditBlendConstantValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The spin value keeps its fraction and the slider takes it truncated. For example,
            // 42.75 stores 42.75 and moves the slider to 42. The guard stops the slider's handler
            // from overwriting 42.75 with 42.
            m_cBlendDeviceLocal.BlendConstantValue = (float)spinEditBlendConstantValue.Value;
            trackBarControlBlendConstantValue.Value = (int)spinEditBlendConstantValue.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Acquired from ButtonClick event.
        /// </summary>
        private void buttonEditBlendFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Any index other than clear falls through to browse and opens the file dialog. This
            // handler doesn't check the guard, since ButtonClick comes only from the user.
            switch (e.Button.Index)
            {
                // Delete button pressed.
                case BUTTONEDIT_BUTTONINDEX_CLEAR:
                    // Clearing empties both the text and the stored filespec. Execution still
                    // continues below, so the load and redraw run with a null filespec.
                    buttonEditBlendFilespec.Text = null;
                    m_cBlendDeviceLocal.BlendFilespec = null;
                    
                    break;
                // Open button pressed.
                case BUTTONEDIT_BUTTONINDEX_BROWSE:
                default:
                    // An empty result means the dialog was dismissed. The method returns before
                    // the reload, so the previous file and preview remain.
                    string strResult = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(strResult))
                    {
                        return;
                    }

                    buttonEditBlendFilespec.Text = strResult;
                    m_cBlendDeviceLocal.BlendFilespec = strResult;
                    
                    break;
            }

            // Reloads the external blend file at the preview's size, then refreshes the thumbnail
            // and queues a preview.
            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.LoadBlendFilespec(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawBlendThumbnail();
            DrawPreview();
        }

        /// <summary>
        /// Acquired from SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditBlendTerrainStack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // The index and the GUID of the item at that index are updated together so both refer
            // to the same stack item.
            m_cBlendDeviceLocal.BlendTerrainStackIndex = comboBoxEditBlendTerrainStack.SelectedIndex;
            m_cBlendDeviceLocal.BlendTerrainStackGUID = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.BlendTerrainStackIndex].ItemGUID;

            // Reloads the chosen stack item's data at preview size.
            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.LoadBlendTerrainStack(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawBlendThumbnail();
            DrawPreview();
        }
        
        /// <summary>
        /// Acquired from SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditBlendSourceDatamap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Changes which of the item's datamaps is used, then reloads with the same stack
            // index.
            m_cBlendDeviceLocal.BlendTerrainStackSource = (Stack.ESourceDatamap)(comboBoxEditBlendSourceDatamap.SelectedIndex);

            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.LoadBlendTerrainStack(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawBlendThumbnail();
            DrawPreview();
        }
        
        /// <summary>
        /// Acquired from SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditAlphaSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Same pattern as the blend source: cast by list order, rebuild the alpha data at
            // preview size, redraw.
            m_cBlendDeviceLocal.AlphaSource = (Blend.EAlphaSource)comboBoxEditAlphaSource.SelectedIndex;

            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.CreateBlendAlpha(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawAlphaThumbnail();
            DrawPreview();
        }

        /// <summary>
        /// Acquired from ButtonClick event.
        /// </summary>
        private void buttonEditAlphaFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Mirrors the blend filespec handler: index 1 clears, and any other index browses.
            switch (e.Button.Index)
            {
                // Delete button pressed.
                case BUTTONEDIT_BUTTONINDEX_CLEAR:
                    // As with the blend file, clearing still reaches the reload below with a null
                    // filespec.
                    buttonEditAlphaFilespec.Text = null;
                    m_cBlendDeviceLocal.AlphaFilespec = null;
                    
                    break;
                // Open button pressed.
                case BUTTONEDIT_BUTTONINDEX_BROWSE:
                default:
                    // A dismissed dialog returns without reloading, so the current alpha data
                    // stays.
                    string strResult = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(strResult))
                    {
                        return;
                    }

                    buttonEditAlphaFilespec.Text = strResult;
                    m_cBlendDeviceLocal.AlphaFilespec = strResult;
                    
                    break;
            }

            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.LoadAlphaFilespec(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawAlphaThumbnail();
            DrawPreview();
        }

        /// <summary>
        /// Acquired from SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditAlphaTerrainStack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Keeps the alpha stack index and that item's GUID in step.
            m_cBlendDeviceLocal.AlphaTerrainStackIndex = comboBoxEditAlphaTerrainStack.SelectedIndex;
            m_cBlendDeviceLocal.AlphaTerrainStackGUID = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.AlphaTerrainStackIndex].ItemGUID;

            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.LoadAlphaTerrainStack(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawAlphaThumbnail();
            DrawPreview();
        }
        
        /// <summary>
        /// Acquired from SelectedIndexChanged event.
        /// </summary>
        private void comboBoxEditAlphaSourceDatamap_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Switches which datamap of the selected item feeds the alpha, then reloads.
            m_cBlendDeviceLocal.AlphaTerrainStackSource = (Stack.ESourceDatamap)(comboBoxEditAlphaSourceDatamap.SelectedIndex);

            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.LoadAlphaTerrainStack(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();

            DrawAlphaThumbnail();
            DrawPreview();
        }
        
        /// <summary>
        /// Acquired from CheckedChanged event.
        /// </summary>
        private void checkEditAlphaDoInvert_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            // Only sets a flag used during Execute. Nothing is reloaded and the alpha thumbnail is
            // not redrawn; only the preview is rebuilt.
            m_cBlendDeviceLocal.DoInvertAlpha = checkEditAlphaDoInvert.Checked;
            DrawPreview();
        }
        #endregion ---------------------------------------------------------------------------------


        #region OTHER CONTROL EVENTS ---------------------------------------------------------------
        /// <summary>
        /// Acquired from ValueChanged event.
        /// <para/>Event triggered by either the slider or the spinedit. Synchronizes the controls.
        /// </summary>
        private void trackBarControlBlendAmount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            // Same echo-suppression as the constant value pair: the slider's whole number is
            // stored, and the spin edit is updated with events blocked.
            m_cBlendDeviceLocal.BlendAmount = trackBarControlBlendAmount.Value;
            spinEditBlendAmount.Value = trackBarControlBlendAmount.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Acquired from ValueChanged event.
        /// <para/>Event triggered by either the slider or the spinedit.Synchronizes the controls.
        /// </summary>
        private void spinEditBlendAmount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The spin value keeps its fraction and the slider takes the truncated value, without
            // the slider handler overwriting it.
            m_cBlendDeviceLocal.BlendAmount = (float)spinEditBlendAmount.Value;
            trackBarControlBlendAmount.Value = (int)spinEditBlendAmount.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }
        #endregion ---------------------------------------------------------------------------------


        #region CONTEXT HELP -----------------------------------------------------------------------
        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             // Each HelpRequested handler shows a resource string in a WinForms help popup at the
             // current mouse position.
             Help.ShowPopup(
                simpleButtonOK,
                Resources.zForm_ContextHelp_ButtonOK,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                simpleButtonCancel,
                Resources.zForm_ContextHelp_ButtonCancel,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                simpleButtonCopy,
                Resources.zForm_ContextHelp_ButtonCopy,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                simpleButtonPaste,
                Resources.zForm_ContextHelp_ButtonPaste,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                simpleButtonReset,
                Resources.zForm_ContextHelp_ButtonReset,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                simpleButtonDefault,
                Resources.zForm_ContextHelp_ButtonDefault,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void comboBoxEditBlendSource_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                 comboBoxEditBlendSource,
                 Resources.zFormModifierBlend_ContextHelp_BlendType,
                 Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// <para/>Provides contextual help for this control.
        /// </summary>
        private void trackBarControlBlendConstantValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             // The slider and its spin edit share one help text, as the two amount controls do
             // further down.
             Help.ShowPopup(
                 trackBarControlBlendConstantValue,
                 Resources.zFormModifierBlend_ContextHelp_BlendValue,
                 Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// <para/>Provides contextual help for this control.
        /// </summary>
        private void spinEditBlendConstantValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                spinEditBlendConstantValue,
                Resources.zFormModifierBlend_ContextHelp_BlendValue,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void buttonEditBlendFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                buttonEditBlendFilespec,
                Resources.zFormModifierBlend_ContextHelp_FilespecBlend,
                Cursor.Position);
        }


        /// <summary>
        /// Acquired from HelpRequested event.
        /// <para/>Provides contextual help for this control.
        /// </summary>
        private void comboBoxEditBlendTerrainStack_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                 comboBoxEditBlendTerrainStack,
                 Resources.zFormModifierBlend_ContextHelp_BlendTerrainStack,
                 Cursor.Position);
        }


        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void comboBoxEditAlphaSource_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                 comboBoxEditAlphaSource,
                 Resources.zFormModifierBlend_ContextHelp_UseAlpha,
                 Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void buttonEditAlphaFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                buttonEditAlphaFilespec,
                Resources.zFormModifierBlend_ContextHelp_FilespecAlpha,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// <para/>Provides contextual help for this control.
        /// </summary>
        private void comboBoxEditAlphaTerrainStack_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                 comboBoxEditAlphaTerrainStack,
                 Resources.zFormModifierBlend_ContextHelp_AlphaTerrainStack,
                 Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// </summary>
        private void checkEditAlphaDoInvert_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                checkEditAlphaDoInvert,
                Resources.zFormModifierBlend_ContextHelp_InvertAlpha,
                Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// <para/>Provides contextual help for this control.
        /// </summary>
        private void trackBarControlBlendAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                 trackBarControlBlendAmount,
                 Resources.zFormModifierBlend_ContextHelp_BlendAmount,
                 Cursor.Position);
        }

        /// <summary>
        /// Acquired from HelpRequested event.
        /// <para/>Provides contextual help for this control.
        /// </summary>
        private void spinEditBlendAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
             Help.ShowPopup(
                spinEditBlendAmount,
                Resources.zFormModifierBlend_ContextHelp_BlendAmount,
                Cursor.Position);
        }
        #endregion ---------------------------------------------------------------------------------


        #region PRIVATE METHODS --------------------------------------------------------------------
        /// <summary>
        /// Rebuilds the local copy from the caller's device. It is used by Load and by Reset, so
        /// both start from the same state.
        /// </summary>
        private void ResetForm()
        {
            // The local copy takes the caller's settings, the reverse of the copy in the OK
            // handler.
            m_cBlendDeviceLocal.Copy(m_cBlendDeviceSource);

            // Forces these settings which were not loaded from m_cBlendDeviceSource.
            m_cBlendDeviceLocal.LoadBlendFilespec(0, 0);
            // All four loads pass 0 for width and length, whereas the control handlers pass the
            // preview's modified datamap size.
            m_cBlendDeviceLocal.LoadAlphaFilespec(0, 0);
            m_cBlendDeviceLocal.LoadBlendTerrainStack(0, 0);
            m_cBlendDeviceLocal.LoadAlphaTerrainStack(0, 0);
        }

        /// <summary>
        /// Copies <see cref="BlendDevice"/> property values to active controls.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Callers block events first, so these assignments don't fire the handlers. The enum
            // casts rely on each combo's list following its enum's order.
            comboBoxEditBlendSource.SelectedIndex = (int)m_cBlendDeviceLocal.BlendSource;
            // The slider gets the value truncated while the spin edit keeps it exactly: 12.6 shows
            // as 12 on the slider and 12.6 in the spin edit.
            trackBarControlBlendConstantValue.Value = (int)m_cBlendDeviceLocal.BlendConstantValue;
            spinEditBlendConstantValue.Value = (decimal)m_cBlendDeviceLocal.BlendConstantValue;
            buttonEditBlendFilespec.Text = m_cBlendDeviceLocal.BlendFilespec;
            // The stored stack index becomes the combo position directly, which needs the combo to
            // list the stack in Stack.Items order.
            comboBoxEditBlendTerrainStack.SelectedIndex = m_cBlendDeviceLocal.BlendTerrainStackIndex;
            comboBoxEditBlendSourceDatamap.SelectedIndex = (int)m_cBlendDeviceLocal.BlendTerrainStackSource;
            // The handlers that would normally draw this thumbnail are suppressed, so it is drawn
            // here explicitly.
            DrawBlendThumbnail();

            comboBoxEditAlphaSource.SelectedIndex = (int)m_cBlendDeviceLocal.AlphaSource;
            buttonEditAlphaFilespec.Text = m_cBlendDeviceLocal.AlphaFilespec;
            comboBoxEditAlphaTerrainStack.SelectedIndex = m_cBlendDeviceLocal.AlphaTerrainStackIndex;
            comboBoxEditAlphaSourceDatamap.SelectedIndex = (int)m_cBlendDeviceLocal.AlphaTerrainStackSource;
            checkEditAlphaDoInvert.Checked = m_cBlendDeviceLocal.DoInvertAlpha;
            // The alpha thumbnail is drawn here for the same reason.
            DrawAlphaThumbnail();

            // Same slider-truncates, spin-keeps pairing as the constant value.
            trackBarControlBlendAmount.Value = (int)m_cBlendDeviceLocal.BlendAmount;
            spinEditBlendAmount.Value = (decimal)m_cBlendDeviceLocal.BlendAmount;
        }

        /// <summary>
        /// Assigns active control values to <see cref="BlendDevice"/> properties.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            // Reverse of SetControlsToProperties. The enum values come from combo positions, so
            // list order again has to match each enum.
            m_cBlendDeviceLocal.BlendSource = (Blend.EBlendSource)comboBoxEditBlendSource.SelectedIndex;
            // Read from the spin edit rather than the slider so that any fraction survives.
            m_cBlendDeviceLocal.BlendConstantValue = (float)spinEditBlendConstantValue.Value;
            m_cBlendDeviceLocal.BlendFilespec = buttonEditBlendFilespec.Text;
            // The stack GUIDs are not touched here; only the terrain stack combo handlers set
            // them.
            m_cBlendDeviceLocal.BlendTerrainStackIndex = comboBoxEditBlendTerrainStack.SelectedIndex;
            m_cBlendDeviceLocal.BlendTerrainStackSource = (Stack.ESourceDatamap)comboBoxEditBlendSourceDatamap.SelectedIndex;

            m_cBlendDeviceLocal.AlphaSource = (Blend.EAlphaSource)comboBoxEditAlphaSource.SelectedIndex;
            m_cBlendDeviceLocal.AlphaFilespec = buttonEditAlphaFilespec.Text;
            m_cBlendDeviceLocal.AlphaTerrainStackIndex = comboBoxEditAlphaTerrainStack.SelectedIndex;
            m_cBlendDeviceLocal.AlphaTerrainStackSource = (Stack.ESourceDatamap)comboBoxEditAlphaSourceDatamap.SelectedIndex;
            m_cBlendDeviceLocal.DoInvertAlpha = checkEditAlphaDoInvert.Checked;

            // Read from the spin edit, keeping fractions as the constant value does.
            m_cBlendDeviceLocal.BlendAmount = (float)spinEditBlendAmount.Value;
        }
        
        /// <summary>
        /// Creates a <see cref="m_cBlendDeviceLocal">local</see> <b>blend source</b> datamap from the selected option.
        /// </summary>
        private void CreateBlendSource()
        {
            // Builds the selected blend source at the preview's modified size, with a wait form
            // shown for the duration.
            SplashScreenManagerx.ShowWaitForm(this);
            m_cBlendDeviceLocal.CreateBlendSource(
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Draws the source thumbnail for the local <see cref="BlendDevice"/>.
        /// </summary>
        private void DrawBlendThumbnail()
        {
            // Picks what the blend thumbnail shows. A file source shows the loaded BlendDatamap
            // plus a file-info line. A stack source shows the chosen datamap of the selected item
            // and clears the label. Constant and any other value show nothing.
            switch(m_cBlendDeviceLocal.BlendSource)
            {
                case Blend.EBlendSource.ExternalFile:
                    thumbnailPanelBlend.DatamapSource = m_cBlendDeviceLocal.BlendDatamap;
                    labelControlSourceFileInfo.Text = FileInfo.GetFileInfo();
                    break;
                case Blend.EBlendSource.TerrainStack:
                    // Unknown datamap kinds fall back to the item's main Datamap.
                    switch(m_cBlendDeviceLocal.BlendTerrainStackSource)
                    {
                        case Stack.ESourceDatamap.Mask:
                            // Looks up the item by the stored index, which SetControlsToProperties
                            // and the stack combo keep equal to the combo position.
                            thumbnailPanelBlend.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.BlendTerrainStackIndex].Mask;
                            break;
                        case Stack.ESourceDatamap.ResultMaskA:
                            thumbnailPanelBlend.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.BlendTerrainStackIndex].ResultMaskA;
                            break;
                        case Stack.ESourceDatamap.ResultMaskB:
                            thumbnailPanelBlend.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.BlendTerrainStackIndex].ResultMaskB;
                            break;
                        case Stack.ESourceDatamap.Datamap:
                        default:
                            thumbnailPanelBlend.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.BlendTerrainStackIndex].Datamap;
                            break;
                    }
                    // The file-info label only applies to external files, so it is cleared for
                    // stack sources.
                    labelControlSourceFileInfo.Text = null;
                    break;
                case Blend.EBlendSource.ConstantValue:
                default:
                    thumbnailPanelBlend.DatamapSource = null;
                    labelControlSourceFileInfo.Text = null;
                    break;
            }
            // Draw renders the datamap into the panel and Refresh repaints it, so the new image
            // appears at once.
            thumbnailPanelBlend.Draw();
            thumbnailPanelBlend.Refresh();
        }

        /// <summary>
        /// Draws the alpha thumbnail for the local <see cref="BlendDevice"/>.
        /// </summary>
        private void DrawAlphaThumbnail()
        {
            // Same selection as DrawBlendThumbnail, for the alpha: file, stack item datamap, or
            // empty for None and any other value.
            switch(m_cBlendDeviceLocal.AlphaSource)
            {
                case Blend.EAlphaSource.ExternalFile:
                    thumbnailPanelAlpha.DatamapSource = m_cBlendDeviceLocal.AlphaDatamap;
                    labelControlAlphaFileInfo.Text = FileInfo.GetFileInfo();
                    break;
                case Blend.EAlphaSource.TerrainStack:
                    // Falls back to the item's main Datamap for unrecognized kinds, as the blend
                    // thumbnail does.
                    switch(m_cBlendDeviceLocal.AlphaTerrainStackSource)
                    {
                        case Stack.ESourceDatamap.Mask:
                            thumbnailPanelAlpha.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.AlphaTerrainStackIndex].Mask;
                            break;
                        case Stack.ESourceDatamap.ResultMaskA:
                            thumbnailPanelAlpha.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.AlphaTerrainStackIndex].ResultMaskA;
                            break;
                        case Stack.ESourceDatamap.ResultMaskB:
                            thumbnailPanelAlpha.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.AlphaTerrainStackIndex].ResultMaskB;
                            break;
                        case Stack.ESourceDatamap.Datamap:
                        default:
                            thumbnailPanelAlpha.DatamapSource = HMES.TerrainStack.Stack.Items[m_cBlendDeviceLocal.AlphaTerrainStackIndex].Datamap;
                            break;
                    }
                    // Clears the file-info label, which only applies to external alpha files.
                    labelControlAlphaFileInfo.Text = null;
                    break;
                case Blend.EAlphaSource.None:
                default:
                    thumbnailPanelAlpha.DatamapSource = null;
                    labelControlAlphaFileInfo.Text = null;
                    break;
            }
            // Renders and then repaints, as for the blend thumbnail.
            thumbnailPanelAlpha.Draw();
            thumbnailPanelAlpha.Refresh();
        }

        /// <summary>
        /// Draws the form's preview panel.
        /// </summary>
        private void DrawPreview()
        {
            // Skipped while the panel isn't valid, so calls that come too early have no effect.
            // Shown issues the first real request.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                return;
            }

            if (!m_nIsBackgroundWorkerBusy)
            {
                // OK, Cancel and the window close button stay disabled for the whole run, so the
                // local device cannot be saved or the form closed mid-Execute.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                // The flag is set on the UI thread before the run starts, so a second call falls
                // into the pending branch. Calling RunWorkerAsync on a worker that is still busy
                // throws InvalidOperationException.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Repeated requests just set the flag again. Dragging a slider 10 to 20 to 30
                // during the run for 10 produces one follow-up run, which uses 30.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }
        #endregion ---------------------------------------------------------------------------------
        
    
        #region BACKGROUND WORKER ------------------------------------------------------------------
        /// <summary>
        /// Runs on a pool thread. If the panel's lock cannot be taken, Result is false and neither
        /// the blend nor the render happens.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Each run starts by copying the original datamap over the modified one, so the
                // blend is applied to fresh data. If the copy fails, Execute is skipped, but the
                // unlock, render and true result still happen.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    // The local device blends into the modified datamap in place, and it is given
                    // the worker, which can report progress through it.
                    m_cBlendDeviceLocal.Execute(
                        xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified,
                        m_backgroundWorker);
                }

                // The lock is released before rendering, and on both branches of the copy.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                // Prepares the render data here on the worker thread; the on-screen refresh
                // happens in RunWorkerCompleted.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                // True tells the completion handler that the preview data changed and the 3D view
                // should refresh.
                e.Result = true;

                return;
            }

            e.Result = false;
        }

        /// <summary>
        /// Runs on the UI thread. It moves the progress bar to the percentage that Execute reported
        /// through the worker.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is always set by DoWork, so the cast holds unless DoWork throws, in which
            // case Result is not read.
            if (e.Error == null && (bool)e.Result)
            {
                // Refreshes the 3D view only after a run that took the lock without error.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Execute time is measured on the preview-sized datamap. EstimatedMilliseconds is
            // given both sizes and that time to estimate the build for the full-size source
            // datamap.
            int nExecuteTime = m_cBlendDeviceLocal.ExecuteTime;
            int nEstimateTime = DateTimex.EstimatedMilliseconds(
                m_cBlendDeviceSource.Datamap.Size,
                xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
                nExecuteTime);

            xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimateTime);

            // Updates the displayed altitude range of the modified datamap after the run.
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
            
            // Matches the disabling in DrawPreview, so the user can again accept, cancel or close.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);

            // Resets the bar so the next run starts from empty.
            progressBarControlBuild.Position = 0;

            // Busy is cleared first so that the DrawPreview below really starts a new run instead
            // of re-queuing it.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                // The pending flag is cleared before the rerun, so requests made during that rerun
                // set it again and get one more run.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
        #endregion ---------------------------------------------------------------------------------


        #region WINDOWS FORM DESIGNER --------------------------------------------------------------
        /// <summary>
        /// Stays null unless the designer adds components; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonDefault;
        private GroupControl groupControlBlendSource;
        private GroupControl groupControlAlpha;
        private LabelControl labelControlAlphaFilespec;
        private ButtonEdit buttonEditAlphaFilespec;
        private ProgressBarControl progressBarControlBuild;
        private SpinEdit spinEditBlendAmount;
        private TrackBarControl trackBarControlBlendAmount;
        private LabelControl labelControlBlendAmount;
        private ButtonEdit buttonEditBlendFilespec;
        private LabelControl labelControlBlendFilespec;
        private CheckEdit checkEditAlphaDoInvert;
        private GroupControl groupControlBlendAmount;
        private LabelControl labelControlBlendSource;
        private TrackBarControl trackBarControlBlendConstantValue;
        private SpinEdit spinEditBlendConstantValue;
        private LabelControl labelControlBlendConstantValue;
        private ComboBoxEdit comboBoxEditBlendSource;
        private LabelControl labelControlBlendTerrainStack;
        private ComboBoxEdit comboBoxEditBlendTerrainStack;
        private ComboBoxEdit comboBoxEditAlphaTerrainStack;
        private LabelControl labelControlAlphaTerrainStack;
        private ComboBoxEdit comboBoxEditAlphaSource;
        private LabelControl labelControlAlphaSource;
        private ComboBoxEdit comboBoxEditBlendSourceDatamap;
        private LabelControl labelControlBlendSourceDatamap;
        private ComboBoxEdit comboBoxEditAlphaSourceDatamap;
        private LabelControl labelControlAlphaSourceDatamap;
        private ThumbnailPanel thumbnailPanelBlend;
        private ThumbnailPanel thumbnailPanelAlpha;
        private LabelControl labelControlSourceFileInfo;
        private LabelControl labelControlAlphaFileInfo;

        protected override bool SupportAdvancedTitlePainting
        {
            get
            {
                // Turns off the DevExpress skin's advanced title bar painting for this form.
                return false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, and only if the
            // designer created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always hands on to the base form, which disposes its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlBlendSource = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSourceFileInfo = new DevExpress.XtraEditors.LabelControl();
            this.thumbnailPanelBlend = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            this.comboBoxEditBlendSourceDatamap = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlBlendSourceDatamap = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBlendTerrainStack = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlBlendTerrainStack = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlBlendConstantValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBlendConstantValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBlendConstantValue = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBlendSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlBlendSource = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditBlendFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlBlendFilespec = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBlendAmount = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlendAmount = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlendAmount = new DevExpress.XtraEditors.LabelControl();
            this.groupControlAlpha = new DevExpress.XtraEditors.GroupControl();
            this.labelControlAlphaFileInfo = new DevExpress.XtraEditors.LabelControl();
            this.thumbnailPanelAlpha = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            this.comboBoxEditAlphaSourceDatamap = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlAlphaSourceDatamap = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditAlphaTerrainStack = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlAlphaTerrainStack = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditAlphaSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlAlphaSource = new DevExpress.XtraEditors.LabelControl();
            this.checkEditAlphaDoInvert = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlAlphaFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditAlphaFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.groupControlBlendAmount = new DevExpress.XtraEditors.GroupControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlendSource)).BeginInit();
            this.groupControlBlendSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendSourceDatamap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendTerrainStack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendConstantValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendConstantValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendConstantValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBlendFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).BeginInit();
            this.groupControlAlpha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlphaSourceDatamap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlphaTerrainStack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlphaSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlphaDoInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAlphaFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlendAmount)).BeginInit();
            this.groupControlBlendAmount.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 131);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 160);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 189);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 218);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            // 
            // groupControlBlendSource
            // 
            this.groupControlBlendSource.Controls.Add(this.labelControlSourceFileInfo);
            this.groupControlBlendSource.Controls.Add(this.thumbnailPanelBlend);
            this.groupControlBlendSource.Controls.Add(this.comboBoxEditBlendSourceDatamap);
            this.groupControlBlendSource.Controls.Add(this.labelControlBlendSourceDatamap);
            this.groupControlBlendSource.Controls.Add(this.comboBoxEditBlendTerrainStack);
            this.groupControlBlendSource.Controls.Add(this.labelControlBlendTerrainStack);
            this.groupControlBlendSource.Controls.Add(this.trackBarControlBlendConstantValue);
            this.groupControlBlendSource.Controls.Add(this.spinEditBlendConstantValue);
            this.groupControlBlendSource.Controls.Add(this.labelControlBlendConstantValue);
            this.groupControlBlendSource.Controls.Add(this.comboBoxEditBlendSource);
            this.groupControlBlendSource.Controls.Add(this.labelControlBlendSource);
            this.groupControlBlendSource.Controls.Add(this.buttonEditBlendFilespec);
            this.groupControlBlendSource.Controls.Add(this.labelControlBlendFilespec);
            this.groupControlBlendSource.Location = new System.Drawing.Point(820, 18);
            this.groupControlBlendSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.groupControlBlendSource.Name = "groupControlBlendSource";
            this.groupControlBlendSource.Size = new System.Drawing.Size(443, 239);
            this.groupControlBlendSource.TabIndex = 8;
            this.groupControlBlendSource.Text = "Blend Source";
            // 
            // labelControlSourceFileInfo
            // 
            this.labelControlSourceFileInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSourceFileInfo.Location = new System.Drawing.Point(158, 160);
            this.labelControlSourceFileInfo.Name = "labelControlSourceFileInfo";
            this.labelControlSourceFileInfo.Size = new System.Drawing.Size(274, 15);
            this.labelControlSourceFileInfo.TabIndex = 12;
            this.labelControlSourceFileInfo.Text = "-";
            // 
            // thumbnailPanelBlend
            // 
            this.thumbnailPanelBlend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thumbnailPanelBlend.Location = new System.Drawing.Point(86, 160);
            this.thumbnailPanelBlend.Name = "thumbnailPanelBlend";
            this.thumbnailPanelBlend.Size = new System.Drawing.Size(66, 66);
            this.thumbnailPanelBlend.TabIndex = 11;
            // 
            // comboBoxEditBlendSourceDatamap
            // 
            this.comboBoxEditBlendSourceDatamap.Location = new System.Drawing.Point(86, 134);
            this.comboBoxEditBlendSourceDatamap.Name = "comboBoxEditBlendSourceDatamap";
            this.comboBoxEditBlendSourceDatamap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlendSourceDatamap.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditBlendSourceDatamap.TabIndex = 10;
            this.comboBoxEditBlendSourceDatamap.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlendSourceDatamap_SelectedIndexChanged);
            // 
            // labelControlBlendSourceDatamap
            // 
            this.labelControlBlendSourceDatamap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendSourceDatamap.Location = new System.Drawing.Point(11, 136);
            this.labelControlBlendSourceDatamap.Name = "labelControlBlendSourceDatamap";
            this.labelControlBlendSourceDatamap.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendSourceDatamap.TabIndex = 9;
            this.labelControlBlendSourceDatamap.Text = "Source:";
            // 
            // comboBoxEditBlendTerrainStack
            // 
            this.comboBoxEditBlendTerrainStack.Location = new System.Drawing.Point(86, 108);
            this.comboBoxEditBlendTerrainStack.Name = "comboBoxEditBlendTerrainStack";
            this.comboBoxEditBlendTerrainStack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlendTerrainStack.Size = new System.Drawing.Size(346, 20);
            this.comboBoxEditBlendTerrainStack.TabIndex = 8;
            this.comboBoxEditBlendTerrainStack.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlendTerrainStack_SelectedIndexChanged);
            this.comboBoxEditBlendTerrainStack.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditBlendTerrainStack_HelpRequested);
            // 
            // labelControlBlendTerrainStack
            // 
            this.labelControlBlendTerrainStack.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendTerrainStack.Location = new System.Drawing.Point(11, 110);
            this.labelControlBlendTerrainStack.Name = "labelControlBlendTerrainStack";
            this.labelControlBlendTerrainStack.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendTerrainStack.TabIndex = 7;
            this.labelControlBlendTerrainStack.Text = "Terrain Stack:";
            // 
            // trackBarControlBlendConstantValue
            // 
            this.trackBarControlBlendConstantValue.EditValue = null;
            this.trackBarControlBlendConstantValue.Location = new System.Drawing.Point(86, 53);
            this.trackBarControlBlendConstantValue.Name = "trackBarControlBlendConstantValue";
            this.trackBarControlBlendConstantValue.Properties.AutoSize = false;
            this.trackBarControlBlendConstantValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendConstantValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendConstantValue.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlBlendConstantValue.TabIndex = 3;
            this.trackBarControlBlendConstantValue.ValueChanged += new System.EventHandler(this.trackBarControlBlendConstantValue_ValueChanged);
            this.trackBarControlBlendConstantValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlendConstantValue_HelpRequested);
            // 
            // spinEditBlendConstantValue
            // 
            this.spinEditBlendConstantValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlendConstantValue.Location = new System.Drawing.Point(363, 54);
            this.spinEditBlendConstantValue.Name = "spinEditBlendConstantValue";
            this.spinEditBlendConstantValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendConstantValue.Size = new System.Drawing.Size(69, 20);
            this.spinEditBlendConstantValue.TabIndex = 4;
            this.spinEditBlendConstantValue.ValueChanged += new System.EventHandler(this.spinEditBlendConstantValue_ValueChanged);
            this.spinEditBlendConstantValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlendConstantValue_HelpRequested);
            // 
            // labelControlBlendConstantValue
            // 
            this.labelControlBlendConstantValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendConstantValue.Location = new System.Drawing.Point(11, 56);
            this.labelControlBlendConstantValue.Name = "labelControlBlendConstantValue";
            this.labelControlBlendConstantValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendConstantValue.TabIndex = 2;
            this.labelControlBlendConstantValue.Text = "Const Value:";
            // 
            // comboBoxEditBlendSource
            // 
            this.comboBoxEditBlendSource.Location = new System.Drawing.Point(86, 27);
            this.comboBoxEditBlendSource.Name = "comboBoxEditBlendSource";
            this.comboBoxEditBlendSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlendSource.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditBlendSource.TabIndex = 1;
            this.comboBoxEditBlendSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlendSource_SelectedIndexChanged);
            this.comboBoxEditBlendSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditBlendSource_HelpRequested);
            // 
            // labelControlBlendSource
            // 
            this.labelControlBlendSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendSource.Location = new System.Drawing.Point(11, 29);
            this.labelControlBlendSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlBlendSource.Name = "labelControlBlendSource";
            this.labelControlBlendSource.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendSource.TabIndex = 0;
            this.labelControlBlendSource.Text = "Source:";
            // 
            // buttonEditBlendFilespec
            // 
            this.buttonEditBlendFilespec.Location = new System.Drawing.Point(86, 82);
            this.buttonEditBlendFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.buttonEditBlendFilespec.Name = "buttonEditBlendFilespec";
            this.buttonEditBlendFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditBlendFilespec.Size = new System.Drawing.Size(346, 20);
            this.buttonEditBlendFilespec.TabIndex = 6;
            this.buttonEditBlendFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditBlendFilespec_ButtonClick);
            this.buttonEditBlendFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditBlendFilespec_HelpRequested);
            // 
            // labelControlBlendFilespec
            // 
            this.labelControlBlendFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendFilespec.Location = new System.Drawing.Point(11, 84);
            this.labelControlBlendFilespec.Name = "labelControlBlendFilespec";
            this.labelControlBlendFilespec.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendFilespec.TabIndex = 5;
            this.labelControlBlendFilespec.Text = "Filespec:";
            // 
            // spinEditBlendAmount
            // 
            this.spinEditBlendAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlendAmount.Location = new System.Drawing.Point(363, 29);
            this.spinEditBlendAmount.Name = "spinEditBlendAmount";
            this.spinEditBlendAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendAmount.Size = new System.Drawing.Size(69, 20);
            this.spinEditBlendAmount.TabIndex = 2;
            this.spinEditBlendAmount.ValueChanged += new System.EventHandler(this.spinEditBlendAmount_ValueChanged);
            this.spinEditBlendAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlendAmount_HelpRequested);
            // 
            // trackBarControlBlendAmount
            // 
            this.trackBarControlBlendAmount.EditValue = null;
            this.trackBarControlBlendAmount.Location = new System.Drawing.Point(86, 28);
            this.trackBarControlBlendAmount.Name = "trackBarControlBlendAmount";
            this.trackBarControlBlendAmount.Properties.AutoSize = false;
            this.trackBarControlBlendAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendAmount.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlBlendAmount.TabIndex = 1;
            this.trackBarControlBlendAmount.ValueChanged += new System.EventHandler(this.trackBarControlBlendAmount_ValueChanged);
            this.trackBarControlBlendAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlendAmount_HelpRequested);
            // 
            // labelControlBlendAmount
            // 
            this.labelControlBlendAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendAmount.Location = new System.Drawing.Point(11, 31);
            this.labelControlBlendAmount.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlBlendAmount.Name = "labelControlBlendAmount";
            this.labelControlBlendAmount.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendAmount.TabIndex = 0;
            this.labelControlBlendAmount.Text = "Amount:";
            // 
            // groupControlAlpha
            // 
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaFileInfo);
            this.groupControlAlpha.Controls.Add(this.thumbnailPanelAlpha);
            this.groupControlAlpha.Controls.Add(this.comboBoxEditAlphaSourceDatamap);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaSourceDatamap);
            this.groupControlAlpha.Controls.Add(this.comboBoxEditAlphaTerrainStack);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaTerrainStack);
            this.groupControlAlpha.Controls.Add(this.comboBoxEditAlphaSource);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaSource);
            this.groupControlAlpha.Controls.Add(this.checkEditAlphaDoInvert);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaFilespec);
            this.groupControlAlpha.Controls.Add(this.buttonEditAlphaFilespec);
            this.groupControlAlpha.Location = new System.Drawing.Point(820, 263);
            this.groupControlAlpha.Name = "groupControlAlpha";
            this.groupControlAlpha.Size = new System.Drawing.Size(443, 235);
            this.groupControlAlpha.TabIndex = 9;
            this.groupControlAlpha.Text = "Alpha Blend";
            // 
            // labelControlAlphaFileInfo
            // 
            this.labelControlAlphaFileInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaFileInfo.Location = new System.Drawing.Point(158, 134);
            this.labelControlAlphaFileInfo.Name = "labelControlAlphaFileInfo";
            this.labelControlAlphaFileInfo.Size = new System.Drawing.Size(274, 15);
            this.labelControlAlphaFileInfo.TabIndex = 10;
            this.labelControlAlphaFileInfo.Text = "-";
            // 
            // thumbnailPanelAlpha
            // 
            this.thumbnailPanelAlpha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thumbnailPanelAlpha.Location = new System.Drawing.Point(86, 134);
            this.thumbnailPanelAlpha.Name = "thumbnailPanelAlpha";
            this.thumbnailPanelAlpha.Size = new System.Drawing.Size(66, 66);
            this.thumbnailPanelAlpha.TabIndex = 8;
            // 
            // comboBoxEditAlphaSourceDatamap
            // 
            this.comboBoxEditAlphaSourceDatamap.Location = new System.Drawing.Point(86, 108);
            this.comboBoxEditAlphaSourceDatamap.Name = "comboBoxEditAlphaSourceDatamap";
            this.comboBoxEditAlphaSourceDatamap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAlphaSourceDatamap.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditAlphaSourceDatamap.TabIndex = 7;
            this.comboBoxEditAlphaSourceDatamap.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAlphaSourceDatamap_SelectedIndexChanged);
            // 
            // labelControlAlphaSourceDatamap
            // 
            this.labelControlAlphaSourceDatamap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaSourceDatamap.Location = new System.Drawing.Point(11, 110);
            this.labelControlAlphaSourceDatamap.Name = "labelControlAlphaSourceDatamap";
            this.labelControlAlphaSourceDatamap.Size = new System.Drawing.Size(69, 15);
            this.labelControlAlphaSourceDatamap.TabIndex = 6;
            this.labelControlAlphaSourceDatamap.Text = "Source:";
            // 
            // comboBoxEditAlphaTerrainStack
            // 
            this.comboBoxEditAlphaTerrainStack.Location = new System.Drawing.Point(86, 82);
            this.comboBoxEditAlphaTerrainStack.Name = "comboBoxEditAlphaTerrainStack";
            this.comboBoxEditAlphaTerrainStack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAlphaTerrainStack.Size = new System.Drawing.Size(346, 20);
            this.comboBoxEditAlphaTerrainStack.TabIndex = 5;
            this.comboBoxEditAlphaTerrainStack.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAlphaTerrainStack_SelectedIndexChanged);
            this.comboBoxEditAlphaTerrainStack.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditAlphaTerrainStack_HelpRequested);
            // 
            // labelControlAlphaTerrainStack
            // 
            this.labelControlAlphaTerrainStack.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaTerrainStack.Location = new System.Drawing.Point(11, 84);
            this.labelControlAlphaTerrainStack.Name = "labelControlAlphaTerrainStack";
            this.labelControlAlphaTerrainStack.Size = new System.Drawing.Size(69, 15);
            this.labelControlAlphaTerrainStack.TabIndex = 4;
            this.labelControlAlphaTerrainStack.Text = "Terrain Stack:";
            // 
            // comboBoxEditAlphaSource
            // 
            this.comboBoxEditAlphaSource.Location = new System.Drawing.Point(86, 30);
            this.comboBoxEditAlphaSource.Name = "comboBoxEditAlphaSource";
            this.comboBoxEditAlphaSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAlphaSource.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEditAlphaSource.TabIndex = 1;
            this.comboBoxEditAlphaSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAlphaSource_SelectedIndexChanged);
            this.comboBoxEditAlphaSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditAlphaSource_HelpRequested);
            // 
            // labelControlAlphaSource
            // 
            this.labelControlAlphaSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaSource.Location = new System.Drawing.Point(11, 32);
            this.labelControlAlphaSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlAlphaSource.Name = "labelControlAlphaSource";
            this.labelControlAlphaSource.Size = new System.Drawing.Size(69, 15);
            this.labelControlAlphaSource.TabIndex = 0;
            this.labelControlAlphaSource.Text = "Source:";
            // 
            // checkEditAlphaDoInvert
            // 
            this.checkEditAlphaDoInvert.Location = new System.Drawing.Point(86, 206);
            this.checkEditAlphaDoInvert.Name = "checkEditAlphaDoInvert";
            this.checkEditAlphaDoInvert.Properties.Caption = "Invert alpha blend file";
            this.checkEditAlphaDoInvert.Size = new System.Drawing.Size(150, 20);
            this.checkEditAlphaDoInvert.TabIndex = 9;
            this.checkEditAlphaDoInvert.CheckedChanged += new System.EventHandler(this.checkEditAlphaDoInvert_CheckedChanged);
            this.checkEditAlphaDoInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditAlphaDoInvert_HelpRequested);
            // 
            // labelControlAlphaFilespec
            // 
            this.labelControlAlphaFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaFilespec.Location = new System.Drawing.Point(11, 58);
            this.labelControlAlphaFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlAlphaFilespec.Name = "labelControlAlphaFilespec";
            this.labelControlAlphaFilespec.Size = new System.Drawing.Size(69, 15);
            this.labelControlAlphaFilespec.TabIndex = 2;
            this.labelControlAlphaFilespec.Text = "Filespec:";
            // 
            // buttonEditAlphaFilespec
            // 
            this.buttonEditAlphaFilespec.Location = new System.Drawing.Point(86, 56);
            this.buttonEditAlphaFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.buttonEditAlphaFilespec.Name = "buttonEditAlphaFilespec";
            this.buttonEditAlphaFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditAlphaFilespec.Size = new System.Drawing.Size(346, 20);
            this.buttonEditAlphaFilespec.TabIndex = 3;
            this.buttonEditAlphaFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditAlphaFilespec_ButtonClick);
            this.buttonEditAlphaFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditAlphaFilespec_HelpRequested);
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 85);
            this.progressBarControlBuild.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 2;
            // 
            // groupControlBlendAmount
            // 
            this.groupControlBlendAmount.Controls.Add(this.trackBarControlBlendAmount);
            this.groupControlBlendAmount.Controls.Add(this.spinEditBlendAmount);
            this.groupControlBlendAmount.Controls.Add(this.labelControlBlendAmount);
            this.groupControlBlendAmount.Location = new System.Drawing.Point(820, 504);
            this.groupControlBlendAmount.Name = "groupControlBlendAmount";
            this.groupControlBlendAmount.Size = new System.Drawing.Size(443, 60);
            this.groupControlBlendAmount.TabIndex = 10;
            this.groupControlBlendAmount.Text = "Blend Amount";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // xformModifierBlend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlBlendAmount);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.groupControlAlpha);
            this.Controls.Add(this.groupControlBlendSource);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierBlend";
            this.Text = "Blend";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierBlend_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierBlend_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierBlend_Load);
            this.Shown += new System.EventHandler(this.xformModifierBlend_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlendSource)).EndInit();
            this.groupControlBlendSource.ResumeLayout(false);
            this.groupControlBlendSource.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendSourceDatamap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendTerrainStack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendConstantValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendConstantValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendConstantValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBlendFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).EndInit();
            this.groupControlAlpha.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlphaSourceDatamap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlphaTerrainStack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAlphaSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAlphaDoInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAlphaFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlendAmount)).EndInit();
            this.groupControlBlendAmount.ResumeLayout(false);
            this.groupControlBlendAmount.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion ---------------------------------------------------------------------------------
    }
}
