/*
 * Lets a user edit gradient-noise parameters and rebuild a preview heightfield on a background
 * thread. Each parameter control shows a context-help popup at the mouse pointer.
 * GetPropertiesFromControls writes the control values into the local device and
 * SetControlsToProperties writes them back. BuildNoisemap copies the local device into a separate
 * render device and starts the worker; DoWork fills the preview panel's modified datamap, and
 * RunWorkerCompleted refreshes the view, shows timing and statistics, and restores the buttons.
 * Two flags, m_nIsBackgroundWorkerBusy and m_nIsBackgroundWorkerRunPending, let only one build run
 * at a time and fold any requests made during a build into a single follow-up build.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.WinForms;
using static QUAMERA.HMES.Noise.Generator.Gradient;
using Stringx = QUAMERA.HMES.Stringx;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    /// <summary>
    /// Gradient Noiseplane/Noisefield Generator.
    /// </summary>
    internal partial class xformNoisemapGradient : XtraForm
    {
        #region Event Handlers: Controls

        /// <summary>
        /// Every help handler has the same shape. It pops up one resource string next to the
        /// control, positioned at the current mouse pointer rather than at the control's own
        /// location. A track bar and its paired spin or combo edit show the same text, so editing
        /// one resource string changes the help for both controls.
        /// </summary>
        private void trackBarControlHeightfieldDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldDetail, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Detail, 
                           Cursor.Position);
        }
        private void spinEditHeightfieldDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldDetail, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Detail, 
                           Cursor.Position);
        }
        private void trackBarControlHeightfieldRoughness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldRoughness, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Roughness,
                           Cursor.Position);
        }
        private void spinEditHeightfieldRoughness_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldRoughness,
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, 
                           Cursor.Position);
        }
        private void trackBarControlHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldShape, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Shape, 
                           Cursor.Position);
        }
        private void imageComboBoxEditHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(imageComboBoxEditHeightfieldShape,
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Shape,
                           Cursor.Position);
        }
        private void trackBarControlHeightfieldDensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldDensity, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Density,
                           Cursor.Position);
        }
        private void spinEditHeightfieldDensity_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldDensity, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Density,
                           Cursor.Position);
        }
        private void trackBarControlHeightfieldOutputGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldOutputGain, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, 
                           Cursor.Position);
        }
        private void spinEditHeightfieldOutputGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldOutputGain, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, 
                           Cursor.Position);
        }
        private void trackBarControlHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlHeightfieldOutputOffset, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset,
                           Cursor.Position);
        }
        private void spinEditHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditHeightfieldOutputOffset, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset,
                           Cursor.Position);
        }
        /// <summary>
        /// The modifier controls take their help text from the gradient-specific resource strings.
        /// The heightfield and warp controls above and below use the shared noisemap strings.
        /// </summary>
        private void comboBoxEditModifiersAbsModifier_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditModifiersAbsModifier, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_AbsModifier, 
                           Cursor.Position);
        }
        private void checkEditModifiersAddDerivativeX_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditModifiersAddDerivativeX, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_AddDerivativeX, 
                           Cursor.Position);
        }
        private void checkEditModifiersAddDerivativeY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditModifiersAddDerivativeY, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_AddDerivativeY, 
                           Cursor.Position);
        }
        private void trackBarControlModifiersDampen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlModifiersDampen, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_Dampen, 
                           Cursor.Position);
        }
        private void spinEditModifiersDampen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditModifiersDampen, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_Dampen, 
                           Cursor.Position);
        }
        private void trackBarControlModifiersDisplace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlModifiersDisplace, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_Displace,
                           Cursor.Position);
        }
        private void spinEditModifiersDisplace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditModifiersDisplace, 
                           Properties.Resources.zFormGeneratorNoisemapGradient_ContextHelp_Displace,
                           Cursor.Position);
        }
        private void checkEditWarpEnable_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(checkEditWarpEnable,
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpEnable, 
                           Cursor.Position);
        }
        private void spinEditWarpSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWarpSeed, 
                           Properties.Resources.zFormNoisemap_ContextHelp_WarpSeed,
                           Cursor.Position);
        }
        private void simpleButtonWarpSeedRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonWarpSeedRandom, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpSeedRandom,
                           Cursor.Position);
        }
        private void comboBoxEditWarpInterpolateType_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditWarpInterpolateType, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpInterpolateType, 
                           Cursor.Position);
        }
        private void trackBarControlWarpFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWarpFrequency, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, 
                           Cursor.Position);
        }
        private void spinEditWarpFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWarpFrequency, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, 
                           Cursor.Position);
        }
        private void trackBarControlWarpGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlWarpGain, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, 
                           Cursor.Position);
        }
        private void spinEditWarpGain_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditWarpGain, 
                           Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, 
                           Cursor.Position);
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Clears the local device's filespec as well as restoring the plain title, so after this
        /// call the form no longer treats the local settings as coming from a file.
        /// </summary>
        private void ResetTitle()
        {
            Text = Properties.Resources.zFormGeneratorNoisemapGradient_Title;
            m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
        }
        /// <summary>
        /// Throws away all local edits by copying the source device over the local one. The title
        /// and filespec are reset first, so the local device ends up with no filespec unless Copy
        /// carries one over from the source.
        /// </summary>
        private void ResetForm()
        {
            ResetTitle();

            // Copy the source device to the local device.
            m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
        }
        /// <summary>
        /// Resets the local device to its defaults and then selects the Earth colorset with
        /// auto-ranging. The colorset is selected after Default so it picks up the current window
        /// size instead of the Designer size.
        /// </summary>
        private void SelectDefault()
        {
            m_cDeviceGeneratorNoisemapLocal.Default();

            // Do after Default in order to receive the current window size; otherwise we will receive the Designer size.
            SelectColorset(Colorset.EName.Earth, true);
        }
        /// <summary>
        /// Pass false while a build runs and true when it finishes. With false, OK, Cancel, Preview
        /// and the form's close button are disabled, so the dialog cannot be closed or committed
        /// while the worker is using the render device. The progress bar goes back to 0 on both
        /// calls.
        /// </summary>
        private void SetInterfaceForBuild(bool nEnabled)
        {
            simpleButtonOK.Enabled = nEnabled;
            simpleButtonCancel.Enabled = nEnabled;
            simpleButtonPreview.Enabled = nEnabled;
            FormCloseButton.Enable(this, nEnabled);

            // Reset progress bar since it is always restarting.
            progressBarControlBuild.Position = 0;
        }
        /// <summary>
        /// Starts a build, or queues one if a build is already running. If the preview panel is not
        /// valid, it returns without building and without setting the pending flag, so that request
        /// is lost rather than deferred. Any number of calls during one run set the same pending
        /// flag, so they result in just one extra build.
        /// </summary>
        private void BuildNoisemap()
        {
            if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
            {
                return;
            }

            if (!m_nIsBackgroundWorkerBusy)
            {
                // The buttons are disabled and the time display shows the "building" text before
                // anything else happens. RunWorkerCompleted reverses both.
                SetInterfaceForBuild(false);
                xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
                xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

                // Create render noisemap before the thread otherwise the render datamap is not set to the zero state while the background thread is running.
                m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);

                // Set the busy flag before RunWorkerAsync. Any later call on the UI thread then
                // takes the pending branch instead of starting the worker a second time.
                m_nIsBackgroundWorkerBusy = true;
                m_backgroundWorker.RunWorkerAsync();
            }
            else
            {
                m_nIsBackgroundWorkerRunPending = true; // Reschedule the run after this execution.
            }
        }
        /// <summary>
        /// Passes through to the preview panel. nIsAutoRange is forwarded unchanged.
        /// </summary>
        private void SelectColorset(Colorset.EName eName, bool nIsAutoRange)
        {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
        }
        /// <summary>
        /// Pushes every value of the local device into its controls. Each track bar and its spin
        /// edit get the same value, and the function ends by recomputing which modifier controls
        /// are enabled. If any of these assignments raise change events that call
        /// GetPropertiesFromControls, some values may be read back while the remaining controls
        /// still hold their old values.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Generator.
            spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
            spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;
            spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
            checkEditGeneratorReseed.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed;
            // An enum value becomes a combo index directly. The combo items must therefore appear
            // in the same order as the EGradientType values; the same applies to the abs-modifier
            // and warp-interpolation combos.
            comboBoxEditGeneratorType.SelectedIndex = (int) m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.GradientType;
            trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
            spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
            trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
            spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
            trackBarControlHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
            spinEditHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
            trackBarControlHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
            spinEditHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
            trackBarControlHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
            // The shape combo has no entry for shape 0, so its index is one less than the shape.
            // For example, Shape 3 selects index 2 and Shape 1 selects index 0.
            imageComboBoxEditHeightfieldShape.SelectedIndex = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape - 1; // Skip uninitializedfirst shape.
            trackBarControlHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
            spinEditHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
            trackBarControlHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;
            spinEditHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;
            trackBarControlHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
            spinEditHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;

            // Modifers.
            comboBoxEditModifiersAbsModifier.SelectedIndex = (int) m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.AbsModifier;
            checkEditModifiersAddDerivativeX.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoAddDerivativeX;
            checkEditModifiersAddDerivativeY.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoAddDerivativeY;
            trackBarControlModifiersDampen.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Dampen;
            spinEditModifiersDampen.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Dampen;
            trackBarControlModifiersDisplace.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Warp;
            spinEditModifiersDisplace.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Warp;

            // Warp.
            checkEditWarpEnable.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable;
            spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;
            comboBoxEditWarpInterpolateType.SelectedIndex = (int) m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType;
            trackBarControlWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;
            spinEditWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;
            trackBarControlWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
            spinEditWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;

            // States.
            SetStateDampenDisplace();
        }
        /// <summary>
        /// Copies control values into the local device before a build or commit. Numbers are read
        /// from the spin edits, not the track bars, and the decimal values are cast to int, which
        /// truncates: 12.9 becomes 12. Shape is the exception and comes from the track bar, so the
        /// shape combo only has an effect here if its change handler also updates the track bar.
        /// </summary>
        private void GetPropertiesFromControls()
        {
            // Generator.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int) spinEditGeneratorNoisefieldOffsetX.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int) spinEditGeneratorNoisefieldOffsetY.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int) spinEditGeneratorSeed.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;
            // The combo's SelectedIndex is cast straight to the enum, so item position N becomes
            // enum value N. Reordering the combo items changes which gradient type gets built.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.GradientType = (EGradientType) comboBoxEditGeneratorType.SelectedIndex;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int) spinEditSize.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int) spinEditHeightfieldNoisefieldLayout.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int) spinEditHeightfieldDetail.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int) spinEditHeightfieldRoughness.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int) spinEditHeightfieldDensity.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int) spinEditHeightfieldOutputGain.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int) spinEditHeightfieldOutputOffset.Value;

            // Modifiers.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.AbsModifier = (EGradientAbsModifier) comboBoxEditModifiersAbsModifier.SelectedIndex;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoAddDerivativeX = checkEditModifiersAddDerivativeX.Checked;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoAddDerivativeY = checkEditModifiersAddDerivativeY.Checked;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Dampen = (int) spinEditModifiersDampen.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Warp = (int) spinEditModifiersDisplace.Value;

            // Warp.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int) spinEditWarpSeed.Value;
            // The warp interpolation type is mapped from the combo index the same way, so the
            // combo order must match EInterpolationType.
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Noise.Generator.Warp.EInterpolationType) comboBoxEditWarpInterpolateType.SelectedIndex;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int) spinEditWarpFrequency.Value;
            m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int) spinEditWarpGain.Value;
        }
        /// <summary>
        /// Both offset spin edits share one step size. It is 1 normally and 10 when the "×10" check
        /// box is ticked, so for example one arrow click moves OffsetX from 40 to 50.
        /// </summary>
        private void SetNoisefieldOffsetXYIncrement()
        {
            if (!checkEditGeneratorNoisefieldOffsetXY10.Checked)
            {
                spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 1;
                spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 1;
            }
            else
            {
                spinEditGeneratorNoisefieldOffsetX.Properties.Increment = 10;
                spinEditGeneratorNoisefieldOffsetY.Properties.Increment = 10;
            }
        }
        /// <summary>
        /// Used when the settings no longer match any preset or file. ResetTitle also clears the
        /// filespec, and index -1 leaves the preset combo with no item selected.
        /// </summary>
        private void SetUIToNoPresetOrFile()
        {
            ResetTitle();
            comboBoxEditGeneratorPresets.SelectedIndex = -1;
        }
        /// <summary>
        /// The title shows the loaded file's name after the form title, joined by
        /// Stringx.JoinWithDash. The preset selection is cleared because the file now defines the
        /// settings, and unlike SetUIToNoPresetOrFile the filespec is kept.
        /// </summary>
        private void SetUIToFile()
        {
            Text = Stringx.JoinWithDash(Properties.Resources.zFormGeneratorNoisemapGradient_Title, 
                                        m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
            comboBoxEditGeneratorPresets.SelectedIndex = -1;
        }
        /// <summary>
        /// Enables the Dampen and Displace controls according to the local device's gradient type.
        /// Type1Derivative disables both. Type2Glacial enables only Displace. Type3Bumpy enables
        /// Displace, and enables Dampen only when neither derivative box is ticked. The gradient
        /// type is read from the device but the derivative flags from the check boxes, so the
        /// device must already hold the current type when this is called. Any other gradient type
        /// leaves both controls as they were.
        /// </summary>
        private void SetStateDampenDisplace()
        {
            switch (m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.GradientType)
            {
                case EGradientType.Type1Derivative:
                    trackBarControlModifiersDampen.Enabled = false;
                    spinEditModifiersDampen.Enabled = false;
                    trackBarControlModifiersDisplace.Enabled = false;
                    spinEditModifiersDisplace.Enabled = false;
                    break;
                case EGradientType.Type2Glacial:
                    trackBarControlModifiersDampen.Enabled = false;
                    spinEditModifiersDampen.Enabled = false;
                    trackBarControlModifiersDisplace.Enabled = true;
                    spinEditModifiersDisplace.Enabled = true;
                    break;
                case EGradientType.Type3Bumpy:
                    if (checkEditModifiersAddDerivativeX.Checked || checkEditModifiersAddDerivativeY.Checked)
                    {
                        trackBarControlModifiersDampen.Enabled = false;
                        spinEditModifiersDampen.Enabled = false;
                    }
                    else
                    {
                        trackBarControlModifiersDampen.Enabled = true;
                        spinEditModifiersDampen.Enabled = true;
                    }
                    trackBarControlModifiersDisplace.Enabled = true;
                    spinEditModifiersDisplace.Enabled = true;
                    break;
            }
        }
        #endregion
        #region Private Methods: Background Thread

        /// <summary>
        /// Runs on the worker thread. Execute fills the panel's DatamapModified from the render
        /// device and reports progress through m_backgroundWorker, and then the preview data is
        /// rendered from that datamap. If either call throws, DoWork ends early and the exception
        /// reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Build datamap.
            m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

            // Render preview datamap.
            xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

            // Return result.
            e.Result = true;
        }
        /// <summary>
        /// BackgroundWorker raises ProgressChanged on the thread that started it, here the UI
        /// thread, so the progress bar can be set directly.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }
        /// <summary>
        /// Runs on the UI thread after DoWork finishes or fails. Error is checked before Result
        /// because reading Result on a failed run throws. On failure the 3D view is not refreshed,
        /// but the buttons, timing and statistics are still updated.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reset display.
            if (e.Error == null && (bool) e.Result)
            {
                xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
            }

            SetInterfaceForBuild(true);

            // Get and Show datamap statistics.
            int nTimeMillisecondsToBuild = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
            // Scales the measured preview build time up to the source datamap's size. The timing
            // comes from the render device, because that is the device that actually ran.
            int nEstimatedMilliseconds =  DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size, 
                                                                          xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, 
                                                                          nTimeMillisecondsToBuild);
            xucPreviewOpenGLMain.SetTimeToBuild(nTimeMillisecondsToBuild);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedMilliseconds);
            // Clipping and the statistics are read after the build, so they describe the datamap
            // just built, not the current control values, which may have changed during the build.
            xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
            xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
            labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
            labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
            labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();
            
            // Set when the build was started from the Preview button. Focus returns to that button
            // once and the flag is cleared so later builds leave focus alone.
            if (m_nDoBuildWithPreviewButton)
            {
                m_nDoBuildWithPreviewButton = false; // Reset.
                simpleButtonPreview.Focus(); // Return focus to the Preview button once the build completes.
            }

            // Check on changes outstanding at the completion of the last run.
            m_nIsBackgroundWorkerBusy = false; // It's running the post process still, but we're done; therefore, open up for some action.
            // The busy flag is cleared just before this check. If it were still true,
            // BuildNoisemap would only set the pending flag again and no further build would ever
            // start. Clearing the pending flag before calling BuildNoisemap means a request made
            // during the new build can queue a fresh rerun.
            if (m_nIsBackgroundWorkerRunPending)
            {
                m_nIsBackgroundWorkerRunPending = false; // Reset.
                BuildNoisemap(); // There were changes while running; therefore schedule a run for the changes that are pending from the last run.
            }
        }
        #endregion
        #region Disable Advanced Title Painting

        /// <summary>
        /// Returning false turns off DevExpress's custom title-bar painting for this form, so the
        /// standard window caption is drawn.
        /// </summary>
        protected override bool SupportAdvancedTitlePainting
        {
            get { return false; }
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds components that need disposal, so
            // it can be null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
