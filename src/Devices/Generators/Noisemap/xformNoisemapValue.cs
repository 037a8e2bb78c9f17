/*
 * Edits the noisemap generator settings of a ValueDevice in a modal dialog and previews the result
 * live in an OpenGL panel. Three device instances are involved. The caller's source device is
 * copied into a local working copy on load and reset. Most control changes write one property into
 * the local copy and call BuildNoisemap. That copies local into a render snapshot, which a
 * BackgroundWorker executes into the preview panel's modified datamap. When a build finishes, the
 * view, timings and statistics are refreshed, and one more build runs if any were requested
 * meanwhile. OK copies the local device and the preview colorset back into the source.
 * m_nDoBlockEvents stops handlers from reacting when code, rather than the user, sets control
 * values.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Noise.Generator;
using Random = System.Random;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.WindowTheme;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
   internal class xformNoisemapValue : DevExpress.XtraEditors.XtraForm
   {
      /// <summary>
      /// Write-only input. It must be set before the form is shown, because Load closes the form at
      /// once when this device is null or its datamap is null or empty.
      /// </summary>
      public ValueDevice dlgDeviceGeneratorNoisemapValue { set => m_cDeviceGeneratorNoisemapSource = value; }
      public xUCViewportControl dlgEditorViewportControl { set => m_cViewportControl = value; }

      /// <summary>
      /// InitializeComponent has to run first so every control exists before InitializeFormContent
      /// sets its ranges, items and images.
      /// </summary>
      public xformNoisemapValue()
      {
         InitializeComponent();
         InitializeFormContent();
      }

      private void InitializeFormContent()
      {
         // The AppStarting cursor stays up until the Shown handler puts back the default cursor,
         // just before the first build.
         Cursor.Current = Cursors.AppStarting;

         // Setting ranges and Checked values below can raise ValueChanged or CheckedChanged. While
         // this flag is set, those handlers return without writing into the local device or
         // starting a build.
         m_nDoBlockEvents = true;

         // Besides setting the base title, this also clears the local device's NoisemapFilespec.
         ResetTitle();

         XtraFormx.SetFixedDialogHelpProperties(this);
         // This makes Enter and Escape map to OK and Cancel. Cancel has no Click handler of its
         // own in InitializeComponent, so closing with it depends on this call together with the
         // DialogResult setup below.
         XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
         // Key preview lets the form's KeyDown handler see F5 even when a child control has focus.
         XtraFormx.SetKeyPreview(this);

         SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

         toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer(new ColorTableToolStripControl());

         toolStripButtonNoisemapRandom.Image = Resources.imgDice;
         toolStripButtonNoisemapRandom.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;
         toolStripButtonNoisemapHold.Image = Resources.imgObjectHold;
         toolStripButtonNoisemapHold.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;
         toolStripButtonNoisemapSwap.Image = Resources.imgObjectSwap;
         toolStripButtonNoisemapSwap.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;
         toolStripButtonNoisemapOpen.Image = Resources.imgMenuFileOpen;
         toolStripButtonNoisemapOpen.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;
         toolStripButtonNoisemapSave.Image = Resources.imgMenuFileSave;
         toolStripButtonNoisemapSave.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;
         toolStripButtonNoisemapCopy.Image = Resources.imgMenuEditCopy;
         toolStripButtonNoisemapCopy.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;
         toolStripButtonNoisemapPaste.Image = Resources.imgMenuEditPaste;
         toolStripButtonNoisemapPaste.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;
         toolStripButtonNoisemapReset.Image = Resources.imgReset;
         toolStripButtonNoisemapReset.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;
         toolStripButtonNoisemapDefault.Image = Resources.imgDefault;
         toolStripButtonNoisemapDefault.ToolTipText = Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;

         ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorPresets);
         // The order of PresetList must match EPreset, because the preset handler casts
         // SelectedIndex straight to EPreset.
         comboBoxEditGeneratorPresets.Properties.Items.AddRange(PresetList);

         SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetX);
         SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetX);
         // Both offset spin edits allow -999999 to 999999, and their handlers cast the decimal
         // value to int.
         SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetX, -999999, 999999);

         SpinEditx.FiringModeDefault(spinEditGeneratorNoisefieldOffsetY);
         SpinEditx.MaskNumericDecimal(spinEditGeneratorNoisefieldOffsetY);
         SpinEditx.MinimumMaximum(spinEditGeneratorNoisefieldOffsetY, -999999, 999999);

         SpinEditx.FiringModeDefault(spinEditGeneratorSeed);
         SpinEditx.MaskNumericDecimal(spinEditGeneratorSeed);
         // The seed range starts at 0 and ends at int.MaxValue. Random.Next() returns at most
         // int.MaxValue - 1, so a randomized seed always fits.
         SpinEditx.MinimumMaximum(spinEditGeneratorSeed, 0, int.MaxValue);

         ComboBoxEditx.DisableTextEditor(comboBoxEditGeneratorType);
         // The order of the type list must match Perlin.EType, because the index is cast to that
         // enum in both directions.
         comboBoxEditGeneratorType.Properties.Items.AddRange(Noise.Generator.Perlin.TypeList);

         // The size track bar gets its range through Properties directly, unlike the others, but 5
         // to 10000 matches spinEditSize. Mirroring a value from one control to the other
         // therefore stays in range.
         trackBarControlSize.Properties.Maximum = 10000;
         trackBarControlSize.Properties.Minimum = 5;
         TrackBarControlx.LargeChange(trackBarControlSize);
         TrackBarControlx.TickFrequency(trackBarControlSize);

         SpinEditx.FiringModeDefault(spinEditSize);
         SpinEditx.MaskNumericDecimal(spinEditSize);
         SpinEditx.MinimumMaximum(spinEditSize, 5, 10000);

         // Each track bar and its spin edit below share the same minimum and maximum, so the
         // paired handlers can copy values between them without leaving either range.
         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldNoisefieldLayout, 0, 1000);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldNoisefieldLayout);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldNoisefieldLayout);

         SpinEditx.FiringModeDefault(spinEditHeightfieldNoisefieldLayout);
         SpinEditx.MaskNumericDecimal(spinEditHeightfieldNoisefieldLayout);
         SpinEditx.MinimumMaximum(spinEditHeightfieldNoisefieldLayout, 0, 1000);

         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDetail, 1, 16);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldDetail);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldDetail);

         SpinEditx.FiringModeDefault(spinEditHeightfieldDetail);
         SpinEditx.MaskNumericDecimal(spinEditHeightfieldDetail);
         SpinEditx.MinimumMaximum(spinEditHeightfieldDetail, 1, 16);

         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldRoughness, 1, 100);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldRoughness);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldRoughness);

         SpinEditx.FiringModeDefault(spinEditHeightfieldRoughness);
         SpinEditx.MaskNumericDecimal(spinEditHeightfieldRoughness);
         SpinEditx.MinimumMaximum(spinEditHeightfieldRoughness, 1, 100);

         // The Shape track bar runs 1 to 19, while the image combo next to it is indexed from 0.
         // The handlers convert with plus or minus 1.
         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldShape, 1, 19);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldShape);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldShape);
         // The shape combo is filled through a shared helper that uses imageListShape. No spin
         // edit exists for Shape.
         Common.SetShapeComboBoxEdit(imageComboBoxEditHeightfieldShape, imageListShape);

         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldDensity, 100, 400);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldDensity);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldDensity);

         SpinEditx.FiringModeDefault(spinEditHeightfieldDensity);
         SpinEditx.MaskNumericDecimal(spinEditHeightfieldDensity);
         SpinEditx.MinimumMaximum(spinEditHeightfieldDensity, 100, 400);

         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputGain, 1, 300);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputGain);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputGain);

         SpinEditx.FiringModeDefault(spinEditHeightfieldOutputGain);
         SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputGain);
         SpinEditx.MinimumMaximum(spinEditHeightfieldOutputGain, 1, 300);

         TrackBarControlx.MinimumMaximum(trackBarControlHeightfieldOutputOffset, 0, 1000);
         TrackBarControlx.LargeChange(trackBarControlHeightfieldOutputOffset);
         TrackBarControlx.TickFrequency(trackBarControlHeightfieldOutputOffset);

         SpinEditx.FiringModeDefault(spinEditHeightfieldOutputOffset);
         SpinEditx.MaskNumericDecimal(spinEditHeightfieldOutputOffset);
         SpinEditx.MinimumMaximum(spinEditHeightfieldOutputOffset, 0, 1000);

         SpinEditx.FiringModeDefault(spinEditWarpSeed);
         SpinEditx.MaskNumericDecimal(spinEditWarpSeed);
         SpinEditx.MinimumMaximum(spinEditWarpSeed, 0, int.MaxValue);

         ComboBoxEditx.DisableTextEditor(comboBoxEditWarpInterpolateType);
         // The order of the interpolation list must match Warp.EInterpolationType, because
         // SelectedIndex is cast to it.
         comboBoxEditWarpInterpolateType.Properties.Items.AddRange(Noise.Generator.Warp.InterpolationTypeList);

         TrackBarControlx.MinimumMaximum(trackBarControlWarpFrequency, 1, 2000);
         TrackBarControlx.LargeChange(trackBarControlWarpFrequency);
         TrackBarControlx.TickFrequency(trackBarControlWarpFrequency);

         SpinEditx.FiringModeDefault(spinEditWarpFrequency);
         SpinEditx.MaskNumericDecimal(spinEditWarpFrequency);
         SpinEditx.MinimumMaximum(spinEditWarpFrequency, 1, 2000);

         TrackBarControlx.MinimumMaximum(trackBarControlWarpGain, 1, 100);
         TrackBarControlx.LargeChange(trackBarControlWarpGain);
         TrackBarControlx.TickFrequency(trackBarControlWarpGain);

         SpinEditx.FiringModeDefault(spinEditWarpGain);
         SpinEditx.MaskNumericDecimal(spinEditWarpGain);
         SpinEditx.MinimumMaximum(spinEditWarpGain, 1, 100);

         // The x10 state comes from user preferences. Its CheckedChanged handler is blocked at
         // this point, so the step increment is applied explicitly on the next line.
         checkEditGeneratorNoisefieldOffsetXY10.Checked = Preferences.NoisemapOffsetXYx10;
         SetNoisefieldOffsetXYIncrement();

         // No build is running yet. BuildNoisemap checks this flag to decide between starting the
         // worker and queuing a rerun.
         m_nIsBackgroundWorkerBusy = false;

         m_backgroundWorker.DoWork += backgroundWorker_DoWork;
         m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
         m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
         // Progress reports drive progressBarControlBuild. Cancellation is off, so a running build
         // always finishes, and later edits are handled through the pending flag instead.
         m_backgroundWorker.WorkerReportsProgress = true;
         m_backgroundWorker.WorkerSupportsCancellation = false;

         // From here on, user edits to controls reach their handlers. Load blocks events again
         // while it fills the controls.
         m_nDoBlockEvents = false;
      }

      protected override bool SupportAdvancedTitlePainting => false;

      /// <summary>
      /// The display names of the presets, indexed exactly like EPreset.
      /// </summary>
      private static string[] PresetList =
      [
         Resources.zNoisemap_Preset_Default,
         Resources.zNoisemap_Preset_Basic,
         Resources.zNoisemap_Preset_Bumpy,
         Resources.zNoisemap_Preset_Coastal,
         Resources.zNoisemap_Preset_Glacial,
         Resources.zNoisemap_Preset_Hell,
         Resources.zNoisemap_Preset_Islands,
         Resources.zNoisemap_Preset_Mounds,
         Resources.zNoisemap_Preset_MoleHills,
         Resources.zNoisemap_Preset_Rivers,
      ];

      /// <summary>
      /// The values 0 to 9 are used as indices into comboBoxEditGeneratorPresets and PresetList.
      /// </summary>
      private enum EPreset
      {
         Default,
         Basic,
         Bumpy,
         Coastal,
         Glacial,
         Hell,
         Islands,
         Mounds,
         MoleHills,
         Rivers,
      }

      private void xformNoisemapValue_Load(object sender, EventArgs e)
      {
         // Blocked so that filling the controls from the device below does not start one build per
         // control.
         m_nDoBlockEvents = true;

         // There is no device to edit, so the dialog closes before any preview setup.
         if (m_cDeviceGeneratorNoisemapSource is null)
         {
            Close();

            return;
         }

         // There is no datamap to preview or generate into, so the dialog closes as well.
         if (Datamap.IsNullOrEmpty(m_cDeviceGeneratorNoisemapSource.Datamap))
         {
            Close();

            return;
         }

         // The preview is bound to the source datamap. Builds write into the panel's
         // DatamapModified, and the completion handler reads its High, Low and Range.
         xucPreviewOpenGLMain.Initialize(m_cDeviceGeneratorNoisemapSource.Datamap);
         xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
         xucPreviewOpenGLMain.DoShowAltitudePanel(true);
         xucPreviewOpenGLMain.DoShowToolStripSourceButton(false);
         // Shows the SIMD and thread counts taken from the source device.
         xucPreviewOpenGLMain.SetThreadsCaption(m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);
         // ModifiedOnly mode on the source datamap means the panel displays the generated result
         // rather than the original heights.
         xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
         xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(Colorset.EName.Earth, true);

         // Copies the source into the local working copy, so the controls filled next reflect the
         // caller's current settings.
         ResetForm();
         SetControlsToProperties();

         m_nDoBlockEvents = false;
      }

      private void xformNoisemapValue_Shown(object sender, EventArgs e)
      {
         // Ends the AppStarting cursor set during construction.
         Cursor.Current = Cursors.Default;

         // The first build happens here rather than in Load, after the form and its OpenGL panel
         // are shown. BuildNoisemap does nothing while the panel reports itself as not valid.
         BuildNoisemap();
      }

      private void xformNoisemapValue_FormClosed(object sender, FormClosedEventArgs e)
      {
         // The worker is not part of the components container, so the form disposes of it here.
         m_backgroundWorker.Dispose();
      }

      private void xformNoisemapValue_KeyDown(object sender, KeyEventArgs e)
      {
         // F5 is a shortcut for the Preview button. It reaches the form because KeyPreview was
         // enabled during setup.
         if (e.KeyCode == Keys.F5)
         {
            BuildNoisemap();

            e.Handled = true;
         }
      }

      /// <summary>
      /// OK can only be clicked when no build is running, because SetInterfaceForBuild disables it
      /// for the length of each build.
      /// </summary>
      private void simpleButtonOK_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // Re-reads every control into the local device before it is copied out, so the source
         // receives exactly what the controls show.
         GetPropertiesFromControls();

         m_cDeviceGeneratorNoisemapSource.Copy(m_cDeviceGeneratorNoisemapLocal);
         // The colorset is kept by the preview panel, not the local device, so it is copied to the
         // source separately.
         m_cDeviceGeneratorNoisemapSource.Colorset.Copy(xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);

         DialogResult = DialogResult.OK;

         Close();
      }

      private void simpleButtonPreview_Click(object sender, EventArgs e)
      {
         // Tells the completion handler to give focus back to the Preview button once this build
         // ends.
         m_nDoBuildWithPreviewButton = true;

         BuildNoisemap();
      }

      private void toolStripButtonNoisemapRandom_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // Randomizes the local device. The controls are then refilled with events blocked, so
         // only the single BuildNoisemap call below starts a build.
         m_cDeviceGeneratorNoisemapLocal.RandomizeProperties();
         SetControlsToProperties();
         BuildNoisemap();
         // The result no longer matches a preset or a file, so the preset selection and the file
         // name in the title are cleared.
         SetUIToNoPresetOrFile();

         m_nDoBlockEvents = false;
      }

      private void toolStripButtonNoisemapHold_Click(object sender, EventArgs e)
      {
         // Stores the current settings in the local device's hold buffer. The Swap button's image
         // shows the held state.
         m_cDeviceGeneratorNoisemapLocal.CopyToHold();

         toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
      }

      private void toolStripButtonNoisemapSwap_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // Exchanges the current settings with the held ones. The Swap button image is refreshed
         // because the hold buffer now contains the previous current state.
         m_cDeviceGeneratorNoisemapLocal.SwapWithHold();

         toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;

         SetControlsToProperties();
         BuildNoisemap();
         SetUIToNoPresetOrFile();

         m_nDoBlockEvents = false;
      }

      private void toolStripButtonNoisemapOpen_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // Controls, build and title change only when LoadFile reports success. Otherwise the
         // local device is left as it was.
         if (m_cDeviceGeneratorNoisemapLocal.LoadFile())
         {
            SetControlsToProperties();
            BuildNoisemap();
            SetUIToFile();
         }

         m_nDoBlockEvents = false;
      }

      private void toolStripButtonNoisemapSave_Click(object sender, EventArgs e)
      {
         // The title shows the file name only after a successful save. ShowErrorMsgbox is called
         // after either outcome.
         if (m_cDeviceGeneratorNoisemapLocal.SaveFile())
         {
            SetUIToFile();
         }
         ErrorManager.ShowErrorMsgbox();
      }

      private void toolStripButtonNoisemapCopy_Click(object sender, EventArgs e)
      {
         m_cDeviceGeneratorNoisemapLocal.ToClipboard();
      }

      private void toolStripButtonNoisemapPaste_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // The controls are refilled from the local device after the paste, whatever the clipboard
         // held, and a build follows.
         m_cDeviceGeneratorNoisemapLocal.FromClipboard();
         SetControlsToProperties();
         BuildNoisemap();
         SetUIToNoPresetOrFile();

         m_nDoBlockEvents = false;
      }

      private void toolStripButtonNoisemapReset_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // Discards all edits by copying the source device back into the local copy. It also
         // resets the title, but the preset selection is left as it is.
         ResetForm();
         SetControlsToProperties();
         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void toolStripButtonNoisemapDefault_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         ResetTitle();
         // With events blocked this does not run the preset handler, so SelectDefault is applied
         // explicitly below.
         comboBoxEditGeneratorPresets.SelectedIndex = (int)EPreset.Default;
         SelectDefault();
         SetControlsToProperties();
         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void comboBoxEditGeneratorPresets_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Code that sets SelectedIndex always blocks events first, including the -1 used to clear
         // the selection, so only user choices get past this check.
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // Each preset overwrites all local settings with fixed positional values through
         // SetProperties and picks a colorset. An index of -1 matches no case: the local device
         // keeps its values, but the controls are still refilled and a build still runs.
         switch ((EPreset)comboBoxEditGeneratorPresets.SelectedIndex)
         {
            case EPreset.Default:
               SelectDefault();
               break;

            case EPreset.Basic:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Normal, 1000, 0, 6, 42, 1, 180, 21, 500, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Earth, true);
               break;

            case EPreset.Bumpy:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Bumpy, 1500, 55, 16, 40, 1, 190, 26, 548, true, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 200, 50);

               SelectColorset(Colorset.EName.Earth, true);
               break;

            case EPreset.Coastal:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(-2050, 1550, 0, true, Perlin.EType.Island, 380, 1000, 16, 40, 1, 195, 18, 475, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Earth, true);
               break;

            case EPreset.Glacial:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Island, 1100, 290, 16, 50, 1, 143, 28, 545, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Arctic, true);
               break;

            case EPreset.Hell:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, false, Perlin.EType.Lake, 1200, 400, 16, 50, 1, 200, 17, 474, true, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 1000, 50);

               SelectColorset(Colorset.EName.Lava, true);
               break;

            case EPreset.Islands:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Island, 500, 0, 8, 50, 1, 200, 17, 476, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Earth, true);
               break;

            case EPreset.Mounds:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Normal, 1500, 170, 8, 40, 2, 190, 28, 491, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Earth, true);
               break;

            case EPreset.MoleHills:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, true, Perlin.EType.Normal, 1600, 450, 8, 40, 4, 180, 25, 500, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Earth, true);
               break;

            case EPreset.Rivers:
               m_cDeviceGeneratorNoisemapLocal.SetProperties(0, 0, 0, false, Perlin.EType.River, 1200, 200, 16, 35, 1, 200, 25, 520, false, 0, Noise.Generator.Warp.EInterpolationType.Quintic, 0, 0);

               SelectColorset(Colorset.EName.Earth, true);
               break;
         }

         SetControlsToProperties();
         BuildNoisemap();
         // ResetTitle also clears NoisemapFilespec, so after a preset the title no longer names a
         // file.
         ResetTitle();

         m_nDoBlockEvents = false;
      }

      private void spinEditGeneratorNoisefieldOffsetX_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // The spin edit works in decimal and the device stores an int, so the value is cast. With
         // its numeric mask and whole increments this keeps the typed value.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditGeneratorNoisefieldOffsetY_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged(object sender, EventArgs e)
      {
         // The x10 box only changes the spin step used by the offset editors. It changes no device
         // property and starts no build.
         if (m_nDoBlockEvents) { return; }

         SetNoisefieldOffsetXYIncrement();
      }

      private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // The spin edits are zeroed while events are blocked, so their handlers return early. The
         // device is therefore updated directly on the next lines.
         spinEditGeneratorNoisefieldOffsetX.Value = 0;
         spinEditGeneratorNoisefieldOffsetY.Value = 0;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditGeneratorSeed_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void simpleButtonGeneratorRandomSeed_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // The device is written first and the control copies it under the event block. This keeps
         // the seed handler from running a second build.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next();
         spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void checkEditGeneratorReseed_CheckedChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         // No event block is needed here because no other control is touched. Exactly one build
         // follows.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;

         BuildNoisemap();
      }

      private void comboBoxEditGeneratorType_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         // The combo index maps directly to Perlin.EType through the shared item order set up at
         // construction.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type = (Perlin.EType)comboBoxEditGeneratorType.SelectedIndex;

         BuildNoisemap();
      }

      private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         // The block matters because the mirror assignment to spinEditSize would otherwise run
         // spinEditSize_ValueChanged, which would write the device again and start a second build.
         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
         spinEditSize.Value = trackBarControlSize.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditSize_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // The spin edit is the source here, and the track bar is moved to match under the same
         // block.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;
         trackBarControlSize.Value = (int)spinEditSize.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
         spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditHeightfieldNoisefieldLayout_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
         trackBarControlHeightfieldNoisefieldLayout.Value = (int)spinEditHeightfieldNoisefieldLayout.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldDetail_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = trackBarControlHeightfieldDetail.Value;
         spinEditHeightfieldDetail.Value = trackBarControlHeightfieldDetail.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditHeightfieldDetail_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
         trackBarControlHeightfieldDetail.Value = (int)spinEditHeightfieldDetail.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldRoughness_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = trackBarControlHeightfieldRoughness.Value;
         spinEditHeightfieldRoughness.Value = trackBarControlHeightfieldRoughness.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditHeightfieldRoughness_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)spinEditHeightfieldRoughness.Value;
         trackBarControlHeightfieldRoughness.Value = (int)spinEditHeightfieldRoughness.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldShape_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // Shape is 1-based on the track bar and 0-based in the image combo. A track bar value of
         // 5 selects combo index 4.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
         imageComboBoxEditHeightfieldShape.SelectedIndex = trackBarControlHeightfieldShape.Value - 1;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void imageComboBoxEditHeightfieldShape_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // The reverse mapping: combo index 4 becomes Shape 5 on both the device and the track
         // bar.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
         trackBarControlHeightfieldShape.Value = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldDensity_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = trackBarControlHeightfieldDensity.Value;
         spinEditHeightfieldDensity.Value = trackBarControlHeightfieldDensity.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditHeightfieldDensity_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
         trackBarControlHeightfieldDensity.Value = (int)spinEditHeightfieldDensity.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldOutputGain_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
         spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditHeightfieldOutputGain_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
         trackBarControlHeightfieldOutputGain.Value = (int)spinEditHeightfieldOutputGain.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
         spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditHeightfieldOutputOffset_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;
         trackBarControlHeightfieldOutputOffset.Value = (int)spinEditHeightfieldOutputOffset.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void checkEditWarpEnable_CheckedChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // Warp settings stay editable while warp is off. This flag only decides whether the
         // device applies them.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditWarpSeed_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void simpleButtonWarpSeedRandom_Click(object sender, EventArgs e)
      {
         m_nDoBlockEvents = true;

         // Uses the same shared Random instance as the generator seed, so its result lies between
         // 0 and int.MaxValue - 1, inside the spin edit's range.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = m_randomSeed.Next();
         spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void comboBoxEditWarpInterpolateType_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         // The combo index maps to Warp.EInterpolationType through the order of
         // InterpolationTypeList.
         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Noise.Generator.Warp.EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlWarpFrequency_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
         spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditWarpFrequency_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
         trackBarControlWarpFrequency.Value = (int)spinEditWarpFrequency.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void trackBarControlWarpGain_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
         spinEditWarpGain.Value = trackBarControlWarpGain.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void spinEditWarpGain_ValueChanged(object sender, EventArgs e)
      {
         if (m_nDoBlockEvents) { return; }

         m_nDoBlockEvents = true;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
         trackBarControlWarpGain.Value = (int)spinEditWarpGain.Value;

         BuildNoisemap();

         m_nDoBlockEvents = false;
      }

      private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         // Every HelpRequested handler from here on shows a resource text next to the cursor for
         // its control. Paired track bars and spin edits share one text.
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

      private void comboBoxEditGeneratorPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(comboBoxEditGeneratorPresets, Resources.zFormGeneratorNoisemap_ContextHelp_Preset, Cursor.Position);
      }

      private void spinEditGeneratorNoisefieldOffsetX_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditGeneratorNoisefieldOffsetX, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetX, Cursor.Position);
      }

      private void spinEditGeneratorNoisefieldOffsetY_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditGeneratorNoisefieldOffsetY, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetY, Cursor.Position);
      }

      private void checkEditGeneratorNoisefieldOffsetXY10_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(checkEditGeneratorNoisefieldOffsetXY10, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYx10, Cursor.Position);
      }

      private void simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(simpleButtonGeneratorNoisefieldOffsetXYZero, Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYZero, Cursor.Position);
      }

      private void spinEditGeneratorSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditGeneratorSeed, Resources.zFormGeneratorNoisemap_ContextHelp_Seed, Cursor.Position);
      }

      private void simpleButtonGeneratorRandomSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(simpleButtonGeneratorRandomSeed, Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, Cursor.Position);
      }

      private void checkEditGeneratorReseed_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(checkEditGeneratorReseed, Resources.zFormGeneratorNoisemap_ContextHelp_Reseed, Cursor.Position);
      }

      private void comboBoxEditGeneratorType_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(comboBoxEditGeneratorType, Resources.zFormGeneratorNoisemap_ContextHelp_Type, Cursor.Position);
      }

      /// <summary>
      /// Size, Layout, Detail and the other paired settings reuse one help string for both the
      /// track bar and its spin edit.
      /// </summary>
      private void trackBarControlSize_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
      }

      private void spinEditSize_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditSize, Resources.zFormGeneratorNoisemap_ContextHelp_Size, Cursor.Position);
      }

      private void trackBarControlHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
      }

      private void spinEditHeightfieldNoisefieldLayout_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditHeightfieldNoisefieldLayout, Resources.zFormGeneratorNoisemap_ContextHelp_Layout, Cursor.Position);
      }

      private void trackBarControlHeightfieldDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldDetail, Resources.zFormGeneratorNoisemap_ContextHelp_Detail, Cursor.Position);
      }

      private void spinEditHeightfieldDetail_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditHeightfieldDetail, Resources.zFormGeneratorNoisemap_ContextHelp_Detail, Cursor.Position);
      }

      private void trackBarControlHeightfieldRoughness_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldRoughness, Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, Cursor.Position);
      }

      private void spinEditHeightfieldRoughness_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditHeightfieldRoughness, Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, Cursor.Position);
      }

      private void trackBarControlHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldShape, Resources.zFormGeneratorNoisemap_ContextHelp_Shape, Cursor.Position);
      }

      private void imageComboBoxEditHeightfieldShape_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(imageComboBoxEditHeightfieldShape, Resources.zFormGeneratorNoisemap_ContextHelp_Shape, Cursor.Position);
      }

      private void trackBarControlHeightfieldDensity_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldDensity, Resources.zFormGeneratorNoisemap_ContextHelp_Density, Cursor.Position);
      }

      private void spinEditHeightfieldDensity_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditHeightfieldDensity, Resources.zFormGeneratorNoisemap_ContextHelp_Density, Cursor.Position);
      }

      private void trackBarControlHeightfieldOutputGain_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldOutputGain, Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, Cursor.Position);
      }

      private void spinEditHeightfieldOutputGain_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditHeightfieldOutputGain, Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, Cursor.Position);
      }

      private void trackBarControlHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
      }

      private void spinEditHeightfieldOutputOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditHeightfieldOutputOffset, Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, Cursor.Position);
      }

      /// <summary>
      /// The warp help entries work the same way, one resource string per setting.
      /// </summary>
      private void checkEditWarpEnable_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(checkEditWarpEnable, Resources.zFormGeneratorNoisemap_ContextHelp_WarpEnable, Cursor.Position);
      }

      private void spinEditWarpSeed_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditWarpSeed, Resources.zFormNoisemap_ContextHelp_WarpSeed, Cursor.Position);
      }

      private void simpleButtonWarpSeedRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(simpleButtonWarpSeedRandom, Resources.zFormGeneratorNoisemap_ContextHelp_WarpSeedRandom, Cursor.Position);
      }

      private void comboBoxEditWarpInterpolateType_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(comboBoxEditWarpInterpolateType, Resources.zFormGeneratorNoisemap_ContextHelp_WarpInterpolateType, Cursor.Position);
      }

      private void trackBarControlWarpFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlWarpFrequency, Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, Cursor.Position);
      }

      private void spinEditWarpFrequency_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditWarpFrequency, Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, Cursor.Position);
      }

      private void trackBarControlWarpGain_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(trackBarControlWarpGain, Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, Cursor.Position);
      }

      private void spinEditWarpGain_HelpRequested(object sender, HelpEventArgs hlpevent)
      {
         Help.ShowPopup(spinEditWarpGain, Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, Cursor.Position);
      }

      private void ResetTitle()
      {
         // Restores the base title. Clearing NoisemapFilespec makes the local device stop
         // referring to a loaded or saved file.
         Text = Resources.zFormGeneratorNoisemapValue_Title;

         m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
      }

      private void ResetForm()
      {
         ResetTitle();
         // The caller must refill the controls afterwards, since this changes only the device.
         // Load and Reset both call SetControlsToProperties next.
         m_cDeviceGeneratorNoisemapLocal.Copy(m_cDeviceGeneratorNoisemapSource);
      }

      private void SelectDefault()
      {
         // Restores the local device's own defaults and goes back to the Earth colorset with auto
         // range.
         m_cDeviceGeneratorNoisemapLocal.Default();

         SelectColorset(Colorset.EName.Earth, true);
      }

      /// <summary>
      /// Passing false locks OK, Cancel, Preview and the window close button so that the dialog
      /// cannot close or commit during a build. Passing true unlocks them. Both calls reset the
      /// progress bar to 0.
      /// </summary>
      private void SetInterfaceForBuild(bool nEnabled)
      {
         simpleButtonOK.Enabled = nEnabled;
         simpleButtonCancel.Enabled = nEnabled;
         simpleButtonPreview.Enabled = nEnabled;
         FormCloseButton.Enable(this, nEnabled);
         progressBarControlBuild.Position = 0;
      }

      private void BuildNoisemap()
      {
         // Returns quietly when the OpenGL panel cannot render yet. This is why the first build
         // waits for Shown.
         if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid is false)
         {
            return;
         }

         if (m_nIsBackgroundWorkerBusy is false)
         {
            SetInterfaceForBuild(false);
            xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
            xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

            // Snapshots the local device into the render device. The worker thread then reads its
            // own copy while the user keeps changing the local one.
            m_cDeviceGeneratorNoisemapRender.Copy(m_cDeviceGeneratorNoisemapLocal);

            // Set before RunWorkerAsync. RunWorkerAsync throws while a run is active, and this
            // flag keeps the method from being called again until the completion handler clears
            // it.
            m_nIsBackgroundWorkerBusy = true;

            m_backgroundWorker.RunWorkerAsync();
         }
         else
         {
            // Requests made during a build collapse into one follow-up run. For example, three
            // slider moves during one build lead to a single extra build with the latest settings.
            m_nIsBackgroundWorkerRunPending = true;
         }
      }

      /// <summary>
      /// Applies the colorset on the preview panel, which is where OK later reads it from.
      /// </summary>
      private void SelectColorset(Colorset.EName eName, bool nIsAutoRange)
      {
         xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(eName, nIsAutoRange);
      }

      /// <summary>
      /// Callers must hold m_nDoBlockEvents, or every assignment here would run its handler and
      /// start its own build. Enum properties become combo indices, and Shape becomes index Shape -
      /// 1.
      /// </summary>
      private void SetControlsToProperties()
      {
         spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
         spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;

         spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
         checkEditGeneratorReseed.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed;

         comboBoxEditGeneratorType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type;

         trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
         spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;

         trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
         spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;

         trackBarControlHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
         spinEditHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;

         trackBarControlHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
         spinEditHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;

         // The track bar gets the 1-based Shape and the image combo gets Shape - 1 to match its
         // 0-based items.
         trackBarControlHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
         imageComboBoxEditHeightfieldShape.SelectedIndex = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape - 1;

         trackBarControlHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
         spinEditHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;

         trackBarControlHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;
         spinEditHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;

         trackBarControlHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
         spinEditHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;

         checkEditWarpEnable.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable;

         spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

         comboBoxEditWarpInterpolateType.SelectedIndex = (int)m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType;

         trackBarControlWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;
         spinEditWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;

         trackBarControlWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
         spinEditWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
      }

      /// <summary>
      /// The paired settings are read from the spin edits, which the handlers keep equal to their
      /// track bars. Shape is read from its track bar because the image combo holds an index rather
      /// than the value.
      /// </summary>
      private void GetPropertiesFromControls()
      {
         m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int)spinEditGeneratorNoisefieldOffsetX.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int)spinEditGeneratorNoisefieldOffsetY.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int)spinEditGeneratorSeed.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type = (Perlin.EType)comboBoxEditGeneratorType.SelectedIndex;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int)spinEditSize.Value;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int)spinEditHeightfieldNoisefieldLayout.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int)spinEditHeightfieldDetail.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int)spinEditHeightfieldRoughness.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int)spinEditHeightfieldDensity.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int)spinEditHeightfieldOutputGain.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int)spinEditHeightfieldOutputOffset.Value;

         m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int)spinEditWarpSeed.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Warp.EInterpolationType)comboBoxEditWarpInterpolateType.SelectedIndex;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int)spinEditWarpFrequency.Value;
         m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int)spinEditWarpGain.Value;
      }

      private void SetNoisefieldOffsetXYIncrement()
      {
         // Unchecked means a step of 1 and checked means a step of 10, applied to both the X and Y
         // offset spin edits.
         if (checkEditGeneratorNoisefieldOffsetXY10.Checked is false)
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

      private void SetUIToNoPresetOrFile()
      {
         ResetTitle();

         // -1 leaves no preset shown. All callers run this with events blocked, so the preset
         // handler returns without applying anything.
         comboBoxEditGeneratorPresets.SelectedIndex = -1;
      }

      private void SetUIToFile()
      {
         // The title becomes the base title and the local file name joined by a dash. The preset
         // selection is cleared because the settings now come from a file.
         Text = Stringx.JoinWithDash(Resources.zFormGeneratorNoisemapValue_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);

         comboBoxEditGeneratorPresets.SelectedIndex = -1;
      }

      private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
      {
         // Runs on a worker thread. The render snapshot writes into the preview panel's
         // DatamapModified and reports progress through the worker.
         m_cDeviceGeneratorNoisemapRender.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

         // Preview data is prepared here on the worker thread. The 3D refresh waits for the
         // completion handler.
         xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

         // The completion handler reads this result only when no exception occurred.
         e.Result = true;
      }

      private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
      {
         // BackgroundWorker raises this on the thread that started it, here the UI thread, so the
         // progress bar can be set directly.
         progressBarControlBuild.Position = e.ProgressPercentage;
      }

      private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         // The Error check comes first because reading Result after a failed DoWork throws. On
         // failure the view is not refreshed, but the UI is still unlocked below.
         if (e.Error == null && (bool)e.Result)
         {
            xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
         }

         SetInterfaceForBuild(true);

         int nExecuteTime = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
         // Passes the source datamap size, the preview datamap size and the measured time of this
         // build to get the estimate shown beside it.
         int nEstimatedTime = DateTimex.EstimatedMilliseconds(m_cDeviceGeneratorNoisemapSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nExecuteTime);

         xucPreviewOpenGLMain.SetTimeToBuild(nExecuteTime);
         xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);

         // Reads the clipping state from the render snapshot, since that is the device that
         // produced the displayed data.
         xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
         xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

         // Statistics describe the generated DatamapModified, not the source datamap.
         labelControlStatisticsHighValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString();
         labelControlStatisticsLowValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString();
         labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString();

         if (m_nDoBuildWithPreviewButton)
         {
            // Only builds started by the Preview button return focus to it. The flag is cleared so
            // later builds leave focus where it is.
            m_nDoBuildWithPreviewButton = false;
            simpleButtonPreview.Focus();
         }

         // Cleared before the pending check so the BuildNoisemap call below starts a new run
         // instead of queuing once more.
         m_nIsBackgroundWorkerBusy = false;

         if (m_nIsBackgroundWorkerRunPending)
         {
            m_nIsBackgroundWorkerRunPending = false;
            // The rerun copies the latest local settings, including every edit made during the
            // build that just ended.
            BuildNoisemap();
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Only the designer container is disposed here. The worker was already disposed in
         // FormClosed.
         if (disposing && components != null)
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout for the preview, toolbar, buttons and the Noisemap, Generator, Size,
      /// Heightfield, Warp and Statistics groups. It also connects each control's ValueChanged,
      /// SelectedIndexChanged, CheckedChanged, Click and HelpRequested events to the handlers
      /// above.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(xformNoisemapValue));
         toolStripNoisemap = new ToolStrip();
         toolStripButtonNoisemapRandom = new ToolStripButton();
         toolStripNoisemapSeparator1 = new ToolStripSeparator();
         toolStripButtonNoisemapHold = new ToolStripButton();
         toolStripButtonNoisemapSwap = new ToolStripButton();
         toolStripNoisemapSeparator2 = new ToolStripSeparator();
         toolStripButtonNoisemapOpen = new ToolStripButton();
         toolStripButtonNoisemapSave = new ToolStripButton();
         toolStripNoisemapSeparator3 = new ToolStripSeparator();
         toolStripButtonNoisemapCopy = new ToolStripButton();
         toolStripButtonNoisemapPaste = new ToolStripButton();
         toolStripNoisemapSeparator4 = new ToolStripSeparator();
         toolStripButtonNoisemapReset = new ToolStripButton();
         toolStripButtonNoisemapDefault = new ToolStripButton();
         xucPreviewOpenGLMain = new xUCPreviewOpenGL();
         imageListShape = new ImageList(components);
         progressBarControlBuild = new ProgressBarControl();
         simpleButtonPreview = new SimpleButton();
         simpleButtonCancel = new SimpleButton();
         simpleButtonOK = new SimpleButton();
         groupControlNoisemap = new GroupControl();
         comboBoxEditGeneratorPresets = new ComboBoxEdit();
         labelControlGeneratorPresets = new LabelControl();
         groupControlStatistics = new GroupControl();
         labelControlStatisticsHigh = new LabelControl();
         labelControlStatisticsRangeValue = new LabelControl();
         labelControlStatisticsLowValue = new LabelControl();
         labelControlStatisticsHighValue = new LabelControl();
         labelControlStatisticsLow = new LabelControl();
         labelControlStatisticsRange = new LabelControl();
         groupControlHeightfield = new GroupControl();
         trackBarControlHeightfieldOutputOffset = new TrackBarControl();
         trackBarControlHeightfieldOutputGain = new TrackBarControl();
         trackBarControlHeightfieldDensity = new TrackBarControl();
         trackBarControlHeightfieldShape = new TrackBarControl();
         trackBarControlHeightfieldRoughness = new TrackBarControl();
         trackBarControlHeightfieldDetail = new TrackBarControl();
         trackBarControlHeightfieldNoisefieldLayout = new TrackBarControl();
         imageComboBoxEditHeightfieldShape = new ImageComboBoxEdit();
         spinEditHeightfieldOutputOffset = new SpinEdit();
         spinEditHeightfieldOutputGain = new SpinEdit();
         labelControlHeightfieldNoisefieldLayout = new LabelControl();
         spinEditHeightfieldDensity = new SpinEdit();
         spinEditHeightfieldRoughness = new SpinEdit();
         spinEditHeightfieldDetail = new SpinEdit();
         spinEditHeightfieldNoisefieldLayout = new SpinEdit();
         labelControlHeightfieldOutputGain = new LabelControl();
         labelControlHeightfieldShape = new LabelControl();
         labelControlHeightfieldDensity = new LabelControl();
         labelControlHeightfieldDetail = new LabelControl();
         labelControlHeightfieldRoughness = new LabelControl();
         labelControlHeightfieldOutputOffset = new LabelControl();
         groupControlSize = new GroupControl();
         trackBarControlSize = new TrackBarControl();
         labelControlSizeBoulder = new LabelControl();
         spinEditSize = new SpinEdit();
         labelControlSizeHill = new LabelControl();
         labelControlSizeContinent = new LabelControl();
         labelControlSizeMountain = new LabelControl();
         groupControlGenerator = new GroupControl();
         comboBoxEditGeneratorType = new ComboBoxEdit();
         labelControlGeneratorType = new LabelControl();
         labelControlGeneratorNoisefieldOffsetXY = new LabelControl();
         checkEditGeneratorReseed = new CheckEdit();
         labelControlGeneratorNoisefieldOffsetX = new LabelControl();
         spinEditGeneratorSeed = new SpinEdit();
         labelControlGeneratorNoisefieldOffsetY = new LabelControl();
         spinEditGeneratorNoisefieldOffsetY = new SpinEdit();
         labelControlGeneratorSeed = new LabelControl();
         spinEditGeneratorNoisefieldOffsetX = new SpinEdit();
         simpleButtonGeneratorNoisefieldOffsetXYZero = new SimpleButton();
         checkEditGeneratorNoisefieldOffsetXY10 = new CheckEdit();
         simpleButtonGeneratorRandomSeed = new SimpleButton();
         groupControlWarp = new GroupControl();
         comboBoxEditWarpInterpolateType = new ComboBoxEdit();
         simpleButtonWarpSeedRandom = new SimpleButton();
         labelControlWarpInterpolationType = new LabelControl();
         spinEditWarpSeed = new SpinEdit();
         labelControlWarpSeed = new LabelControl();
         checkEditWarpEnable = new CheckEdit();
         spinEditWarpFrequency = new SpinEdit();
         trackBarControlWarpFrequency = new TrackBarControl();
         labelControlWarpFrequency = new LabelControl();
         trackBarControlWarpGain = new TrackBarControl();
         spinEditWarpGain = new SpinEdit();
         labelControlWarpGain = new LabelControl();
         toolStripNoisemap.SuspendLayout();
         ((ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
         ((ISupportInitialize)groupControlNoisemap).BeginInit();
         groupControlNoisemap.SuspendLayout();
         ((ISupportInitialize)comboBoxEditGeneratorPresets.Properties).BeginInit();
         ((ISupportInitialize)groupControlStatistics).BeginInit();
         groupControlStatistics.SuspendLayout();
         ((ISupportInitialize)groupControlHeightfield).BeginInit();
         groupControlHeightfield.SuspendLayout();
         ((ISupportInitialize)trackBarControlHeightfieldOutputOffset).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldOutputOffset.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldOutputGain).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldOutputGain.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldDensity).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldDensity.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldShape).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldShape.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldRoughness).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldRoughness.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldDetail).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldDetail.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout).BeginInit();
         ((ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout.Properties).BeginInit();
         ((ISupportInitialize)imageComboBoxEditHeightfieldShape.Properties).BeginInit();
         ((ISupportInitialize)spinEditHeightfieldOutputOffset.Properties).BeginInit();
         ((ISupportInitialize)spinEditHeightfieldOutputGain.Properties).BeginInit();
         ((ISupportInitialize)spinEditHeightfieldDensity.Properties).BeginInit();
         ((ISupportInitialize)spinEditHeightfieldRoughness.Properties).BeginInit();
         ((ISupportInitialize)spinEditHeightfieldDetail.Properties).BeginInit();
         ((ISupportInitialize)spinEditHeightfieldNoisefieldLayout.Properties).BeginInit();
         ((ISupportInitialize)groupControlSize).BeginInit();
         groupControlSize.SuspendLayout();
         ((ISupportInitialize)trackBarControlSize).BeginInit();
         ((ISupportInitialize)trackBarControlSize.Properties).BeginInit();
         ((ISupportInitialize)spinEditSize.Properties).BeginInit();
         ((ISupportInitialize)groupControlGenerator).BeginInit();
         groupControlGenerator.SuspendLayout();
         ((ISupportInitialize)comboBoxEditGeneratorType.Properties).BeginInit();
         ((ISupportInitialize)checkEditGeneratorReseed.Properties).BeginInit();
         ((ISupportInitialize)spinEditGeneratorSeed.Properties).BeginInit();
         ((ISupportInitialize)spinEditGeneratorNoisefieldOffsetY.Properties).BeginInit();
         ((ISupportInitialize)spinEditGeneratorNoisefieldOffsetX.Properties).BeginInit();
         ((ISupportInitialize)checkEditGeneratorNoisefieldOffsetXY10.Properties).BeginInit();
         ((ISupportInitialize)groupControlWarp).BeginInit();
         groupControlWarp.SuspendLayout();
         ((ISupportInitialize)comboBoxEditWarpInterpolateType.Properties).BeginInit();
         ((ISupportInitialize)spinEditWarpSeed.Properties).BeginInit();
         ((ISupportInitialize)checkEditWarpEnable.Properties).BeginInit();
         ((ISupportInitialize)spinEditWarpFrequency.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlWarpFrequency).BeginInit();
         ((ISupportInitialize)trackBarControlWarpFrequency.Properties).BeginInit();
         ((ISupportInitialize)trackBarControlWarpGain).BeginInit();
         ((ISupportInitialize)trackBarControlWarpGain.Properties).BeginInit();
         ((ISupportInitialize)spinEditWarpGain.Properties).BeginInit();
         SuspendLayout();
         // 
         // toolStripNoisemap
         // 
         toolStripNoisemap.AutoSize = false;
         toolStripNoisemap.Dock = DockStyle.None;
         toolStripNoisemap.GripStyle = ToolStripGripStyle.Hidden;
         toolStripNoisemap.Items.AddRange(new ToolStripItem[] { toolStripButtonNoisemapRandom, toolStripNoisemapSeparator1, toolStripButtonNoisemapHold, toolStripButtonNoisemapSwap, toolStripNoisemapSeparator2, toolStripButtonNoisemapOpen, toolStripButtonNoisemapSave, toolStripNoisemapSeparator3, toolStripButtonNoisemapCopy, toolStripButtonNoisemapPaste, toolStripNoisemapSeparator4, toolStripButtonNoisemapReset, toolStripButtonNoisemapDefault });
         toolStripNoisemap.Location = new Point(11, 22);
         toolStripNoisemap.Margin = new Padding(9, 0, 0, 3);
         toolStripNoisemap.Name = "toolStripNoisemap";
         toolStripNoisemap.Size = new Size(310, 25);
         toolStripNoisemap.TabIndex = 0;
         // 
         // toolStripButtonNoisemapRandom
         // 
         toolStripButtonNoisemapRandom.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapRandom.Image = (Image)resources.GetObject("toolStripButtonNoisemapRandom.Image");
         toolStripButtonNoisemapRandom.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
         toolStripButtonNoisemapRandom.Size = new Size(23, 22);
         toolStripButtonNoisemapRandom.Click += toolStripButtonNoisemapRandom_Click;
         // 
         // toolStripNoisemapSeparator1
         // 
         toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
         toolStripNoisemapSeparator1.Size = new Size(6, 25);
         // 
         // toolStripButtonNoisemapHold
         // 
         toolStripButtonNoisemapHold.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapHold.Image = (Image)resources.GetObject("toolStripButtonNoisemapHold.Image");
         toolStripButtonNoisemapHold.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
         toolStripButtonNoisemapHold.Size = new Size(23, 22);
         toolStripButtonNoisemapHold.Click += toolStripButtonNoisemapHold_Click;
         // 
         // toolStripButtonNoisemapSwap
         // 
         toolStripButtonNoisemapSwap.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapSwap.Image = (Image)resources.GetObject("toolStripButtonNoisemapSwap.Image");
         toolStripButtonNoisemapSwap.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
         toolStripButtonNoisemapSwap.Size = new Size(23, 22);
         toolStripButtonNoisemapSwap.Click += toolStripButtonNoisemapSwap_Click;
         // 
         // toolStripNoisemapSeparator2
         // 
         toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
         toolStripNoisemapSeparator2.Size = new Size(6, 25);
         // 
         // toolStripButtonNoisemapOpen
         // 
         toolStripButtonNoisemapOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapOpen.Image = (Image)resources.GetObject("toolStripButtonNoisemapOpen.Image");
         toolStripButtonNoisemapOpen.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
         toolStripButtonNoisemapOpen.Size = new Size(23, 22);
         toolStripButtonNoisemapOpen.Click += toolStripButtonNoisemapOpen_Click;
         // 
         // toolStripButtonNoisemapSave
         // 
         toolStripButtonNoisemapSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapSave.Image = (Image)resources.GetObject("toolStripButtonNoisemapSave.Image");
         toolStripButtonNoisemapSave.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
         toolStripButtonNoisemapSave.Size = new Size(23, 22);
         toolStripButtonNoisemapSave.Click += toolStripButtonNoisemapSave_Click;
         // 
         // toolStripNoisemapSeparator3
         // 
         toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
         toolStripNoisemapSeparator3.Size = new Size(6, 25);
         // 
         // toolStripButtonNoisemapCopy
         // 
         toolStripButtonNoisemapCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapCopy.Image = (Image)resources.GetObject("toolStripButtonNoisemapCopy.Image");
         toolStripButtonNoisemapCopy.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
         toolStripButtonNoisemapCopy.Size = new Size(23, 22);
         toolStripButtonNoisemapCopy.Click += toolStripButtonNoisemapCopy_Click;
         // 
         // toolStripButtonNoisemapPaste
         // 
         toolStripButtonNoisemapPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapPaste.Image = (Image)resources.GetObject("toolStripButtonNoisemapPaste.Image");
         toolStripButtonNoisemapPaste.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
         toolStripButtonNoisemapPaste.Size = new Size(23, 22);
         toolStripButtonNoisemapPaste.Click += toolStripButtonNoisemapPaste_Click;
         // 
         // toolStripNoisemapSeparator4
         // 
         toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
         toolStripNoisemapSeparator4.Size = new Size(6, 25);
         // 
         // toolStripButtonNoisemapReset
         // 
         toolStripButtonNoisemapReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapReset.Image = (Image)resources.GetObject("toolStripButtonNoisemapReset.Image");
         toolStripButtonNoisemapReset.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
         toolStripButtonNoisemapReset.Size = new Size(23, 22);
         toolStripButtonNoisemapReset.Click += toolStripButtonNoisemapReset_Click;
         // 
         // toolStripButtonNoisemapDefault
         // 
         toolStripButtonNoisemapDefault.DisplayStyle = ToolStripItemDisplayStyle.Image;
         toolStripButtonNoisemapDefault.Image = (Image)resources.GetObject("toolStripButtonNoisemapDefault.Image");
         toolStripButtonNoisemapDefault.ImageTransparentColor = Color.Magenta;
         toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
         toolStripButtonNoisemapDefault.Size = new Size(23, 22);
         toolStripButtonNoisemapDefault.Click += toolStripButtonNoisemapDefault_Click;
         // 
         // xucPreviewOpenGLMain
         // 
         xucPreviewOpenGLMain.Location = new Point(12, 12);
         xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
         xucPreviewOpenGLMain.Size = new Size(796, 846);
         xucPreviewOpenGLMain.TabIndex = 4;
         // 
         // imageListShape
         // 
         imageListShape.ColorDepth = ColorDepth.Depth8Bit;
         imageListShape.ImageSize = new Size(16, 16);
         imageListShape.TransparentColor = Color.Transparent;
         // 
         // progressBarControlBuild
         // 
         progressBarControlBuild.Location = new Point(1285, 120);
         progressBarControlBuild.Name = "progressBarControlBuild";
         progressBarControlBuild.Size = new Size(75, 13);
         progressBarControlBuild.TabIndex = 3;
         // 
         // simpleButtonPreview
         // 
         simpleButtonPreview.Location = new Point(1285, 91);
         simpleButtonPreview.Margin = new Padding(3, 18, 9, 3);
         simpleButtonPreview.Name = "simpleButtonPreview";
         simpleButtonPreview.Size = new Size(75, 23);
         simpleButtonPreview.TabIndex = 2;
         simpleButtonPreview.Text = "Preview";
         simpleButtonPreview.Click += simpleButtonPreview_Click;
         simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
         // 
         // simpleButtonCancel
         // 
         simpleButtonCancel.Location = new Point(1285, 47);
         simpleButtonCancel.Name = "simpleButtonCancel";
         simpleButtonCancel.Size = new Size(75, 23);
         simpleButtonCancel.TabIndex = 1;
         simpleButtonCancel.Text = "Cancel";
         simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
         // 
         // simpleButtonOK
         // 
         simpleButtonOK.Location = new Point(1285, 18);
         simpleButtonOK.Margin = new Padding(3, 9, 9, 3);
         simpleButtonOK.Name = "simpleButtonOK";
         simpleButtonOK.Size = new Size(75, 23);
         simpleButtonOK.TabIndex = 0;
         simpleButtonOK.Text = "OK";
         simpleButtonOK.Click += simpleButtonOK_Click;
         simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
         // 
         // groupControlNoisemap
         // 
         groupControlNoisemap.Controls.Add(toolStripNoisemap);
         groupControlNoisemap.Controls.Add(comboBoxEditGeneratorPresets);
         groupControlNoisemap.Controls.Add(labelControlGeneratorPresets);
         groupControlNoisemap.Location = new Point(820, 18);
         groupControlNoisemap.Margin = new Padding(9, 3, 3, 3);
         groupControlNoisemap.Name = "groupControlNoisemap";
         groupControlNoisemap.Size = new Size(451, 81);
         groupControlNoisemap.TabIndex = 5;
         groupControlNoisemap.Text = "Noisemap";
         // 
         // comboBoxEditGeneratorPresets
         // 
         comboBoxEditGeneratorPresets.Location = new Point(79, 53);
         comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
         comboBoxEditGeneratorPresets.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         comboBoxEditGeneratorPresets.Size = new Size(161, 20);
         comboBoxEditGeneratorPresets.TabIndex = 2;
         comboBoxEditGeneratorPresets.SelectedIndexChanged += comboBoxEditGeneratorPresets_SelectedIndexChanged;
         comboBoxEditGeneratorPresets.HelpRequested += comboBoxEditGeneratorPresets_HelpRequested;
         // 
         // labelControlGeneratorPresets
         // 
         labelControlGeneratorPresets.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlGeneratorPresets.Location = new Point(8, 55);
         labelControlGeneratorPresets.Margin = new Padding(6, 3, 3, 3);
         labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
         labelControlGeneratorPresets.Size = new Size(65, 15);
         labelControlGeneratorPresets.TabIndex = 1;
         labelControlGeneratorPresets.Text = "Presets:";
         // 
         // groupControlStatistics
         // 
         groupControlStatistics.Controls.Add(labelControlStatisticsHigh);
         groupControlStatistics.Controls.Add(labelControlStatisticsRangeValue);
         groupControlStatistics.Controls.Add(labelControlStatisticsLowValue);
         groupControlStatistics.Controls.Add(labelControlStatisticsHighValue);
         groupControlStatistics.Controls.Add(labelControlStatisticsLow);
         groupControlStatistics.Controls.Add(labelControlStatisticsRange);
         groupControlStatistics.Location = new Point(820, 710);
         groupControlStatistics.Name = "groupControlStatistics";
         groupControlStatistics.Size = new Size(451, 51);
         groupControlStatistics.TabIndex = 10;
         groupControlStatistics.Text = "Statistics";
         // 
         // labelControlStatisticsHigh
         // 
         labelControlStatisticsHigh.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlStatisticsHigh.Location = new Point(8, 28);
         labelControlStatisticsHigh.Margin = new Padding(6, 6, 3, 3);
         labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
         labelControlStatisticsHigh.Size = new Size(49, 15);
         labelControlStatisticsHigh.TabIndex = 0;
         labelControlStatisticsHigh.Text = "High:";
         // 
         // labelControlStatisticsRangeValue
         // 
         labelControlStatisticsRangeValue.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlStatisticsRangeValue.Location = new Point(315, 28);
         labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
         labelControlStatisticsRangeValue.Size = new Size(65, 15);
         labelControlStatisticsRangeValue.TabIndex = 5;
         labelControlStatisticsRangeValue.Text = "0";
         // 
         // labelControlStatisticsLowValue
         // 
         labelControlStatisticsLowValue.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlStatisticsLowValue.Location = new Point(189, 28);
         labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
         labelControlStatisticsLowValue.Size = new Size(65, 15);
         labelControlStatisticsLowValue.TabIndex = 3;
         labelControlStatisticsLowValue.Text = "0";
         // 
         // labelControlStatisticsHighValue
         // 
         labelControlStatisticsHighValue.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlStatisticsHighValue.Location = new Point(63, 28);
         labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
         labelControlStatisticsHighValue.Size = new Size(65, 15);
         labelControlStatisticsHighValue.TabIndex = 1;
         labelControlStatisticsHighValue.Text = "0";
         // 
         // labelControlStatisticsLow
         // 
         labelControlStatisticsLow.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlStatisticsLow.Location = new Point(134, 28);
         labelControlStatisticsLow.Margin = new Padding(3, 6, 3, 3);
         labelControlStatisticsLow.Name = "labelControlStatisticsLow";
         labelControlStatisticsLow.Size = new Size(49, 15);
         labelControlStatisticsLow.TabIndex = 2;
         labelControlStatisticsLow.Text = "Low:";
         // 
         // labelControlStatisticsRange
         // 
         labelControlStatisticsRange.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlStatisticsRange.Location = new Point(260, 28);
         labelControlStatisticsRange.Margin = new Padding(3, 6, 3, 3);
         labelControlStatisticsRange.Name = "labelControlStatisticsRange";
         labelControlStatisticsRange.Size = new Size(49, 15);
         labelControlStatisticsRange.TabIndex = 4;
         labelControlStatisticsRange.Text = "Range:";
         // 
         // groupControlHeightfield
         // 
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldOutputOffset);
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldOutputGain);
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldDensity);
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldShape);
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldRoughness);
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldDetail);
         groupControlHeightfield.Controls.Add(trackBarControlHeightfieldNoisefieldLayout);
         groupControlHeightfield.Controls.Add(imageComboBoxEditHeightfieldShape);
         groupControlHeightfield.Controls.Add(spinEditHeightfieldOutputOffset);
         groupControlHeightfield.Controls.Add(spinEditHeightfieldOutputGain);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldNoisefieldLayout);
         groupControlHeightfield.Controls.Add(spinEditHeightfieldDensity);
         groupControlHeightfield.Controls.Add(spinEditHeightfieldRoughness);
         groupControlHeightfield.Controls.Add(spinEditHeightfieldDetail);
         groupControlHeightfield.Controls.Add(spinEditHeightfieldNoisefieldLayout);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldOutputGain);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldShape);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldDensity);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldDetail);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldRoughness);
         groupControlHeightfield.Controls.Add(labelControlHeightfieldOutputOffset);
         groupControlHeightfield.Location = new Point(820, 323);
         groupControlHeightfield.Name = "groupControlHeightfield";
         groupControlHeightfield.Size = new Size(451, 212);
         groupControlHeightfield.TabIndex = 8;
         groupControlHeightfield.Text = "Heightfield";
         // 
         // trackBarControlHeightfieldOutputOffset
         // 
         trackBarControlHeightfieldOutputOffset.EditValue = null;
         trackBarControlHeightfieldOutputOffset.Location = new Point(79, 183);
         trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
         trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
         trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldOutputOffset.Size = new Size(289, 23);
         trackBarControlHeightfieldOutputOffset.TabIndex = 19;
         trackBarControlHeightfieldOutputOffset.ValueChanged += trackBarControlHeightfieldOutputOffset_ValueChanged;
         trackBarControlHeightfieldOutputOffset.HelpRequested += trackBarControlHeightfieldOutputOffset_HelpRequested;
         // 
         // trackBarControlHeightfieldOutputGain
         // 
         trackBarControlHeightfieldOutputGain.EditValue = null;
         trackBarControlHeightfieldOutputGain.Location = new Point(79, 157);
         trackBarControlHeightfieldOutputGain.Name = "trackBarControlHeightfieldOutputGain";
         trackBarControlHeightfieldOutputGain.Properties.AutoSize = false;
         trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldOutputGain.Size = new Size(289, 23);
         trackBarControlHeightfieldOutputGain.TabIndex = 16;
         trackBarControlHeightfieldOutputGain.ValueChanged += trackBarControlHeightfieldOutputGain_ValueChanged;
         trackBarControlHeightfieldOutputGain.HelpRequested += trackBarControlHeightfieldOutputGain_HelpRequested;
         // 
         // trackBarControlHeightfieldDensity
         // 
         trackBarControlHeightfieldDensity.EditValue = null;
         trackBarControlHeightfieldDensity.Location = new Point(79, 131);
         trackBarControlHeightfieldDensity.Name = "trackBarControlHeightfieldDensity";
         trackBarControlHeightfieldDensity.Properties.AutoSize = false;
         trackBarControlHeightfieldDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldDensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldDensity.Size = new Size(289, 23);
         trackBarControlHeightfieldDensity.TabIndex = 13;
         trackBarControlHeightfieldDensity.ValueChanged += trackBarControlHeightfieldDensity_ValueChanged;
         trackBarControlHeightfieldDensity.HelpRequested += trackBarControlHeightfieldDensity_HelpRequested;
         // 
         // trackBarControlHeightfieldShape
         // 
         trackBarControlHeightfieldShape.EditValue = null;
         trackBarControlHeightfieldShape.Location = new Point(79, 105);
         trackBarControlHeightfieldShape.Name = "trackBarControlHeightfieldShape";
         trackBarControlHeightfieldShape.Properties.AutoSize = false;
         trackBarControlHeightfieldShape.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldShape.Size = new Size(289, 23);
         trackBarControlHeightfieldShape.TabIndex = 10;
         trackBarControlHeightfieldShape.ValueChanged += trackBarControlHeightfieldShape_ValueChanged;
         trackBarControlHeightfieldShape.HelpRequested += trackBarControlHeightfieldShape_HelpRequested;
         // 
         // trackBarControlHeightfieldRoughness
         // 
         trackBarControlHeightfieldRoughness.EditValue = null;
         trackBarControlHeightfieldRoughness.Location = new Point(79, 79);
         trackBarControlHeightfieldRoughness.Name = "trackBarControlHeightfieldRoughness";
         trackBarControlHeightfieldRoughness.Properties.AutoSize = false;
         trackBarControlHeightfieldRoughness.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldRoughness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldRoughness.Size = new Size(289, 23);
         trackBarControlHeightfieldRoughness.TabIndex = 7;
         trackBarControlHeightfieldRoughness.ValueChanged += trackBarControlHeightfieldRoughness_ValueChanged;
         trackBarControlHeightfieldRoughness.HelpRequested += trackBarControlHeightfieldRoughness_HelpRequested;
         // 
         // trackBarControlHeightfieldDetail
         // 
         trackBarControlHeightfieldDetail.EditValue = null;
         trackBarControlHeightfieldDetail.Location = new Point(79, 53);
         trackBarControlHeightfieldDetail.Name = "trackBarControlHeightfieldDetail";
         trackBarControlHeightfieldDetail.Properties.AutoSize = false;
         trackBarControlHeightfieldDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldDetail.Size = new Size(289, 23);
         trackBarControlHeightfieldDetail.TabIndex = 4;
         trackBarControlHeightfieldDetail.ValueChanged += trackBarControlHeightfieldDetail_ValueChanged;
         trackBarControlHeightfieldDetail.HelpRequested += trackBarControlHeightfieldDetail_HelpRequested;
         // 
         // trackBarControlHeightfieldNoisefieldLayout
         // 
         trackBarControlHeightfieldNoisefieldLayout.EditValue = null;
         trackBarControlHeightfieldNoisefieldLayout.Location = new Point(79, 27);
         trackBarControlHeightfieldNoisefieldLayout.Name = "trackBarControlHeightfieldNoisefieldLayout";
         trackBarControlHeightfieldNoisefieldLayout.Properties.AutoSize = false;
         trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlHeightfieldNoisefieldLayout.Size = new Size(289, 23);
         trackBarControlHeightfieldNoisefieldLayout.TabIndex = 1;
         trackBarControlHeightfieldNoisefieldLayout.ValueChanged += trackBarControlHeightfieldNoisefieldLayout_ValueChanged;
         trackBarControlHeightfieldNoisefieldLayout.HelpRequested += trackBarControlHeightfieldNoisefieldLayout_HelpRequested;
         // 
         // imageComboBoxEditHeightfieldShape
         // 
         imageComboBoxEditHeightfieldShape.Location = new Point(374, 106);
         imageComboBoxEditHeightfieldShape.Name = "imageComboBoxEditHeightfieldShape";
         imageComboBoxEditHeightfieldShape.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         imageComboBoxEditHeightfieldShape.Size = new Size(69, 20);
         imageComboBoxEditHeightfieldShape.TabIndex = 11;
         imageComboBoxEditHeightfieldShape.SelectedIndexChanged += imageComboBoxEditHeightfieldShape_SelectedIndexChanged;
         imageComboBoxEditHeightfieldShape.HelpRequested += imageComboBoxEditHeightfieldShape_HelpRequested;
         // 
         // spinEditHeightfieldOutputOffset
         // 
         spinEditHeightfieldOutputOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditHeightfieldOutputOffset.Location = new Point(374, 184);
         spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
         spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditHeightfieldOutputOffset.Size = new Size(69, 20);
         spinEditHeightfieldOutputOffset.TabIndex = 20;
         spinEditHeightfieldOutputOffset.ValueChanged += spinEditHeightfieldOutputOffset_ValueChanged;
         spinEditHeightfieldOutputOffset.HelpRequested += spinEditHeightfieldOutputOffset_HelpRequested;
         // 
         // spinEditHeightfieldOutputGain
         // 
         spinEditHeightfieldOutputGain.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditHeightfieldOutputGain.Location = new Point(374, 158);
         spinEditHeightfieldOutputGain.Name = "spinEditHeightfieldOutputGain";
         spinEditHeightfieldOutputGain.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditHeightfieldOutputGain.Size = new Size(69, 20);
         spinEditHeightfieldOutputGain.TabIndex = 17;
         spinEditHeightfieldOutputGain.ValueChanged += spinEditHeightfieldOutputGain_ValueChanged;
         spinEditHeightfieldOutputGain.HelpRequested += spinEditHeightfieldOutputGain_HelpRequested;
         // 
         // labelControlHeightfieldNoisefieldLayout
         // 
         labelControlHeightfieldNoisefieldLayout.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldNoisefieldLayout.Location = new Point(8, 30);
         labelControlHeightfieldNoisefieldLayout.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
         labelControlHeightfieldNoisefieldLayout.Size = new Size(65, 15);
         labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
         labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
         // 
         // spinEditHeightfieldDensity
         // 
         spinEditHeightfieldDensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditHeightfieldDensity.Location = new Point(374, 132);
         spinEditHeightfieldDensity.Name = "spinEditHeightfieldDensity";
         spinEditHeightfieldDensity.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditHeightfieldDensity.Size = new Size(69, 20);
         spinEditHeightfieldDensity.TabIndex = 14;
         spinEditHeightfieldDensity.ValueChanged += spinEditHeightfieldDensity_ValueChanged;
         spinEditHeightfieldDensity.HelpRequested += spinEditHeightfieldDensity_HelpRequested;
         // 
         // spinEditHeightfieldRoughness
         // 
         spinEditHeightfieldRoughness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditHeightfieldRoughness.Location = new Point(374, 80);
         spinEditHeightfieldRoughness.Name = "spinEditHeightfieldRoughness";
         spinEditHeightfieldRoughness.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditHeightfieldRoughness.Size = new Size(69, 20);
         spinEditHeightfieldRoughness.TabIndex = 8;
         spinEditHeightfieldRoughness.ValueChanged += spinEditHeightfieldRoughness_ValueChanged;
         spinEditHeightfieldRoughness.HelpRequested += spinEditHeightfieldRoughness_HelpRequested;
         // 
         // spinEditHeightfieldDetail
         // 
         spinEditHeightfieldDetail.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditHeightfieldDetail.Location = new Point(374, 54);
         spinEditHeightfieldDetail.Name = "spinEditHeightfieldDetail";
         spinEditHeightfieldDetail.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditHeightfieldDetail.Size = new Size(69, 20);
         spinEditHeightfieldDetail.TabIndex = 5;
         spinEditHeightfieldDetail.ValueChanged += spinEditHeightfieldDetail_ValueChanged;
         spinEditHeightfieldDetail.HelpRequested += spinEditHeightfieldDetail_HelpRequested;
         // 
         // spinEditHeightfieldNoisefieldLayout
         // 
         spinEditHeightfieldNoisefieldLayout.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditHeightfieldNoisefieldLayout.Location = new Point(374, 28);
         spinEditHeightfieldNoisefieldLayout.Margin = new Padding(3, 6, 6, 3);
         spinEditHeightfieldNoisefieldLayout.Name = "spinEditHeightfieldNoisefieldLayout";
         spinEditHeightfieldNoisefieldLayout.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditHeightfieldNoisefieldLayout.Size = new Size(69, 20);
         spinEditHeightfieldNoisefieldLayout.TabIndex = 2;
         spinEditHeightfieldNoisefieldLayout.ValueChanged += spinEditHeightfieldNoisefieldLayout_ValueChanged;
         spinEditHeightfieldNoisefieldLayout.HelpRequested += spinEditHeightfieldNoisefieldLayout_HelpRequested;
         // 
         // labelControlHeightfieldOutputGain
         // 
         labelControlHeightfieldOutputGain.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldOutputGain.Location = new Point(8, 160);
         labelControlHeightfieldOutputGain.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
         labelControlHeightfieldOutputGain.Size = new Size(65, 15);
         labelControlHeightfieldOutputGain.TabIndex = 15;
         labelControlHeightfieldOutputGain.Text = "Gain:";
         // 
         // labelControlHeightfieldShape
         // 
         labelControlHeightfieldShape.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldShape.Location = new Point(8, 108);
         labelControlHeightfieldShape.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldShape.Name = "labelControlHeightfieldShape";
         labelControlHeightfieldShape.Size = new Size(65, 15);
         labelControlHeightfieldShape.TabIndex = 9;
         labelControlHeightfieldShape.Text = "Shape:";
         // 
         // labelControlHeightfieldDensity
         // 
         labelControlHeightfieldDensity.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldDensity.Location = new Point(8, 134);
         labelControlHeightfieldDensity.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldDensity.Name = "labelControlHeightfieldDensity";
         labelControlHeightfieldDensity.Size = new Size(65, 15);
         labelControlHeightfieldDensity.TabIndex = 12;
         labelControlHeightfieldDensity.Text = "Density:";
         // 
         // labelControlHeightfieldDetail
         // 
         labelControlHeightfieldDetail.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldDetail.Location = new Point(8, 56);
         labelControlHeightfieldDetail.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldDetail.Name = "labelControlHeightfieldDetail";
         labelControlHeightfieldDetail.Size = new Size(65, 15);
         labelControlHeightfieldDetail.TabIndex = 3;
         labelControlHeightfieldDetail.Text = "Detail:";
         // 
         // labelControlHeightfieldRoughness
         // 
         labelControlHeightfieldRoughness.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldRoughness.Location = new Point(8, 82);
         labelControlHeightfieldRoughness.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldRoughness.Name = "labelControlHeightfieldRoughness";
         labelControlHeightfieldRoughness.Size = new Size(65, 15);
         labelControlHeightfieldRoughness.TabIndex = 6;
         labelControlHeightfieldRoughness.Text = "Roughness:";
         // 
         // labelControlHeightfieldOutputOffset
         // 
         labelControlHeightfieldOutputOffset.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlHeightfieldOutputOffset.Location = new Point(8, 186);
         labelControlHeightfieldOutputOffset.Margin = new Padding(6, 3, 3, 3);
         labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
         labelControlHeightfieldOutputOffset.Size = new Size(65, 15);
         labelControlHeightfieldOutputOffset.TabIndex = 18;
         labelControlHeightfieldOutputOffset.Text = "Offset:";
         // 
         // groupControlSize
         // 
         groupControlSize.Controls.Add(trackBarControlSize);
         groupControlSize.Controls.Add(labelControlSizeBoulder);
         groupControlSize.Controls.Add(spinEditSize);
         groupControlSize.Controls.Add(labelControlSizeHill);
         groupControlSize.Controls.Add(labelControlSizeContinent);
         groupControlSize.Controls.Add(labelControlSizeMountain);
         groupControlSize.Location = new Point(820, 246);
         groupControlSize.Name = "groupControlSize";
         groupControlSize.Size = new Size(451, 71);
         groupControlSize.TabIndex = 7;
         groupControlSize.Text = "Size";
         // 
         // trackBarControlSize
         // 
         trackBarControlSize.EditValue = null;
         trackBarControlSize.Location = new Point(11, 27);
         trackBarControlSize.Name = "trackBarControlSize";
         trackBarControlSize.Properties.AutoSize = false;
         trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlSize.Size = new Size(357, 23);
         trackBarControlSize.TabIndex = 0;
         trackBarControlSize.ValueChanged += trackBarControlSize_ValueChanged;
         trackBarControlSize.HelpRequested += trackBarControlSize_HelpRequested;
         // 
         // labelControlSizeBoulder
         // 
         labelControlSizeBoulder.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlSizeBoulder.Location = new Point(303, 51);
         labelControlSizeBoulder.Name = "labelControlSizeBoulder";
         labelControlSizeBoulder.Size = new Size(65, 15);
         labelControlSizeBoulder.TabIndex = 5;
         labelControlSizeBoulder.Text = "Boulder";
         // 
         // spinEditSize
         // 
         spinEditSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditSize.Location = new Point(374, 28);
         spinEditSize.Margin = new Padding(3, 6, 6, 3);
         spinEditSize.Name = "spinEditSize";
         spinEditSize.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditSize.Size = new Size(69, 20);
         spinEditSize.TabIndex = 1;
         spinEditSize.ValueChanged += spinEditSize_ValueChanged;
         spinEditSize.HelpRequested += spinEditSize_HelpRequested;
         // 
         // labelControlSizeHill
         // 
         labelControlSizeHill.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlSizeHill.Location = new Point(189, 51);
         labelControlSizeHill.Margin = new Padding(33, 3, 3, 3);
         labelControlSizeHill.Name = "labelControlSizeHill";
         labelControlSizeHill.Size = new Size(65, 15);
         labelControlSizeHill.TabIndex = 4;
         labelControlSizeHill.Text = "Hill";
         // 
         // labelControlSizeContinent
         // 
         labelControlSizeContinent.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlSizeContinent.Location = new Point(8, 51);
         labelControlSizeContinent.Name = "labelControlSizeContinent";
         labelControlSizeContinent.Size = new Size(65, 15);
         labelControlSizeContinent.TabIndex = 2;
         labelControlSizeContinent.Text = "Continent";
         // 
         // labelControlSizeMountain
         // 
         labelControlSizeMountain.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlSizeMountain.Location = new Point(88, 51);
         labelControlSizeMountain.Margin = new Padding(12, 3, 3, 3);
         labelControlSizeMountain.Name = "labelControlSizeMountain";
         labelControlSizeMountain.Size = new Size(65, 15);
         labelControlSizeMountain.TabIndex = 3;
         labelControlSizeMountain.Text = "Mountain";
         // 
         // groupControlGenerator
         // 
         groupControlGenerator.Controls.Add(comboBoxEditGeneratorType);
         groupControlGenerator.Controls.Add(labelControlGeneratorType);
         groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetXY);
         groupControlGenerator.Controls.Add(checkEditGeneratorReseed);
         groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetX);
         groupControlGenerator.Controls.Add(spinEditGeneratorSeed);
         groupControlGenerator.Controls.Add(labelControlGeneratorNoisefieldOffsetY);
         groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetY);
         groupControlGenerator.Controls.Add(labelControlGeneratorSeed);
         groupControlGenerator.Controls.Add(spinEditGeneratorNoisefieldOffsetX);
         groupControlGenerator.Controls.Add(simpleButtonGeneratorNoisefieldOffsetXYZero);
         groupControlGenerator.Controls.Add(checkEditGeneratorNoisefieldOffsetXY10);
         groupControlGenerator.Controls.Add(simpleButtonGeneratorRandomSeed);
         groupControlGenerator.Location = new Point(820, 105);
         groupControlGenerator.Name = "groupControlGenerator";
         groupControlGenerator.Size = new Size(451, 135);
         groupControlGenerator.TabIndex = 6;
         groupControlGenerator.Text = "Generator";
         // 
         // comboBoxEditGeneratorType
         // 
         comboBoxEditGeneratorType.Location = new Point(79, 106);
         comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
         comboBoxEditGeneratorType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         comboBoxEditGeneratorType.Size = new Size(161, 20);
         comboBoxEditGeneratorType.TabIndex = 12;
         comboBoxEditGeneratorType.SelectedIndexChanged += comboBoxEditGeneratorType_SelectedIndexChanged;
         comboBoxEditGeneratorType.HelpRequested += comboBoxEditGeneratorType_HelpRequested;
         // 
         // labelControlGeneratorType
         // 
         labelControlGeneratorType.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlGeneratorType.Location = new Point(8, 108);
         labelControlGeneratorType.Margin = new Padding(6, 3, 3, 3);
         labelControlGeneratorType.Name = "labelControlGeneratorType";
         labelControlGeneratorType.Size = new Size(65, 15);
         labelControlGeneratorType.TabIndex = 11;
         labelControlGeneratorType.Text = "Type:";
         // 
         // labelControlGeneratorNoisefieldOffsetXY
         // 
         labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlGeneratorNoisefieldOffsetXY.Location = new Point(8, 31);
         labelControlGeneratorNoisefieldOffsetXY.Margin = new Padding(6, 3, 3, 3);
         labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
         labelControlGeneratorNoisefieldOffsetXY.Size = new Size(43, 15);
         labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
         labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
         // 
         // checkEditGeneratorReseed
         // 
         checkEditGeneratorReseed.Location = new Point(79, 81);
         checkEditGeneratorReseed.Name = "checkEditGeneratorReseed";
         checkEditGeneratorReseed.Properties.Caption = "Re-seed each Detail level";
         checkEditGeneratorReseed.Size = new Size(148, 20);
         checkEditGeneratorReseed.TabIndex = 10;
         checkEditGeneratorReseed.CheckedChanged += checkEditGeneratorReseed_CheckedChanged;
         checkEditGeneratorReseed.HelpRequested += checkEditGeneratorReseed_HelpRequested;
         // 
         // labelControlGeneratorNoisefieldOffsetX
         // 
         labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlGeneratorNoisefieldOffsetX.Location = new Point(56, 31);
         labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
         labelControlGeneratorNoisefieldOffsetX.Size = new Size(17, 15);
         labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
         labelControlGeneratorNoisefieldOffsetX.Text = "X:";
         // 
         // spinEditGeneratorSeed
         // 
         spinEditGeneratorSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditGeneratorSeed.Location = new Point(79, 55);
         spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
         spinEditGeneratorSeed.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditGeneratorSeed.Size = new Size(161, 20);
         spinEditGeneratorSeed.TabIndex = 8;
         spinEditGeneratorSeed.ValueChanged += spinEditGeneratorSeed_ValueChanged;
         spinEditGeneratorSeed.HelpRequested += spinEditGeneratorSeed_HelpRequested;
         // 
         // labelControlGeneratorNoisefieldOffsetY
         // 
         labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlGeneratorNoisefieldOffsetY.Location = new Point(151, 31);
         labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
         labelControlGeneratorNoisefieldOffsetY.Size = new Size(17, 15);
         labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
         labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
         // 
         // spinEditGeneratorNoisefieldOffsetY
         // 
         spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditGeneratorNoisefieldOffsetY.Location = new Point(174, 29);
         spinEditGeneratorNoisefieldOffsetY.Margin = new Padding(3, 6, 3, 3);
         spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
         spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditGeneratorNoisefieldOffsetY.Size = new Size(66, 20);
         spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
         spinEditGeneratorNoisefieldOffsetY.ValueChanged += spinEditGeneratorNoisefieldOffsetY_ValueChanged;
         spinEditGeneratorNoisefieldOffsetY.HelpRequested += spinEditGeneratorNoisefieldOffsetY_HelpRequested;
         // 
         // labelControlGeneratorSeed
         // 
         labelControlGeneratorSeed.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlGeneratorSeed.Location = new Point(8, 57);
         labelControlGeneratorSeed.Margin = new Padding(6, 3, 3, 3);
         labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
         labelControlGeneratorSeed.Size = new Size(65, 15);
         labelControlGeneratorSeed.TabIndex = 7;
         labelControlGeneratorSeed.Text = "Seed:";
         // 
         // spinEditGeneratorNoisefieldOffsetX
         // 
         spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditGeneratorNoisefieldOffsetX.Location = new Point(79, 29);
         spinEditGeneratorNoisefieldOffsetX.Margin = new Padding(3, 6, 3, 3);
         spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
         spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditGeneratorNoisefieldOffsetX.Size = new Size(66, 20);
         spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
         spinEditGeneratorNoisefieldOffsetX.ValueChanged += spinEditGeneratorNoisefieldOffsetX_ValueChanged;
         spinEditGeneratorNoisefieldOffsetX.HelpRequested += spinEditGeneratorNoisefieldOffsetX_HelpRequested;
         // 
         // simpleButtonGeneratorNoisefieldOffsetXYZero
         // 
         simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new Point(292, 27);
         simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
         simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new Size(75, 23);
         simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
         simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
         simpleButtonGeneratorNoisefieldOffsetXYZero.Click += simpleButtonGeneratorNoisefieldOffsetXYZero_Click;
         simpleButtonGeneratorNoisefieldOffsetXYZero.HelpRequested += simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested;
         // 
         // checkEditGeneratorNoisefieldOffsetXY10
         // 
         checkEditGeneratorNoisefieldOffsetXY10.Location = new Point(246, 29);
         checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
         checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
         checkEditGeneratorNoisefieldOffsetXY10.Size = new Size(40, 20);
         checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
         checkEditGeneratorNoisefieldOffsetXY10.CheckedChanged += checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged;
         checkEditGeneratorNoisefieldOffsetXY10.HelpRequested += checkEditGeneratorNoisefieldOffsetXY10_HelpRequested;
         // 
         // simpleButtonGeneratorRandomSeed
         // 
         simpleButtonGeneratorRandomSeed.Location = new Point(246, 53);
         simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
         simpleButtonGeneratorRandomSeed.Size = new Size(75, 23);
         simpleButtonGeneratorRandomSeed.TabIndex = 9;
         simpleButtonGeneratorRandomSeed.Text = "Randomize";
         simpleButtonGeneratorRandomSeed.Click += simpleButtonGeneratorRandomSeed_Click;
         simpleButtonGeneratorRandomSeed.HelpRequested += simpleButtonGeneratorRandomSeed_HelpRequested;
         // 
         // groupControlWarp
         // 
         groupControlWarp.Controls.Add(comboBoxEditWarpInterpolateType);
         groupControlWarp.Controls.Add(simpleButtonWarpSeedRandom);
         groupControlWarp.Controls.Add(labelControlWarpInterpolationType);
         groupControlWarp.Controls.Add(spinEditWarpSeed);
         groupControlWarp.Controls.Add(labelControlWarpSeed);
         groupControlWarp.Controls.Add(checkEditWarpEnable);
         groupControlWarp.Controls.Add(spinEditWarpFrequency);
         groupControlWarp.Controls.Add(trackBarControlWarpFrequency);
         groupControlWarp.Controls.Add(labelControlWarpFrequency);
         groupControlWarp.Controls.Add(trackBarControlWarpGain);
         groupControlWarp.Controls.Add(spinEditWarpGain);
         groupControlWarp.Controls.Add(labelControlWarpGain);
         groupControlWarp.Location = new Point(820, 541);
         groupControlWarp.Name = "groupControlWarp";
         groupControlWarp.Size = new Size(451, 163);
         groupControlWarp.TabIndex = 9;
         groupControlWarp.Text = "Warp";
         // 
         // comboBoxEditWarpInterpolateType
         // 
         comboBoxEditWarpInterpolateType.Location = new Point(79, 82);
         comboBoxEditWarpInterpolateType.Name = "comboBoxEditWarpInterpolateType";
         comboBoxEditWarpInterpolateType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         comboBoxEditWarpInterpolateType.Size = new Size(161, 20);
         comboBoxEditWarpInterpolateType.TabIndex = 5;
         comboBoxEditWarpInterpolateType.SelectedIndexChanged += comboBoxEditWarpInterpolateType_SelectedIndexChanged;
         comboBoxEditWarpInterpolateType.HelpRequested += comboBoxEditWarpInterpolateType_HelpRequested;
         // 
         // simpleButtonWarpSeedRandom
         // 
         simpleButtonWarpSeedRandom.Location = new Point(249, 54);
         simpleButtonWarpSeedRandom.Name = "simpleButtonWarpSeedRandom";
         simpleButtonWarpSeedRandom.Size = new Size(75, 23);
         simpleButtonWarpSeedRandom.TabIndex = 3;
         simpleButtonWarpSeedRandom.Text = "Randomize";
         simpleButtonWarpSeedRandom.Click += simpleButtonWarpSeedRandom_Click;
         simpleButtonWarpSeedRandom.HelpRequested += simpleButtonWarpSeedRandom_HelpRequested;
         // 
         // labelControlWarpInterpolationType
         // 
         labelControlWarpInterpolationType.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlWarpInterpolationType.Location = new Point(8, 84);
         labelControlWarpInterpolationType.Margin = new Padding(6, 3, 3, 3);
         labelControlWarpInterpolationType.Name = "labelControlWarpInterpolationType";
         labelControlWarpInterpolationType.Size = new Size(65, 15);
         labelControlWarpInterpolationType.TabIndex = 4;
         labelControlWarpInterpolationType.Text = "Interpolate:";
         // 
         // spinEditWarpSeed
         // 
         spinEditWarpSeed.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditWarpSeed.Location = new Point(79, 56);
         spinEditWarpSeed.Margin = new Padding(3, 6, 6, 3);
         spinEditWarpSeed.Name = "spinEditWarpSeed";
         spinEditWarpSeed.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditWarpSeed.Size = new Size(161, 20);
         spinEditWarpSeed.TabIndex = 2;
         spinEditWarpSeed.ValueChanged += spinEditWarpSeed_ValueChanged;
         spinEditWarpSeed.HelpRequested += spinEditWarpSeed_HelpRequested;
         // 
         // labelControlWarpSeed
         // 
         labelControlWarpSeed.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlWarpSeed.Location = new Point(8, 59);
         labelControlWarpSeed.Margin = new Padding(6, 3, 3, 3);
         labelControlWarpSeed.Name = "labelControlWarpSeed";
         labelControlWarpSeed.Size = new Size(65, 15);
         labelControlWarpSeed.TabIndex = 1;
         labelControlWarpSeed.Text = "Seed:";
         // 
         // checkEditWarpEnable
         // 
         checkEditWarpEnable.Location = new Point(11, 28);
         checkEditWarpEnable.Margin = new Padding(9, 6, 3, 3);
         checkEditWarpEnable.Name = "checkEditWarpEnable";
         checkEditWarpEnable.Properties.Caption = "Enable";
         checkEditWarpEnable.Size = new Size(75, 20);
         checkEditWarpEnable.TabIndex = 0;
         checkEditWarpEnable.CheckedChanged += checkEditWarpEnable_CheckedChanged;
         checkEditWarpEnable.HelpRequested += checkEditWarpEnable_HelpRequested;
         // 
         // spinEditWarpFrequency
         // 
         spinEditWarpFrequency.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditWarpFrequency.Location = new Point(374, 109);
         spinEditWarpFrequency.Name = "spinEditWarpFrequency";
         spinEditWarpFrequency.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditWarpFrequency.Size = new Size(69, 20);
         spinEditWarpFrequency.TabIndex = 8;
         spinEditWarpFrequency.ValueChanged += spinEditWarpFrequency_ValueChanged;
         spinEditWarpFrequency.HelpRequested += spinEditWarpFrequency_HelpRequested;
         // 
         // trackBarControlWarpFrequency
         // 
         trackBarControlWarpFrequency.EditValue = null;
         trackBarControlWarpFrequency.Location = new Point(79, 108);
         trackBarControlWarpFrequency.Name = "trackBarControlWarpFrequency";
         trackBarControlWarpFrequency.Properties.AutoSize = false;
         trackBarControlWarpFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlWarpFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlWarpFrequency.Size = new Size(289, 23);
         trackBarControlWarpFrequency.TabIndex = 7;
         trackBarControlWarpFrequency.ValueChanged += trackBarControlWarpFrequency_ValueChanged;
         trackBarControlWarpFrequency.HelpRequested += trackBarControlWarpFrequency_HelpRequested;
         // 
         // labelControlWarpFrequency
         // 
         labelControlWarpFrequency.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlWarpFrequency.Location = new Point(8, 111);
         labelControlWarpFrequency.Margin = new Padding(6, 3, 3, 3);
         labelControlWarpFrequency.Name = "labelControlWarpFrequency";
         labelControlWarpFrequency.Size = new Size(65, 15);
         labelControlWarpFrequency.TabIndex = 6;
         labelControlWarpFrequency.Text = "Frequency:";
         // 
         // trackBarControlWarpGain
         // 
         trackBarControlWarpGain.EditValue = null;
         trackBarControlWarpGain.Location = new Point(79, 134);
         trackBarControlWarpGain.Name = "trackBarControlWarpGain";
         trackBarControlWarpGain.Properties.AutoSize = false;
         trackBarControlWarpGain.Properties.LabelAppearance.Options.UseTextOptions = true;
         trackBarControlWarpGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         trackBarControlWarpGain.Size = new Size(289, 23);
         trackBarControlWarpGain.TabIndex = 10;
         trackBarControlWarpGain.ValueChanged += trackBarControlWarpGain_ValueChanged;
         trackBarControlWarpGain.HelpRequested += trackBarControlWarpGain_HelpRequested;
         // 
         // spinEditWarpGain
         // 
         spinEditWarpGain.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         spinEditWarpGain.Location = new Point(374, 135);
         spinEditWarpGain.Name = "spinEditWarpGain";
         spinEditWarpGain.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
         spinEditWarpGain.Size = new Size(69, 20);
         spinEditWarpGain.TabIndex = 11;
         spinEditWarpGain.ValueChanged += spinEditWarpGain_ValueChanged;
         spinEditWarpGain.HelpRequested += spinEditWarpGain_HelpRequested;
         // 
         // labelControlWarpGain
         // 
         labelControlWarpGain.AutoSizeMode = LabelAutoSizeMode.None;
         labelControlWarpGain.Location = new Point(8, 137);
         labelControlWarpGain.Margin = new Padding(6, 3, 3, 3);
         labelControlWarpGain.Name = "labelControlWarpGain";
         labelControlWarpGain.Size = new Size(65, 15);
         labelControlWarpGain.TabIndex = 9;
         labelControlWarpGain.Text = "Gain:";
         // 
         // xformNoisemapValue
         // 
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         ClientSize = new Size(1378, 868);
         Controls.Add(groupControlStatistics);
         Controls.Add(groupControlWarp);
         Controls.Add(groupControlGenerator);
         Controls.Add(groupControlHeightfield);
         Controls.Add(groupControlSize);
         Controls.Add(groupControlNoisemap);
         Controls.Add(progressBarControlBuild);
         Controls.Add(simpleButtonPreview);
         Controls.Add(simpleButtonCancel);
         Controls.Add(simpleButtonOK);
         Controls.Add(xucPreviewOpenGLMain);
         Name = "xformNoisemapValue";
         Text = "Value Noisemap Generator";
         FormClosed += xformNoisemapValue_FormClosed;
         Load += xformNoisemapValue_Load;
         Shown += xformNoisemapValue_Shown;
         KeyDown += xformNoisemapValue_KeyDown;
         toolStripNoisemap.ResumeLayout(false);
         toolStripNoisemap.PerformLayout();
         ((ISupportInitialize)progressBarControlBuild.Properties).EndInit();
         ((ISupportInitialize)groupControlNoisemap).EndInit();
         groupControlNoisemap.ResumeLayout(false);
         ((ISupportInitialize)comboBoxEditGeneratorPresets.Properties).EndInit();
         ((ISupportInitialize)groupControlStatistics).EndInit();
         groupControlStatistics.ResumeLayout(false);
         ((ISupportInitialize)groupControlHeightfield).EndInit();
         groupControlHeightfield.ResumeLayout(false);
         groupControlHeightfield.PerformLayout();
         ((ISupportInitialize)trackBarControlHeightfieldOutputOffset.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldOutputOffset).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldOutputGain.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldOutputGain).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldDensity.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldDensity).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldShape.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldShape).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldRoughness.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldRoughness).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldDetail.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldDetail).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout.Properties).EndInit();
         ((ISupportInitialize)trackBarControlHeightfieldNoisefieldLayout).EndInit();
         ((ISupportInitialize)imageComboBoxEditHeightfieldShape.Properties).EndInit();
         ((ISupportInitialize)spinEditHeightfieldOutputOffset.Properties).EndInit();
         ((ISupportInitialize)spinEditHeightfieldOutputGain.Properties).EndInit();
         ((ISupportInitialize)spinEditHeightfieldDensity.Properties).EndInit();
         ((ISupportInitialize)spinEditHeightfieldRoughness.Properties).EndInit();
         ((ISupportInitialize)spinEditHeightfieldDetail.Properties).EndInit();
         ((ISupportInitialize)spinEditHeightfieldNoisefieldLayout.Properties).EndInit();
         ((ISupportInitialize)groupControlSize).EndInit();
         groupControlSize.ResumeLayout(false);
         groupControlSize.PerformLayout();
         ((ISupportInitialize)trackBarControlSize.Properties).EndInit();
         ((ISupportInitialize)trackBarControlSize).EndInit();
         ((ISupportInitialize)spinEditSize.Properties).EndInit();
         ((ISupportInitialize)groupControlGenerator).EndInit();
         groupControlGenerator.ResumeLayout(false);
         ((ISupportInitialize)comboBoxEditGeneratorType.Properties).EndInit();
         ((ISupportInitialize)checkEditGeneratorReseed.Properties).EndInit();
         ((ISupportInitialize)spinEditGeneratorSeed.Properties).EndInit();
         ((ISupportInitialize)spinEditGeneratorNoisefieldOffsetY.Properties).EndInit();
         ((ISupportInitialize)spinEditGeneratorNoisefieldOffsetX.Properties).EndInit();
         ((ISupportInitialize)checkEditGeneratorNoisefieldOffsetXY10.Properties).EndInit();
         ((ISupportInitialize)groupControlWarp).EndInit();
         groupControlWarp.ResumeLayout(false);
         groupControlWarp.PerformLayout();
         ((ISupportInitialize)comboBoxEditWarpInterpolateType.Properties).EndInit();
         ((ISupportInitialize)spinEditWarpSeed.Properties).EndInit();
         ((ISupportInitialize)checkEditWarpEnable.Properties).EndInit();
         ((ISupportInitialize)spinEditWarpFrequency.Properties).EndInit();
         ((ISupportInitialize)trackBarControlWarpFrequency.Properties).EndInit();
         ((ISupportInitialize)trackBarControlWarpFrequency).EndInit();
         ((ISupportInitialize)trackBarControlWarpGain.Properties).EndInit();
         ((ISupportInitialize)trackBarControlWarpGain).EndInit();
         ((ISupportInitialize)spinEditWarpGain.Properties).EndInit();
         ResumeLayout(false);
      }

      /// <summary>
      /// The caller's device. It is read on load and reset and written only when OK is clicked.
      /// </summary>
      private ValueDevice m_cDeviceGeneratorNoisemapSource;
      /// <summary>
      /// The working copy that control handlers, presets, files, the clipboard and the hold buffer
      /// all change.
      /// </summary>
      private ValueDevice m_cDeviceGeneratorNoisemapLocal = new ValueDevice();
      /// <summary>
      /// The snapshot taken at the start of each build and used by the worker thread. Its
      /// ExecuteTime and clipping state feed the completion handler.
      /// </summary>
      private ValueDevice m_cDeviceGeneratorNoisemapRender = new ValueDevice();

      /// <summary>
      /// Set by the Preview button and cleared in the completion handler after focus is restored.
      /// </summary>
      private bool m_nDoBuildWithPreviewButton;
      /// <summary>
      /// While true, control event handlers return at once. Code that sets control values sets it
      /// first and clears it afterwards.
      /// </summary>
      private bool m_nDoBlockEvents;

      /// <summary>
      /// One shared generator for both the noise seed and the warp seed buttons.
      /// </summary>
      private Random m_randomSeed = new Random();

      private xUCViewportControl m_cViewportControl;

      /// <summary>
      /// True from RunWorkerAsync until the completion handler finishes. It decides whether
      /// BuildNoisemap starts a run or queues one.
      /// </summary>
      private bool m_nIsBackgroundWorkerBusy;
      /// <summary>
      /// Set when a build is requested during a run. The completion handler then starts exactly one
      /// more build.
      /// </summary>
      private bool m_nIsBackgroundWorkerRunPending;
      /// <summary>
      /// Wired in InitializeFormContent and disposed in FormClosed rather than through components.
      /// </summary>
      private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

      private IContainer components;
      /// <summary>
      /// Preview host whose PreviewOpenGLPanel holds the datamap being generated, the colorset and
      /// the 3D view.
      /// </summary>
      private xUCPreviewOpenGL xucPreviewOpenGLMain;
      private ToolStrip toolStripNoisemap;
      private ToolStripButton toolStripButtonNoisemapRandom;
      private ToolStripSeparator toolStripNoisemapSeparator1;
      private ToolStripButton toolStripButtonNoisemapHold;
      private ToolStripButton toolStripButtonNoisemapSwap;
      private ToolStripSeparator toolStripNoisemapSeparator2;
      private ToolStripButton toolStripButtonNoisemapOpen;
      private ToolStripButton toolStripButtonNoisemapSave;
      private ToolStripSeparator toolStripNoisemapSeparator3;
      private ToolStripButton toolStripButtonNoisemapCopy;
      private ToolStripButton toolStripButtonNoisemapPaste;
      private ToolStripSeparator toolStripNoisemapSeparator4;
      private ToolStripButton toolStripButtonNoisemapReset;
      private ToolStripButton toolStripButtonNoisemapDefault;
      private ImageList imageListShape;
      private ProgressBarControl progressBarControlBuild;
      private SimpleButton simpleButtonPreview;
      private SimpleButton simpleButtonCancel;
      private SimpleButton simpleButtonOK;
      private GroupControl groupControlNoisemap;
      private ComboBoxEdit comboBoxEditGeneratorPresets;
      private LabelControl labelControlGeneratorPresets;
      private GroupControl groupControlStatistics;
      private LabelControl labelControlStatisticsHigh;
      private LabelControl labelControlStatisticsRangeValue;
      private LabelControl labelControlStatisticsLowValue;
      private LabelControl labelControlStatisticsHighValue;
      private LabelControl labelControlStatisticsLow;
      private LabelControl labelControlStatisticsRange;
      private GroupControl groupControlHeightfield;
      private TrackBarControl trackBarControlHeightfieldOutputOffset;
      private TrackBarControl trackBarControlHeightfieldOutputGain;
      private TrackBarControl trackBarControlHeightfieldDensity;
      private TrackBarControl trackBarControlHeightfieldShape;
      private TrackBarControl trackBarControlHeightfieldRoughness;
      private TrackBarControl trackBarControlHeightfieldDetail;
      private TrackBarControl trackBarControlHeightfieldNoisefieldLayout;
      private ImageComboBoxEdit imageComboBoxEditHeightfieldShape;
      private SpinEdit spinEditHeightfieldOutputOffset;
      private SpinEdit spinEditHeightfieldOutputGain;
      private LabelControl labelControlHeightfieldNoisefieldLayout;
      private SpinEdit spinEditHeightfieldDensity;
      private SpinEdit spinEditHeightfieldRoughness;
      private SpinEdit spinEditHeightfieldDetail;
      private SpinEdit spinEditHeightfieldNoisefieldLayout;
      private LabelControl labelControlHeightfieldOutputGain;
      private LabelControl labelControlHeightfieldShape;
      private LabelControl labelControlHeightfieldDensity;
      private LabelControl labelControlHeightfieldDetail;
      private LabelControl labelControlHeightfieldRoughness;
      private LabelControl labelControlHeightfieldOutputOffset;
      private GroupControl groupControlSize;
      private TrackBarControl trackBarControlSize;
      private LabelControl labelControlSizeBoulder;
      private SpinEdit spinEditSize;
      private LabelControl labelControlSizeHill;
      private LabelControl labelControlSizeContinent;
      private LabelControl labelControlSizeMountain;
      private GroupControl groupControlGenerator;
      private LabelControl labelControlGeneratorNoisefieldOffsetXY;
      private CheckEdit checkEditGeneratorReseed;
      private LabelControl labelControlGeneratorNoisefieldOffsetX;
      private SpinEdit spinEditGeneratorSeed;
      private LabelControl labelControlGeneratorNoisefieldOffsetY;
      private SpinEdit spinEditGeneratorNoisefieldOffsetY;
      private LabelControl labelControlGeneratorSeed;
      private SpinEdit spinEditGeneratorNoisefieldOffsetX;
      private SimpleButton simpleButtonGeneratorNoisefieldOffsetXYZero;
      private CheckEdit checkEditGeneratorNoisefieldOffsetXY10;
      private SimpleButton simpleButtonGeneratorRandomSeed;
      private ComboBoxEdit comboBoxEditGeneratorType;
      private LabelControl labelControlGeneratorType;
      private GroupControl groupControlWarp;
      private ComboBoxEdit comboBoxEditWarpInterpolateType;
      private SimpleButton simpleButtonWarpSeedRandom;
      private LabelControl labelControlWarpInterpolationType;
      private SpinEdit spinEditWarpSeed;
      private LabelControl labelControlWarpSeed;
      private CheckEdit checkEditWarpEnable;
      private SpinEdit spinEditWarpFrequency;
      private TrackBarControl trackBarControlWarpFrequency;
      private LabelControl labelControlWarpFrequency;
      private TrackBarControl trackBarControlWarpGain;
      private SpinEdit spinEditWarpGain;
      private LabelControl labelControlWarpGain;
   }
}
