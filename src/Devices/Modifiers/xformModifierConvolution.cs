/*
 * Edits a convolution kernel for a height-map device in a modal dialog. It works on a local copy
 * of the device and previews the result on the device's datamap. Each control handler writes one
 * property of the local copy and then asks for a preview. The shared m_nDoBlockEvents guard keeps
 * controls that are filled from the device from writing back into it. Previews are built on a
 * BackgroundWorker, with at most one build running and one more queued. While a build runs, OK,
 * Cancel and closing are held off. OK copies the local copy into the source device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Edits a local copy of a ConvolutionDevice against a preview of the device's datamap; OK copies the
    /// local copy into the source device, Cancel leaves it as it was.
    /// </summary>
    internal partial class xformModifierConvolution : XtraForm
    {
        /// <summary>
        /// Supplied by the caller through dlgConvolutionDevice. It is read by Load and ResetForm
        /// and written only by OK.
        /// </summary>
        private ConvolutionDevice m_cConvolutionDeviceSource;
        /// <summary>
        /// The copy that every handler edits and that the preview worker executes, so changes stay
        /// out of the source until OK.
        /// </summary>
        private ConvolutionDevice m_cConvolutionDeviceLocal = new ConvolutionDevice();
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// Re-entrancy guard: while set, the value-changed handlers return at once, so filling the
        /// controls from the device neither writes back nor starts a preview.
        /// </summary>
        private bool m_nDoBlockEvents;
        /// <summary>
        /// Runs one preview build at a time. Cancellation is off, so a build can only be waited
        /// for.
        /// </summary>
        private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Set in DrawPreview before RunWorkerAsync and cleared in RunWorkerCompleted. FormClosing
        /// also reads it.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerBusy;
        /// <summary>
        /// Records that a preview was asked for during a build. Any number of such requests become
        /// one extra build.
        /// </summary>
        private volatile bool m_nIsBackgroundWorkerRunPending;
        /// <summary>
        /// Maps each control to its context-help text. The kernel cells are added and removed here
        /// each time the grid is rebuilt.
        /// </summary>
        private Dictionary<System.Windows.Forms.Control, string> m_dictHelp = new Dictionary<System.Windows.Forms.Control, string>();

        public xformModifierConvolution()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures the designer's controls
            // and registers their help.
            InitializeFormContent();
        }

        /// <summary>
        /// Must be set before the form is shown; Load closes the dialog without a device.
        /// </summary>
        public ConvolutionDevice dlgConvolutionDevice { set { m_cConvolutionDeviceSource = value; } }

        public xUCViewportControl dlgEditorViewportControl { set { m_cViewportControl = value; } }

        private void InitializeFormContent()
        {
            // Setting ranges and masks below may raise value-changed events. The guard keeps those
            // handlers from touching the device.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            XtraFormx.SetKeyPreview(this);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Entry i stands for a kernel of side 3 + 2i, so the four entries give sides 3, 5, 7
            // and 9. SetControlsToProperties maps back with (size - 3) / 2.
            ComboBoxEditx.AddRange(comboBoxEditKernelSize, new object[] { "3 x 3", "5 x 5", "7 x 7", "9 x 9" });
            ComboBoxEditx.DisableTextEditor(comboBoxEditKernelSize);
            SpinEditx.MinimumMaximum(spinEditDivisor, Convolution.KERNEL_DIVISOR_MINIMUM, Convolution.KERNEL_DIVISOR_MAXIMUM);
            SpinEditx.FiringModeDelay(spinEditDivisor);
            SpinEditx.MaskNumericDecimal(spinEditDivisor);
            SpinEditx.MinimumMaximum(spinEditMultiplier, (decimal)Convolution.KERNEL_MULTIPLIER_MINIMUM, (decimal)Convolution.KERNEL_MULTIPLIER_MAXIMUM);
            SpinEditx.FiringModeDelay(spinEditMultiplier);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditMultiplier, Convolution.KERNEL_MULTIPLIER_DECIMALPLACES);

            m_dictHelp[simpleButtonOK] = Resources.zForm_ContextHelp_ButtonOK;
            m_dictHelp[simpleButtonCancel] = Resources.zForm_ContextHelp_ButtonCancel;
            m_dictHelp[simpleButtonReset] = Resources.zForm_ContextHelp_ButtonReset;
            m_dictHelp[simpleButtonDefault] = Resources.zForm_ContextHelp_ButtonDefault;
            m_dictHelp[comboBoxEditKernelSize] = Resources.zFormModifierConvolution_ContextHelp_KernelMain;
            m_dictHelp[tableLayoutPanelKernel] = Resources.zFormModifierConvolution_ContextHelp_KernelMain;
            m_dictHelp[spinEditDivisor] = Resources.zFormModifierConvolution_ContextHelp_Divisor;
            m_dictHelp[spinEditMultiplier] = Resources.zFormModifierConvolution_ContextHelp_Multiplier;
            m_dictHelp[checkEditAutoDivisor] = Resources.zFormModifierConvolution_ContextHelp_AutoDivisor;
            m_dictHelp[checkEditSymmetrical] = Resources.zFormModifierConvolution_ContextHelp_Symmetrical;

            // The handlers are wired once for the life of the form. The worker is disposed in
            // FormClosed.
            m_backgroundWorker.DoWork += backgroundWorker_DoWork;
            m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;

            m_nDoBlockEvents = false;
        }

        private void xformModifierConvolution_Load(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Without a device, or with an empty datamap, there is nothing to preview, so the
            // dialog closes before any control is filled.
            if (m_cConvolutionDeviceSource == null || Datamap.IsNullOrEmpty(m_cConvolutionDeviceSource.Datamap))
            {
                Close();
                return;
            }

            // The preview panel is given the source datamap. Each build copies it into the
            // modified map shown beside it.
            xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cConvolutionDeviceSource.Datamap);
            xucPreviewBitmapMain.SetPopsCaption(m_cConvolutionDeviceSource.SIMDCount, m_cConvolutionDeviceSource.ThreadCount);

            // ResetForm must come first, so the controls are filled from the copied device and not
            // from a default one.
            ResetForm();
            SetControlsToProperties();

            m_nDoBlockEvents = false;
        }

        private void xformModifierConvolution_Shown(object sender, EventArgs e)
        {
            // The first preview is drawn here even when real-time preview is off, so the dialog
            // never opens without a result.
            DrawPreview();
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
        }

        /// <summary>
        /// Closing waits for a running preview build, which still writes the preview datamaps.
        /// </summary>
        private void xformModifierConvolution_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DrawPreview also disables OK, Cancel and the close box while a build runs. This
            // catches any other way of closing.
            if (m_nIsBackgroundWorkerBusy) e.Cancel = true;
        }

        private void xformModifierConvolution_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_backgroundWorker.Dispose();
        }

        private void xformModifierConvolution_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 builds a preview on demand, which is how previews are drawn when real-time
            // preview is off. Key preview is enabled in InitializeFormContent, so the form sees
            // the key before the focused control does.
            if (e.KeyCode == Keys.F5)
            {
                DrawPreview();
                e.Handled = true;
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Only here does the source device receive the edits.
            m_cConvolutionDeviceSource.Copy(m_cConvolutionDeviceLocal);
            DialogResult = DialogResult.OK;

            Close();
        }

        private void simpleButtonReset_Click(object sender, EventArgs e)
        {
            // The guard stops the handlers that refilling the controls would trigger. That is why
            // the preview is drawn explicitly below.
            m_nDoBlockEvents = true;

            ResetForm();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void simpleButtonDefault_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            // Only the local copy is reset to defaults. The source keeps its values unless OK is
            // pressed afterwards.
            m_cConvolutionDeviceLocal.Default();
            SetControlsToProperties();
            DrawPreview();

            m_nDoBlockEvents = false;
        }

        private void control_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Controls without an entry in m_dictHelp show no popup.
            if (sender is System.Windows.Forms.Control cControl && m_dictHelp.TryGetValue(cControl, out string zHelp))
            {
                Help.ShowPopup(cControl, zHelp, Cursor.Position);
            }
        }

        private void comboBoxEditKernelSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns during programmatic fills, so setting SelectedIndex from the device does not
            // throw away its kernel.
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // A new size starts from an identity kernel (1 in the centre), so the filter changes
            // nothing until cells are edited.
            int iSize = 3 + 2 * comboBoxEditKernelSize.SelectedIndex;
            // The previous cell values are discarded. For example, index 1 gives side 5, an array
            // of 25 and a 1 at index 12, which is row 2, column 2, the centre.
            int[] iaKernel = new int[iSize * iSize];
            iaKernel[iaKernel.Length / 2] = 1;
            m_cConvolutionDeviceLocal.KernelSize = iSize;
            m_cConvolutionDeviceLocal.KernelCount = iSize * iSize;
            m_cConvolutionDeviceLocal.KernelArray = iaKernel;
            CreateKernelCells();
            // With the automatic divisor on, the identity kernel sums to 1, so the divisor drops
            // to its clamped minimum.
            UpdateAutoDivisor();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditDivisor_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // The spin edit holds a decimal, and the device keeps only its integer part.
            m_cConvolutionDeviceLocal.KernelDivisor = (int)spinEditDivisor.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditMultiplier_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cConvolutionDeviceLocal.KernelMultiplier = (float)spinEditMultiplier.Value;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void checkEditAutoDivisor_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            m_cConvolutionDeviceLocal.KernelAutoDivisor = checkEditAutoDivisor.Checked;
            // While the divisor is automatic, it can only be changed through the kernel cells.
            spinEditDivisor.Enabled = !checkEditAutoDivisor.Checked;
            UpdateAutoDivisor();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void checkEditSymmetrical_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            m_nDoBlockEvents = true;

            // Existing cells are left as they are. Mirroring applies only to cells edited after
            // this.
            m_cConvolutionDeviceLocal.KernelSymmetrical = checkEditSymmetrical.Checked;
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// One spin edit per kernel cell, laid out as the kernel is, row by row.
        /// </summary>
        private void CreateKernelCells()
        {
            int iSize = m_cConvolutionDeviceLocal.KernelSize;
            // Each cell gets an equal share of the panel width, less 6 pixels of spacing. For
            // example, a 270-pixel panel at side 9 gives 30-pixel columns and 24-pixel spin edits.
            int iCell = tableLayoutPanelKernel.Width / iSize;

            tableLayoutPanelKernel.SuspendLayout();
            // The old cells are unregistered before they are removed, so the help dictionary holds
            // only the cells on the panel.
            foreach (System.Windows.Forms.Control cControl in tableLayoutPanelKernel.Controls) { m_dictHelp.Remove(cControl); }
            tableLayoutPanelKernel.Controls.Clear();
            tableLayoutPanelKernel.ColumnCount = iSize;
            tableLayoutPanelKernel.RowCount = iSize;

            for (int i = 0; i < iSize * iSize; i++)
            {
                SpinEdit spinEditCell = new SpinEdit();
                spinEditCell.Size = new System.Drawing.Size(iCell - 6, 20);
                SpinEditx.MinimumMaximum(spinEditCell, Convolution.KERNEL_ELEMENT_VALUE_MINIMUM, Convolution.KERNEL_ELEMENT_VALUE_MAXIMUM);
                SpinEditx.MaskNumericDecimal(spinEditCell);
                // If the array is missing or shorter than the grid, the remaining cells show 0.
                spinEditCell.Value = (m_cConvolutionDeviceLocal.KernelArray != null && i < m_cConvolutionDeviceLocal.KernelArray.Length) ? m_cConvolutionDeviceLocal.KernelArray[i] : 0;
                // The flat index is kept so the value-changed handler can find the array slot.
                spinEditCell.Tag = i;
                spinEditCell.ValueChanged += spinEditCell_ValueChanged;
                spinEditCell.HelpRequested += control_HelpRequested;
                m_dictHelp[spinEditCell] = Resources.zFormModifierConvolution_ContextHelp_Kernel;
                // The flat index is laid out row by row: column i % size, row i / size.
                // spinEditCell_ValueChanged uses the same mapping.
                tableLayoutPanelKernel.Controls.Add(spinEditCell, i % iSize, i / iSize);
            }

            tableLayoutPanelKernel.ResumeLayout();
        }

        private void spinEditCell_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) return;
            // The guard also stops the mirrored cells set below from re-entering this handler.
            m_nDoBlockEvents = true;

            SpinEdit spinEditCell = (SpinEdit)sender;
            int iSize = m_cConvolutionDeviceLocal.KernelSize;
            int iIndex = (int)spinEditCell.Tag;
            int iValue = (int)spinEditCell.Value;
            // For example, at side 5, index 7 is row 1, column 2.
            int iRow = iIndex / iSize, iColumn = iIndex % iSize;

            m_cConvolutionDeviceLocal.KernelArray[iIndex] = iValue;

            // A symmetrical kernel mirrors each cell across both centre lines.
            if (m_cConvolutionDeviceLocal.KernelSymmetrical)
            {
                // These are the horizontal, vertical and diagonal mirrors. At side 5, cell (1, 0),
                // index 5, mirrors to indices 9, 15 and 19. A cell on a centre line maps onto
                // itself or onto its partner, so it is simply written twice.
                foreach (int iMirror in new[] { iRow * iSize + (iSize - 1 - iColumn), (iSize - 1 - iRow) * iSize + iColumn, (iSize - 1 - iRow) * iSize + (iSize - 1 - iColumn) })
                {
                    m_cConvolutionDeviceLocal.KernelArray[iMirror] = iValue;
                    ((SpinEdit)tableLayoutPanelKernel.GetControlFromPosition(iMirror % iSize, iMirror / iSize)).Value = iValue;
                }
            }

            UpdateAutoDivisor();
            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// With the automatic divisor the kernel's weights sum to one: the divisor is the size of
        /// the kernel's sum, or 1 when the sum is 0 (as for edge and emboss kernels).
        /// </summary>
        private void UpdateAutoDivisor()
        {
            if (!m_cConvolutionDeviceLocal.KernelAutoDivisor) return;

            // The absolute value keeps negative sums positive. A sum of -3 gives a divisor of 3,
            // and a 3 x 3 kernel of ones gives 9. A sum of 0 is raised to the minimum, and a very
            // large sum is capped at the maximum.
            int iSum = Math.Abs(m_cConvolutionDeviceLocal.KernelArray.Sum());
            m_cConvolutionDeviceLocal.KernelDivisor = Math.Min(Math.Max(iSum, Convolution.KERNEL_DIVISOR_MINIMUM), Convolution.KERNEL_DIVISOR_MAXIMUM);
            // Every caller holds the guard, so updating the spin edit does not re-enter
            // spinEditDivisor_ValueChanged.
            spinEditDivisor.Value = m_cConvolutionDeviceLocal.KernelDivisor;
        }


        /// <summary>
        /// The local copy starts as the source device, with its datamap and colorset.
        /// </summary>
        private void ResetForm()
        {
            // Any edits to the local copy are overwritten.
            m_cConvolutionDeviceLocal.Copy(m_cConvolutionDeviceSource);
        }

        private void SetControlsToProperties()
        {
            // Every caller sets the guard, so this does not reset the kernel to identity through
            // the combo handler. For example, side 9 selects index 3.
            comboBoxEditKernelSize.SelectedIndex = (m_cConvolutionDeviceLocal.KernelSize - 3) / 2;
            spinEditDivisor.Value = m_cConvolutionDeviceLocal.KernelDivisor;
            spinEditDivisor.Enabled = !m_cConvolutionDeviceLocal.KernelAutoDivisor;
            spinEditMultiplier.Value = (decimal)m_cConvolutionDeviceLocal.KernelMultiplier;
            checkEditAutoDivisor.Checked = m_cConvolutionDeviceLocal.KernelAutoDivisor;
            checkEditSymmetrical.Checked = m_cConvolutionDeviceLocal.KernelSymmetrical;
            // The grid is rebuilt here because the blocked combo handler no longer does it.
            CreateKernelCells();
        }

        private void RealtimePreview()
        {
            // With real-time preview off, edits only change the device, and F5, Reset or Default
            // draw the preview.
            if (xucPreviewBitmapMain.IsRealTimePreview) DrawPreview();
        }

        /// <summary>
        /// One build runs at a time; requests during a build collapse into one more build.
        /// </summary>
        private void DrawPreview()
        {
            if (!m_nIsBackgroundWorkerBusy)
            {
                // Closing is disabled so the form stays open while the worker is still writing the
                // preview datamap.
                simpleButtonOK.Enabled = false;
                simpleButtonCancel.Enabled = false;
                FormCloseButton.Enable(this, false);
                xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);

                // The flag is set before RunWorkerAsync, which throws if the worker is already
                // busy. The flag routes any later request to the pending branch instead.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true;
            }
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The modified map is refilled from the source first, so each preview starts from the
            // original heights.
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
            {
                // The worker is passed in so Execute can report progress, since
                // WorkerReportsProgress is on. If the copy fails, the panel is redrawn without
                // running the filter.
                m_cConvolutionDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The BackgroundWorker raises this on the thread that started the build, so the
            // progress bar can be updated directly.
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is checked first because reading Result after DoWork threw would rethrow. The
            // panel is refreshed only after a successful build.
            if (e.Error == null && e.Result is bool nResult && nResult) xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();

            xucPreviewBitmapMain.SetTimeToBuildCaption(m_cConvolutionDeviceLocal.ExecuteTime);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;

            // Busy is cleared before the pending check, so the call below starts a new build
            // instead of queuing again.
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }
    }
}
