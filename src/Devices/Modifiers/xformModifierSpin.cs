/*
 * Runs a modal dialog that edits the settings of a spin device (angle, centre X/Y, radius, size)
 * against a live before-and-after preview of its datamap. The caller passes the device in through
 * dlgSpinDevice. The dialog edits a local copy and writes it back to that device only when OK is
 * pressed. Each slider and spin box pair stays in step through shared value-changed handlers,
 * guarded by a flag that stops them triggering each other. Every edit calls DrawPreview, which
 * runs the device on a background worker against a reduced preview datamap and folds edits that
 * arrive mid-build into one follow-up run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierSpin : XtraForm
    {
        /// <summary>
        /// Device supplied by the caller. Load checks it and ResetForm reads from it, and it is
        /// overwritten only by the OK button.
        /// </summary>
        private SpinDevice m_cSpinDeviceSource;

        /// <summary>
        /// Re-entrancy guard. While true, the value-changed handlers ignore events, so setting a
        /// control from code does not feed back into the device or start another preview.
        /// </summary>
        private bool m_nDoBlockEvents;

        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Working copy that every control edits. Copy, Paste, Default and Reset act on it, and OK
        /// copies it back to the source.
        /// </summary>
        private SpinDevice m_cSpinDeviceLocal = new SpinDevice();

        /// <summary>
        /// Scratch copy taken at the start of each background build, so the worker runs with a
        /// radius rescaled to the preview datamap without changing the working copy. Its
        /// ExecuteTime feeds the build-time display afterwards.
        /// </summary>
        private SpinDevice m_cSpinDevicePreview = new SpinDevice();

        /// <summary>
        /// True from the moment DrawPreview starts the worker until RunWorkerCompleted finishes. It
        /// is volatile because the UI thread and the completion path both read it, and it blocks
        /// closing the form and starting a second run.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;

        /// <summary>
        /// Set when a preview is requested while a build is running. Any number of requests during
        /// one build collapse into a single follow-up run.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;

        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        private IContainer components;

        private xUCPreviewOpenGL xucPreviewOpenGLMain;

        private LabelControl labelControlAngle;

        private SimpleButton simpleButtonCancel;

        private SimpleButton simpleButtonPaste;

        private SimpleButton simpleButtonCopy;

        private SimpleButton simpleButtonDefault;

        private SimpleButton simpleButtonReset;

        private SpinEdit spinEditCenterX;

        private TrackBarControl trackBarControlCenterX;

        private SimpleButton simpleButtonOK;

        private LabelControl labelControlCenterX;

        private TrackBarControl trackBarControlAngle;

        private SpinEdit spinEditAngle;

        private TrackBarControl trackBarControlCenterY;

        private SpinEdit spinEditCenterY;

        private LabelControl labelControlCenterY;

        private TrackBarControl trackBarControlRadius;

        private SpinEdit spinEditRadius;

        private LabelControl labelControlRadius;

        private TrackBarControl trackBarControlSize;

        private SpinEdit spinEditSize;

        private LabelControl labelControlSize;

        public SpinDevice dlgSpinDevice
        {
            set
            {
                m_cSpinDeviceSource = value;
            }
        }

        public xUCViewportControl dlgEditorViewportControl
        {
            set
            {
                m_cViewportControl = value;
            }
        }

        protected override bool SupportAdvancedTitlePainting => false;

        public xformModifierSpin()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Sets up everything that does not depend on the device: dialog buttons, fixed ranges for
        /// angle (-360..360), centre X/Y (0..100) and size (0..50), and the worker's event
        /// handlers. The radius range waits until Load because it depends on the datamap size.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            // Events are blocked while ranges are applied, since changing a minimum or maximum can
            // clamp a control's value and raise ValueChanged.
            m_nDoBlockEvents = true;
            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
            // Each slider works in whole numbers while its spin box shows two decimals over the
            // same range, so one setting has two views of different precision.
            TrackBarControlx.MinimumMaximum(trackBarControlAngle, -360, 360);
            TrackBarControlx.LargeChange(trackBarControlAngle);
            TrackBarControlx.TickFrequency(trackBarControlAngle);
            SpinEditx.MinimumMaximum(spinEditAngle, new decimal(-360), new decimal(360));
            SpinEditx.FiringModeDefault(spinEditAngle);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditAngle, 2);
            TrackBarControlx.MinimumMaximum(trackBarControlCenterX, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlCenterX);
            TrackBarControlx.TickFrequency(trackBarControlCenterX);
            SpinEditx.MinimumMaximum(spinEditCenterX, decimal.Zero, new decimal(100));
            SpinEditx.FiringModeDefault(spinEditCenterX);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCenterX, 2);
            TrackBarControlx.MinimumMaximum(trackBarControlCenterY, 0, 100);
            TrackBarControlx.LargeChange(trackBarControlCenterY);
            TrackBarControlx.TickFrequency(trackBarControlCenterY);
            SpinEditx.MinimumMaximum(spinEditCenterY, decimal.Zero, new decimal(100));
            SpinEditx.FiringModeDefault(spinEditCenterY);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCenterY, 2);
            TrackBarControlx.MinimumMaximum(trackBarControlSize, 0, 50);
            TrackBarControlx.LargeChange(trackBarControlSize);
            TrackBarControlx.TickFrequency(trackBarControlSize);
            SpinEditx.MinimumMaximum(spinEditSize, decimal.Zero, new decimal(50));
            SpinEditx.FiringModeDefault(spinEditSize);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSize, 2);
            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = false;
            m_backgroundWorker.WorkerSupportsCancellation = false;
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Checks that the supplied device has a datamap and colour set, closing the dialog before
        /// anything is drawn if not. It then sizes the radius controls, prepares the OpenGL
        /// preview, copies the source into the working copy and loads the controls.
        /// </summary>
        private void xformModifierSpin_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.AppStarting;
            m_nDoBlockEvents = true;
            // The three checks each close the form and return. The guard flag stays set on that
            // path, so no handler can act on missing data.
            if (m_cSpinDeviceSource == null)
            {
                Close();
                return;
            }
            if (m_cSpinDeviceSource.Colorset == null)
            {
                Close();
                return;
            }
            if (Datamap.IsNullOrEmpty(m_cSpinDeviceSource.Datamap))
            {
                Close();
                return;
            }
            // The radius may reach twice the datamap's smaller side. For example, a 1024 by 512
            // datamap gives a smaller dimension of 512, so the radius range is 0..1024.
            int iRadiusMaximum = m_cSpinDeviceSource.Datamap.SmallerDimension * 2;
            TrackBarControlx.MinimumMaximum(trackBarControlRadius, 0, iRadiusMaximum);
            TrackBarControlx.LargeChange(trackBarControlRadius);
            TrackBarControlx.TickFrequency(trackBarControlRadius);
            SpinEditx.MinimumMaximum(spinEditRadius, decimal.Zero, iRadiusMaximum);
            SpinEditx.FiringModeDefault(spinEditRadius);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRadius, 2);
            xucPreviewOpenGLMain.Initialize(m_cSpinDeviceSource.Datamap);
            xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
            xucPreviewOpenGLMain.DoShowAltitudePanel(true);
            xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
            xucPreviewOpenGLMain.SetThreadsCaption(m_cSpinDeviceSource.SIMDCount, m_cSpinDeviceSource.ThreadCount);
            // The panel shows the original and modified datamaps side by side in perspective.
            // DrawPreview only builds once the panel reports IsValid.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cSpinDeviceSource.Datamap);
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cSpinDeviceSource.Colorset.Name, m_cSpinDeviceSource.Colorset.IsAutoRange);
            // ResetForm must run before SetControlsToProperties, because the controls are filled
            // from the working copy.
            ResetForm();
            SetControlsToProperties();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The first preview is built here rather than in Load, once the form is on screen and the
        /// preview panel can render.
        /// </summary>
        private void xformModifierSpin_Shown(object sender, EventArgs e)
        {
            DrawPreview();
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Closing is refused while a build is running, because the worker still uses the preview
        /// panel and the working copy.
        /// </summary>
        private void xformModifierSpin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The worker is disposed only after FormClosing has let the close through, which means no
        /// build is in progress.
        /// </summary>
        private void xformModifierSpin_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        /// <summary>
        /// Reads the final values from the spin boxes, which keep two decimals, rather than
        /// trusting only the handler-updated copy. It then writes the working copy into the
        /// caller's device and closes with DialogResult.OK.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            GetPropertiesFromControls();
            m_cSpinDeviceSource.Copy(m_cSpinDeviceLocal);
            base.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Only reads the working copy, so no preview is needed. The flag is raised anyway to keep
        /// the same pattern as the other buttons.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cSpinDeviceLocal.ToClipboard();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Pasted values go into the working copy, then into the controls with events blocked, then
        /// into one explicit preview instead of ten handler-driven ones.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cSpinDeviceLocal.FromClipboard();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Throws away every edit by copying the source device into the working copy again, then
        /// refreshes the controls and the preview.
        /// </summary>
        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            ResetForm();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Resets the working copy to the device's own defaults, not to the caller's values, then
        /// refreshes the controls and the preview.
        /// </summary>
        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;
            m_cSpinDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Every slider and spin box handler follows the same pattern: raise the guard, store the
        /// new value in the working copy, mirror it into the partner control, redraw, then lower
        /// the guard. Without the guard, mirroring the value would call the partner's handler and
        /// start a second preview.
        /// </summary>
        private void trackBarControlAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                // The slider only gives whole numbers. Dragging it to 45 stores exactly 45 and the
                // spin box shows 45.00.
                m_cSpinDeviceLocal.Angle = trackBarControlAngle.Value;
                spinEditAngle.Value = trackBarControlAngle.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        /// <summary>
        /// The spin box keeps its fraction in the device. The slider gets the value cut toward
        /// zero: 12.75 becomes 12 and -12.75 becomes -12.
        /// </summary>
        private void spinEditAngle_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.Angle = (float)spinEditAngle.Value;
                trackBarControlAngle.Value = (int)spinEditAngle.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void trackBarControlCenterX_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.CenterX = trackBarControlCenterX.Value;
                spinEditCenterX.Value = trackBarControlCenterX.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void spinEditCenterX_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.CenterX = (float)spinEditCenterX.Value;
                trackBarControlCenterX.Value = (int)spinEditCenterX.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void trackBarControlCenterY_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.CenterY = trackBarControlCenterY.Value;
                spinEditCenterY.Value = trackBarControlCenterY.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void spinEditCenterY_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.CenterY = (float)spinEditCenterY.Value;
                trackBarControlCenterY.Value = (int)spinEditCenterY.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        /// <summary>
        /// The radius range set in Load applies to both controls, so a value here cannot go past
        /// twice the datamap's smaller side.
        /// </summary>
        private void trackBarControlRadius_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.Radius = trackBarControlRadius.Value;
                spinEditRadius.Value = trackBarControlRadius.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void spinEditRadius_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.Radius = (float)spinEditRadius.Value;
                trackBarControlRadius.Value = (int)spinEditRadius.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.Size = trackBarControlSize.Value;
                spinEditSize.Value = trackBarControlSize.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        private void spinEditSize_ValueChanged(object sender, EventArgs e)
        {
            if (!m_nDoBlockEvents)
            {
                m_nDoBlockEvents = true;
                m_cSpinDeviceLocal.Size = (float)spinEditSize.Value;
                trackBarControlSize.Value = (int)spinEditSize.Value;
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }

        /// <summary>
        /// The help handlers show a popup at the cursor with a resource text. The slider and spin
        /// box of one setting share a text, and both centre axes use the same centre text.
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

        private void trackBarControlAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlAngle, Resources.zFormModifierSpin_ContextHelp_Angle, Cursor.Position);
        }

        private void spinEditAngle_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditAngle, Resources.zFormModifierSpin_ContextHelp_Angle, Cursor.Position);
        }

        private void trackBarControlCenterX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlCenterX, Resources.zFormModifierSpin_ContextHelp_Center, Cursor.Position);
        }

        private void spinEditCenterX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCenterX, Resources.zFormModifierSpin_ContextHelp_Center, Cursor.Position);
        }

        private void trackBarControlCenterY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlCenterY, Resources.zFormModifierSpin_ContextHelp_Center, Cursor.Position);
        }

        private void spinEditCenterY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditCenterY, Resources.zFormModifierSpin_ContextHelp_Center, Cursor.Position);
        }

        private void trackBarControlRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlRadius, Resources.zFormModifierSpin_ContextHelp_Radius, Cursor.Position);
        }

        private void spinEditRadius_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditRadius, Resources.zFormModifierSpin_ContextHelp_Radius, Cursor.Position);
        }

        private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlSize, Resources.zFormModifierSpin_ContextHelp_Size, Cursor.Position);
        }

        private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditSize, Resources.zFormModifierSpin_ContextHelp_Size, Cursor.Position);
        }

        /// <summary>
        /// Overwrites the working copy with the caller's device. Load and the Reset button are the
        /// only places this happens.
        /// </summary>
        private void ResetForm()
        {
            m_cSpinDeviceLocal.Copy(m_cSpinDeviceSource);
        }

        /// <summary>
        /// Pushes the working copy into all ten controls, truncating to an integer for the sliders.
        /// Callers raise the guard first, or each assignment would trigger its handler.
        /// </summary>
        private void SetControlsToProperties()
        {
            trackBarControlAngle.Value = (int)m_cSpinDeviceLocal.Angle;
            spinEditAngle.Value = (decimal)m_cSpinDeviceLocal.Angle;
            trackBarControlCenterX.Value = (int)m_cSpinDeviceLocal.CenterX;
            spinEditCenterX.Value = (decimal)m_cSpinDeviceLocal.CenterX;
            trackBarControlCenterY.Value = (int)m_cSpinDeviceLocal.CenterY;
            spinEditCenterY.Value = (decimal)m_cSpinDeviceLocal.CenterY;
            trackBarControlRadius.Value = (int)m_cSpinDeviceLocal.Radius;
            spinEditRadius.Value = (decimal)m_cSpinDeviceLocal.Radius;
            trackBarControlSize.Value = (int)m_cSpinDeviceLocal.Size;
            spinEditSize.Value = (decimal)m_cSpinDeviceLocal.Size;
        }

        /// <summary>
        /// Spin boxes are the source here because they keep two decimals, while the sliders hold
        /// only truncated integers.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            m_cSpinDeviceLocal.Angle = (float)spinEditAngle.Value;
            m_cSpinDeviceLocal.CenterX = (float)spinEditCenterX.Value;
            m_cSpinDeviceLocal.CenterY = (float)spinEditCenterY.Value;
            m_cSpinDeviceLocal.Radius = (float)spinEditRadius.Value;
            m_cSpinDeviceLocal.Size = (float)spinEditSize.Value;
        }

        /// <summary>
        /// Starts a background preview build if none is running. OK, Cancel and the form's close
        /// button are disabled for the duration so the result cannot be accepted or the form closed
        /// mid-build. Nothing happens while the panel is not valid.
        /// </summary>
        private void DrawPreview()
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                // This check and the flag set after it both run on the UI thread, so two builds
                // cannot start at once.
                if (!m_nIsBackgroundWorkerBusy)
                {
                    m_nIsBackgroundWorkerBusy = true;
                    simpleButtonOK.Enabled = false;
                    simpleButtonCancel.Enabled = false;
                    FormCloseButton.Enable(this, nEnable: false);
                    xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
                    xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
                    m_backgroundWorker.RunWorkerAsync();
                }
                else
                {
                    // The in-flight build uses values copied at its start, so the newer edit needs
                    // one more run once the current one finishes.
                    m_nIsBackgroundWorkerRunPending = true;
                }
            }
        }

        /// <summary>
        /// Runs on a worker thread. It takes the panel's lock, restores the modified datamap from
        /// the original, applies a rescaled copy of the settings, releases the lock and renders.
        /// The result tells the completion handler whether the lock was obtained.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
            {
                // Starting from a fresh copy of the original each time means edits do not pile up
                // across previews. If the copy fails, the spin is skipped but the lock is still
                // released and the panel rendered.
                if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
                {
                    m_cSpinDevicePreview.Copy(m_cSpinDeviceLocal);
                    // The preview datamap can be smaller than the source, so the radius, which is
                    // in datamap cells, is scaled by the width ratio. A 256-wide preview of a
                    // 1024-wide source gives 0.25, so a radius of 200 becomes 50. The centre and
                    // size values are left unscaled.
                    float fPreviewScale = (float)xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width / (float)m_cSpinDeviceSource.Datamap.Width;
                    m_cSpinDevicePreview.Radius *= fPreviewScale;
                    m_cSpinDevicePreview.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
                }
                // The lock is released before rendering, so the render call is made without
                // holding it.
                xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
                xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
                e.Result = true;
            }
            else
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs back on the UI thread. It refreshes the 3D view only on success, shows the measured
        /// and estimated build times, re-enables the buttons, clears the busy flag and runs any
        /// pending preview.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result on a worker that threw would rethrow
            // that exception. A false result means the lock was not taken, and the redraw is
            // skipped.
            if (e.Error == null && (bool)e.Result)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }
            int nPreviewExecuteTime = m_cSpinDevicePreview.ExecuteTime;
            // The full-size build time is estimated from the source datamap size, the preview
            // datamap size and the preview's measured execute time.
            int milliseconds = DateTimex.EstimatedMilliseconds(m_cSpinDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nPreviewExecuteTime);
            xucPreviewOpenGLMain.SetTimeToBuild(nPreviewExecuteTime);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(milliseconds);
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, nEnable: true);
            // The busy flag is cleared before the pending check, so the DrawPreview call below can
            // actually start a new run instead of setting the pending flag again.
            m_nIsBackgroundWorkerBusy = false;
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        /// <summary>
        /// Disposes the components container, which is null unless something has been added to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets their layout, tab order and captions, and hooks the
        /// value-changed, click, help and form lifecycle events used above. Cancel has help wired
        /// but no click handler, so it closes through the dialog result set in
        /// InitializeFormContent.
        /// </summary>
        private void InitializeComponent()
        {
            labelControlAngle = new DevExpress.XtraEditors.LabelControl();
            xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            spinEditCenterX = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlCenterX = new DevExpress.XtraEditors.TrackBarControl();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            labelControlCenterX = new DevExpress.XtraEditors.LabelControl();
            trackBarControlAngle = new DevExpress.XtraEditors.TrackBarControl();
            spinEditAngle = new DevExpress.XtraEditors.SpinEdit();
            trackBarControlCenterY = new DevExpress.XtraEditors.TrackBarControl();
            spinEditCenterY = new DevExpress.XtraEditors.SpinEdit();
            labelControlCenterY = new DevExpress.XtraEditors.LabelControl();
            trackBarControlRadius = new DevExpress.XtraEditors.TrackBarControl();
            spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
            labelControlRadius = new DevExpress.XtraEditors.LabelControl();
            trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            labelControlSize = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(spinEditCenterX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlAngle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditCenterY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditSize.Properties)).BeginInit();
            SuspendLayout();
            // 
            // labelControlAngle
            // 
            labelControlAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlAngle.Location = new System.Drawing.Point(826, 26);
            labelControlAngle.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            labelControlAngle.Name = "labelControlAngle";
            labelControlAngle.Size = new System.Drawing.Size(69, 15);
            labelControlAngle.TabIndex = 7;
            labelControlAngle.Text = "Angle:";
            // 
            // xucPreviewOpenGLMain
            // 
            xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 3;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
            simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 2;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
            simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 5;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
            simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 4;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
            simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
            // 
            // spinEditCenterX
            // 
            spinEditCenterX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditCenterX.Location = new System.Drawing.Point(1192, 61);
            spinEditCenterX.Name = "spinEditCenterX";
            spinEditCenterX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditCenterX.Size = new System.Drawing.Size(79, 20);
            spinEditCenterX.TabIndex = 12;
            spinEditCenterX.ValueChanged += new System.EventHandler(spinEditCenterX_ValueChanged);
            spinEditCenterX.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditCenterX_HelpRequested);
            // 
            // trackBarControlCenterX
            // 
            trackBarControlCenterX.EditValue = null;
            trackBarControlCenterX.Location = new System.Drawing.Point(895, 61);
            trackBarControlCenterX.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            trackBarControlCenterX.Name = "trackBarControlCenterX";
            this.trackBarControlCenterX.Properties.AutoSize = false;
            this.trackBarControlCenterX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCenterX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlCenterX.Size = new System.Drawing.Size(291, 31);
            trackBarControlCenterX.TabIndex = 11;
            trackBarControlCenterX.ValueChanged += new System.EventHandler(trackBarControlCenterX_ValueChanged);
            trackBarControlCenterX.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlCenterX_HelpRequested);
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
            simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
            // 
            // labelControlCenterX
            // 
            labelControlCenterX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlCenterX.Location = new System.Drawing.Point(826, 63);
            labelControlCenterX.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            labelControlCenterX.Name = "labelControlCenterX";
            labelControlCenterX.Size = new System.Drawing.Size(69, 15);
            labelControlCenterX.TabIndex = 10;
            labelControlCenterX.Text = "Center X:";
            // 
            // trackBarControlAngle
            // 
            trackBarControlAngle.EditValue = null;
            trackBarControlAngle.Location = new System.Drawing.Point(895, 24);
            trackBarControlAngle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            trackBarControlAngle.Name = "trackBarControlAngle";
            this.trackBarControlAngle.Properties.AutoSize = false;
            this.trackBarControlAngle.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAngle.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlAngle.Size = new System.Drawing.Size(291, 31);
            trackBarControlAngle.TabIndex = 8;
            trackBarControlAngle.ValueChanged += new System.EventHandler(trackBarControlAngle_ValueChanged);
            trackBarControlAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlAngle_HelpRequested);
            // 
            // spinEditAngle
            // 
            spinEditAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditAngle.Location = new System.Drawing.Point(1192, 24);
            spinEditAngle.Name = "spinEditAngle";
            spinEditAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditAngle.Size = new System.Drawing.Size(79, 20);
            spinEditAngle.TabIndex = 9;
            spinEditAngle.ValueChanged += new System.EventHandler(spinEditAngle_ValueChanged);
            spinEditAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditAngle_HelpRequested);
            // 
            // trackBarControlCenterY
            // 
            trackBarControlCenterY.EditValue = null;
            trackBarControlCenterY.Location = new System.Drawing.Point(895, 98);
            trackBarControlCenterY.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            trackBarControlCenterY.Name = "trackBarControlCenterY";
            this.trackBarControlCenterY.Properties.AutoSize = false;
            this.trackBarControlCenterY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCenterY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlCenterY.Size = new System.Drawing.Size(291, 31);
            trackBarControlCenterY.TabIndex = 14;
            trackBarControlCenterY.ValueChanged += new System.EventHandler(trackBarControlCenterY_ValueChanged);
            trackBarControlCenterY.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlCenterY_HelpRequested);
            // 
            // spinEditCenterY
            // 
            spinEditCenterY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditCenterY.Location = new System.Drawing.Point(1192, 98);
            spinEditCenterY.Name = "spinEditCenterY";
            spinEditCenterY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditCenterY.Size = new System.Drawing.Size(79, 20);
            spinEditCenterY.TabIndex = 15;
            spinEditCenterY.ValueChanged += new System.EventHandler(spinEditCenterY_ValueChanged);
            spinEditCenterY.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditCenterY_HelpRequested);
            // 
            // labelControlCenterY
            // 
            labelControlCenterY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlCenterY.Location = new System.Drawing.Point(826, 100);
            labelControlCenterY.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            labelControlCenterY.Name = "labelControlCenterY";
            labelControlCenterY.Size = new System.Drawing.Size(69, 15);
            labelControlCenterY.TabIndex = 13;
            labelControlCenterY.Text = "Center Y:";
            // 
            // trackBarControlRadius
            // 
            trackBarControlRadius.EditValue = null;
            trackBarControlRadius.Location = new System.Drawing.Point(895, 135);
            trackBarControlRadius.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            trackBarControlRadius.Name = "trackBarControlRadius";
            this.trackBarControlRadius.Properties.AutoSize = false;
            this.trackBarControlRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRadius.Size = new System.Drawing.Size(291, 31);
            trackBarControlRadius.TabIndex = 17;
            trackBarControlRadius.ValueChanged += new System.EventHandler(trackBarControlRadius_ValueChanged);
            trackBarControlRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlRadius_HelpRequested);
            // 
            // spinEditRadius
            // 
            spinEditRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRadius.Location = new System.Drawing.Point(1192, 135);
            spinEditRadius.Name = "spinEditRadius";
            spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditRadius.Size = new System.Drawing.Size(79, 20);
            spinEditRadius.TabIndex = 18;
            spinEditRadius.ValueChanged += new System.EventHandler(spinEditRadius_ValueChanged);
            spinEditRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditRadius_HelpRequested);
            // 
            // labelControlRadius
            // 
            labelControlRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlRadius.Location = new System.Drawing.Point(826, 137);
            labelControlRadius.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            labelControlRadius.Name = "labelControlRadius";
            labelControlRadius.Size = new System.Drawing.Size(69, 15);
            labelControlRadius.TabIndex = 16;
            labelControlRadius.Text = "Radius:";
            // 
            // trackBarControlSize
            // 
            trackBarControlSize.EditValue = null;
            trackBarControlSize.Location = new System.Drawing.Point(895, 172);
            trackBarControlSize.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlSize.Size = new System.Drawing.Size(291, 31);
            trackBarControlSize.TabIndex = 20;
            trackBarControlSize.ValueChanged += new System.EventHandler(trackBarControlSize_ValueChanged);
            trackBarControlSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSize_HelpRequested);
            // 
            // spinEditSize
            // 
            spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditSize.Location = new System.Drawing.Point(1192, 172);
            spinEditSize.Name = "spinEditSize";
            spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditSize.Size = new System.Drawing.Size(79, 20);
            spinEditSize.TabIndex = 21;
            spinEditSize.ValueChanged += new System.EventHandler(spinEditSize_ValueChanged);
            spinEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditSize_HelpRequested);
            // 
            // labelControlSize
            // 
            labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlSize.Location = new System.Drawing.Point(826, 174);
            labelControlSize.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            labelControlSize.Name = "labelControlSize";
            labelControlSize.Size = new System.Drawing.Size(69, 15);
            labelControlSize.TabIndex = 19;
            labelControlSize.Text = "Size:";
            // 
            // xformModifierSpin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(trackBarControlSize);
            Controls.Add(spinEditSize);
            Controls.Add(labelControlSize);
            Controls.Add(trackBarControlRadius);
            Controls.Add(spinEditRadius);
            Controls.Add(labelControlRadius);
            Controls.Add(trackBarControlCenterY);
            Controls.Add(spinEditCenterY);
            Controls.Add(labelControlCenterY);
            Controls.Add(trackBarControlAngle);
            Controls.Add(spinEditAngle);
            Controls.Add(labelControlCenterX);
            Controls.Add(trackBarControlCenterX);
            Controls.Add(spinEditCenterX);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlAngle);
            Controls.Add(xucPreviewOpenGLMain);
            Name = "xformModifierSpin";
            Text = "Spin";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformModifierSpin_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformModifierSpin_FormClosed);
            Load += new System.EventHandler(xformModifierSpin_Load);
            Shown += new System.EventHandler(xformModifierSpin_Shown);
            ((System.ComponentModel.ISupportInitialize)(spinEditCenterX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlAngle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlCenterY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditCenterY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditSize.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
