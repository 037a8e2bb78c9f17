/*
 * A dialog that edits a tileable device's horizontal and vertical blend settings on a working copy
 * and previews the result in an OpenGL panel. The caller assigns dlgTileableDevice before the form
 * loads. Load checks that source, closing at once if something is missing, sizes the width
 * controls from it, copies it into the working copy and pushes those values into the controls.
 * Every control change writes into the working copy and calls DrawPreview, which runs the blend on
 * a background worker against a fresh copy of the original datamap; requests that arrive during a
 * run collapse into one rerun. Only the OK handler writes the working copy back to the source, and
 * a shared m_nDoBlockEvents flag mutes control events whenever code sets controls itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierTileable : DevExpress.XtraEditors.XtraForm
    {
        // Fields
        private TileableDevice m_cTileableDeviceSource;
        /// <summary>
        /// Working copy that every control edits and that the background worker executes; Reset
        /// recopies it from the source, Default and Paste replace its values in place.
        /// </summary>
        private TileableDevice m_cTileableDeviceLocal = new TileableDevice();

        private QUAMERA.HMES.Modifier.Offset m_cModifierOffset = new QUAMERA.HMES.Modifier.Offset();

        /// <summary>
        /// While true, every value and selection handler returns at once, so programmatic writes to
        /// controls neither bounce between the paired track bar and spin edit nor start extra
        /// previews.
        /// </summary>
        private bool m_nDoBlockEvents;

        private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Runs one preview build at a time; its handlers are wired in InitializeFormContent and it
        /// is disposed in FormClosed.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// True from just before RunWorkerAsync until RunWorkerCompleted finishes; it blocks form
        /// closing and makes DrawPreview queue instead of start.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Set when DrawPreview is called during a run; any number of such calls produce a single
        /// rerun on completion.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlHorizontalWidth;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlHorizontalStyle;
        private DevExpress.XtraEditors.LabelControl labelControlHorizontalSide;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.GroupControl groupControlHorizontal;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizontalSide;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditHorizontalStyle;
        private DevExpress.XtraEditors.SpinEdit spinEditHorizontalWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlHorizontalWidth;
        private DevExpress.XtraEditors.GroupControl groupControlVertical;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerticalSide;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVerticalStyle;
        private DevExpress.XtraEditors.SpinEdit spinEditVerticalWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlVerticalWidth;
        private DevExpress.XtraEditors.LabelControl labelControlVerticalWidth;
        private DevExpress.XtraEditors.LabelControl labelControlVerticalSide;
        private DevExpress.XtraEditors.LabelControl labelControlVerticalStyle;

        // Constructors
        public xformModifierTileable()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it fills and wires controls created there.
            InitializeFormContent();
        }

        // Methods
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Events stay muted while the combo lists are filled, so no change raised during setup
            // reaches the handlers.
            m_nDoBlockEvents = true;
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            // The style list is shared by both directions while the side lists differ; handlers
            // cast the selected index straight to EBlendStyle or store it as the side, so list
            // order must match those values.
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditHorizontalStyle, Modifier.Tileable.BlendStyleList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditHorizontalStyle);
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditHorizontalSide, Modifier.Tileable.HBlendSideList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditHorizontalSide);
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditVerticalStyle, Modifier.Tileable.BlendStyleList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditVerticalStyle);
            DevExpressx.ComboBoxEditx.AddRange(comboBoxEditVerticalSide, Modifier.Tileable.VBlendSideList);
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditVerticalSide);
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            // DoWork runs on a pool thread; RunWorkerCompleted is raised back on the UI thread
            // because the worker is started from it.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
            m_nDoBlockEvents = false;
        }

        // Properties
        public TileableDevice dlgTileableDevice
        { set { m_cTileableDeviceSource = value; } }

        /// <summary>
        /// Setter only; the device set through dlgTileableDevice must be assigned before Load,
        /// which closes the form when it is null.
        /// </summary>
        public Editor.Viewport.xUCViewportControl dlgEditorViewportControl
        { set { m_cViewportControl = value; } }

        // Events handlers
        private void formModifierTileable_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // Each of these three checks closes the dialog before any control or preview setup
            // happens.
            if (m_cTileableDeviceSource == null)
            {
                Close();
                return;
            }
            if (m_cTileableDeviceSource.Colorset == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cTileableDeviceSource.Datamap))
            {
                Close();
                return;
            }
            // Horizontal width ranges over 0..MaximumWidth and vertical over 0..MaximumLength;
            // each spin edit gets the same range as its track bar so the mirrored values stay in
            // bounds.
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlHorizontalWidth, 0, m_cTileableDeviceSource.MaximumWidth);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlHorizontalWidth);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlHorizontalWidth);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditHorizontalWidth, decimal.Zero, m_cTileableDeviceSource.MaximumWidth);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditHorizontalWidth);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditHorizontalWidth);
            DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlVerticalWidth, 0, m_cTileableDeviceSource.MaximumLength);
            DevExpressx.TrackBarControlx.LargeChange(trackBarControlVerticalWidth);
            DevExpressx.TrackBarControlx.TickFrequency(trackBarControlVerticalWidth);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditVerticalWidth, decimal.Zero, m_cTileableDeviceSource.MaximumLength);
            DevExpressx.SpinEditx.FiringModeDefault(spinEditVerticalWidth);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditVerticalWidth);
            // The panel keeps the source datamap as the original and a modified copy, which DoWork
            // rebuilds from the original on every preview.
            xucPreviewOpenGLMain.Initialize(m_cTileableDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(false);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cTileableDeviceSource.SIMDCount, m_cTileableDeviceSource.ThreadCount);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cTileableDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cTileableDeviceSource.Colorset.Name, m_cTileableDeviceSource.Colorset.IsAutoRange);
            // Order matters: the working copy must be loaded from the source before its values are
            // pushed into the controls, and events are still muted so no preview starts here.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        private void formModifierTileable_Shown(object sender, EventArgs e)
        {
            // DrawPreview returns early while the panel is not valid, so the first build is
            // requested once the form is visible.
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        private void formModifierTileable_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while a build runs, because the worker uses the preview panel and
            // the working copy; RunWorkerCompleted re-enables the close button.
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        private void formModifierTileable_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reached only after FormClosing allowed the close, so no build is running.
            m_backgroundWorker.Dispose();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Events stay blocked because the form is closing; the controls are read once more
            // into the working copy, then the source takes its values.
            m_nDoBlockEvents = true;
            GetPropertiesFromControls();
            m_cTileableDeviceSource.Copy(m_cTileableDeviceLocal);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Exports the working copy only; controls and preview are unchanged.
            m_cTileableDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // The pasted values replace the working copy, then are pushed to the controls under
            // muted events and previewed once.
            m_cTileableDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Discards all edits by recopying the source; the source itself is untouched.
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            // Defaults apply to the working copy only; the source changes only if OK follows.
            m_cTileableDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlHorizontalWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            // Muting here stops the spin edit's ValueChanged from re-entering; for example,
            // dragging to 12 stores HBlendWidth 12, shows 12 in the spin edit and starts one
            // preview.
            m_nDoBlockEvents = true;
            m_cTileableDeviceLocal.HBlendWidth = trackBarControlHorizontalWidth.Value;
            spinEditHorizontalWidth.Value = trackBarControlHorizontalWidth.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditHorizontalWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The cast truncates toward zero, so a typed 12.7 stores 12 and moves the track bar to
            // 12.
            m_cTileableDeviceLocal.HBlendWidth = (int)spinEditHorizontalWidth.Value;
            trackBarControlHorizontalWidth.Value = (int)spinEditHorizontalWidth.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditHorizontalStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Relies on BlendStyleList order matching the EBlendStyle values.
            m_cTileableDeviceLocal.HBlendStyle = (Modifier.Tileable.EBlendStyle)comboBoxEditHorizontalStyle.SelectedIndex;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditHorizontalSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The side is kept as the raw index into HBlendSideList.
            m_cTileableDeviceLocal.HBlendSide = comboBoxEditHorizontalSide.SelectedIndex;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlVerticalWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            // Same mirroring as the horizontal pair, bounded by MaximumLength.
            m_nDoBlockEvents = true;
            m_cTileableDeviceLocal.VBlendWidth = trackBarControlVerticalWidth.Value;
            spinEditVerticalWidth.Value = trackBarControlVerticalWidth.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void spinEditVerticalWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // Truncates like the horizontal spin handler before mirroring to the track bar.
            m_cTileableDeviceLocal.VBlendWidth = (int)spinEditVerticalWidth.Value;
            trackBarControlVerticalWidth.Value = (int)spinEditVerticalWidth.Value;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditVerticalStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            m_cTileableDeviceLocal.VBlendStyle = (Modifier.Tileable.EBlendStyle)comboBoxEditVerticalStyle.SelectedIndex;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        private void comboBoxEditVerticalSide_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }
            m_nDoBlockEvents = true;
            // The side is kept as the raw index into VBlendSideList.
            m_cTileableDeviceLocal.VBlendSide = comboBoxEditVerticalSide.SelectedIndex;
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Each help handler shows a resource text at the cursor; the track bar and spin edit of a
        /// pair share the same Width text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position); }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position); }

        private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position); }

        private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position); }

        private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position); }

        private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position); }

        private void trackBarControlHorizontalWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(trackBarControlHorizontalWidth, Properties.Resources.zFormModifierTileable_ContextHelp_Width, Cursor.Position); }

        private void spinEditHorizontalWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(spinEditHorizontalWidth, Properties.Resources.zFormModifierTileable_ContextHelp_Width, Cursor.Position); }

        private void comboBoxEditHorizontalStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(comboBoxEditHorizontalStyle, Properties.Resources.zFormModifierTileable_ContextHelp_Style, Cursor.Position); }

        private void comboBoxEditHorizontalSide_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(comboBoxEditHorizontalSide, Properties.Resources.zFormModifierTileable_ContextHelp_Side, Cursor.Position); }

        private void trackBarControlVerticalWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(trackBarControlVerticalWidth, Properties.Resources.zFormModifierTileable_ContextHelp_Width, Cursor.Position); }

        private void spinEditVerticalWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(spinEditVerticalWidth, Properties.Resources.zFormModifierTileable_ContextHelp_Width, Cursor.Position); }

        private void comboBoxEditVerticalStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(comboBoxEditVerticalStyle, Properties.Resources.zFormModifierTileable_ContextHelp_Style, Cursor.Position); }

        private void comboBoxEditVerticalSide_HelpRequested(object sender, HelpEventArgs hlpevent)
        { Help.ShowPopup(comboBoxEditVerticalSide, Properties.Resources.zFormModifierTileable_ContextHelp_Side, Cursor.Position); }

        // Other methods
        private void ResetForm()
        {
            // Takes every setting from the source into the working copy.
            m_cTileableDeviceLocal.Copy(m_cTileableDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Callers mute events first; otherwise each assignment would run its handler, write
            // back into the working copy and start a preview.
            trackBarControlHorizontalWidth.Value = m_cTileableDeviceLocal.HBlendWidth;
            spinEditHorizontalWidth.Value = m_cTileableDeviceLocal.HBlendWidth;
            comboBoxEditHorizontalStyle.SelectedIndex = (int)m_cTileableDeviceLocal.HBlendStyle;
            comboBoxEditHorizontalSide.SelectedIndex = m_cTileableDeviceLocal.HBlendSide;
            trackBarControlVerticalWidth.Value = m_cTileableDeviceLocal.VBlendWidth;
            spinEditVerticalWidth.Value = m_cTileableDeviceLocal.VBlendWidth;
            comboBoxEditVerticalStyle.SelectedIndex = (int)m_cTileableDeviceLocal.VBlendStyle;
            comboBoxEditVerticalSide.SelectedIndex = m_cTileableDeviceLocal.VBlendSide;
        }

        private void GetPropertiesFromControls()
        {
            // Widths are read from the spin edits; the handlers keep each track bar equal to its
            // spin edit.
            m_cTileableDeviceLocal.HBlendWidth = (int)spinEditHorizontalWidth.Value;
            m_cTileableDeviceLocal.HBlendStyle = (Modifier.Tileable.EBlendStyle)comboBoxEditHorizontalStyle.SelectedIndex;
            m_cTileableDeviceLocal.HBlendSide = comboBoxEditHorizontalSide.SelectedIndex;
            m_cTileableDeviceLocal.VBlendWidth = (int)spinEditVerticalWidth.Value;
            m_cTileableDeviceLocal.VBlendStyle = (Modifier.Tileable.EBlendStyle)comboBoxEditVerticalStyle.SelectedIndex;
            m_cTileableDeviceLocal.VBlendSide = comboBoxEditVerticalSide.SelectedIndex;
        }

        private void DrawPreview()
        {
            // Also guards calls made before Load has initialised the panel.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
            {
                return; // Not yet initialized or not valid 
            }
            // Only one build runs at a time; a call during a run just raises the pending flag.
            if (m_nIsBackgroundWorkerBusy == false)
            {
                simpleButtonOK.Enabled = false; // Prevent premature user validation's OK button click
                simpleButtonCancel.Enabled = false; // Prevent premature user cancellation's Cancel button click
                WinForms.FormCloseButton.Enable(this, false); // Disable form closing
                // The building text stays until RunWorkerCompleted replaces it with the measured
                // time.
                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                // Set before RunWorkerAsync so that any DrawPreview arriving during the run is
                // queued; RunWorkerAsync throws if the worker is already busy.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync(); // This will raise the DoWork event
            }
            else
            {
                // Several calls during one run still lead to a single rerun.
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the panel lock is not obtained, nothing is built and Result false skips the 3D
            // refresh.
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Restoring the original first keeps blends from piling up across previews; if the
                // copy fails the blend is skipped but the rest still runs.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    m_cTileableDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                // The lock is released before rendering, and Result is true even when the copy
                // failed.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result is always set to a bool by DoWork. It is not read if DoWork threw
            // instead, because reading Result then rethrows the error.
            if (e.Error == null && (bool)e.Result)
            {
                // Refreshes only after a run that obtained the lock and did not throw.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }
            // Timings are shown even after a failed run; the estimate is derived from the source
            // datamap size, the modified datamap size and the measured time.
            int nExecuteTime = m_cTileableDeviceLocal.ExecuteTime;
            int nEstExecuteTime = DateTimex.EstimatedMilliseconds(m_cTileableDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);
            xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstExecuteTime);
            // Restores the buttons and close box disabled by DrawPreview.
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            WinForms.FormCloseButton.Enable(this, true);
            // Cleared before the replay so DrawPreview starts a new run instead of queuing again.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                // Cleared before the call so the replay does not trigger itself once more.
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        // Members
        protected override bool SupportAdvancedTitlePainting
        { get { return false; } }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlHorizontalWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHorizontalSide = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHorizontalStyle = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlHorizontal = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditHorizontalSide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditHorizontalStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditHorizontalWidth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlHorizontalWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlVertical = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditVerticalSide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditVerticalStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditVerticalWidth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlVerticalWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlVerticalWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVerticalSide = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVerticalStyle = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlHorizontal)).BeginInit();
            this.groupControlHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizontalSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizontalStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHorizontalWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHorizontalWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHorizontalWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVertical)).BeginInit();
            this.groupControlVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerticalSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerticalStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVerticalWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVerticalWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVerticalWidth.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlHorizontalWidth
            // 
            this.labelControlHorizontalWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlHorizontalWidth.Location = new System.Drawing.Point(8, 31);
            this.labelControlHorizontalWidth.Margin = new System.Windows.Forms.Padding(6, 9, 3, 0);
            this.labelControlHorizontalWidth.Name = "labelControlHorizontalWidth";
            this.labelControlHorizontalWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlHorizontalWidth.TabIndex = 0;
            this.labelControlHorizontalWidth.Text = "Blend width:";
            // 
            // labelControlHorizontalSide
            // 
            this.labelControlHorizontalSide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlHorizontalSide.Location = new System.Drawing.Point(8, 91);
            this.labelControlHorizontalSide.Name = "labelControlHorizontalSide";
            this.labelControlHorizontalSide.Size = new System.Drawing.Size(69, 15);
            this.labelControlHorizontalSide.TabIndex = 5;
            this.labelControlHorizontalSide.Text = "Blend side:";
            // 
            // labelControlHorizontalStyle
            // 
            this.labelControlHorizontalStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlHorizontalStyle.Location = new System.Drawing.Point(8, 65);
            this.labelControlHorizontalStyle.Name = "labelControlHorizontalStyle";
            this.labelControlHorizontalStyle.Size = new System.Drawing.Size(69, 15);
            this.labelControlHorizontalStyle.TabIndex = 3;
            this.labelControlHorizontalStyle.Text = "Blend style:";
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
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // groupControlHorizontal
            // 
            this.groupControlHorizontal.Controls.Add(this.comboBoxEditHorizontalSide);
            this.groupControlHorizontal.Controls.Add(this.comboBoxEditHorizontalStyle);
            this.groupControlHorizontal.Controls.Add(this.spinEditHorizontalWidth);
            this.groupControlHorizontal.Controls.Add(this.trackBarControlHorizontalWidth);
            this.groupControlHorizontal.Controls.Add(this.labelControlHorizontalWidth);
            this.groupControlHorizontal.Controls.Add(this.labelControlHorizontalSide);
            this.groupControlHorizontal.Controls.Add(this.labelControlHorizontalStyle);
            this.groupControlHorizontal.Location = new System.Drawing.Point(820, 18);
            this.groupControlHorizontal.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.groupControlHorizontal.Name = "groupControlHorizontal";
            this.groupControlHorizontal.Size = new System.Drawing.Size(432, 121);
            this.groupControlHorizontal.TabIndex = 7;
            this.groupControlHorizontal.Text = "Horizontal  [left to right]";
            // 
            // comboBoxEditHorizontalSide
            // 
            this.comboBoxEditHorizontalSide.Location = new System.Drawing.Point(83, 88);
            this.comboBoxEditHorizontalSide.Name = "comboBoxEditHorizontalSide";
            this.comboBoxEditHorizontalSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHorizontalSide.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditHorizontalSide.TabIndex = 6;
            this.comboBoxEditHorizontalSide.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHorizontalSide_SelectedIndexChanged);
            this.comboBoxEditHorizontalSide.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditHorizontalSide_HelpRequested);
            // 
            // comboBoxEditHorizontalStyle
            // 
            this.comboBoxEditHorizontalStyle.Location = new System.Drawing.Point(83, 62);
            this.comboBoxEditHorizontalStyle.Name = "comboBoxEditHorizontalStyle";
            this.comboBoxEditHorizontalStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditHorizontalStyle.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditHorizontalStyle.TabIndex = 4;
            this.comboBoxEditHorizontalStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditHorizontalStyle_SelectedIndexChanged);
            this.comboBoxEditHorizontalStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditHorizontalStyle_HelpRequested);
            // 
            // spinEditHorizontalWidth
            // 
            this.spinEditHorizontalWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditHorizontalWidth.Location = new System.Drawing.Point(345, 29);
            this.spinEditHorizontalWidth.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.spinEditHorizontalWidth.Name = "spinEditHorizontalWidth";
            this.spinEditHorizontalWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditHorizontalWidth.Size = new System.Drawing.Size(79, 20);
            this.spinEditHorizontalWidth.TabIndex = 2;
            this.spinEditHorizontalWidth.ValueChanged += new System.EventHandler(this.spinEditHorizontalWidth_ValueChanged);
            this.spinEditHorizontalWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHorizontalWidth_HelpRequested);
            // 
            // trackBarControlHorizontalWidth
            // 
            this.trackBarControlHorizontalWidth.EditValue = null;
            this.trackBarControlHorizontalWidth.Location = new System.Drawing.Point(83, 25);
            this.trackBarControlHorizontalWidth.Name = "trackBarControlHorizontalWidth";
            this.trackBarControlHorizontalWidth.Properties.AutoSize = false;
            this.trackBarControlHorizontalWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlHorizontalWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.trackBarControlHorizontalWidth.Size = new System.Drawing.Size(256, 31);
            this.trackBarControlHorizontalWidth.TabIndex = 1;
            this.trackBarControlHorizontalWidth.ValueChanged += new System.EventHandler(this.trackBarControlHorizontalWidth_ValueChanged);
            this.trackBarControlHorizontalWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlHorizontalWidth_HelpRequested);
            // 
            // groupControlVertical
            // 
            this.groupControlVertical.Controls.Add(this.comboBoxEditVerticalSide);
            this.groupControlVertical.Controls.Add(this.comboBoxEditVerticalStyle);
            this.groupControlVertical.Controls.Add(this.spinEditVerticalWidth);
            this.groupControlVertical.Controls.Add(this.trackBarControlVerticalWidth);
            this.groupControlVertical.Controls.Add(this.labelControlVerticalWidth);
            this.groupControlVertical.Controls.Add(this.labelControlVerticalSide);
            this.groupControlVertical.Controls.Add(this.labelControlVerticalStyle);
            this.groupControlVertical.Location = new System.Drawing.Point(820, 145);
            this.groupControlVertical.Name = "groupControlVertical";
            this.groupControlVertical.Size = new System.Drawing.Size(432, 121);
            this.groupControlVertical.TabIndex = 8;
            this.groupControlVertical.Text = "Vertical   [top to bottom]";
            // 
            // comboBoxEditVerticalSide
            // 
            this.comboBoxEditVerticalSide.Location = new System.Drawing.Point(83, 88);
            this.comboBoxEditVerticalSide.Name = "comboBoxEditVerticalSide";
            this.comboBoxEditVerticalSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerticalSide.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditVerticalSide.TabIndex = 6;
            this.comboBoxEditVerticalSide.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVerticalSide_SelectedIndexChanged);
            this.comboBoxEditVerticalSide.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditVerticalSide_HelpRequested);
            // 
            // comboBoxEditVerticalStyle
            // 
            this.comboBoxEditVerticalStyle.Location = new System.Drawing.Point(83, 62);
            this.comboBoxEditVerticalStyle.Name = "comboBoxEditVerticalStyle";
            this.comboBoxEditVerticalStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditVerticalStyle.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditVerticalStyle.TabIndex = 4;
            this.comboBoxEditVerticalStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVerticalStyle_SelectedIndexChanged);
            this.comboBoxEditVerticalStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditVerticalStyle_HelpRequested);
            // 
            // spinEditVerticalWidth
            // 
            this.spinEditVerticalWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditVerticalWidth.Location = new System.Drawing.Point(345, 29);
            this.spinEditVerticalWidth.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.spinEditVerticalWidth.Name = "spinEditVerticalWidth";
            this.spinEditVerticalWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVerticalWidth.Size = new System.Drawing.Size(79, 20);
            this.spinEditVerticalWidth.TabIndex = 2;
            this.spinEditVerticalWidth.ValueChanged += new System.EventHandler(this.spinEditVerticalWidth_ValueChanged);
            this.spinEditVerticalWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVerticalWidth_HelpRequested);
            // 
            // trackBarControlVerticalWidth
            // 
            this.trackBarControlVerticalWidth.EditValue = null;
            this.trackBarControlVerticalWidth.Location = new System.Drawing.Point(83, 25);
            this.trackBarControlVerticalWidth.Name = "trackBarControlVerticalWidth";
            this.trackBarControlVerticalWidth.Properties.AutoSize = false;
            this.trackBarControlVerticalWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlVerticalWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.trackBarControlVerticalWidth.Size = new System.Drawing.Size(256, 31);
            this.trackBarControlVerticalWidth.TabIndex = 1;
            this.trackBarControlVerticalWidth.ValueChanged += new System.EventHandler(this.trackBarControlVerticalWidth_ValueChanged);
            this.trackBarControlVerticalWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlVerticalWidth_HelpRequested);
            // 
            // labelControlVerticalWidth
            // 
            this.labelControlVerticalWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlVerticalWidth.Location = new System.Drawing.Point(8, 31);
            this.labelControlVerticalWidth.Margin = new System.Windows.Forms.Padding(6, 9, 3, 0);
            this.labelControlVerticalWidth.Name = "labelControlVerticalWidth";
            this.labelControlVerticalWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlVerticalWidth.TabIndex = 0;
            this.labelControlVerticalWidth.Text = "Blend width:";
            // 
            // labelControlVerticalSide
            // 
            this.labelControlVerticalSide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlVerticalSide.Location = new System.Drawing.Point(8, 91);
            this.labelControlVerticalSide.Name = "labelControlVerticalSide";
            this.labelControlVerticalSide.Size = new System.Drawing.Size(69, 15);
            this.labelControlVerticalSide.TabIndex = 5;
            this.labelControlVerticalSide.Text = "Blend side:";
            // 
            // labelControlVerticalStyle
            // 
            this.labelControlVerticalStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlVerticalStyle.Location = new System.Drawing.Point(8, 65);
            this.labelControlVerticalStyle.Name = "labelControlVerticalStyle";
            this.labelControlVerticalStyle.Size = new System.Drawing.Size(69, 15);
            this.labelControlVerticalStyle.TabIndex = 3;
            this.labelControlVerticalStyle.Text = "Blend style:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // xformModifierTileable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlVertical);
            this.Controls.Add(this.groupControlHorizontal);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierTileable";
            this.Text = "Tileable";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formModifierTileable_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formModifierTileable_FormClosed);
            this.Load += new System.EventHandler(this.formModifierTileable_Load);
            this.Shown += new System.EventHandler(this.formModifierTileable_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlHorizontal)).EndInit();
            this.groupControlHorizontal.ResumeLayout(false);
            this.groupControlHorizontal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizontalSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditHorizontalStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditHorizontalWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHorizontalWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHorizontalWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlVertical)).EndInit();
            this.groupControlVertical.ResumeLayout(false);
            this.groupControlVertical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerticalSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVerticalStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVerticalWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVerticalWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVerticalWidth)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
