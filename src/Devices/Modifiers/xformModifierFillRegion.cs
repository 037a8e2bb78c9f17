/*
 * Edits one fill-region device in a modal dialog and previews the result live. The caller's device
 * is copied into a local working copy on load. Every control change updates that copy and calls
 * DrawPreview, which runs a BackgroundWorker to apply a scaled copy to the preview panel's
 * modified data map. OK copies the working copy back into the caller's device. m_nDoBlockEvents
 * stops change handlers from running while code sets control values. Two worker flags let only one
 * preview run at a time and merge extra requests into a single rerun.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal partial class xformModifierFillRegion : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Working copy that every edit writes to. It reaches the caller's device only when OK is
        /// clicked.
        /// </summary>
        private FillRegionDevice m_cFillRegionDeviceLocal = new FillRegionDevice();
        /// <summary>
        /// Caller's device, set through dlgFillRegionDevice. ResetForm reads from it, OK writes
        /// into it, and the fill value shown is computed from its full-size data map.
        /// </summary>
        private FillRegionDevice m_cFillRegionDeviceSource;

        /// <summary>
        /// True while code is setting control values or recomputing, so ValueChanged and
        /// SelectedIndexChanged handlers return at once instead of running again. Each handler sets
        /// it on entry and clears it on exit.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Used only by ShowFillValue to compute the displayed fill value.
        /// </summary>
        private QUAMERA.HMES.Modifier.FillRegion m_cFillRegion = new FillRegion();
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Copy of the working device with its region scaled to the preview data map. The worker
        /// fills it and runs it, and RunWorkerCompleted then reads its ExecuteTime.
        /// </summary>
        private FillRegionDevice m_cFillRegionDevicePreview = new FillRegionDevice();

        /// <summary>
        /// Preview width divided by source width, set in Load. For example, a 512-wide preview of a
        /// 2048-wide source gives 0.25, so a region left of 100 and width 400 become 25 and 100.
        /// The same width ratio is applied to top and length too.
        /// </summary>
        private double m_dPreviewScale;

        /// <summary>
        /// Busy is true from RunWorkerAsync until RunWorkerCompleted. Pending records that a redraw
        /// was asked for while busy.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        private volatile bool m_nIsBackgroundWorkerBusy;
        private volatile bool m_nIsBackgroundWorkerRunPending;

        #region Initialization

        /// <summary>
        /// Controls whose limits depend on the data map size get those limits later, in Load.
        /// </summary>
        public xformModifierFillRegion()
        {
            InitializeComponent();

            InitializeFormContent();
        }

        /// <summary>
        /// Initialize all controls' properties, event handlers and default value
        /// </summary>
        private void InitializeFormContent()
        {
            // Show waiting cursor.
            Cursor.Current = Cursors.AppStarting;

            // Disable calculations during form initialization.
            m_nDoBlockEvents = true;

            // Set form properties for a fixed dialog type.
            XtraFormx.SetFixedDialogHelpProperties(this);

            // Set form properties for OK and Cancel buttons.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

            // Set simple buttons properties for OK and Cancel buttons.
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Region shape
            ComboBoxEditx.AddRange(comboBoxEditRegionShape, FillRegion.RegionShapeList);
            // Handlers cast SelectedIndex straight to ERegionShape, so the list's item order has
            // to match the enum's order.
            ComboBoxEditx.DisableTextEditor(comboBoxEditRegionShape);

            // Fill style
            ComboBoxEditx.AddRange(comboBoxEditFillStyle, FillRegion.FillStyleList);
            // Same rule as the shape list: SelectedIndex is cast directly to EFillStyle.
            ComboBoxEditx.DisableTextEditor(comboBoxEditFillStyle);

            // Custom value
            SpinEditx.MinimumMaximum(spinEditCustomFillValue, 0, 100);
            // Limited to 0..100. Reads cast the value to int, so any fractional part typed here is
            // dropped.
            SpinEditx.FiringModeDefault(spinEditCustomFillValue);
            SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCustomFillValue);

            // Left
            SpinEditx.FiringModeDefault(spinEditLeft);
            // Left and the other geometry spins get their ranges in Load, once the data map size
            // is known.
            SpinEditx.MaskNumericDecimal(spinEditLeft);

            // Top
            SpinEditx.FiringModeDefault(spinEditTop);
            SpinEditx.MaskNumericDecimal(spinEditTop);

            // Right
            SpinEditx.FiringModeDefault(spinEditRight);
            SpinEditx.MaskNumericDecimal(spinEditRight);
            // Right and bottom are read-only because CalculateRightBottom derives them from
            // left/width and top/length, and their ValueChanged handlers do nothing.
            SpinEditx.ReadOnly(spinEditRight);

            // Bottom
            SpinEditx.FiringModeDefault(spinEditBottom);
            SpinEditx.MaskNumericDecimal(spinEditBottom);
            SpinEditx.ReadOnly(spinEditBottom);

            // Width
            SpinEditx.FiringModeDefault(spinEditWidth);
            SpinEditx.MaskNumericDecimal(spinEditWidth);

            // Length
            SpinEditx.FiringModeDefault(spinEditLength);
            SpinEditx.MaskNumericDecimal(spinEditLength);

            // Context help.
            toolTipMain.SetToolTip(labelControlRightMargin, Properties.Resources.zFormModifier_ContextHelp_MarginRight);
            toolTipMain.SetToolTip(labelControlBottomMargin, Properties.Resources.zFormModifier_ContextHelp_MarginBottom);
            toolTipMain.SetToolTip(labelControlSourceWidth, Properties.Resources.zForm_ContextHelp_DatamapWidth);
            toolTipMain.SetToolTip(labelControlSourceLength, Properties.Resources.zForm_ContextHelp_DatamapLength);
            toolTipMain.SetToolTip(labelControlFillValue, Properties.Resources.zFormModifierFillRegion_ContextHelp_FillStyle);

            // Define BackgroundWorker
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs on a pool thread. RunWorkerCompleted is raised back on the UI thread
            // that started the worker, so it can touch controls.
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // With no cancellation, a started preview always runs to the end. For that reason
            // closing the form is blocked while it is busy.
            m_backgroundWorker.WorkerReportsProgress = false; /* No Progress */
            m_backgroundWorker.WorkerSupportsCancellation = false; /* No Cancellation */

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        #endregion

        #region Additional Input

        /// <summary>
        /// Must be set before the form loads. Load closes the form if it is null, has no colorset,
        /// or has an empty data map.
        /// </summary>
        public FillRegionDevice dlgFillRegionDevice
        {
            set { m_cFillRegionDeviceSource = value; }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set { m_cViewportControl = value; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Ranges come from the source size. For a map 1000 wide: left 0..999, right 0..1000, width
        /// 1..1000, and the same pattern applies for length. The preview panel is initialized
        /// before m_dPreviewScale reads its modified map. ResetForm runs before
        /// SetControlsToProperties so that the controls show the source values.
        /// </summary>
        private void xformModifierFillRegion_Load(object sender, EventArgs e)
        {
            // Show waiting cursor.
            Cursor.Current = Cursors.AppStarting;

            // Disable calculations during form loading.
            m_nDoBlockEvents = true;

            // Each of these three checks closes the dialog before any control or preview setup
            // happens.
            if (m_cFillRegionDeviceSource == null)
            {
                Close();
                return;
            }

            if (m_cFillRegionDeviceSource.Colorset == null)
            {
                Close();
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cFillRegionDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // Left
            SpinEditx.MinimumMaximum(spinEditLeft, 0, m_cFillRegionDeviceSource.Datamap.Width - 1);

            // Top
            SpinEditx.MinimumMaximum(spinEditTop, 0, m_cFillRegionDeviceSource.Datamap.Length - 1);

            // Right
            SpinEditx.MinimumMaximum(spinEditRight, 0, m_cFillRegionDeviceSource.Datamap.Width);

            // Bottom
            SpinEditx.MinimumMaximum(spinEditBottom, 0, m_cFillRegionDeviceSource.Datamap.Length);

            // Width
            SpinEditx.MinimumMaximum(spinEditWidth, 1, m_cFillRegionDeviceSource.Datamap.Width);

            // Length
            SpinEditx.MinimumMaximum(spinEditLength, 1, m_cFillRegionDeviceSource.Datamap.Length);

            // Data map size.
            labelControlSourceWidth.Text = System.Convert.ToString(m_cFillRegionDeviceSource.Datamap.Width);
            labelControlSourceLength.Text = System.Convert.ToString(m_cFillRegionDeviceSource.Datamap.Length);

            // PerspectiveView.
            xucPreviewOpenGLMain.Initialize(m_cFillRegionDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cFillRegionDeviceSource.SIMDCount, m_cFillRegionDeviceSource.ThreadCount);

            // The panel keeps the original and a modified copy of the source data map. The worker
            // writes only into the modified one.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, QUAMERA.HMES.WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cFillRegionDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cFillRegionDeviceSource.Colorset.Name, m_cFillRegionDeviceSource.Colorset.IsAutoRange);

            // Has to come after the panel initialization above, because DatamapModified is created
            // there.
            m_dPreviewScale = (double)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / m_cFillRegionDeviceSource.Datamap.Width;

            ResetForm();

            // Setup form controls.
            SetControlsToProperties();
            // Both calls run while events are blocked, so setting control values here fires no
            // handler logic.
            CalculateRightBottom();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first preview is drawn here instead of in Load, once the form is shown. DrawPreview
        /// does nothing if the panel is not valid.
        /// </summary>
        private void xformModifierFillRegion_Shown(object sender, EventArgs e)
        {
            DrawPreview();

            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// DrawPreview disables OK, Cancel and the close box. This check also covers any other way
        /// of closing while the worker is still writing into the preview.
        /// </summary>
        private void xformModifierFillRegion_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
                e.Cancel = true; /* Block closing until BackgroundWorker is finished. */
        }

        /// <summary>
        /// The form is no longer closed at this point, so no further DrawPreview can start the
        /// worker.
        /// </summary>
        private void xformModifierFillRegion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose the BackgroundWorker.
            m_backgroundWorker.Dispose();
        }

        #endregion

        #region UI events

        /// <summary>
        /// Get all controls' properties value and generate actuator operations in context
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Disable calculations during form closing.
            m_nDoBlockEvents = true;

            // Re-reads every control into the working copy, then copies it into the caller's
            // object, changing that object in place.
            GetPropertiesFromControls();
            m_cFillRegionDeviceSource.Copy(m_cFillRegionDeviceLocal);

            // Do some final cleanup.
            DialogResult = DialogResult.OK;
            // The flag stays set so that no handler reacts to control changes during closing.
            Close();

            // Note: m_nDoBlockEvents flag is not restored to false. This is deliberate.
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // Disable calculations.
            m_nDoBlockEvents = true;

            // Only the working copy goes to the clipboard, including edits not yet confirmed with
            // OK.
            m_cFillRegionDeviceLocal.ToClipboard();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            // Disable calculations.
            m_nDoBlockEvents = true;

            // Replaces the working copy with the clipboard content. The recompute, the control
            // update and the redraw below all run with events blocked.
            m_cFillRegionDeviceLocal.FromClipboard();

            CalculateRightBottom();
            SetControlsToProperties();
            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // Disable calculations.
            m_nDoBlockEvents = true;

            // Reverts to the caller's device. That device changes only on OK, which also closes
            // the dialog, so this restores the values the dialog opened with.
            ResetForm();

            CalculateRightBottom();
            SetControlsToProperties();
            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            // Disable calculations.
            m_nDoBlockEvents = true;

            // Sets the working copy to the device's own default settings, then refreshes controls
            // and preview like Paste does.
            m_cFillRegionDeviceLocal.Default();

            CalculateRightBottom();
            SetControlsToProperties();
            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Shape does not affect the geometry, so only the preview is redrawn.
        /// </summary>
        private void comboBoxEditRegionShape_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            m_cFillRegionDeviceLocal.RegionShape = (QUAMERA.HMES.Modifier.FillRegion.ERegionShape)comboBoxEditRegionShape.SelectedIndex;

            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void spinEditLeft_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            // The cast truncates the decimal spin value.
            m_cFillRegionDeviceLocal.RegionLeft = (int)spinEditLeft.Value;

            int width;
            // When the helper returns true it supplies a new width. Both the device and the width
            // spin take it, and the blocked flag stops spinEditWidth's handler from reacting.
            if (Regionx.GetRegionSizeFromCoord(m_cFillRegionDeviceLocal.Datamap.Width, m_cFillRegionDeviceLocal.RegionLeft, m_cFillRegionDeviceLocal.RegionWidth, out width))
            {
                m_cFillRegionDeviceLocal.RegionWidth = width;
                spinEditWidth.Value = width;
            }

            // Right and margins are derived only after both left and width have settled.
            CalculateRightBottom();

            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void spinEditTop_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            m_cFillRegionDeviceLocal.RegionTop = (int)spinEditTop.Value;

            int length;
            // Same as Left on the vertical axis: the helper may supply a new length, which updates
            // the device and the length spin.
            if (Regionx.GetRegionSizeFromCoord(m_cFillRegionDeviceLocal.Datamap.Length, m_cFillRegionDeviceLocal.RegionTop, m_cFillRegionDeviceLocal.RegionLength, out length))
            {
                m_cFillRegionDeviceLocal.RegionLength = length;
                spinEditLength.Value = length;
            }

            CalculateRightBottom();

            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Read-only and derived by CalculateRightBottom, so there is nothing to handle.
        /// </summary>
        private void spinEditRight_ValueChanged(object sender, EventArgs e)
        {
            // Do nothing.
        }

        private void spinEditBottom_ValueChanged(object sender, EventArgs e)
        {
            // Do nothing.
        }

        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            m_cFillRegionDeviceLocal.RegionWidth = (int)spinEditWidth.Value;

            int left;
            // The same helper is called with width and left swapped, so here the left edge is the
            // value it may adjust.
            if (Regionx.GetRegionSizeFromCoord(m_cFillRegionDeviceLocal.Datamap.Width, m_cFillRegionDeviceLocal.RegionWidth, m_cFillRegionDeviceLocal.RegionLeft, out left))
            {
                m_cFillRegionDeviceLocal.RegionLeft = left;
                spinEditLeft.Value = left;
            }

            CalculateRightBottom();

            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            m_cFillRegionDeviceLocal.RegionLength = (int)spinEditLength.Value;

            int top;
            // Length version of the width handler: the helper may supply a new top, which updates
            // the device and the top spin.
            if (Regionx.GetRegionSizeFromCoord(m_cFillRegionDeviceLocal.Datamap.Length, m_cFillRegionDeviceLocal.RegionLength, m_cFillRegionDeviceLocal.RegionTop, out top))
            {
                m_cFillRegionDeviceLocal.RegionTop = top;
                spinEditTop.Value = top;
            }

            CalculateRightBottom();

            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditFillStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            m_cFillRegionDeviceLocal.RegionFillStyle = (QUAMERA.HMES.Modifier.FillRegion.EFillStyle)comboBoxEditFillStyle.SelectedIndex;

            // The displayed fill value depends on the style, so it is refreshed before the redraw.
            ShowFillValue();
            DrawPreview();

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        private void spinEditCustomFillValue_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
                return;

            // Disable calculations.
            m_nDoBlockEvents = true;

            // The value is stored whatever the style is, so switching to Custom later picks it up.
            // The label and preview refresh only while Custom is selected.
            m_cFillRegionDeviceLocal.RegionCustomFillValue = (int)spinEditCustomFillValue.Value;

            if (m_cFillRegionDeviceLocal.RegionFillStyle == FillRegion.EFillStyle.Custom)
            {
                ShowFillValue();
                DrawPreview();
            }

            // Enable calculations.
            m_nDoBlockEvents = false;
        }

        #endregion

        #region Tooltips

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource text for its own control as a popup at the mouse
            // position.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
        }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
        }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
        }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
        }

        private void comboBoxEditRegionShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditRegionShape, Properties.Resources.zFormModifierFillRegion_ContextHelp_Shape, Cursor.Position);
        }

        private void spinEditLeft_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLeft, Properties.Resources.zFormModifier_ContextHelp_RegionLeft, Cursor.Position);
        }

        private void spinEditTop_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditTop, Properties.Resources.zFormModifier_ContextHelp_RegionTop, Cursor.Position);
        }

        private void spinEditRight_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditRight, Properties.Resources.zFormModifier_ContextHelp_RegionRight, Cursor.Position);
        }

        private void spinEditBottom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBottom, Properties.Resources.zFormModifier_ContextHelp_RegionBottom, Cursor.Position);
        }

        private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWidth, Properties.Resources.zFormModifier_ContextHelp_RegionWidth, Cursor.Position);
        }

        private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditLength, Properties.Resources.zFormModifier_ContextHelp_RegionLength, Cursor.Position);
        }

        private void comboBoxEditFillStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditFillStyle, Properties.Resources.zFormModifierFillRegion_ContextHelp_FillStyle, Cursor.Position);
        }

        private void spinEditCustomFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCustomFillValue, Properties.Resources.zFormModifierFillRegion_ContextHelp_CustomFillValue, Cursor.Position);
        }

        #endregion

        #region Functions

        private void ResetForm()
        {
            // Overwrites the working copy with the caller's device. It is the reverse of the Copy
            // direction used on OK.
            m_cFillRegionDeviceLocal.Copy(m_cFillRegionDeviceSource);
        }

        /// <summary>
        /// Set controls content corresponding to their properties
        /// </summary>
        private void SetControlsToProperties()
        {
            // Setting SelectedIndex and Value raises change events, so callers hold
            // m_nDoBlockEvents while this runs. The values also have to fall inside the spin
            // ranges set in Load.
            comboBoxEditRegionShape.SelectedIndex = (int)m_cFillRegionDeviceLocal.RegionShape;

            spinEditLeft.Value = m_cFillRegionDeviceLocal.RegionLeft;
            spinEditTop.Value = m_cFillRegionDeviceLocal.RegionTop;
            spinEditWidth.Value = m_cFillRegionDeviceLocal.RegionWidth;
            spinEditLength.Value = m_cFillRegionDeviceLocal.RegionLength;

            comboBoxEditFillStyle.SelectedIndex = (int)m_cFillRegionDeviceLocal.RegionFillStyle;
            spinEditCustomFillValue.Value = (decimal)m_cFillRegionDeviceLocal.RegionCustomFillValue;

            ShowFillValue();
        }

        /// <summary>
        /// Set property value corresponding to controls content
        /// </summary>
        private void GetPropertiesFromControls()
        {
            // Reverse of SetControlsToProperties. Spin values are truncated to int, and combo
            // indexes are cast to enums.
            m_cFillRegionDeviceLocal.RegionShape = (FillRegion.ERegionShape)comboBoxEditRegionShape.SelectedIndex;

            m_cFillRegionDeviceLocal.RegionLeft = (int)spinEditLeft.Value;
            m_cFillRegionDeviceLocal.RegionTop = (int)spinEditTop.Value;
            m_cFillRegionDeviceLocal.RegionWidth = (int)spinEditWidth.Value;
            m_cFillRegionDeviceLocal.RegionLength = (int)spinEditLength.Value;

            m_cFillRegionDeviceLocal.RegionFillStyle = (FillRegion.EFillStyle)comboBoxEditFillStyle.SelectedIndex;
            m_cFillRegionDeviceLocal.RegionCustomFillValue = (int)spinEditCustomFillValue.Value;
        }

        /// <summary>
        /// Calculate region right and bottom coordinates and margins
        /// </summary>
        private void CalculateRightBottom()
        {
            // Right and bottom are computed from the start and size on each axis. These spins are
            // read-only, so only this code sets them.
            spinEditRight.Value = Regionx.ConvertRectangleToCoordinate(m_cFillRegionDeviceLocal.RegionLeft, m_cFillRegionDeviceLocal.RegionWidth);
            spinEditBottom.Value = Regionx.ConvertRectangleToCoordinate(m_cFillRegionDeviceLocal.RegionTop, m_cFillRegionDeviceLocal.RegionLength);

            // The margin labels show Regionx.GetMargin for the data map size, start and size on
            // each axis, for example Width, RegionLeft and RegionWidth.
            labelControlRightMargin.Text = System.Convert.ToString(Regionx.GetMargin(m_cFillRegionDeviceLocal.Datamap.Width, m_cFillRegionDeviceLocal.RegionLeft, m_cFillRegionDeviceLocal.RegionWidth));
            labelControlBottomMargin.Text = System.Convert.ToString(Regionx.GetMargin(m_cFillRegionDeviceLocal.Datamap.Length, m_cFillRegionDeviceLocal.RegionTop, m_cFillRegionDeviceLocal.RegionLength));
        }

        /// <summary>
        /// Show fill region computed fill value
        /// </summary>
        private void ShowFillValue()
        {
            // Computed from the caller's full-size data map, not the scaled preview, and formatted
            // with the preference decimal places.
            labelControlFillValue.Text = Preferences.AccuracyDecimalPlacesFormatValue(m_cFillRegion.GetFillStyleFillValue(m_cFillRegionDeviceSource.Datamap, m_cFillRegionDeviceLocal.RegionFillStyle, m_cFillRegionDeviceLocal.RegionCustomFillValue));
        }

        /// <summary>
        /// Draw the preview.
        /// </summary>
        private void DrawPreview()
        {
            // While the worker is busy, a request only sets the pending flag. Several quick edits
            // therefore cause one rerun, not a queue of runs.
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
                return;

            // Check if BackgroundWorker is still busy.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                // Initialization before running BackgroundWorker.
                simpleButtonOK.Enabled = false;
                // Close paths are disabled while the worker writes into the preview panel.
                // RunWorkerCompleted enables them again.
                simpleButtonCancel.Enabled = false;
                // Disable the form control buttons that close the form.
                QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, false);

                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Start BackgroundWorker.
                m_nIsBackgroundWorkerBusy = true;
                // Busy is set before starting. RunWorkerAsync throws if the worker is already
                // running, and the busy check above keeps that from happening.
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                // BackgroundWorker is still busy, so set a re-run flag.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        /// <summary>
        /// This event handler is where the time-consuming work is done.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Assign the result of the computation
            // to the Result property of the DoWorkEventArgs
            // object. This is will be available to the
            // RunWorkerCompleted eventhandler.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Each run first resets the modified map from the original, so fills from earlier
                // settings do not add up.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    // Starts from the working copy, then scales the region to preview resolution
                    // using m_dPreviewScale.
                    m_cFillRegionDevicePreview.Copy(m_cFillRegionDeviceLocal);

                    m_cFillRegionDevicePreview.RegionLeft = Numberx.ToIntRound(m_cFillRegionDevicePreview.RegionLeft * m_dPreviewScale);
                    m_cFillRegionDevicePreview.RegionTop = Numberx.ToIntRound(m_cFillRegionDevicePreview.RegionTop * m_dPreviewScale);
                    m_cFillRegionDevicePreview.RegionWidth = Numberx.ToIntRound(m_cFillRegionDevicePreview.RegionWidth * m_dPreviewScale);
                    m_cFillRegionDevicePreview.RegionLength = Numberx.ToIntRound(m_cFillRegionDevicePreview.RegionLength * m_dPreviewScale);

                    // Runs the fill on the preview's modified data map in place.
                    m_cFillRegionDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }

                // The lock is released before rendering.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();

                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

                // A result of true means the lock was taken. False skips Refresh3D in
                // RunWorkerCompleted.
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// This event handler deals with the results of the background operation.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Check if preview data have been modified.
            if (e.Error == null && (bool)e.Result)
            {
                // The e.Error check is evaluated first. Reading e.Result when DoWork threw would
                // throw again.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            // Compute time to build.
            int executeTime = m_cFillRegionDevicePreview.ExecuteTime;
            // Scales the time measured on the preview up to an estimate for the full-size data
            // map.
            int estimatedTime = DateTimex.EstimatedMilliseconds(m_cFillRegionDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, executeTime);

            xucPreviewOpenGLMain.SetTimeToBuild(executeTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(estimatedTime);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

            // Terminate after BackgroundWorker is done.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            // Restore the form control buttons that close the form.
            QUAMERA.HMES.WinForms.FormCloseButton.Enable(this, true);

            // Cleared before the pending check, so the DrawPreview call below can start a new run
            // at once.
            m_nIsBackgroundWorkerBusy = false;

            // Check if BackgroundWorker needs a re-run.
            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before redrawing, so requests made during the next run set it again.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        #endregion

        /// <summary>
        /// Returning false turns off the XtraForm advanced title painting for this dialog.
        /// </summary>
        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }
    }
}
