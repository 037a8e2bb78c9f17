/*
 * Runs a modal dialog that edits a displacement device against a live 3D preview of the target
 * heightmap. The caller passes the device through dlgDisplaceDevice. Load copies it into a private
 * working copy and sizes the sliders from the heightmap. From then on every control edit goes only
 * into that copy, and each trackbar is kept in step with its spin edit under the m_nDoBlockEvents
 * guard. Edits to the source, image files, noise settings or terrain stack regenerate the
 * displacement maps and redraw their thumbnails, and every edit asks DrawPreview for a rebuild.
 * Rebuilds run on a BackgroundWorker against a smaller preview heightmap, with pixel-based
 * settings scaled to its size, and edits made during a build are merged into one follow-up build;
 * only OK writes the working copy back to the caller's device.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DevExpressx.Controls;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Holds two DisplaceDevice objects. The caller's device is read in Load, ResetForm and
    /// RunWorkerCompleted and is written only on OK. The local one is read and written by every
    /// handler and by the background build.
    /// </summary>
    internal class xformModifierDisplace : XtraForm
    {
        /// <summary>
        /// Position of the browse button in each file ButtonEdit; the designer adds it as the
        /// editor's only button, so it is index 0.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_BROWSE = 0;
        /// <summary>
        /// Position of the clear button that AddButtonDelete adds after browse; the ButtonClick
        /// handlers test the literals 0 and 1, so these values must stay in step with them.
        /// </summary>
        private const int BUTTONEDIT_BUTTONINDEX_CLEAR = 1;
        /// <summary>
        /// Device supplied by the caller. If it is null or its heightmap is empty, Load closes the
        /// dialog at once. It is overwritten from the local copy only when OK is pressed.
        /// </summary>
        private DisplaceDevice m_cDisplaceDeviceSource;
        /// <summary>
        /// Working copy edited by every control handler. CreateDisplaceSource and the Update calls
        /// turn it into displacement maps, and the background build executes it.
        /// </summary>
        private DisplaceDevice m_cDisplaceDeviceLocal = new DisplaceDevice();
        /// <summary>
        /// Re-entrancy guard. Assigning a control's Value or SelectedIndex from code raises the
        /// same change events as user input, so handlers set this flag before touching other
        /// controls and return early while it is set. Without it, a trackbar and its spin edit
        /// would keep re-triggering each other, and SetControlsToProperties would fire every
        /// handler in turn.
        /// </summary>
        private bool m_nDoBlockEvents;
        private xUCViewportControl m_cViewportControl;
        /// <summary>
        /// Ratio of the preview heightmap width to the full heightmap width, set in Load. For
        /// example, a 4096-wide map previewed at 1024 gives 0.25, which shrinks the pixel-based
        /// settings before each preview build.
        /// </summary>
        private float m_fPreviewScale;
        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted has finished
        /// its work. It stops a second RunWorkerAsync and makes FormClosing refuse to close.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when a preview is requested while a build is running. However many requests arrive,
        /// only one follow-up build starts when the current one completes.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Runs backgroundWorker_DoWork off the UI thread; its handlers are attached in
        /// InitializeFormContent and it is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        private IContainer components;
        /// <summary>
        /// Preview control whose panel holds the original and modified heightmaps that builds read
        /// from, write into and render.
        /// </summary>
        private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonDefault;
        private GroupControl groupControlSource;
        private LabelControl labelControlSource;
        private ComboBoxEdit comboBoxEditSource;
        private GroupControl groupControlDisplace;
        private SpinEdit spinEditDisplaceXOffset;
        private TrackBarControl trackBarControlDisplaceXOffset;
        private LabelControl labelControlDisplaceXOffset;
        private SpinEdit spinEditDisplaceXMagnitude;
        private TrackBarControl trackBarControlDisplaceXMagnitude;
        private LabelControl labelControlDisplaceXMagnitude;
        private SpinEdit spinEditDisplaceYMagnitude;
        private TrackBarControl trackBarControlDisplaceYMagnitude;
        private LabelControl labelControlDisplaceYMagnitude;
        private SpinEdit spinEditDisplaceYOffset;
        private TrackBarControl trackBarControlDisplaceYOffset;
        private LabelControl labelControlDisplaceYOffset;
        private GroupControl groupControlFile;
        private LabelControl labelControlFileXFilespec;
        private ButtonEdit buttonEditFileXFilespec;
        private GroupControl groupControlNoisemap;
        private SimpleButton simpleButtonNoisemapSeedRandomX;
        private SpinEdit spinEditNoisemapSeedX;
        private LabelControl labelControlNoisemapSeedX;
        private SpinEdit spinEditNoisemapLayoutX;
        private LabelControl labelControlNoisemapLayoutX;
        private SpinEdit spinEditNoisemapSizeX;
        private LabelControl labelControlNoisemapSizeX;
        private SpinEdit spinEditNoisemapDensityY;
        private SpinEdit spinEditNoisemapLayoutY;
        private SpinEdit spinEditNoisemapSeedY;
        private SpinEdit spinEditNoisemapSizeY;
        private SpinEdit spinEditNoisemapDensityX;
        private LabelControl labelControlNoisemapDensityX;
        private TrackBarControl trackBarControlNoisemapDensityY;
        private TrackBarControl trackBarControlNoisemapLayoutY;
        private TrackBarControl trackBarControlNoisemapSizeY;
        private TrackBarControl trackBarControlNoisemapDensityX;
        private TrackBarControl trackBarControlNoisemapLayoutX;
        private TrackBarControl trackBarControlNoisemapSizeX;
        private SimpleButton simpleButtonNoisemapSeedRandomY;
        private LabelControl labelControlNoisemapDensityY;
        private LabelControl labelControlNoisemapLayoutY;
        private LabelControl labelControlNoisemapSizeY;
        private LabelControl labelControlNoisemapSeedY;
        private SimpleButton simpleButtonDisplaceXOffsetZero;
        private SimpleButton simpleButtonDisplaceYOffsetZero;
        private HToggleSwitch hToggleSwitchDisplaceYMagnitudePosNeg;
        private HToggleSwitch hToggleSwitchDisplaceXMagnitudePosNeg;
        /// <summary>
        /// Shows the background build's progress; it is reset to 0 after each build.
        /// </summary>
        private ProgressBarControl progressBarControlBuild;
        private GroupControl groupControlTerrainStack;
        private ComboBoxEdit comboBoxEditTerrainStack;
        private LabelControl labelControlTerrainStack;
        private ButtonEdit buttonEditFileYFilespec;
        private LabelControl labelControlFileYFilespec;
        /// <summary>
        /// The two thumbnails show the device's current Y and X displacement maps; DrawThumbnails
        /// assigns and draws them.
        /// </summary>
        private WinForms.Controls.ThumbnailPanel thumbnailPanelDisplaceSourceY;
        private WinForms.Controls.ThumbnailPanel thumbnailPanelDisplaceSourceX;

        /// <summary>
        /// The designer layout must exist before InitializeFormContent, because that method
        /// configures the controls the layout creates.
        /// </summary>
        public xformModifierDisplace()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Configures control behaviour that does not depend on the device being edited: fixed
        /// ranges, masks, tooltips and the worker wiring. Ranges tied to the heightmap size wait
        /// for Load, since the device is known only once the caller has set dlgDisplaceDevice.
        /// </summary>
        private void InitializeFormContent()
        {
            // The AppStarting cursor stays until the Shown handler restores the default after the
            // first preview has been queued.
            Cursor.Current = Cursors.AppStarting;

            // Events stay blocked while combos are filled and ranges set, so no handler runs
            // against a device that has not been assigned yet.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // Gives the OK and Cancel buttons their dialog results, so either one ends the modal
            // dialog with that result.
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Elsewhere the source combo's SelectedIndex is cast straight to
            // Displace.EDisplaceSource, so this list must be in the same order as the enum.
            ComboBoxEditx.AddRange(comboBoxEditSource, Displace.DisplaceSourceList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditSource);

            ToggleSwitchx.NoText(hToggleSwitchDisplaceXMagnitudePosNeg);
            hToggleSwitchDisplaceXMagnitudePosNeg.ToolTip = "<- Negative | Positive ->";
            ToggleSwitchx.NoText(hToggleSwitchDisplaceYMagnitudePosNeg);
            hToggleSwitchDisplaceYMagnitudePosNeg.ToolTip = "<- Negative | Positive ->";

            // Browse stays button 0, and the clear button added here becomes button 1, matching
            // the indexes used for the tooltips below.
            ButtonEditx.AddButtonDelete(buttonEditFileXFilespec);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFileXFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFileXFilespec, BUTTONEDIT_BUTTONINDEX_BROWSE, Properties.Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditFileXFilespec, BUTTONEDIT_BUTTONINDEX_CLEAR, Properties.Resources.z_ToolTip_FileClear);

            ButtonEditx.AddButtonDelete(buttonEditFileYFilespec);
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFileYFilespec);
            ButtonEditx.ButtonToolTip(buttonEditFileYFilespec, BUTTONEDIT_BUTTONINDEX_BROWSE, Properties.Resources.z_ToolTip_FileOpen);
            ButtonEditx.ButtonToolTip(buttonEditFileYFilespec, BUTTONEDIT_BUTTONINDEX_CLEAR, Properties.Resources.z_ToolTip_FileClear);

            // The thumbnails start with no source; DrawThumbnails later assigns the device's X and
            // Y displacement maps.
            thumbnailPanelDisplaceSourceX.Initialize(null);
            thumbnailPanelDisplaceSourceY.Initialize(null);

            // The seed range 0 to int.MaxValue matches the bounds the Random buttons pass to
            // RandomNumber.GetNumber.
            SpinEditx.MinimumMaximum(spinEditNoisemapSeedX, decimal.Zero, int.MaxValue);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapSeedX);
            // Noise size is 5 to 10000, layout 0 to 1000 and density 100 to 400. Each trackbar and
            // its spin edit get identical bounds, so a value copied from one is always inside the
            // other's range.
            TrackBarControlx.MinimumMaximum(trackBarControlNoisemapSizeX, 5, 10000);
            TrackBarControlx.LargeChange(trackBarControlNoisemapSizeX);
            TrackBarControlx.TickFrequency(trackBarControlNoisemapSizeX);
            SpinEditx.MinimumMaximum(spinEditNoisemapSizeX, 5, 10000);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapSizeX);
            TrackBarControlx.MinimumMaximum(trackBarControlNoisemapLayoutX, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlNoisemapLayoutX);
            TrackBarControlx.TickFrequency(trackBarControlNoisemapLayoutX);
            SpinEditx.MinimumMaximum(spinEditNoisemapLayoutX, decimal.Zero, 1000);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapLayoutX);
            TrackBarControlx.MinimumMaximum(trackBarControlNoisemapDensityX, 100, 400);
            TrackBarControlx.LargeChange(trackBarControlNoisemapDensityX);
            TrackBarControlx.TickFrequency(trackBarControlNoisemapDensityX);
            SpinEditx.MinimumMaximum(spinEditNoisemapDensityX, 100, 400);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapDensityX);

            // The Y noise controls get exactly the same bounds as the X ones.
            SpinEditx.MinimumMaximum(spinEditNoisemapSeedY, decimal.Zero, int.MaxValue);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapSeedY);
            TrackBarControlx.MinimumMaximum(trackBarControlNoisemapSizeY, 5, 10000);
            TrackBarControlx.LargeChange(trackBarControlNoisemapSizeY);
            TrackBarControlx.TickFrequency(trackBarControlNoisemapSizeY);
            SpinEditx.MinimumMaximum(spinEditNoisemapSizeY, 5, 10000);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapSizeY);
            TrackBarControlx.MinimumMaximum(trackBarControlNoisemapLayoutY, 0, 1000);
            TrackBarControlx.LargeChange(trackBarControlNoisemapLayoutY);
            TrackBarControlx.TickFrequency(trackBarControlNoisemapLayoutY);
            SpinEditx.MinimumMaximum(spinEditNoisemapLayoutY, decimal.Zero, 1000);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapLayoutY);
            TrackBarControlx.MinimumMaximum(trackBarControlNoisemapDensityY, 100, 400);
            TrackBarControlx.LargeChange(trackBarControlNoisemapDensityY);
            TrackBarControlx.TickFrequency(trackBarControlNoisemapDensityY);
            SpinEditx.MinimumMaximum(spinEditNoisemapDensityY, 100, 400);
            SpinEditx.MaskNumericDecimal(spinEditNoisemapDensityY);

            // Entries come from TerrainStack.Stack. The selection handler uses the chosen index as
            // a position in TerrainStack.Stack.Items, so both lists must hold the items in the
            // same order.
            ComboBoxEditx.AddRange(comboBoxEditTerrainStack, TerrainStack.Stack.GetItemDatamapList());
            ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainStack);
            // Gives the combo a selection before SetControlsToProperties applies the device's
            // stored XTerrainStackIndex.
            ComboBoxEditx.SelectIndexZero(comboBoxEditTerrainStack);

            // Both flags start cleared, so the first DrawPreview call starts a build immediately.
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            // Cancellation is not supported, so a running build always finishes before another can
            // start or the form can close.
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Must be set before the form loads; Load closes the dialog when this is null or its
        /// Datamap is empty.
        /// </summary>
        public DisplaceDevice dlgDisplaceDevice
        {
            set { m_cDisplaceDeviceSource = value; }
        }
        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        /// <summary>
        /// Sizes the displacement controls from the heightmap, sets up the preview panel, and loads
        /// the device into the local copy and the controls, all with events blocked. Drawing waits
        /// for Shown, once the window is on screen.
        /// </summary>
        private void xformModifierDisplace_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // A missing device or an empty heightmap leaves nothing to edit, so the dialog closes
            // before any control is sized.
            if (m_cDisplaceDeviceSource == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cDisplaceDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Magnitude may reach twice the larger side. For example, a 4096 by 2048 map gives a 0
            // to 8192 range on both the X and Y magnitude controls.
            int nLargerDimension = m_cDisplaceDeviceSource.Datamap.LargerDimension * 2;

            TrackBarControlx.MinimumMaximum(trackBarControlDisplaceXMagnitude, 0, nLargerDimension);
            TrackBarControlx.LargeChange(trackBarControlDisplaceXMagnitude);
            TrackBarControlx.TickFrequency(trackBarControlDisplaceXMagnitude);
            SpinEditx.MinimumMaximum(spinEditDisplaceXMagnitude, decimal.Zero, nLargerDimension);
            SpinEditx.MaskNumericDecimal(spinEditDisplaceXMagnitude);

            // X offset spans minus to plus the map width, so a 4096-wide map allows -4096 to 4096.
            // The Y offset below uses the map length the same way.
            TrackBarControlx.MinimumMaximum(trackBarControlDisplaceXOffset, -m_cDisplaceDeviceSource.Datamap.Width, m_cDisplaceDeviceSource.Datamap.Width);
            TrackBarControlx.LargeChange(trackBarControlDisplaceXOffset);
            TrackBarControlx.TickFrequency(trackBarControlDisplaceXOffset);
            SpinEditx.MinimumMaximum(spinEditDisplaceXOffset, -m_cDisplaceDeviceSource.Datamap.Width, m_cDisplaceDeviceSource.Datamap.Width);
            SpinEditx.FiringModeDefault(spinEditDisplaceXOffset);
            SpinEditx.MaskNumericDecimal(spinEditDisplaceXOffset);

            TrackBarControlx.MinimumMaximum(trackBarControlDisplaceYMagnitude, 0, nLargerDimension);
            TrackBarControlx.LargeChange(trackBarControlDisplaceYMagnitude);
            TrackBarControlx.TickFrequency(trackBarControlDisplaceYMagnitude);
            SpinEditx.MinimumMaximum(spinEditDisplaceYMagnitude, decimal.Zero, nLargerDimension);
            SpinEditx.MaskNumericDecimal(spinEditDisplaceYMagnitude);

            TrackBarControlx.MinimumMaximum(trackBarControlDisplaceYOffset, -m_cDisplaceDeviceSource.Datamap.Length, m_cDisplaceDeviceSource.Datamap.Length);
            TrackBarControlx.LargeChange(trackBarControlDisplaceYOffset);
            TrackBarControlx.TickFrequency(trackBarControlDisplaceYOffset);
            SpinEditx.MinimumMaximum(spinEditDisplaceYOffset, -m_cDisplaceDeviceSource.Datamap.Length, m_cDisplaceDeviceSource.Datamap.Length);
            SpinEditx.FiringModeDefault(spinEditDisplaceYOffset);
            SpinEditx.MaskNumericDecimal(spinEditDisplaceYOffset);

            // The preview control gets the full heightmap. Its panel, set up below, keeps an
            // original copy and a modified copy, and builds write into the modified one.
            xucPreviewOpenGLMain.Initialize(m_cDisplaceDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cDisplaceDeviceSource.SIMDCount, m_cDisplaceDeviceSource.ThreadCount);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
                WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cDisplaceDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cDisplaceDeviceSource.Colorset.Name, m_cDisplaceDeviceSource.Colorset.IsAutoRange);
            // Must follow the panel's Initialize, because DatamapModified exists only after it.
            // Casting to float before dividing keeps the ratio from truncating to 0 when the
            // preview is smaller than the map.
            m_fPreviewScale = (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / m_cDisplaceDeviceSource.Datamap.Width;

            // Runs before ResetForm so that the corrected terrain stack indexes are included in
            // what is copied into the local device.
            m_cDisplaceDeviceSource.FixupTerrainStackIndexes();
            // The order matters. ResetForm fills the local copy first. SetControlsToProperties
            // then needs the ranges set above to accept the stored values. CreateDisplaceSource
            // builds the displacement maps that Shown draws.
            ResetForm();
            SetControlsToProperties();
            CreateDisplaceSource();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Runs after Load, once the form is visible: focuses the preview, draws the thumbnails and
        /// starts the first background build.
        /// </summary>
        private void xformModifierDisplace_Shown(object sender, EventArgs e)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            DrawThumbnails();
            DrawPreview();

            // Restores the cursor set in InitializeFormContent. DrawPreview returns as soon as it
            // has started the worker, so the build may still be running at this point.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Vetoes any close while a preview build is running, since the worker is still writing
        /// into the preview panel and the local device; closing works again once RunWorkerCompleted
        /// clears the busy flag.
        /// </summary>
        private void xformModifierDisplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_nIsBackgroundWorkerBusy)
                return;

            e.Cancel = true;
        }

        private void xformModifierDisplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A close is allowed only while no build is running, so the worker is idle when it is
            // disposed here.
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Applies the edits: the controls are read back into the local copy, which is then copied
        /// into the caller's device before the dialog returns OK.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Left blocked, because the form is closing and no handler should start another build.
            m_nDoBlockEvents = true;

            // Reads only the values held by controls. Polarity and the terrain stack GUID were
            // already stored in the local copy by their own handlers.
            GetPropertiesFromControls();
            m_cDisplaceDeviceSource.Copy(m_cDisplaceDeviceLocal);

            Cursor.Current = Cursors.Default;

            DialogResult = DialogResult.OK;
            Close();
        }

        #region "Button event handling"

        /// <summary>
        /// Copies the local working settings, not the caller's device, so edits not yet applied
        /// with OK go to the clipboard.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.ToClipboard();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Replaces the local copy with the clipboard contents, then pushes it into the controls
        /// with events blocked. Maps, thumbnails and preview are rebuilt in that order, because the
        /// thumbnails and preview read the maps that CreateDisplaceSource makes.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.FromClipboard();
            SetControlsToProperties();
            CreateDisplaceSource();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Discards all edits by copying the caller's device back into the local copy, then
        /// refreshes controls, maps and preview in the same order as Paste.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            CreateDisplaceSource();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Resets the local copy to the device's defaults; the caller's device stays untouched
        /// until OK.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.Default();
            SetControlsToProperties();
            CreateDisplaceSource();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        #endregion

        #region "Control event handling"

        /// <summary>
        /// Casts the combo index to the source enum, then rebuilds the displacement maps before
        /// redrawing the thumbnails and preview.
        /// </summary>
        private void comboBoxEditSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.DisplaceSource = (Displace.EDisplaceSource)comboBoxEditSource.SelectedIndex;
            // Uses DatamapOriginal, the preview panel's untouched copy, rather than the modified
            // copy that builds write into.
            m_cDisplaceDeviceLocal.CreateDisplaceSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal);
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The trackbar and spin edit hold the same X offset. Whichever one the user moves updates
        /// the device and its twin under the guard, then asks for a preview. Offset affects only
        /// the build, so no maps or thumbnails are regenerated.
        /// </summary>
        private void trackBarControlDisplaceXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.XOffset = trackBarControlDisplaceXOffset.Value;
            // Setting the spin edit raises its ValueChanged handler, which returns at once because
            // the guard is set.
            spinEditDisplaceXOffset.Value = trackBarControlDisplaceXOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Spin edit counterpart of the X offset trackbar; the int cast truncates any fraction
        /// before the value reaches the device and the trackbar.
        /// </summary>
        private void spinEditDisplaceXOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.XOffset = (int)spinEditDisplaceXOffset.Value;
            trackBarControlDisplaceXOffset.Value = (int)spinEditDisplaceXOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blocks events so that the two assignments below do not re-enter the offset handlers,
        /// then requests a single preview with the offset at 0.
        /// </summary>
        private void simpleButtonDisplaceXOffsetZero_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.XOffset = 0;
            trackBarControlDisplaceXOffset.Value = 0;
            spinEditDisplaceXOffset.Value = decimal.Zero;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same pairing for X magnitude, bounded by twice the larger heightmap side as set in Load.
        /// </summary>
        private void trackBarControlDisplaceXMagnitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.XMagnitude = trackBarControlDisplaceXMagnitude.Value;
            spinEditDisplaceXMagnitude.Value = trackBarControlDisplaceXMagnitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditDisplaceXMagnitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.XMagnitude = (int)spinEditDisplaceXMagnitude.Value;
            trackBarControlDisplaceXMagnitude.Value = (int)spinEditDisplaceXMagnitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// No guard is needed because this handler changes no other control. IsOn is stored as
        /// XMagnitudeIsMinus, so the switch's on state means a negative X magnitude.
        /// </summary>
        private void hToggleSwitchDisplaceXMagnitudePosNeg_Toggled(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_cDisplaceDeviceLocal.XMagnitudeIsMinus = hToggleSwitchDisplaceXMagnitudePosNeg.IsOn;
            DrawPreview();
        }

        /// <summary>
        /// Y offset pairing, bounded by the heightmap length rather than its width.
        /// </summary>
        private void trackBarControlDisplaceYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.YOffset = trackBarControlDisplaceYOffset.Value;
            spinEditDisplaceYOffset.Value = trackBarControlDisplaceYOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditDisplaceYOffset_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.YOffset = (int)spinEditDisplaceYOffset.Value;
            trackBarControlDisplaceYOffset.Value = (int)spinEditDisplaceYOffset.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDisplaceYOffsetZero_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.YOffset = 0;
            trackBarControlDisplaceYOffset.Value = 0;
            spinEditDisplaceYOffset.Value = decimal.Zero;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Y magnitude pairing, with the same bounds as X magnitude.
        /// </summary>
        private void trackBarControlDisplaceYMagnitude_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.YMagnitude = trackBarControlDisplaceYMagnitude.Value;
            spinEditDisplaceYMagnitude.Value = trackBarControlDisplaceYMagnitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditDisplaceYMagnitude_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YMagnitude = (int)spinEditDisplaceYMagnitude.Value;
            trackBarControlDisplaceYMagnitude.Value = (int)spinEditDisplaceYMagnitude.Value;
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Y polarity, stored the same way as X: IsOn becomes YMagnitudeIsMinus.
        /// </summary>
        private void hToggleSwitchDisplaceYMagnitudePosNeg_Toggled(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_cDisplaceDeviceLocal.YMagnitudeIsMinus = hToggleSwitchDisplaceYMagnitudePosNeg.IsOn;
            DrawPreview();
        }

        /// <summary>
        /// Button 1 clears the path; button 0 and any other index browse for a file. A cancelled
        /// file dialog returns before anything changes, so the thumbnails and preview are not
        /// redrawn.
        /// </summary>
        private void buttonEditFileXFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0: // Browse
                default:
                    string filespec = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(filespec))
                        return;

                    buttonEditFileXFilespec.Text = filespec;
                    m_cDisplaceDeviceLocal.XFilespec = filespec;
                    // The device receives the new path together with the preview heightmap's width
                    // and length.
                    m_cDisplaceDeviceLocal.UpdateDisplaceXFilespec(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
                    break;

                case 1: // Delete
                    buttonEditFileXFilespec.Text = null;
                    m_cDisplaceDeviceLocal.XFilespec = null;
                    // Clearing passes zero width and length along with the null filespec.
                    m_cDisplaceDeviceLocal.UpdateDisplaceXFilespec(0, 0);
                    break;
                                        
            }
            DrawThumbnails();
            DrawPreview();
        }

        /// <summary>
        /// Same as the X file handler, but for the Y filespec and the Y displacement map.
        /// </summary>
        private void buttonEditFileYFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            switch (e.Button.Index)
            {
                case 0: // Browse
                default:
                    string filespec = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(filespec))
                        return;

                    buttonEditFileYFilespec.Text = filespec;
                    m_cDisplaceDeviceLocal.YFilespec = filespec;
                    m_cDisplaceDeviceLocal.UpdateDisplaceYFilespec(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
                    break;

                case 1: // Delete
                    buttonEditFileYFilespec.Text = null;
                    m_cDisplaceDeviceLocal.YFilespec = null;
                    m_cDisplaceDeviceLocal.UpdateDisplaceYFilespec(0, 0);
                    break;

            }
            DrawThumbnails();
            DrawPreview();
        }

        /// <summary>
        /// A seed change regenerates the X noise map through UpdateDisplaceXNoisemap, so the
        /// thumbnails are redrawn as well as the preview.
        /// </summary>
        private void spinEditNoisemapSeedX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.XNoisemapSeed = (int)spinEditNoisemapSeedX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Draws a seed from 0 to int.MaxValue, writes it to the spin edit and the device, then
        /// regenerates the X noise map and redraws.
        /// </summary>
        private void simpleButtonNoisemapSeedRandomX_Click(object sender, EventArgs e)
        {
            RandomNumber rand = new RandomNumber();
            int nRandomNumber = rand.GetNumber(0, int.MaxValue);

            spinEditNoisemapSeedX.Value = nRandomNumber;
            m_cDisplaceDeviceLocal.XNoisemapSeed = nRandomNumber;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();
        }

        /// <summary>
        /// Size, layout and density each keep a trackbar and spin edit in step like the offsets.
        /// They also regenerate the noise map before redrawing, since they change its content.
        /// </summary>
        private void trackBarControlNoisemapSizeX_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.XNoisemapSize = trackBarControlNoisemapSizeX.Value;
            spinEditNoisemapSizeX.Value = trackBarControlNoisemapSizeX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditNoisemapSizeX_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.XNoisemapSize = (int)spinEditNoisemapSizeX.Value;
            trackBarControlNoisemapSizeX.Value = (int)spinEditNoisemapSizeX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlNoisemapLayoutX_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.XNoisemapLayout = trackBarControlNoisemapLayoutX.Value;
            spinEditNoisemapLayoutX.Value = trackBarControlNoisemapLayoutX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditNoisemapLayoutX_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.XNoisemapLayout = (int)spinEditNoisemapLayoutX.Value;
            trackBarControlNoisemapLayoutX.Value = (int)spinEditNoisemapLayoutX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlNoisemapDensityX_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.XNoisemapDensity = trackBarControlNoisemapDensityX.Value;
            spinEditNoisemapDensityX.Value = trackBarControlNoisemapDensityX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditNoisemapDensityX_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.XNoisemapDensity = (int)spinEditNoisemapDensityX.Value;
            trackBarControlNoisemapDensityX.Value = (int)spinEditNoisemapDensityX.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceXNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Y seed change, which regenerates the Y noise map through UpdateDisplaceYNoisemap.
        /// </summary>
        private void spinEditNoisemapSeedY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            m_nDoBlockEvents = true;

            m_cDisplaceDeviceLocal.YNoisemapSeed = (int)spinEditNoisemapSeedY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Y counterpart of the X Random button, writing the new seed to the Y spin edit and
        /// regenerating the Y noise map.
        /// </summary>
        private void simpleButtonNoisemapSeedRandomY_Click(object sender, EventArgs e)
        {
            RandomNumber rand = new RandomNumber();
            int nRandomNumber = rand.GetNumber(0, int.MaxValue);

            spinEditNoisemapSeedY.Value = nRandomNumber;
            m_cDisplaceDeviceLocal.YNoisemapSeed = nRandomNumber;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();
        }

        /// <summary>
        /// Y noise size, layout and density follow the X pattern but rebuild the Y noise map.
        /// </summary>
        private void trackBarControlNoisemapSizeY_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YNoisemapSize = trackBarControlNoisemapSizeY.Value;
            spinEditNoisemapSizeY.Value = trackBarControlNoisemapSizeY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditNoisemapSizeY_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YNoisemapSize = (int)spinEditNoisemapSizeY.Value;
            trackBarControlNoisemapSizeY.Value = (int)spinEditNoisemapSizeY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlNoisemapLayoutY_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YNoisemapLayout = trackBarControlNoisemapLayoutY.Value;
            spinEditNoisemapLayoutY.Value = trackBarControlNoisemapLayoutY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditNoisemapLayoutY_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YNoisemapLayout = (int)spinEditNoisemapLayoutY.Value;
            trackBarControlNoisemapLayoutY.Value = (int)spinEditNoisemapLayoutY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlNoisemapDensityY_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YNoisemapDensity = trackBarControlNoisemapDensityY.Value;
            spinEditNoisemapDensityY.Value = trackBarControlNoisemapDensityY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        private void spinEditNoisemapDensityY_ValueChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_nDoBlockEvents = true;
            
            m_cDisplaceDeviceLocal.YNoisemapDensity = (int)spinEditNoisemapDensityY.Value;
            trackBarControlNoisemapDensityY.Value = (int)spinEditNoisemapDensityY.Value;
            m_cDisplaceDeviceLocal.UpdateDisplaceYNoisemap();
            DrawThumbnails();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
        /// <summary>
        /// Stores both the index and the GUID of the chosen terrain stack item. It then rebuilds
        /// the displacement source from the preview's original heightmap between ShowWaitForm and
        /// CloseWaitForm, the same steps CreateDisplaceSource takes.
        /// </summary>
        private void comboBoxEditTerrainStack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
         
            m_cDisplaceDeviceLocal.XTerrainStackIndex = comboBoxEditTerrainStack.SelectedIndex;
            // The selected index is used directly as a position in TerrainStack.Stack.Items, so
            // the combo must list the items in that order.
            m_cDisplaceDeviceLocal.XTerrainStackIndexGUID = TerrainStack.Stack.Items[m_cDisplaceDeviceLocal.XTerrainStackIndex].ItemGUID;
            SplashScreenManagerx.ShowWaitForm(this);
            m_cDisplaceDeviceLocal.CreateDisplaceSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal);
            SplashScreenManagerx.CloseWaitForm();
            DrawThumbnails();
            DrawPreview();
        }
        #endregion

        #region "Cotnrol ContextHelp"

        /// <summary>
        /// Shows the resource text in a popup at the mouse position. Each HelpRequested handler
        /// below does the same for its own control, and a trackbar and its spin edit share one
        /// text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

        private void comboBoxEditSource_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditSource, Resources.zFormModifierDisplace_ContextHelp_DisplaceSource, Cursor.Position);
        }

        private void trackBarControlDisplaceXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDisplaceXOffset, Resources.zFormModifierDisplace_ContextHelp_DisplaceXOffset, Cursor.Position);
        }
        private void spinEditDisplaceXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDisplaceXOffset, Resources.zFormModifierDisplace_ContextHelp_DisplaceXOffset, Cursor.Position);
        }

        private void simpleButtonDisplaceXOffsetZero_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDisplaceXOffsetZero, Resources.zFormModifierDisplace_ContextHelp_DisplaceXZero, Cursor.Position);
        }

        private void trackBarControlDisplaceXMagnitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDisplaceXMagnitude, Resources.zFormModifierDisplace_ContextHelp_DisplaceXMagnitude, Cursor.Position);
        }
        private void spinEditDisplaceXMagnitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDisplaceXMagnitude, Resources.zFormModifierDisplace_ContextHelp_DisplaceXMagnitude, Cursor.Position);
        }

        private void hToggleSwitchDisplaceXMagnitudePosNeg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(hToggleSwitchDisplaceXMagnitudePosNeg, Resources.zFormModifierDisplace_ContextHelp_DisplaceXPolarity, Cursor.Position);
        }

        private void trackBarControlDisplaceYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDisplaceYOffset, Resources.zFormModifierDisplace_ContextHelp_DisplaceYOffset, Cursor.Position);
        }
        private void spinEditDisplaceYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDisplaceYOffset, Resources.zFormModifierDisplace_ContextHelp_DisplaceYOffset, Cursor.Position);
        }

        private void simpleButtonDisplaceYOffsetZero_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDisplaceYOffsetZero, Resources.zFormModifierDisplace_ContextHelp_DisplaceYZero, Cursor.Position);
        }

        private void trackBarControlDisplaceYMagnitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlDisplaceYMagnitude, Resources.zFormModifierDisplace_ContextHelp_DisplaceYMagnitude, Cursor.Position);
        }
        private void spinEditDisplaceYMagnitude_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditDisplaceYMagnitude, Resources.zFormModifierDisplace_ContextHelp_DisplaceYMagnitude, Cursor.Position);
        }

        private void hToggleSwitchDisplaceYMagnitudePosNeg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(hToggleSwitchDisplaceYMagnitudePosNeg, Resources.zFormModifierDisplace_ContextHelp_DisplaceYPolarity, Cursor.Position);
        }

        private void buttonEditFileXFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The X and Y file editors share one help text.
            Help.ShowPopup(buttonEditFileXFilespec, Resources.zFormModifierDisplace_ContextHelp_DisplaceFilespec, Cursor.Position);
        }
        private void buttonEditFileYFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(buttonEditFileYFilespec, Resources.zFormModifierDisplace_ContextHelp_DisplaceFilespec, Cursor.Position);
        }

        private void spinEditNoisemapSeedX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapSeedX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedX, Cursor.Position);
        }
        
        private void simpleButtonNoisemapSeedRandomX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonNoisemapSeedRandomX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedRandomX, Cursor.Position);
        }

        private void trackBarControlNoisemapSizeX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlNoisemapSizeX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeX, Cursor.Position);
        }
        private void spinEditNoisemapSizeX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapSizeX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeX, Cursor.Position);
        }

        private void trackBarControlNoisemapLayoutX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlNoisemapLayoutX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutX, Cursor.Position);
        }
        private void spinEditNoisemapLayoutX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapLayoutX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutX, Cursor.Position);
        }

        private void trackBarControlNoisemapDensityX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlNoisemapDensityX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityX, Cursor.Position);
        }
        private void spinEditNoisemapDensityX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapDensityX, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityX, Cursor.Position);
        }

        private void spinEditNoisemapSeedY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapSeedY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedY, Cursor.Position);
        }

        private void simpleButtonNoisemapSeedRandomY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonNoisemapSeedRandomY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedRandomY, Cursor.Position);
        }

        private void trackBarControlNoisemapSizeY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlNoisemapSizeY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeY, Cursor.Position);
        }
        private void spinEditNoisemapSizeY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapSizeY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeY, Cursor.Position);
        }

        private void trackBarControlNoisemapLayoutY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlNoisemapLayoutY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutY, Cursor.Position);
        }
        private void spinEditNoisemapLayoutY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapLayoutY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutY, Cursor.Position);
        }

        private void trackBarControlNoisemapDensityY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlNoisemapDensityY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityY, Cursor.Position);
        }
        private void spinEditNoisemapDensityY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditNoisemapDensityY, Resources.zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityY, Cursor.Position);
        }

        private void comboBoxEditTerrainStack_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditTerrainStack, Resources.zFormModifierDisplace_ContextHelp_DisplaceTerrainStack, Cursor.Position);
        }
        #endregion

        /// <summary>
        /// Copies the caller's device into the local one, discarding any edits made in the dialog.
        /// </summary>
        private void ResetForm()
        {
            m_cDisplaceDeviceLocal.Copy(m_cDisplaceDeviceSource);
        }
        /// <summary>
        /// Pushes every setting of the local copy into the controls. Callers block events first;
        /// otherwise each assignment would run its handler and start map rebuilds and previews. The
        /// trackbar assignments rely on the ranges set in Load, so this must run after them.
        /// </summary>
        private void SetControlsToProperties()
        {
            comboBoxEditSource.SelectedIndex = (int)m_cDisplaceDeviceLocal.DisplaceSource;
            trackBarControlDisplaceXOffset.Value = m_cDisplaceDeviceLocal.XOffset;
            spinEditDisplaceXOffset.Value = m_cDisplaceDeviceLocal.XOffset;
            trackBarControlDisplaceXMagnitude.Value = m_cDisplaceDeviceLocal.XMagnitude;
            spinEditDisplaceXMagnitude.Value = m_cDisplaceDeviceLocal.XMagnitude;
            // Sets the polarity switches from the stored minus flags; on means negative, as in the
            // toggle handlers.
            hToggleSwitchDisplaceXMagnitudePosNeg.IsOn = m_cDisplaceDeviceLocal.XMagnitudeIsMinus;
            trackBarControlDisplaceYOffset.Value = m_cDisplaceDeviceLocal.YOffset;
            spinEditDisplaceYOffset.Value = m_cDisplaceDeviceLocal.YOffset;
            trackBarControlDisplaceYMagnitude.Value = m_cDisplaceDeviceLocal.YMagnitude;
            spinEditDisplaceYMagnitude.Value = m_cDisplaceDeviceLocal.YMagnitude;
            hToggleSwitchDisplaceYMagnitudePosNeg.IsOn = m_cDisplaceDeviceLocal.YMagnitudeIsMinus;
            buttonEditFileXFilespec.Text = m_cDisplaceDeviceLocal.XFilespec;
            buttonEditFileYFilespec.Text = m_cDisplaceDeviceLocal.YFilespec;
            spinEditNoisemapSeedX.Value = m_cDisplaceDeviceLocal.XNoisemapSeed;
            trackBarControlNoisemapSizeX.Value = m_cDisplaceDeviceLocal.XNoisemapSize;
            spinEditNoisemapSizeX.Value = m_cDisplaceDeviceLocal.XNoisemapSize;
            trackBarControlNoisemapLayoutX.Value = m_cDisplaceDeviceLocal.XNoisemapLayout;
            spinEditNoisemapLayoutX.Value = m_cDisplaceDeviceLocal.XNoisemapLayout;
            trackBarControlNoisemapDensityX.Value = m_cDisplaceDeviceLocal.XNoisemapDensity;
            spinEditNoisemapDensityX.Value = m_cDisplaceDeviceLocal.XNoisemapDensity;
            spinEditNoisemapSeedY.Value = m_cDisplaceDeviceLocal.YNoisemapSeed;
            trackBarControlNoisemapSizeY.Value = m_cDisplaceDeviceLocal.YNoisemapSize;
            spinEditNoisemapSizeY.Value = m_cDisplaceDeviceLocal.YNoisemapSize;
            trackBarControlNoisemapLayoutY.Value = m_cDisplaceDeviceLocal.YNoisemapLayout;
            spinEditNoisemapLayoutY.Value = m_cDisplaceDeviceLocal.YNoisemapLayout;
            trackBarControlNoisemapDensityY.Value = m_cDisplaceDeviceLocal.YNoisemapDensity;
            spinEditNoisemapDensityY.Value = m_cDisplaceDeviceLocal.YNoisemapDensity;
            // Selects the terrain stack entry by its stored index; the stored GUID is not used to
            // find it.
            comboBoxEditTerrainStack.SelectedIndex = m_cDisplaceDeviceLocal.XTerrainStackIndex;
        }

        /// <summary>
        /// Reverse of SetControlsToProperties, used only by OK. Spin edits are read rather than
        /// trackbars, and each decimal value is truncated to int.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cDisplaceDeviceLocal.DisplaceSource = (Displace.EDisplaceSource)comboBoxEditSource.SelectedIndex;
            m_cDisplaceDeviceLocal.XOffset = (int)spinEditDisplaceXOffset.Value;
            m_cDisplaceDeviceLocal.XMagnitude = (int)spinEditDisplaceXMagnitude.Value;
            m_cDisplaceDeviceLocal.YOffset = (int)spinEditDisplaceYOffset.Value;
            m_cDisplaceDeviceLocal.YMagnitude = (int)spinEditDisplaceYMagnitude.Value;
            m_cDisplaceDeviceLocal.XFilespec = buttonEditFileXFilespec.Text;
            m_cDisplaceDeviceLocal.YFilespec = buttonEditFileYFilespec.Text;
            m_cDisplaceDeviceLocal.XNoisemapSeed = (int)spinEditNoisemapSeedX.Value;
            m_cDisplaceDeviceLocal.XNoisemapSize = (int)spinEditNoisemapSizeX.Value;
            m_cDisplaceDeviceLocal.XNoisemapLayout = (int)spinEditNoisemapLayoutX.Value;
            m_cDisplaceDeviceLocal.XNoisemapDensity = (int)spinEditNoisemapDensityX.Value;
            m_cDisplaceDeviceLocal.YNoisemapSeed = (int)spinEditNoisemapSeedY.Value;
            m_cDisplaceDeviceLocal.YNoisemapSize = (int)spinEditNoisemapSizeY.Value;
            m_cDisplaceDeviceLocal.YNoisemapLayout = (int)spinEditNoisemapLayoutY.Value;
            m_cDisplaceDeviceLocal.YNoisemapDensity = (int)spinEditNoisemapDensityY.Value;
            m_cDisplaceDeviceLocal.XTerrainStackIndex = comboBoxEditTerrainStack.SelectedIndex;
        }

        /// <summary>
        /// Builds the displacement maps from the preview's original heightmap with a wait form
        /// shown for the duration. Callers draw the thumbnails and preview afterwards.
        /// </summary>
        private void CreateDisplaceSource()
        {
            SplashScreenManagerx.ShowWaitForm(this);
            m_cDisplaceDeviceLocal.CreateDisplaceSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal);
            SplashScreenManagerx.CloseWaitForm();
        }

        /// <summary>
        /// Points both thumbnails at the device's current X and Y maps before drawing, so maps
        /// replaced by a rebuild are picked up. Draw renders them and Refresh repaints the panels.
        /// </summary>
        private void DrawThumbnails()
        {
            thumbnailPanelDisplaceSourceX.DatamapSource = m_cDisplaceDeviceLocal.DatamapDisplacementX;
            thumbnailPanelDisplaceSourceY.DatamapSource = m_cDisplaceDeviceLocal.DatamapDisplacementY;

            thumbnailPanelDisplaceSourceX.Draw();
            thumbnailPanelDisplaceSourceY.Draw();

            thumbnailPanelDisplaceSourceX.Refresh();
            thumbnailPanelDisplaceSourceY.Refresh();
        }

        #region "Preview building"

        /// <summary>
        /// Starts a background build or, if one is already running, marks one as pending, so
        /// repeated requests while busy collapse into one extra build. For example, three slider
        /// moves during a build set the pending flag three times but start only one more build when
        /// it ends.
        /// </summary>
        private void DrawPreview()
        {
            // If the preview panel is not valid, nothing is built and neither flag changes.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
                return;

            if (!m_nIsBackgroundWorkerBusy)
            {
                //Disable OK/Cancel until preview is built
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                // OK, Cancel and the window close button stay disabled until RunWorkerCompleted
                // enables them again, so the dialog cannot be dismissed mid-build.
                FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Set before RunWorkerAsync, so any request that arrives before the worker starts
                // is queued rather than starting a second run.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // Nothing else happens here; RunWorkerCompleted sees this flag and calls
                // DrawPreview again.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }


        /// <summary>
        /// Runs on a worker thread. Result is true when the preview panel lock was taken, whether
        /// or not the heightmap copy succeeded, and false when it was not; RunWorkerCompleted
        /// refreshes the 3D view only for true.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Resets the modified heightmap from the original before executing, so the new
                // displacement is applied to undisplaced data rather than on top of the last
                // result.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    //Scale preview
                    int nLocalOffsetX = m_cDisplaceDeviceLocal.XOffset;
                    // The four pixel-based settings are saved, scaled to the preview size and
                    // restored after Execute. With a scale of 0.25, an X offset of 200 becomes 50
                    // and a magnitude of 1000 becomes 250 for the preview, then they go back to
                    // 200 and 1000.
                    int nLocalOffsetY = m_cDisplaceDeviceLocal.YOffset;
                    int nLocalMagnitudeX = m_cDisplaceDeviceLocal.XMagnitude;
                    int nLocalMagnitudeY = m_cDisplaceDeviceLocal.YMagnitude;

                    m_cDisplaceDeviceLocal.XOffset = Numberx.FloatToInt32(m_cDisplaceDeviceLocal.XOffset * m_fPreviewScale);
                    m_cDisplaceDeviceLocal.YOffset = Numberx.FloatToInt32(m_cDisplaceDeviceLocal.YOffset * m_fPreviewScale);
                    m_cDisplaceDeviceLocal.XMagnitude = Numberx.FloatToInt32(m_cDisplaceDeviceLocal.XMagnitude * m_fPreviewScale);
                    m_cDisplaceDeviceLocal.YMagnitude = Numberx.FloatToInt32(m_cDisplaceDeviceLocal.YMagnitude * m_fPreviewScale);

                    // Writes the displaced result into the preview's modified heightmap.
                    m_cDisplaceDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                    
                    m_cDisplaceDeviceLocal.XOffset = nLocalOffsetX;
                    m_cDisplaceDeviceLocal.YOffset = nLocalOffsetY;
                    m_cDisplaceDeviceLocal.XMagnitude = nLocalMagnitudeX;
                    m_cDisplaceDeviceLocal.YMagnitude = nLocalMagnitudeY;
                }
                // The unlock comes before RenderPreviewData and is reached whether or not the copy
                // succeeded.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                // Renders after the lock is released; the 3D view itself is refreshed later on the
                // UI thread in RunWorkerCompleted.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Copies the worker's reported percentage onto the build bar; RunWorkerCompleted sets it
        /// back to 0.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after each build. It refreshes the 3D view on success, shows the
        /// timings, re-enables the exit buttons, re-syncs the scaled settings, and starts a queued
        /// build if one was requested.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is tested first because Result cannot be read when the worker threw, and the
            // && keeps the bool cast from running in that case.
            if (e.Error == null && (bool)e.Result ==true)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Read from the local device that just ran Execute on the preview-sized heightmap.
            int nExecuteMilliseconds = m_cDisplaceDeviceLocal.ExecuteTime;
            // The estimate combines the full heightmap size, the preview size and the measured
            // preview time.
            int nEstimatedMilliseconds = DateTimex.EstimatedMilliseconds(m_cDisplaceDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteMilliseconds);

            xucPreviewOpenGLMain.SetTimeToBuild(nExecuteMilliseconds);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            // Reset so that the next build's bar starts from empty.
            progressBarControlBuild.Position = 0;
            
            // The worker puts back the values it read before scaling, which may predate an edit
            // made during the build. The controls always hold the current settings, so take them
            // again before any queued build starts.
            m_cDisplaceDeviceLocal.XOffset = (int)spinEditDisplaceXOffset.Value;
            m_cDisplaceDeviceLocal.YOffset = (int)spinEditDisplaceYOffset.Value;
            m_cDisplaceDeviceLocal.XMagnitude = (int)spinEditDisplaceXMagnitude.Value;
            m_cDisplaceDeviceLocal.YMagnitude = (int)spinEditDisplaceYMagnitude.Value;

            // Cleared only after the settings are re-synced, so a queued build started below uses
            // the current values.
            m_nIsBackgroundWorkerBusy = false;

            // The pending flag is cleared before DrawPreview, so a request arriving during the
            // next build can set it again.
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        #endregion
        #region Component Designer generated code

        #region "Common code"

        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButtonOK = new SimpleButton();
            simpleButtonCancel = new SimpleButton();
            simpleButtonCopy = new SimpleButton();
            simpleButtonPaste = new SimpleButton();
            simpleButtonReset = new SimpleButton();
            simpleButtonDefault = new SimpleButton();
            groupControlSource = new GroupControl();
            thumbnailPanelDisplaceSourceY = new WinForms.Controls.ThumbnailPanel();
            comboBoxEditSource = new ComboBoxEdit();
            labelControlSource = new LabelControl();
            thumbnailPanelDisplaceSourceX = new WinForms.Controls.ThumbnailPanel();
            groupControlDisplace = new GroupControl();
            hToggleSwitchDisplaceYMagnitudePosNeg = new HToggleSwitch();
            hToggleSwitchDisplaceXMagnitudePosNeg = new HToggleSwitch();
            spinEditDisplaceYMagnitude = new SpinEdit();
            simpleButtonDisplaceYOffsetZero = new SimpleButton();
            trackBarControlDisplaceYMagnitude = new TrackBarControl();
            simpleButtonDisplaceXOffsetZero = new SimpleButton();
            labelControlDisplaceYMagnitude = new LabelControl();
            spinEditDisplaceYOffset = new SpinEdit();
            trackBarControlDisplaceYOffset = new TrackBarControl();
            labelControlDisplaceYOffset = new LabelControl();
            spinEditDisplaceXMagnitude = new SpinEdit();
            trackBarControlDisplaceXMagnitude = new TrackBarControl();
            labelControlDisplaceXMagnitude = new LabelControl();
            spinEditDisplaceXOffset = new SpinEdit();
            trackBarControlDisplaceXOffset = new TrackBarControl();
            labelControlDisplaceXOffset = new LabelControl();
            groupControlFile = new GroupControl();
            buttonEditFileYFilespec = new ButtonEdit();
            labelControlFileYFilespec = new LabelControl();
            labelControlFileXFilespec = new LabelControl();
            buttonEditFileXFilespec = new ButtonEdit();
            groupControlNoisemap = new GroupControl();
            trackBarControlNoisemapDensityY = new TrackBarControl();
            trackBarControlNoisemapLayoutY = new TrackBarControl();
            trackBarControlNoisemapSizeY = new TrackBarControl();
            trackBarControlNoisemapDensityX = new TrackBarControl();
            trackBarControlNoisemapLayoutX = new TrackBarControl();
            trackBarControlNoisemapSizeX = new TrackBarControl();
            simpleButtonNoisemapSeedRandomY = new SimpleButton();
            labelControlNoisemapDensityY = new LabelControl();
            labelControlNoisemapLayoutY = new LabelControl();
            labelControlNoisemapSizeY = new LabelControl();
            labelControlNoisemapSeedY = new LabelControl();
            spinEditNoisemapDensityY = new SpinEdit();
            spinEditNoisemapLayoutY = new SpinEdit();
            spinEditNoisemapSeedY = new SpinEdit();
            spinEditNoisemapSizeY = new SpinEdit();
            spinEditNoisemapDensityX = new SpinEdit();
            labelControlNoisemapDensityX = new LabelControl();
            spinEditNoisemapLayoutX = new SpinEdit();
            labelControlNoisemapLayoutX = new LabelControl();
            spinEditNoisemapSizeX = new SpinEdit();
            labelControlNoisemapSizeX = new LabelControl();
            simpleButtonNoisemapSeedRandomX = new SimpleButton();
            spinEditNoisemapSeedX = new SpinEdit();
            labelControlNoisemapSeedX = new LabelControl();
            xucPreviewOpenGLMain = new WinForms.Preview.xUCPreviewOpenGL();
            progressBarControlBuild = new ProgressBarControl();
            groupControlTerrainStack = new GroupControl();
            comboBoxEditTerrainStack = new ComboBoxEdit();
            labelControlTerrainStack = new LabelControl();
            ((ISupportInitialize)groupControlSource).BeginInit();
            groupControlSource.SuspendLayout();
            ((ISupportInitialize)comboBoxEditSource.Properties).BeginInit();
            ((ISupportInitialize)groupControlDisplace).BeginInit();
            groupControlDisplace.SuspendLayout();
            ((ISupportInitialize)hToggleSwitchDisplaceYMagnitudePosNeg.Properties).BeginInit();
            ((ISupportInitialize)hToggleSwitchDisplaceXMagnitudePosNeg.Properties).BeginInit();
            ((ISupportInitialize)spinEditDisplaceYMagnitude.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceYMagnitude.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceYMagnitude).BeginInit();
            ((ISupportInitialize)spinEditDisplaceYOffset.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceYOffset.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceYOffset).BeginInit();
            ((ISupportInitialize)spinEditDisplaceXMagnitude.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceXMagnitude.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceXMagnitude).BeginInit();
            ((ISupportInitialize)spinEditDisplaceXOffset.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceXOffset.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlDisplaceXOffset).BeginInit();
            ((ISupportInitialize)groupControlFile).BeginInit();
            groupControlFile.SuspendLayout();
            ((ISupportInitialize)buttonEditFileYFilespec.Properties).BeginInit();
            ((ISupportInitialize)buttonEditFileXFilespec.Properties).BeginInit();
            ((ISupportInitialize)groupControlNoisemap).BeginInit();
            groupControlNoisemap.SuspendLayout();
            ((ISupportInitialize)trackBarControlNoisemapDensityY.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapDensityY).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutY.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutY).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeY.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeY).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapDensityX.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapDensityX).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutX.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutX).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeX.Properties).BeginInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeX).BeginInit();
            ((ISupportInitialize)spinEditNoisemapDensityY.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapLayoutY.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapSeedY.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapSizeY.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapDensityX.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapLayoutX.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapSizeX.Properties).BeginInit();
            ((ISupportInitialize)spinEditNoisemapSeedX.Properties).BeginInit();
            ((ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
            ((ISupportInitialize)groupControlTerrainStack).BeginInit();
            groupControlTerrainStack.SuspendLayout();
            ((ISupportInitialize)comboBoxEditTerrainStack.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new Padding(15, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 131);
            simpleButtonCopy.Margin = new Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 160);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 195);
            simpleButtonReset.Margin = new Padding(3, 9, 3, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 224);
            simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
            // 
            // groupControlSource
            // 
            groupControlSource.Controls.Add(thumbnailPanelDisplaceSourceY);
            groupControlSource.Controls.Add(comboBoxEditSource);
            groupControlSource.Controls.Add(labelControlSource);
            groupControlSource.Controls.Add(thumbnailPanelDisplaceSourceX);
            groupControlSource.Location = new System.Drawing.Point(820, 18);
            groupControlSource.Margin = new Padding(9, 9, 3, 3);
            groupControlSource.Name = "groupControlSource";
            groupControlSource.Size = new System.Drawing.Size(443, 136);
            groupControlSource.TabIndex = 8;
            groupControlSource.Text = "Vector";
            // 
            // thumbnailPanelDisplaceSourceY
            // 
            thumbnailPanelDisplaceSourceY.BorderStyle = BorderStyle.FixedSingle;
            thumbnailPanelDisplaceSourceY.Location = new System.Drawing.Point(158, 55);
            thumbnailPanelDisplaceSourceY.Name = "thumbnailPanelDisplaceSourceY";
            thumbnailPanelDisplaceSourceY.Size = new System.Drawing.Size(66, 66);
            thumbnailPanelDisplaceSourceY.TabIndex = 3;
            // 
            // comboBoxEditSource
            // 
            comboBoxEditSource.Location = new System.Drawing.Point(86, 29);
            comboBoxEditSource.Name = "comboBoxEditSource";
            comboBoxEditSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSource.Size = new System.Drawing.Size(150, 20);
            comboBoxEditSource.TabIndex = 1;
            comboBoxEditSource.SelectedIndexChanged += new EventHandler(comboBoxEditSource_SelectedIndexChanged);
            comboBoxEditSource.HelpRequested += new HelpEventHandler(comboBoxEditSource_HelpRequested);
            // 
            // labelControlSource
            // 
            labelControlSource.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlSource.Location = new System.Drawing.Point(11, 31);
            labelControlSource.Margin = new Padding(9, 9, 3, 3);
            labelControlSource.Name = "labelControlSource";
            labelControlSource.Size = new System.Drawing.Size(69, 15);
            labelControlSource.TabIndex = 0;
            labelControlSource.Text = "Source:";
            // 
            // thumbnailPanelDisplaceSourceX
            // 
            thumbnailPanelDisplaceSourceX.BorderStyle = BorderStyle.FixedSingle;
            thumbnailPanelDisplaceSourceX.Location = new System.Drawing.Point(86, 55);
            thumbnailPanelDisplaceSourceX.Name = "thumbnailPanelDisplaceSourceX";
            thumbnailPanelDisplaceSourceX.Size = new System.Drawing.Size(66, 66);
            thumbnailPanelDisplaceSourceX.TabIndex = 2;
            // 
            // groupControlDisplace
            // 
            groupControlDisplace.Controls.Add(hToggleSwitchDisplaceYMagnitudePosNeg);
            groupControlDisplace.Controls.Add(hToggleSwitchDisplaceXMagnitudePosNeg);
            groupControlDisplace.Controls.Add(spinEditDisplaceYMagnitude);
            groupControlDisplace.Controls.Add(simpleButtonDisplaceYOffsetZero);
            groupControlDisplace.Controls.Add(trackBarControlDisplaceYMagnitude);
            groupControlDisplace.Controls.Add(simpleButtonDisplaceXOffsetZero);
            groupControlDisplace.Controls.Add(labelControlDisplaceYMagnitude);
            groupControlDisplace.Controls.Add(spinEditDisplaceYOffset);
            groupControlDisplace.Controls.Add(trackBarControlDisplaceYOffset);
            groupControlDisplace.Controls.Add(labelControlDisplaceYOffset);
            groupControlDisplace.Controls.Add(spinEditDisplaceXMagnitude);
            groupControlDisplace.Controls.Add(trackBarControlDisplaceXMagnitude);
            groupControlDisplace.Controls.Add(labelControlDisplaceXMagnitude);
            groupControlDisplace.Controls.Add(spinEditDisplaceXOffset);
            groupControlDisplace.Controls.Add(trackBarControlDisplaceXOffset);
            groupControlDisplace.Controls.Add(labelControlDisplaceXOffset);
            groupControlDisplace.Location = new System.Drawing.Point(820, 160);
            groupControlDisplace.Name = "groupControlDisplace";
            groupControlDisplace.Size = new System.Drawing.Size(443, 141);
            groupControlDisplace.TabIndex = 9;
            groupControlDisplace.Text = "Displacement";
            // 
            // hToggleSwitchDisplaceYMagnitudePosNeg
            // 
            hToggleSwitchDisplaceYMagnitudePosNeg.Location = new System.Drawing.Point(392, 105);
            hToggleSwitchDisplaceYMagnitudePosNeg.Name = "hToggleSwitchDisplaceYMagnitudePosNeg";
            hToggleSwitchDisplaceYMagnitudePosNeg.Properties.OffText = "Off";
            hToggleSwitchDisplaceYMagnitudePosNeg.Properties.OnText = "On";
            hToggleSwitchDisplaceYMagnitudePosNeg.Properties.UseDefaultMode = true;
            hToggleSwitchDisplaceYMagnitudePosNeg.Size = new System.Drawing.Size(43, 18);
            hToggleSwitchDisplaceYMagnitudePosNeg.TabIndex = 15;
            hToggleSwitchDisplaceYMagnitudePosNeg.Toggled += new EventHandler(hToggleSwitchDisplaceYMagnitudePosNeg_Toggled);
            hToggleSwitchDisplaceYMagnitudePosNeg.HelpRequested += new HelpEventHandler(hToggleSwitchDisplaceYMagnitudePosNeg_HelpRequested);
            // 
            // hToggleSwitchDisplaceXMagnitudePosNeg
            // 
            hToggleSwitchDisplaceXMagnitudePosNeg.Location = new System.Drawing.Point(392, 53);
            hToggleSwitchDisplaceXMagnitudePosNeg.Name = "hToggleSwitchDisplaceXMagnitudePosNeg";
            hToggleSwitchDisplaceXMagnitudePosNeg.Properties.OffText = "Off";
            hToggleSwitchDisplaceXMagnitudePosNeg.Properties.OnText = "On";
            hToggleSwitchDisplaceXMagnitudePosNeg.Properties.UseDefaultMode = true;
            hToggleSwitchDisplaceXMagnitudePosNeg.Size = new System.Drawing.Size(43, 18);
            hToggleSwitchDisplaceXMagnitudePosNeg.TabIndex = 7;
            hToggleSwitchDisplaceXMagnitudePosNeg.Toggled += new EventHandler(hToggleSwitchDisplaceXMagnitudePosNeg_Toggled);
            hToggleSwitchDisplaceXMagnitudePosNeg.HelpRequested += new HelpEventHandler(hToggleSwitchDisplaceXMagnitudePosNeg_HelpRequested);
            // 
            // spinEditDisplaceYMagnitude
            // 
            spinEditDisplaceYMagnitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDisplaceYMagnitude.Location = new System.Drawing.Point(317, 107);
            spinEditDisplaceYMagnitude.Name = "spinEditDisplaceYMagnitude";
            spinEditDisplaceYMagnitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDisplaceYMagnitude.Size = new System.Drawing.Size(69, 20);
            spinEditDisplaceYMagnitude.TabIndex = 14;
            spinEditDisplaceYMagnitude.ValueChanged += new EventHandler(spinEditDisplaceYMagnitude_ValueChanged);
            spinEditDisplaceYMagnitude.HelpRequested += new HelpEventHandler(spinEditDisplaceYMagnitude_HelpRequested);
            // 
            // simpleButtonDisplaceYOffsetZero
            // 
            simpleButtonDisplaceYOffsetZero.Location = new System.Drawing.Point(392, 79);
            simpleButtonDisplaceYOffsetZero.Name = "simpleButtonDisplaceYOffsetZero";
            simpleButtonDisplaceYOffsetZero.Size = new System.Drawing.Size(40, 23);
            simpleButtonDisplaceYOffsetZero.TabIndex = 11;
            simpleButtonDisplaceYOffsetZero.Text = "Zero";
            simpleButtonDisplaceYOffsetZero.Click += new EventHandler(simpleButtonDisplaceYOffsetZero_Click);
            simpleButtonDisplaceYOffsetZero.HelpRequested += new HelpEventHandler(simpleButtonDisplaceYOffsetZero_HelpRequested);
            // 
            // trackBarControlDisplaceYMagnitude
            // 
            trackBarControlDisplaceYMagnitude.EditValue = null;
            trackBarControlDisplaceYMagnitude.Location = new System.Drawing.Point(86, 106);
            trackBarControlDisplaceYMagnitude.Name = "trackBarControlDisplaceYMagnitude";
            trackBarControlDisplaceYMagnitude.Properties.AutoSize = false;
            trackBarControlDisplaceYMagnitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlDisplaceYMagnitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlDisplaceYMagnitude.Size = new System.Drawing.Size(225, 23);
            trackBarControlDisplaceYMagnitude.TabIndex = 13;
            trackBarControlDisplaceYMagnitude.ValueChanged += new EventHandler(trackBarControlDisplaceYMagnitude_ValueChanged);
            trackBarControlDisplaceYMagnitude.HelpRequested += new HelpEventHandler(trackBarControlDisplaceYMagnitude_HelpRequested);
            // 
            // simpleButtonDisplaceXOffsetZero
            // 
            simpleButtonDisplaceXOffsetZero.Location = new System.Drawing.Point(392, 27);
            simpleButtonDisplaceXOffsetZero.Margin = new Padding(3, 3, 9, 3);
            simpleButtonDisplaceXOffsetZero.Name = "simpleButtonDisplaceXOffsetZero";
            simpleButtonDisplaceXOffsetZero.Size = new System.Drawing.Size(40, 23);
            simpleButtonDisplaceXOffsetZero.TabIndex = 3;
            simpleButtonDisplaceXOffsetZero.Text = "Zero";
            simpleButtonDisplaceXOffsetZero.Click += new EventHandler(simpleButtonDisplaceXOffsetZero_Click);
            simpleButtonDisplaceXOffsetZero.HelpRequested += new HelpEventHandler(simpleButtonDisplaceXOffsetZero_HelpRequested);
            // 
            // labelControlDisplaceYMagnitude
            // 
            labelControlDisplaceYMagnitude.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDisplaceYMagnitude.Location = new System.Drawing.Point(11, 109);
            labelControlDisplaceYMagnitude.Name = "labelControlDisplaceYMagnitude";
            labelControlDisplaceYMagnitude.Size = new System.Drawing.Size(69, 15);
            labelControlDisplaceYMagnitude.TabIndex = 12;
            labelControlDisplaceYMagnitude.Text = "Y magnitude:";
            // 
            // spinEditDisplaceYOffset
            // 
            spinEditDisplaceYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDisplaceYOffset.Location = new System.Drawing.Point(317, 81);
            spinEditDisplaceYOffset.Name = "spinEditDisplaceYOffset";
            spinEditDisplaceYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDisplaceYOffset.Size = new System.Drawing.Size(69, 20);
            spinEditDisplaceYOffset.TabIndex = 10;
            spinEditDisplaceYOffset.ValueChanged += new EventHandler(spinEditDisplaceYOffset_ValueChanged);
            spinEditDisplaceYOffset.HelpRequested += new HelpEventHandler(spinEditDisplaceYOffset_HelpRequested);
            // 
            // trackBarControlDisplaceYOffset
            // 
            trackBarControlDisplaceYOffset.EditValue = null;
            trackBarControlDisplaceYOffset.Location = new System.Drawing.Point(86, 79);
            trackBarControlDisplaceYOffset.Name = "trackBarControlDisplaceYOffset";
            trackBarControlDisplaceYOffset.Properties.AutoSize = false;
            trackBarControlDisplaceYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlDisplaceYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlDisplaceYOffset.Size = new System.Drawing.Size(225, 23);
            trackBarControlDisplaceYOffset.TabIndex = 9;
            trackBarControlDisplaceYOffset.ValueChanged += new EventHandler(trackBarControlDisplaceYOffset_ValueChanged);
            trackBarControlDisplaceYOffset.HelpRequested += new HelpEventHandler(trackBarControlDisplaceYOffset_HelpRequested);
            // 
            // labelControlDisplaceYOffset
            // 
            labelControlDisplaceYOffset.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDisplaceYOffset.Location = new System.Drawing.Point(11, 83);
            labelControlDisplaceYOffset.Name = "labelControlDisplaceYOffset";
            labelControlDisplaceYOffset.Size = new System.Drawing.Size(69, 15);
            labelControlDisplaceYOffset.TabIndex = 8;
            labelControlDisplaceYOffset.Text = "Y offset:";
            // 
            // spinEditDisplaceXMagnitude
            // 
            spinEditDisplaceXMagnitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDisplaceXMagnitude.Location = new System.Drawing.Point(317, 55);
            spinEditDisplaceXMagnitude.Name = "spinEditDisplaceXMagnitude";
            spinEditDisplaceXMagnitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDisplaceXMagnitude.Size = new System.Drawing.Size(69, 20);
            spinEditDisplaceXMagnitude.TabIndex = 6;
            spinEditDisplaceXMagnitude.ValueChanged += new EventHandler(spinEditDisplaceXMagnitude_ValueChanged);
            spinEditDisplaceXMagnitude.HelpRequested += new HelpEventHandler(spinEditDisplaceXMagnitude_HelpRequested);
            // 
            // trackBarControlDisplaceXMagnitude
            // 
            trackBarControlDisplaceXMagnitude.EditValue = null;
            trackBarControlDisplaceXMagnitude.Location = new System.Drawing.Point(86, 54);
            trackBarControlDisplaceXMagnitude.Name = "trackBarControlDisplaceXMagnitude";
            trackBarControlDisplaceXMagnitude.Properties.AutoSize = false;
            trackBarControlDisplaceXMagnitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlDisplaceXMagnitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlDisplaceXMagnitude.Size = new System.Drawing.Size(225, 23);
            trackBarControlDisplaceXMagnitude.TabIndex = 5;
            trackBarControlDisplaceXMagnitude.ValueChanged += new EventHandler(trackBarControlDisplaceXMagnitude_ValueChanged);
            trackBarControlDisplaceXMagnitude.HelpRequested += new HelpEventHandler(trackBarControlDisplaceXMagnitude_HelpRequested);
            // 
            // labelControlDisplaceXMagnitude
            // 
            labelControlDisplaceXMagnitude.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDisplaceXMagnitude.Location = new System.Drawing.Point(11, 57);
            labelControlDisplaceXMagnitude.Name = "labelControlDisplaceXMagnitude";
            labelControlDisplaceXMagnitude.Size = new System.Drawing.Size(69, 15);
            labelControlDisplaceXMagnitude.TabIndex = 4;
            labelControlDisplaceXMagnitude.Text = "X magnitude:";
            // 
            // spinEditDisplaceXOffset
            // 
            spinEditDisplaceXOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditDisplaceXOffset.Location = new System.Drawing.Point(317, 29);
            spinEditDisplaceXOffset.Name = "spinEditDisplaceXOffset";
            spinEditDisplaceXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditDisplaceXOffset.Size = new System.Drawing.Size(69, 20);
            spinEditDisplaceXOffset.TabIndex = 2;
            spinEditDisplaceXOffset.ValueChanged += new EventHandler(spinEditDisplaceXOffset_ValueChanged);
            spinEditDisplaceXOffset.HelpRequested += new HelpEventHandler(spinEditDisplaceXOffset_HelpRequested);
            // 
            // trackBarControlDisplaceXOffset
            // 
            trackBarControlDisplaceXOffset.EditValue = null;
            trackBarControlDisplaceXOffset.Location = new System.Drawing.Point(86, 28);
            trackBarControlDisplaceXOffset.Name = "trackBarControlDisplaceXOffset";
            trackBarControlDisplaceXOffset.Properties.AutoSize = false;
            trackBarControlDisplaceXOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlDisplaceXOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlDisplaceXOffset.Size = new System.Drawing.Size(225, 23);
            trackBarControlDisplaceXOffset.TabIndex = 1;
            trackBarControlDisplaceXOffset.ValueChanged += new EventHandler(trackBarControlDisplaceXOffset_ValueChanged);
            trackBarControlDisplaceXOffset.HelpRequested += new HelpEventHandler(trackBarControlDisplaceXOffset_HelpRequested);
            // 
            // labelControlDisplaceXOffset
            // 
            labelControlDisplaceXOffset.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlDisplaceXOffset.Location = new System.Drawing.Point(11, 31);
            labelControlDisplaceXOffset.Margin = new Padding(9, 9, 3, 3);
            labelControlDisplaceXOffset.Name = "labelControlDisplaceXOffset";
            labelControlDisplaceXOffset.Size = new System.Drawing.Size(69, 15);
            labelControlDisplaceXOffset.TabIndex = 0;
            labelControlDisplaceXOffset.Text = "X offset:";
            // 
            // groupControlFile
            // 
            groupControlFile.Controls.Add(buttonEditFileYFilespec);
            groupControlFile.Controls.Add(labelControlFileYFilespec);
            groupControlFile.Controls.Add(labelControlFileXFilespec);
            groupControlFile.Controls.Add(buttonEditFileXFilespec);
            groupControlFile.Location = new System.Drawing.Point(820, 307);
            groupControlFile.Name = "groupControlFile";
            groupControlFile.Size = new System.Drawing.Size(443, 87);
            groupControlFile.TabIndex = 10;
            groupControlFile.Text = "Image File";
            // 
            // buttonEditFileYFilespec
            // 
            buttonEditFileYFilespec.Location = new System.Drawing.Point(86, 55);
            buttonEditFileYFilespec.Margin = new Padding(3, 3, 9, 3);
            buttonEditFileYFilespec.Name = "buttonEditFileYFilespec";
            buttonEditFileYFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditFileYFilespec.Size = new System.Drawing.Size(346, 20);
            buttonEditFileYFilespec.TabIndex = 3;
            buttonEditFileYFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEditFileYFilespec_ButtonClick);
            // 
            // labelControlFileYFilespec
            // 
            labelControlFileYFilespec.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileYFilespec.Location = new System.Drawing.Point(11, 57);
            labelControlFileYFilespec.Margin = new Padding(9, 9, 3, 3);
            labelControlFileYFilespec.Name = "labelControlFileYFilespec";
            labelControlFileYFilespec.Size = new System.Drawing.Size(69, 15);
            labelControlFileYFilespec.TabIndex = 2;
            labelControlFileYFilespec.Text = "Y Filespec:";
            // 
            // labelControlFileXFilespec
            // 
            labelControlFileXFilespec.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileXFilespec.Location = new System.Drawing.Point(11, 31);
            labelControlFileXFilespec.Margin = new Padding(9, 9, 3, 3);
            labelControlFileXFilespec.Name = "labelControlFileXFilespec";
            labelControlFileXFilespec.Size = new System.Drawing.Size(69, 15);
            labelControlFileXFilespec.TabIndex = 0;
            labelControlFileXFilespec.Text = "X Filespec:";
            // 
            // buttonEditFileXFilespec
            // 
            buttonEditFileXFilespec.Location = new System.Drawing.Point(86, 29);
            buttonEditFileXFilespec.Margin = new Padding(3, 3, 9, 3);
            buttonEditFileXFilespec.Name = "buttonEditFileXFilespec";
            buttonEditFileXFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditFileXFilespec.Size = new System.Drawing.Size(346, 20);
            buttonEditFileXFilespec.TabIndex = 1;
            buttonEditFileXFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEditFileXFilespec_ButtonClick);
            buttonEditFileXFilespec.HelpRequested += new HelpEventHandler(buttonEditFileXFilespec_HelpRequested);
            // 
            // groupControlNoisemap
            // 
            groupControlNoisemap.Controls.Add(trackBarControlNoisemapDensityY);
            groupControlNoisemap.Controls.Add(trackBarControlNoisemapLayoutY);
            groupControlNoisemap.Controls.Add(trackBarControlNoisemapSizeY);
            groupControlNoisemap.Controls.Add(trackBarControlNoisemapDensityX);
            groupControlNoisemap.Controls.Add(trackBarControlNoisemapLayoutX);
            groupControlNoisemap.Controls.Add(trackBarControlNoisemapSizeX);
            groupControlNoisemap.Controls.Add(simpleButtonNoisemapSeedRandomY);
            groupControlNoisemap.Controls.Add(labelControlNoisemapDensityY);
            groupControlNoisemap.Controls.Add(labelControlNoisemapLayoutY);
            groupControlNoisemap.Controls.Add(labelControlNoisemapSizeY);
            groupControlNoisemap.Controls.Add(labelControlNoisemapSeedY);
            groupControlNoisemap.Controls.Add(spinEditNoisemapDensityY);
            groupControlNoisemap.Controls.Add(spinEditNoisemapLayoutY);
            groupControlNoisemap.Controls.Add(spinEditNoisemapSeedY);
            groupControlNoisemap.Controls.Add(spinEditNoisemapSizeY);
            groupControlNoisemap.Controls.Add(spinEditNoisemapDensityX);
            groupControlNoisemap.Controls.Add(labelControlNoisemapDensityX);
            groupControlNoisemap.Controls.Add(spinEditNoisemapLayoutX);
            groupControlNoisemap.Controls.Add(labelControlNoisemapLayoutX);
            groupControlNoisemap.Controls.Add(spinEditNoisemapSizeX);
            groupControlNoisemap.Controls.Add(labelControlNoisemapSizeX);
            groupControlNoisemap.Controls.Add(simpleButtonNoisemapSeedRandomX);
            groupControlNoisemap.Controls.Add(spinEditNoisemapSeedX);
            groupControlNoisemap.Controls.Add(labelControlNoisemapSeedX);
            groupControlNoisemap.Location = new System.Drawing.Point(820, 400);
            groupControlNoisemap.Name = "groupControlNoisemap";
            groupControlNoisemap.Size = new System.Drawing.Size(443, 243);
            groupControlNoisemap.TabIndex = 11;
            groupControlNoisemap.Text = "Noisemap";
            // 
            // trackBarControlNoisemapDensityY
            // 
            trackBarControlNoisemapDensityY.EditValue = null;
            trackBarControlNoisemapDensityY.Location = new System.Drawing.Point(86, 210);
            trackBarControlNoisemapDensityY.Name = "trackBarControlNoisemapDensityY";
            trackBarControlNoisemapDensityY.Properties.AutoSize = false;
            trackBarControlNoisemapDensityY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlNoisemapDensityY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlNoisemapDensityY.Size = new System.Drawing.Size(271, 23);
            trackBarControlNoisemapDensityY.TabIndex = 22;
            trackBarControlNoisemapDensityY.ValueChanged += new EventHandler(trackBarControlNoisemapDensityY_ValueChanged);
            trackBarControlNoisemapDensityY.HelpRequested += new HelpEventHandler(trackBarControlNoisemapDensityY_HelpRequested);
            // 
            // trackBarControlNoisemapLayoutY
            // 
            trackBarControlNoisemapLayoutY.EditValue = null;
            trackBarControlNoisemapLayoutY.Location = new System.Drawing.Point(86, 184);
            trackBarControlNoisemapLayoutY.Name = "trackBarControlNoisemapLayoutY";
            trackBarControlNoisemapLayoutY.Properties.AutoSize = false;
            trackBarControlNoisemapLayoutY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlNoisemapLayoutY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlNoisemapLayoutY.Size = new System.Drawing.Size(271, 23);
            trackBarControlNoisemapLayoutY.TabIndex = 19;
            trackBarControlNoisemapLayoutY.ValueChanged += new EventHandler(trackBarControlNoisemapLayoutY_ValueChanged);
            trackBarControlNoisemapLayoutY.HelpRequested += new HelpEventHandler(trackBarControlNoisemapLayoutY_HelpRequested);
            // 
            // trackBarControlNoisemapSizeY
            // 
            trackBarControlNoisemapSizeY.EditValue = null;
            trackBarControlNoisemapSizeY.Location = new System.Drawing.Point(86, 158);
            trackBarControlNoisemapSizeY.Name = "trackBarControlNoisemapSizeY";
            trackBarControlNoisemapSizeY.Properties.AutoSize = false;
            trackBarControlNoisemapSizeY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlNoisemapSizeY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlNoisemapSizeY.Size = new System.Drawing.Size(271, 23);
            trackBarControlNoisemapSizeY.TabIndex = 16;
            trackBarControlNoisemapSizeY.ValueChanged += new EventHandler(trackBarControlNoisemapSizeY_ValueChanged);
            trackBarControlNoisemapSizeY.HelpRequested += new HelpEventHandler(trackBarControlNoisemapSizeY_HelpRequested);
            // 
            // trackBarControlNoisemapDensityX
            // 
            trackBarControlNoisemapDensityX.EditValue = null;
            trackBarControlNoisemapDensityX.Location = new System.Drawing.Point(86, 106);
            trackBarControlNoisemapDensityX.Name = "trackBarControlNoisemapDensityX";
            trackBarControlNoisemapDensityX.Properties.AutoSize = false;
            trackBarControlNoisemapDensityX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlNoisemapDensityX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlNoisemapDensityX.Size = new System.Drawing.Size(271, 23);
            trackBarControlNoisemapDensityX.TabIndex = 10;
            trackBarControlNoisemapDensityX.ValueChanged += new EventHandler(trackBarControlNoisemapDensityX_ValueChanged);
            trackBarControlNoisemapDensityX.HelpRequested += new HelpEventHandler(trackBarControlNoisemapDensityX_HelpRequested);
            // 
            // trackBarControlNoisemapLayoutX
            // 
            trackBarControlNoisemapLayoutX.EditValue = null;
            trackBarControlNoisemapLayoutX.Location = new System.Drawing.Point(86, 80);
            trackBarControlNoisemapLayoutX.Name = "trackBarControlNoisemapLayoutX";
            trackBarControlNoisemapLayoutX.Properties.AutoSize = false;
            trackBarControlNoisemapLayoutX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlNoisemapLayoutX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlNoisemapLayoutX.Size = new System.Drawing.Size(271, 23);
            trackBarControlNoisemapLayoutX.TabIndex = 7;
            trackBarControlNoisemapLayoutX.ValueChanged += new EventHandler(trackBarControlNoisemapLayoutX_ValueChanged);
            trackBarControlNoisemapLayoutX.HelpRequested += new HelpEventHandler(trackBarControlNoisemapLayoutX_HelpRequested);
            // 
            // trackBarControlNoisemapSizeX
            // 
            trackBarControlNoisemapSizeX.EditValue = null;
            trackBarControlNoisemapSizeX.Location = new System.Drawing.Point(86, 54);
            trackBarControlNoisemapSizeX.Name = "trackBarControlNoisemapSizeX";
            trackBarControlNoisemapSizeX.Properties.AutoSize = false;
            trackBarControlNoisemapSizeX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlNoisemapSizeX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlNoisemapSizeX.Size = new System.Drawing.Size(271, 23);
            trackBarControlNoisemapSizeX.TabIndex = 4;
            trackBarControlNoisemapSizeX.ValueChanged += new EventHandler(trackBarControlNoisemapSizeX_ValueChanged);
            trackBarControlNoisemapSizeX.HelpRequested += new HelpEventHandler(trackBarControlNoisemapSizeX_HelpRequested);
            // 
            // simpleButtonNoisemapSeedRandomY
            // 
            simpleButtonNoisemapSeedRandomY.Location = new System.Drawing.Point(242, 131);
            simpleButtonNoisemapSeedRandomY.Name = "simpleButtonNoisemapSeedRandomY";
            simpleButtonNoisemapSeedRandomY.Size = new System.Drawing.Size(75, 23);
            simpleButtonNoisemapSeedRandomY.TabIndex = 14;
            simpleButtonNoisemapSeedRandomY.Text = "Random";
            simpleButtonNoisemapSeedRandomY.Click += new EventHandler(simpleButtonNoisemapSeedRandomY_Click);
            simpleButtonNoisemapSeedRandomY.HelpRequested += new HelpEventHandler(simpleButtonNoisemapSeedRandomY_HelpRequested);
            // 
            // labelControlNoisemapDensityY
            // 
            labelControlNoisemapDensityY.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapDensityY.Location = new System.Drawing.Point(11, 213);
            labelControlNoisemapDensityY.Name = "labelControlNoisemapDensityY";
            labelControlNoisemapDensityY.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapDensityY.TabIndex = 21;
            labelControlNoisemapDensityY.Text = "Y density:";
            // 
            // labelControlNoisemapLayoutY
            // 
            labelControlNoisemapLayoutY.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapLayoutY.Location = new System.Drawing.Point(11, 187);
            labelControlNoisemapLayoutY.Name = "labelControlNoisemapLayoutY";
            labelControlNoisemapLayoutY.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapLayoutY.TabIndex = 18;
            labelControlNoisemapLayoutY.Text = "Y layout:";
            // 
            // labelControlNoisemapSizeY
            // 
            labelControlNoisemapSizeY.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapSizeY.Location = new System.Drawing.Point(11, 161);
            labelControlNoisemapSizeY.Name = "labelControlNoisemapSizeY";
            labelControlNoisemapSizeY.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapSizeY.TabIndex = 15;
            labelControlNoisemapSizeY.Text = "Y size:";
            // 
            // labelControlNoisemapSeedY
            // 
            labelControlNoisemapSeedY.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapSeedY.Location = new System.Drawing.Point(11, 135);
            labelControlNoisemapSeedY.Name = "labelControlNoisemapSeedY";
            labelControlNoisemapSeedY.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapSeedY.TabIndex = 12;
            labelControlNoisemapSeedY.Text = "Y seed:";
            // 
            // spinEditNoisemapDensityY
            // 
            spinEditNoisemapDensityY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapDensityY.Location = new System.Drawing.Point(363, 211);
            spinEditNoisemapDensityY.Name = "spinEditNoisemapDensityY";
            spinEditNoisemapDensityY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapDensityY.Size = new System.Drawing.Size(69, 20);
            spinEditNoisemapDensityY.TabIndex = 23;
            spinEditNoisemapDensityY.ValueChanged += new EventHandler(spinEditNoisemapDensityY_ValueChanged);
            spinEditNoisemapDensityY.HelpRequested += new HelpEventHandler(spinEditNoisemapDensityY_HelpRequested);
            // 
            // spinEditNoisemapLayoutY
            // 
            spinEditNoisemapLayoutY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapLayoutY.Location = new System.Drawing.Point(363, 185);
            spinEditNoisemapLayoutY.Name = "spinEditNoisemapLayoutY";
            spinEditNoisemapLayoutY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapLayoutY.Size = new System.Drawing.Size(69, 20);
            spinEditNoisemapLayoutY.TabIndex = 20;
            spinEditNoisemapLayoutY.ValueChanged += new EventHandler(spinEditNoisemapLayoutY_ValueChanged);
            spinEditNoisemapLayoutY.HelpRequested += new HelpEventHandler(spinEditNoisemapLayoutY_HelpRequested);
            // 
            // spinEditNoisemapSeedY
            // 
            spinEditNoisemapSeedY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapSeedY.Location = new System.Drawing.Point(86, 133);
            spinEditNoisemapSeedY.Name = "spinEditNoisemapSeedY";
            spinEditNoisemapSeedY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapSeedY.Size = new System.Drawing.Size(150, 20);
            spinEditNoisemapSeedY.TabIndex = 13;
            spinEditNoisemapSeedY.ValueChanged += new EventHandler(spinEditNoisemapSeedY_ValueChanged);
            spinEditNoisemapSeedY.HelpRequested += new HelpEventHandler(spinEditNoisemapSeedY_HelpRequested);
            // 
            // spinEditNoisemapSizeY
            // 
            spinEditNoisemapSizeY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapSizeY.Location = new System.Drawing.Point(363, 159);
            spinEditNoisemapSizeY.Name = "spinEditNoisemapSizeY";
            spinEditNoisemapSizeY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapSizeY.Size = new System.Drawing.Size(69, 20);
            spinEditNoisemapSizeY.TabIndex = 17;
            spinEditNoisemapSizeY.ValueChanged += new EventHandler(spinEditNoisemapSizeY_ValueChanged);
            spinEditNoisemapSizeY.HelpRequested += new HelpEventHandler(spinEditNoisemapSizeY_HelpRequested);
            // 
            // spinEditNoisemapDensityX
            // 
            spinEditNoisemapDensityX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapDensityX.Location = new System.Drawing.Point(363, 107);
            spinEditNoisemapDensityX.Name = "spinEditNoisemapDensityX";
            spinEditNoisemapDensityX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapDensityX.Size = new System.Drawing.Size(69, 20);
            spinEditNoisemapDensityX.TabIndex = 11;
            spinEditNoisemapDensityX.ValueChanged += new EventHandler(spinEditNoisemapDensityX_ValueChanged);
            spinEditNoisemapDensityX.HelpRequested += new HelpEventHandler(spinEditNoisemapDensityX_HelpRequested);
            // 
            // labelControlNoisemapDensityX
            // 
            labelControlNoisemapDensityX.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapDensityX.Location = new System.Drawing.Point(11, 109);
            labelControlNoisemapDensityX.Name = "labelControlNoisemapDensityX";
            labelControlNoisemapDensityX.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapDensityX.TabIndex = 9;
            labelControlNoisemapDensityX.Text = "X density:";
            // 
            // spinEditNoisemapLayoutX
            // 
            spinEditNoisemapLayoutX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapLayoutX.Location = new System.Drawing.Point(363, 81);
            spinEditNoisemapLayoutX.Name = "spinEditNoisemapLayoutX";
            spinEditNoisemapLayoutX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapLayoutX.Size = new System.Drawing.Size(69, 20);
            spinEditNoisemapLayoutX.TabIndex = 8;
            spinEditNoisemapLayoutX.ValueChanged += new EventHandler(spinEditNoisemapLayoutX_ValueChanged);
            spinEditNoisemapLayoutX.HelpRequested += new HelpEventHandler(spinEditNoisemapLayoutX_HelpRequested);
            // 
            // labelControlNoisemapLayoutX
            // 
            labelControlNoisemapLayoutX.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapLayoutX.Location = new System.Drawing.Point(11, 83);
            labelControlNoisemapLayoutX.Name = "labelControlNoisemapLayoutX";
            labelControlNoisemapLayoutX.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapLayoutX.TabIndex = 6;
            labelControlNoisemapLayoutX.Text = "X layout:";
            // 
            // spinEditNoisemapSizeX
            // 
            spinEditNoisemapSizeX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapSizeX.Location = new System.Drawing.Point(363, 55);
            spinEditNoisemapSizeX.Margin = new Padding(3, 3, 9, 3);
            spinEditNoisemapSizeX.Name = "spinEditNoisemapSizeX";
            spinEditNoisemapSizeX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapSizeX.Size = new System.Drawing.Size(69, 20);
            spinEditNoisemapSizeX.TabIndex = 5;
            spinEditNoisemapSizeX.ValueChanged += new EventHandler(spinEditNoisemapSizeX_ValueChanged);
            spinEditNoisemapSizeX.HelpRequested += new HelpEventHandler(spinEditNoisemapSizeX_HelpRequested);
            // 
            // labelControlNoisemapSizeX
            // 
            labelControlNoisemapSizeX.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapSizeX.Location = new System.Drawing.Point(11, 57);
            labelControlNoisemapSizeX.Name = "labelControlNoisemapSizeX";
            labelControlNoisemapSizeX.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapSizeX.TabIndex = 3;
            labelControlNoisemapSizeX.Text = "X size:";
            // 
            // simpleButtonNoisemapSeedRandomX
            // 
            simpleButtonNoisemapSeedRandomX.Location = new System.Drawing.Point(242, 27);
            simpleButtonNoisemapSeedRandomX.Name = "simpleButtonNoisemapSeedRandomX";
            simpleButtonNoisemapSeedRandomX.Size = new System.Drawing.Size(75, 23);
            simpleButtonNoisemapSeedRandomX.TabIndex = 2;
            simpleButtonNoisemapSeedRandomX.Text = "Random";
            simpleButtonNoisemapSeedRandomX.Click += new EventHandler(simpleButtonNoisemapSeedRandomX_Click);
            simpleButtonNoisemapSeedRandomX.HelpRequested += new HelpEventHandler(simpleButtonNoisemapSeedRandomX_HelpRequested);
            // 
            // spinEditNoisemapSeedX
            // 
            spinEditNoisemapSeedX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditNoisemapSeedX.Location = new System.Drawing.Point(86, 29);
            spinEditNoisemapSeedX.Name = "spinEditNoisemapSeedX";
            spinEditNoisemapSeedX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditNoisemapSeedX.Size = new System.Drawing.Size(150, 20);
            spinEditNoisemapSeedX.TabIndex = 1;
            spinEditNoisemapSeedX.ValueChanged += new EventHandler(spinEditNoisemapSeedX_ValueChanged);
            spinEditNoisemapSeedX.HelpRequested += new HelpEventHandler(spinEditNoisemapSeedX_HelpRequested);
            // 
            // labelControlNoisemapSeedX
            // 
            labelControlNoisemapSeedX.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlNoisemapSeedX.Location = new System.Drawing.Point(11, 31);
            labelControlNoisemapSeedX.Margin = new Padding(9, 9, 3, 3);
            labelControlNoisemapSeedX.Name = "labelControlNoisemapSeedX";
            labelControlNoisemapSeedX.Size = new System.Drawing.Size(69, 15);
            labelControlNoisemapSeedX.TabIndex = 0;
            labelControlNoisemapSeedX.Text = "X seed:";
            // 
            // xucPreviewOpenGLMain
            // 
            xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // progressBarControlBuild
            // 
            progressBarControlBuild.Location = new System.Drawing.Point(1285, 85);
            progressBarControlBuild.Margin = new Padding(3, 15, 3, 3);
            progressBarControlBuild.Name = "progressBarControlBuild";
            progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            progressBarControlBuild.TabIndex = 2;
            // 
            // groupControlTerrainStack
            // 
            groupControlTerrainStack.Controls.Add(comboBoxEditTerrainStack);
            groupControlTerrainStack.Controls.Add(labelControlTerrainStack);
            groupControlTerrainStack.Location = new System.Drawing.Point(820, 649);
            groupControlTerrainStack.Name = "groupControlTerrainStack";
            groupControlTerrainStack.Size = new System.Drawing.Size(443, 60);
            groupControlTerrainStack.TabIndex = 12;
            groupControlTerrainStack.Text = "Terrain Stack";
            // 
            // comboBoxEditTerrainStack
            // 
            comboBoxEditTerrainStack.Location = new System.Drawing.Point(86, 29);
            comboBoxEditTerrainStack.Name = "comboBoxEditTerrainStack";
            comboBoxEditTerrainStack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditTerrainStack.Size = new System.Drawing.Size(346, 20);
            comboBoxEditTerrainStack.TabIndex = 1;
            comboBoxEditTerrainStack.SelectedIndexChanged += new EventHandler(comboBoxEditTerrainStack_SelectedIndexChanged);
            comboBoxEditTerrainStack.HelpRequested += new HelpEventHandler(comboBoxEditTerrainStack_HelpRequested);
            // 
            // labelControlTerrainStack
            // 
            labelControlTerrainStack.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTerrainStack.Location = new System.Drawing.Point(11, 31);
            labelControlTerrainStack.Margin = new Padding(9, 9, 3, 3);
            labelControlTerrainStack.Name = "labelControlTerrainStack";
            labelControlTerrainStack.Size = new System.Drawing.Size(69, 15);
            labelControlTerrainStack.TabIndex = 0;
            labelControlTerrainStack.Text = "Terrain Stack:";
            // 
            // xformModifierDisplace
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(groupControlTerrainStack);
            Controls.Add(progressBarControlBuild);
            Controls.Add(groupControlNoisemap);
            Controls.Add(groupControlFile);
            Controls.Add(groupControlDisplace);
            Controls.Add(groupControlSource);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(xucPreviewOpenGLMain);
            Name = "xformModifierDisplace";
            Text = "Displace";
            FormClosing += new FormClosingEventHandler(xformModifierDisplace_FormClosing);
            FormClosed += new FormClosedEventHandler(xformModifierDisplace_FormClosed);
            Load += new EventHandler(xformModifierDisplace_Load);
            Shown += new EventHandler(xformModifierDisplace_Shown);
            ((ISupportInitialize)groupControlSource).EndInit();
            groupControlSource.ResumeLayout(false);
            ((ISupportInitialize)comboBoxEditSource.Properties).EndInit();
            ((ISupportInitialize)groupControlDisplace).EndInit();
            groupControlDisplace.ResumeLayout(false);
            groupControlDisplace.PerformLayout();
            ((ISupportInitialize)hToggleSwitchDisplaceYMagnitudePosNeg.Properties).EndInit();
            ((ISupportInitialize)hToggleSwitchDisplaceXMagnitudePosNeg.Properties).EndInit();
            ((ISupportInitialize)spinEditDisplaceYMagnitude.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceYMagnitude.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceYMagnitude).EndInit();
            ((ISupportInitialize)spinEditDisplaceYOffset.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceYOffset.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceYOffset).EndInit();
            ((ISupportInitialize)spinEditDisplaceXMagnitude.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceXMagnitude.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceXMagnitude).EndInit();
            ((ISupportInitialize)spinEditDisplaceXOffset.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceXOffset.Properties).EndInit();
            ((ISupportInitialize)trackBarControlDisplaceXOffset).EndInit();
            ((ISupportInitialize)groupControlFile).EndInit();
            groupControlFile.ResumeLayout(false);
            ((ISupportInitialize)buttonEditFileYFilespec.Properties).EndInit();
            ((ISupportInitialize)buttonEditFileXFilespec.Properties).EndInit();
            ((ISupportInitialize)groupControlNoisemap).EndInit();
            groupControlNoisemap.ResumeLayout(false);
            groupControlNoisemap.PerformLayout();
            ((ISupportInitialize)trackBarControlNoisemapDensityY.Properties).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapDensityY).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutY.Properties).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutY).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeY.Properties).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeY).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapDensityX.Properties).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapDensityX).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutX.Properties).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapLayoutX).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeX.Properties).EndInit();
            ((ISupportInitialize)trackBarControlNoisemapSizeX).EndInit();
            ((ISupportInitialize)spinEditNoisemapDensityY.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapLayoutY.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapSeedY.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapSizeY.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapDensityX.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapLayoutX.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapSizeX.Properties).EndInit();
            ((ISupportInitialize)spinEditNoisemapSeedX.Properties).EndInit();
            ((ISupportInitialize)progressBarControlBuild.Properties).EndInit();
            ((ISupportInitialize)groupControlTerrainStack).EndInit();
            groupControlTerrainStack.ResumeLayout(false);
            ((ISupportInitialize)comboBoxEditTerrainStack.Properties).EndInit();
            ResumeLayout(false);

        }

        #endregion



        #endregion
    }
}
