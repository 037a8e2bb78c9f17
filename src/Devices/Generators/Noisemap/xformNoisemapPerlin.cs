/*
 * Runs a modal DevExpress dialog that edits a Perlin noisemap generator device while showing a
 * live OpenGL preview of its output. The caller passes in a PerlinDevice and a viewport control
 * through write-only properties. On Load the device is copied into a private Local instance, and
 * every trackbar, spin edit, combo, preset, toolbar, file and clipboard action changes only that
 * copy. Each change calls BuildNoisemap, which copies Local into a Render instance and runs it on
 * a BackgroundWorker into the preview's modified datamap; while a build is running, any number of
 * new requests are merged into one follow-up build. The shared m_nDoBlockEvents flag stops control
 * updates made from code from re-entering the change handlers. Only the OK button copies Local,
 * and the preview's colorset, back into the caller's device.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WindowTheme;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.Noise.Generator;
using Image = System.Drawing.Image;
using Random = System.Random;

namespace QUAMERA.HMES.Devices.Generators.Noisemap;

/// <summary>
/// The form reads the caller's device only through m_cDeviceGeneratorNoisemapSource, which must be
/// assigned before the form loads. Load closes the form when that device is null or its datamap is
/// empty, so no build or control update runs without a source to work from.
/// </summary>
internal class xformNoisemapPerlin : XtraForm
{
   #region Enums

   /// <summary>
   /// Values are cast directly from comboBoxEditGeneratorPresets.SelectedIndex, so their order must
   /// match PresetList entry by entry: index 0 is Default and index 9 is TwistedHills. A new preset
   /// needs an enum member, a resource string at the same position and a case in the preset
   /// handler.
   /// </summary>
   private enum EPreset
   {
      Default,
      Basic,
      AlienCraters,
      Circles,
      Fuzzy,
      Lakes,
      Lumpy,
      Mounds,
      Rivers,
      TwistedHills
   }

   #endregion
   #region Attributes & Properties

   /// <summary>
   /// The caller's device, supplied through dlgDeviceGeneratorNoisemapPerlin. It is read when the
   /// form loads or is reset, its datamap sizes the build time estimate, and it is written only in
   /// the OK handler, so leaving the dialog any other way leaves it as it was.
   /// </summary>
   private PerlinDevice  m_cDeviceGeneratorNoisemapSource    = null;
   /// <summary>
   /// Working copy that all controls, presets, random, hold, swap, file and clipboard actions
   /// change. It is what OK copies back to the source, and what each build copies into the Render
   /// instance at the moment that build starts.
   /// </summary>
   private PerlinDevice  m_cDeviceGeneratorNoisemapLocal     = new();
   /// <summary>
   /// Copy taken from Local at the start of each build and executed by the background worker, so
   /// the UI thread can keep changing Local while a build runs. RunWorkerCompleted reads its
   /// ExecuteTime and Noisemap.IsClipping, which therefore describe the build that just finished,
   /// not the current Local values.
   /// </summary>
   private PerlinDevice  m_cDeviceGeneratorNoisemapRender    = new();

   /// <summary>
   /// Set by the Preview button and cleared by the build completion that follows. On that
   /// completion, focus is moved back to the Preview button, which SetInterfaceForBuild had
   /// disabled for the length of the build.
   /// </summary>
   private bool          m_nDoBuildWithPreviewButton         = false;
   /// <summary>
   /// Re-entrancy guard shared by every change handler. While it is true, the handlers return at
   /// once, so a value written into a control from code does not write back to Local or start
   /// another build. Examples are syncing a spin edit to its trackbar, or loading all controls from
   /// Local.
   /// </summary>
   private bool          m_nDoBlockEvents                    = false;
   /// <summary>
   /// One generator serves both Randomize seed buttons. Next () yields a value from 0 up to
   /// Int32.MaxValue minus one, which always fits the 0 to Int32.MaxValue range set on both seed
   /// spin edits.
   /// </summary>
   private Random        m_randomSeed                        = new();

   /// <summary>
   /// Holds the value passed to dlgEditorViewportControl.
   /// </summary>
   private xUCViewportControl          m_cViewportControl    = null;

   /// <summary>
   /// Display names for the presets combo, loaded from resources once, because the field is static.
   /// The combo index of each name is cast to EPreset, so the order here must stay the same as the
   /// enum order.
   /// </summary>
   private static string[]             PresetList      = new string[]
                                                         { Properties.Resources.zNoisemap_Preset_Default
                                                         , Properties.Resources.zNoisemap_Preset_Basic
                                                         , Properties.Resources.zNoisemap_Preset_AlienCraters
                                                         , Properties.Resources.zNoisemap_Preset_Circles
                                                         , Properties.Resources.zNoisemap_Preset_Fuzzy
                                                         , Properties.Resources.zNoisemap_Preset_Lakes
                                                         , Properties.Resources.zNoisemap_Preset_Lumpy
                                                         , Properties.Resources.zNoisemap_Preset_Mounds
                                                         , Properties.Resources.zNoisemap_Preset_Rivers
                                                         , Properties.Resources.zNoisemap_Preset_TwistedHills
                                                         };

   /// <summary>
   /// True from the moment a build is started until RunWorkerCompleted has updated the preview,
   /// timings and statistics. BuildNoisemap checks it to choose between starting the worker and
   /// marking a build as pending.
   /// </summary>
   private bool                        m_nIsBackgroundWorkerBusy       = false;
   /// <summary>
   /// Records that at least one build was requested while the worker was busy. Any number of such
   /// requests collapse into this single flag, so after the current build ends exactly one more
   /// build runs, using whatever values Local holds by then.
   /// </summary>
   private bool                        m_nIsBackgroundWorkerRunPending = false;
   /// <summary>
   /// Runs each build off the UI thread. Its handlers are attached once in InitializeFormContent,
   /// and it is disposed in the FormClosed handler.
   /// </summary>
   private System.ComponentModel.BackgroundWorker m_backgroundWorker   = new();

   #endregion


   #region Constructors

   /// <summary>
   /// InitializeComponent must run first, because InitializeFormContent configures the controls it
   /// creates and overrides some of its settings, such as the toolbar images and the window title.
   /// </summary>
   public xformNoisemapPerlin ()
   : base ()
   {
      InitializeComponent ();
      InitializeFormContent ();
   }

   /// <summary>
   /// Applies the value ranges, input masks, list items, icons and tooltips that
   /// InitializeComponent does not set, and wires the background worker. Nothing here reads the
   /// caller's device, which is not assigned until after construction; the device is first read in
   /// the Load handler.
   /// </summary>
   private void InitializeFormContent ()
   {
      // The start-up cursor stays in place until the Shown handler restores the default cursor,
      // just before the first build is requested.
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

      // Raised for the whole setup, so that any ValueChanged or SelectedIndexChanged event raised
      // while ranges and items are applied returns early instead of touching Local or requesting a
      // build.
      m_nDoBlockEvents = true;

      // Replaces the title set by InitializeComponent with the resource title, and clears Local's
      // file path so no file name is carried into the dialog.
      ResetTitle ();

      // Set default shared form properties
      XtraFormx.SetFixedDialogHelpProperties (this);
      // Registers simpleButtonOK and simpleButtonCancel with the shared XtraFormx helper as the
      // form's accept and cancel buttons. The OK handler still sets DialogResult itself before
      // closing.
      XtraFormx.SetAcceptCancelButtons       (this, simpleButtonOK, simpleButtonCancel);
      XtraFormx.SetKeyPreview                (this);

      // Both buttons are passed to the SimpleButtonx helper. Edits are copied back to the caller
      // only in the OK Click handler, whatever DialogResult the Cancel button ends up with.
      SimpleButtonx.DialogResult             (simpleButtonOK, simpleButtonCancel);

      // Initialize controls not set in Designer
      toolStripNoisemap.Renderer = new ToolStripProfessionalRenderer (new ColorTableToolStripControl ());

      // These Properties.Resources images replace the images that InitializeComponent loaded from
      // the form's own resource file, because that method has already run by this point.
      toolStripButtonNoisemapRandom.Image                = Properties.Resources.imgDice;
      toolStripButtonNoisemapRandom.ToolTipText          = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorRandom;

      // Hold stores Local in a hold buffer, and Swap exchanges Local with it; both handlers later
      // replace the Swap button's image with the held generator's image.
      toolStripButtonNoisemapHold.Image                  = Properties.Resources.imgObjectHold;
      toolStripButtonNoisemapHold.ToolTipText            = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorHold;
      toolStripButtonNoisemapSwap.Image                  = Properties.Resources.imgObjectSwap;
      toolStripButtonNoisemapSwap.ToolTipText            = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSwap;

      // Open and Save act on Local's file path. SetUIToFile then shows the file name in the title,
      // and ResetTitle clears the path again.
      toolStripButtonNoisemapOpen.Image                  = Properties.Resources.imgMenuFileOpen;
      toolStripButtonNoisemapOpen.ToolTipText            = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile;
      toolStripButtonNoisemapSave.Image                  = Properties.Resources.imgMenuFileSave;
      toolStripButtonNoisemapSave.ToolTipText            = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile;

      // Copy and Paste move Local's settings through the clipboard. Paste is followed by a full
      // reload of the controls and a build.
      toolStripButtonNoisemapCopy.Image                  = Properties.Resources.imgMenuEditCopy;
      toolStripButtonNoisemapCopy.ToolTipText            = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorCopy;
      toolStripButtonNoisemapPaste.Image                 = Properties.Resources.imgMenuEditPaste;
      toolStripButtonNoisemapPaste.ToolTipText           = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorPaste;

      // Reset returns Local to the caller's device as it was when the dialog opened. Default loads
      // the generator's built-in defaults instead.
      toolStripButtonNoisemapReset.Image                 = Properties.Resources.imgReset;
      toolStripButtonNoisemapReset.ToolTipText           = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorReset;
      toolStripButtonNoisemapDefault.Image               = Properties.Resources.imgDefault;
      toolStripButtonNoisemapDefault.ToolTipText         = Properties.Resources.zFormGeneratorNoisemap_Tooltip_GeneratorDefault;

      // Text entry is disabled so a preset can only be chosen from the list. SelectedIndex is
      // therefore either a valid EPreset index or -1, which the code sets when the settings no
      // longer match a preset.
      ComboBoxEditx.DisableTextEditor                    (comboBoxEditGeneratorPresets);
      comboBoxEditGeneratorPresets.Properties.Items.AddRange (PresetList);

      // The offset spin edits accept -999999 to 999999. Their step size of 1 or 10 is set by
      // SetNoisefieldOffsetXYIncrement near the end of this method, once the x10 check box has its
      // stored state.
      SpinEditx.FiringModeDefault                        (spinEditGeneratorNoisefieldOffsetX);
      SpinEditx.MaskNumericDecimal                       (spinEditGeneratorNoisefieldOffsetX);
      SpinEditx.MinimumMaximum                           (spinEditGeneratorNoisefieldOffsetX, -999999, 999999);

      SpinEditx.FiringModeDefault                        (spinEditGeneratorNoisefieldOffsetY);
      SpinEditx.MaskNumericDecimal                       (spinEditGeneratorNoisefieldOffsetY);
      SpinEditx.MinimumMaximum                           (spinEditGeneratorNoisefieldOffsetY, -999999, 999999);

      SpinEditx.FiringModeDefault                        (spinEditGeneratorSeed);
      SpinEditx.MaskNumericDecimal                       (spinEditGeneratorSeed);
      // The seed range starts at 0 and ends at Int32.MaxValue, so any value from Random.Next can
      // be shown without clamping. The value is cast to int when it is read back.
      SpinEditx.MinimumMaximum                           (spinEditGeneratorSeed, 0, Int32.MaxValue);

      ComboBoxEditx.DisableTextEditor                    (comboBoxEditGeneratorType);
      // The generator type combo is filled from Perlin.TypeList, and its SelectedIndex is cast to
      // Perlin.EType elsewhere, so the list entries must be in the same order as that enum.
      comboBoxEditGeneratorType.Properties.Items.AddRange (Perlin.TypeList);

      // Each numeric setting is shown by a trackbar and a spin edit with identical ranges, here 5
      // to 10000 for the generator size. The paired ValueChanged handlers copy each control into
      // the other, so if the two ranges differed, one control could take a value the other cannot
      // hold.
      TrackBarControlx.MinimumMaximum                    (trackBarControlSize, 5, 10000);
      TrackBarControlx.LargeChange                       (trackBarControlSize);
      TrackBarControlx.TickFrequency                     (trackBarControlSize);

      SpinEditx.FiringModeDefault                        (spinEditSize);
      SpinEditx.MaskNumericDecimal                       (spinEditSize);
      SpinEditx.MinimumMaximum                           (spinEditSize, 5, 10000);

      // Noisefield layout runs from 0 to 1000 on both controls; the Rivers preset uses 920, near
      // the top of this range.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldNoisefieldLayout, 0, 1000);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldNoisefieldLayout);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldNoisefieldLayout);

      SpinEditx.FiringModeDefault                        (spinEditHeightfieldNoisefieldLayout);
      SpinEditx.MaskNumericDecimal                       (spinEditHeightfieldNoisefieldLayout);
      SpinEditx.MinimumMaximum                           (spinEditHeightfieldNoisefieldLayout, 0, 1000);

      // Detail runs from 1 to 16, and most presets use the maximum of 16.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldDetail, 1, 16);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldDetail);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldDetail);

      SpinEditx.FiringModeDefault                        (spinEditHeightfieldDetail);
      SpinEditx.MaskNumericDecimal                       (spinEditHeightfieldDetail);
      SpinEditx.MinimumMaximum                           (spinEditHeightfieldDetail, 1, 16);

      // Roughness runs from 1 to 100 on both controls.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldRoughness, 1, 100);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldRoughness);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldRoughness);

      SpinEditx.FiringModeDefault                        (spinEditHeightfieldRoughness);
      SpinEditx.MaskNumericDecimal                       (spinEditHeightfieldRoughness);
      SpinEditx.MinimumMaximum                           (spinEditHeightfieldRoughness, 1, 100);

      // Shape has a 1 to 19 trackbar but an image combo instead of a spin edit. The combo index is
      // the shape value minus one, so the combo needs one item for each trackbar step.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldShape, 1, 19);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldShape);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldShape);

      // Fills the shape combo using imageListShape, which InitializeComponent creates without
      // images.
      Common.SetShapeComboBoxEdit                        (imageComboBoxEditHeightfieldShape, imageListShape);

      // Density runs from 100 to 400. The Circles and TwistedHills presets use the maximum of 400.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldDensity, 100, 400);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldDensity);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldDensity);

      SpinEditx.FiringModeDefault                        (spinEditHeightfieldDensity);
      SpinEditx.MaskNumericDecimal                       (spinEditHeightfieldDensity);
      SpinEditx.MinimumMaximum                           (spinEditHeightfieldDensity, 100, 400);

      // Output gain runs from 1 to 300, so the Lumpy preset's 142 sits near the middle.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldOutputGain, 1, 300);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldOutputGain);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldOutputGain);

      SpinEditx.FiringModeDefault                        (spinEditHeightfieldOutputGain);
      SpinEditx.MaskNumericDecimal                       (spinEditHeightfieldOutputGain);
      SpinEditx.MinimumMaximum                           (spinEditHeightfieldOutputGain, 1, 300);

      // Output offset runs from 0 to 1000, and the presets use values between 442 and 520.
      TrackBarControlx.MinimumMaximum                    (trackBarControlHeightfieldOutputOffset, 0, 1000);
      TrackBarControlx.LargeChange                       (trackBarControlHeightfieldOutputOffset);
      TrackBarControlx.TickFrequency                     (trackBarControlHeightfieldOutputOffset);

      SpinEditx.FiringModeDefault                        (spinEditHeightfieldOutputOffset);
      SpinEditx.MaskNumericDecimal                       (spinEditHeightfieldOutputOffset);
      SpinEditx.MinimumMaximum                           (spinEditHeightfieldOutputOffset, 0, 1000);

      // The warp seed uses the same 0 to Int32.MaxValue range as the generator seed, so its
      // Randomize button can use the same Random instance.
      SpinEditx.FiringModeDefault                        (spinEditWarpSeed);
      SpinEditx.MaskNumericDecimal                       (spinEditWarpSeed);
      SpinEditx.MinimumMaximum                           (spinEditWarpSeed, 0, Int32.MaxValue);

      // The interpolation combo is filled from Warp.InterpolationTypeList, and its index is cast
      // to Warp.EInterpolationType, so both must keep the same order.
      ComboBoxEditx.DisableTextEditor                    (comboBoxEditWarpInterpolateType);
      comboBoxEditWarpInterpolateType.Properties.Items.AddRange (Warp.InterpolationTypeList);

      // Warp frequency runs from 1 to 2000 on both the trackbar and the spin edit.
      TrackBarControlx.MinimumMaximum                    (trackBarControlWarpFrequency, 1, 2000);
      TrackBarControlx.LargeChange                       (trackBarControlWarpFrequency);
      TrackBarControlx.TickFrequency                     (trackBarControlWarpFrequency);

      SpinEditx.FiringModeDefault                        (spinEditWarpFrequency);
      SpinEditx.MaskNumericDecimal                       (spinEditWarpFrequency);
      SpinEditx.MinimumMaximum                           (spinEditWarpFrequency, 1, 2000);

      // Warp gain runs from 1 to 100; the AlienCraters preset uses the maximum.
      TrackBarControlx.MinimumMaximum                    (trackBarControlWarpGain, 1, 100);
      TrackBarControlx.LargeChange                       (trackBarControlWarpGain);
      TrackBarControlx.TickFrequency                     (trackBarControlWarpGain);

      SpinEditx.FiringModeDefault                        (spinEditWarpGain);
      SpinEditx.MaskNumericDecimal                       (spinEditWarpGain);
      SpinEditx.MinimumMaximum                           (spinEditWarpGain, 1, 100);

      // The x10 check box starts from the stored preference. The increment is applied here by a
      // direct call, because the check box's CheckedChanged handler returns early while events are
      // blocked.
      checkEditGeneratorNoisefieldOffsetXY10.Checked = Preferences.NoisemapOffsetXYx10;
      SetNoisefieldOffsetXYIncrement ();

      // The busy flag is cleared before the first build, which the Shown handler requests.
      m_nIsBackgroundWorkerBusy = false;
      // The handlers are attached once here. DoWork runs on a pool thread, while ProgressChanged
      // and RunWorkerCompleted are raised on the UI thread that started the worker, so those two
      // may update controls directly.
      m_backgroundWorker.DoWork              += new System.ComponentModel.DoWorkEventHandler (backgroundWorker_DoWork);
      m_backgroundWorker.ProgressChanged     += new System.ComponentModel.ProgressChangedEventHandler (backgroundWorker_ProgressChanged);
      m_backgroundWorker.RunWorkerCompleted  += new System.ComponentModel.RunWorkerCompletedEventHandler (backgroundWorker_RunWorkerCompleted);
      // Progress reporting must be enabled for progress reported on this worker to reach
      // backgroundWorker_ProgressChanged. Cancellation is off, so a started build always runs to
      // its end, and newer requests wait as pending.
      m_backgroundWorker.WorkerReportsProgress = true;
      m_backgroundWorker.WorkerSupportsCancellation = false;

      // From here on, user changes to controls run their handlers and request builds.
      m_nDoBlockEvents = false;
   }

   #endregion
   #region Interfaces

   /// <summary>
   /// Write-only input for the device to edit. It must be set before the form is shown, since the
   /// Load handler closes the form when it is null.
   /// </summary>
   public PerlinDevice dlgDeviceGeneratorNoisemapPerlin
   {
      set  {  m_cDeviceGeneratorNoisemapSource = value;  }
   }

   /// <summary>
   /// Write-only input, stored in m_cViewportControl.
   /// </summary>
   public xUCViewportControl dlgEditorViewportControl
   {
      set  {  m_cViewportControl = value;  }
   }

   #endregion


   #region Event Handlers

   /// <summary>
   /// Checks the input, binds the preview to the source datamap and fills the controls from a fresh
   /// copy of the source. All of this runs with events blocked, so no build starts before the form
   /// is on screen.
   /// </summary>
   private void xformNoisemapPerlin_Load (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      if (m_cDeviceGeneratorNoisemapSource == null)
      {
         // Without a device there is nothing to edit, so the dialog closes before it appears and
         // the rest of Load is skipped.
         Close ();
         return;
      }

      // An empty source datamap also ends the dialog, because the preview is initialized from that
      // datamap and the build time estimate uses its size.
      if (Datamap.IsNullOrEmpty (m_cDeviceGeneratorNoisemapSource.Datamap!))
      {
         Close ();
         return;
      }

      // Setup the OpenGL preview

      xucPreviewOpenGLMain.Initialize (m_cDeviceGeneratorNoisemapSource.Datamap!);
      // Configures the preview's view modes, shows its altitude panel and hides its source button
      // before the panel itself is initialized.
      xucPreviewOpenGLMain.SetSupportedViewModes (true, true, true);
      xucPreviewOpenGLMain.DoShowAltitudePanel (true);
      xucPreviewOpenGLMain.DoShowToolStripSourceButton (false);
      // The thread caption reports the source device's SIMD and thread counts.
      xucPreviewOpenGLMain.SetThreadsCaption (m_cDeviceGeneratorNoisemapSource.SIMDCount, m_cDeviceGeneratorNoisemapSource.ThreadCount);

      // The panel shows only the modified datamap, in perspective. Builds write into its
      // DatamapModified, and RunWorkerCompleted reads that datamap's size and statistics.
      xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize (PreviewOpenGLPanel.EPanelMode.ModifiedOnly, PreviewOpenGLPanel.EViewMode.Perspective, m_cDeviceGeneratorNoisemapSource.Datamap);
      // Earth is the starting colorset. Presets and Default may switch it, and OK stores whatever
      // colorset the panel holds at that moment into the source.
      xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset (Colorset.EName.Earth, true);

      // Set the form controls to their initial values
      ResetForm ();
      // ResetForm copies the source into Local, and then SetControlsToProperties pushes Local into
      // every control. Without this order, the controls would show the values Local had when it
      // was constructed.
      SetControlsToProperties ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// The first build waits for Shown, when Load has already initialized the preview panel.
   /// BuildNoisemap does nothing while the panel reports itself as not valid.
   /// </summary>
   private void xformNoisemapPerlin_Shown (object sender, EventArgs e)
   {
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

      BuildNoisemap ();
   }

   /// <summary>
   /// The worker is disposed when the form closes. SetInterfaceForBuild turns off OK, Cancel and
   /// the form's close button while a build is running.
   /// </summary>
   private void xformNoisemapPerlin_FormClosed (object sender, FormClosedEventArgs e)
   {
      m_backgroundWorker.Dispose ();
   }
   /// <summary>
   /// F5 requests a build with the current Local values, and the key is marked handled.
   /// </summary>
   private void xformNoisemapPerlin_KeyDown (object sender, KeyEventArgs e)
   {
      if (e.KeyCode == Keys.F5)
      {
         BuildNoisemap ();
         e.Handled = true;
      }
   }


   /// <summary>
   /// Reads the controls into Local once more, so Local matches what is shown. It then copies Local
   /// into the caller's device, and the preview's colorset into that device's colorset, and closes
   /// with OK. Blocking events keeps any control event raised on the way from starting a build.
   /// </summary>
   private void simpleButtonOK_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      GetPropertiesFromControls ();

      // Copy our locally updated values back to the external instance
      m_cDeviceGeneratorNoisemapSource.Copy (m_cDeviceGeneratorNoisemapLocal);

      // The colorset is copied separately, because presets and Default change it on the preview
      // panel rather than on Local.
      m_cDeviceGeneratorNoisemapSource.Colorset.Copy (xucPreviewOpenGLMain.PreviewOpenGLPanel.Colorset);

      DialogResult = DialogResult.OK;
      Close ();
   }
   /// <summary>
   /// Marks the build as started from Preview, so that RunWorkerCompleted returns focus to this
   /// button.
   /// </summary>
   private void simpleButtonPreview_Click (object sender, EventArgs e)
   {
      m_nDoBuildWithPreviewButton = true;

      BuildNoisemap ();
   }


   /// <summary>
   /// RandomizeProperties changes Local only. The controls are then reloaded from it, a build is
   /// requested, and the preset selection and title are cleared because the settings no longer
   /// match a preset or a file. Blocking events keeps the reload from requesting one build per
   /// control.
   /// </summary>
   private void toolStripButtonNoisemapRandom_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      // Create a Random Planet
      m_cDeviceGeneratorNoisemapLocal.RandomizeProperties ();

      SetControlsToProperties ();
      BuildNoisemap ();
      SetUIToNoPresetOrFile ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Only copies Local into the hold buffer, so Local, the controls and the preview are unchanged
   /// and no build is needed.
   /// </summary>
   private void toolStripButtonNoisemapHold_Click (object sender, EventArgs e)
   {
      m_cDeviceGeneratorNoisemapLocal.CopyToHold ();

      // Update the button image to match the input generator on HOLD
      toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;
   }
   /// <summary>
   /// After SwapWithHold, Local holds what was on hold. The controls are reloaded from it and a
   /// build runs, while the Swap button now shows the image of the generator that was just moved
   /// into the hold buffer.
   /// </summary>
   private void toolStripButtonNoisemapSwap_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.SwapWithHold ();

      // Update the button image to match the input generator on HOLD
      toolStripButtonNoisemapSwap.Image = m_cDeviceGeneratorNoisemapLocal.HoldBufferImage;

      SetControlsToProperties ();
      BuildNoisemap ();
      SetUIToNoPresetOrFile ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// LoadFile returns false when nothing was loaded; in that case the controls, preview and title
   /// are left as they were.
   /// </summary>
   private void toolStripButtonNoisemapOpen_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      if (m_cDeviceGeneratorNoisemapLocal.LoadFile ())
      {
         SetControlsToProperties ();
         BuildNoisemap ();

         // The title shows the loaded file's name, and the preset selection is cleared.
         SetUIToFile ();
      }

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Only a successful save puts the file name in the title. ErrorManager.ShowErrorMsgbox is
   /// called after either result.
   /// </summary>
   private void toolStripButtonNoisemapSave_Click (object sender, EventArgs e)
   {
      if (m_cDeviceGeneratorNoisemapLocal.SaveFile ())
         SetUIToFile ();

      ErrorManager.ShowErrorMsgbox ();
   }

   /// <summary>
   /// Copies Local's settings without changing anything on the form.
   /// </summary>
   private void toolStripButtonNoisemapCopy_Click (object sender, EventArgs e)
   {
      m_cDeviceGeneratorNoisemapLocal.ToClipboard ();
   }
   /// <summary>
   /// After FromClipboard returns, the controls are reloaded from Local and a build is requested,
   /// whatever Local then holds.
   /// </summary>
   private void toolStripButtonNoisemapPaste_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.FromClipboard ();

      SetControlsToProperties ();
      BuildNoisemap ();
      SetUIToNoPresetOrFile ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Discards all edits by copying the caller's device into Local again and resetting the title.
   /// The preset combo's selection is not changed here.
   /// </summary>
   private void toolStripButtonNoisemapReset_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      ResetForm ();
      SetControlsToProperties ();
      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Loads the generator's defaults and the Earth colorset, and shows the Default preset as
   /// selected.
   /// </summary>
   private void toolStripButtonNoisemapDefault_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      ResetTitle ();

      // Setting index 0 while events are blocked does not run the preset handler; SelectDefault
      // below does the same work as that handler's Default case.
      comboBoxEditGeneratorPresets.SelectedIndex = 0;
      SelectDefault ();

      SetControlsToProperties ();
      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   #region Form Controls

   /// <summary>
   /// Casts the selected index to EPreset, loads that preset's full parameter set into Local
   /// through SetProperties and sets the preview colorset. It then reloads the controls, builds and
   /// resets the title. The flag stays raised through the reload, so the many control updates do
   /// not each request a build.
   /// </summary>
   private void comboBoxEditGeneratorPresets_SelectedIndexChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      // An index of -1 matches no case, so only the reload, build and title reset would run.
      EPreset       ePreset     = (EPreset) comboBoxEditGeneratorPresets.SelectedIndex;

      switch (ePreset) 
      {
      // Default uses the same SelectDefault path as the Default toolbar button.
      case EPreset.Default:
         SelectDefault ();
         break;

      case EPreset.Basic:
         // Arguments follow SetProperties order: X and Y offset, seed, reseed, type, size, layout,
         // detail, roughness, shape, density, output gain, output offset, warp on or off, warp
         // seed, interpolation, warp frequency and warp gain. Basic is a Normal generator of size
         // 1000 with detail 6 and warp off.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Normal,  // generator type
               1000,  // generator size
                  0,  // noisefield layout
                  6,  // generator detail
                 42,  // generator roughness
                  1,  // generator shape
                180,  // generator density
                 35,  // output gain
                499,  // output offset
              false,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
                  0,  // Warp frequency
                  0   // Warp gain
            );
         // True lets the preview set the colorset range automatically. Every preset passes true.
         SelectColorset (Colorset.EName.Earth, true);
         break;

      case EPreset.AlienCraters:
         // AlienCraters uses a Ridged generator with detail 16 and shape 10, which the shape combo
         // shows as index 9. Warp is on, with frequency 300 and gain 100.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Ridged,  // generator type
               1000,  // generator size
                  0,  // noisefield layout
                 16,  // generator detail
                 45,  // generator roughness
                 10,  // generator shape
                200,  // generator density
                 32,  // output gain
                520,  // output offset
               true,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
                300,  // Warp frequency
                100   // Warp gain
            );
         // Each preset switches the preview colorset; AlienCraters uses Woodland.
         SelectColorset (Colorset.EName.Woodland, true);
         break;

      case EPreset.Circles:
         // Circles starts from offset 460, -50 with a small size of 250, the highest density of
         // 400 and strong warping at frequency 1000. It uses the Desert colorset.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (   460,  // offsetX
                -50,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Ridged,  // generator type
                250,  // generator size
                  0,  // noisefield layout
                 16,  // generator detail
                 20,  // generator roughness
                  1,  // generator shape
                400,  // generator density
                 50,  // output gain
                475,  // output offset
               true,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
               1000,  // Warp frequency
                 50   // Warp gain
            );
         SelectColorset (Colorset.EName.Desert, true);
         break;

      case EPreset.Fuzzy:
         // Fuzzy is a Normal generator with layout 250 and shape 3, with warp off.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Normal,  // generator type
                800,  // generator size
                250,  // noisefield layout
                 16,  // generator detail
                 40,  // generator roughness
                  3,  // generator shape
                200,  // generator density
                 43,  // output gain
                496,  // output offset
              false,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
                  0,  // Warp frequency
                  0   // Warp gain
            );
         SelectColorset (Colorset.EName.Earth, true);
         break;

      case EPreset.Lakes:
         // Lakes moves the noisefield to 1000, 1000 and uses the smallest preset size, 180, with a
         // light warp gain of 10.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (  1000,  // offsetX
               1000,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Ridged,  // generator type
                180,  // generator size
                  0,  // noisefield layout
                 16,  // generator detail
                 50,  // generator roughness
                  1,  // generator shape
                190,  // generator density
                 40,  // output gain
                450,  // output offset
               true,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
               1000,  // Warp frequency
                 10   // Warp gain
            );
         SelectColorset (Colorset.EName.Earth, true);
         break;

      case EPreset.Lumpy:
         // Lumpy raises the output gain to 142, much higher than the 28 to 50 of the other
         // presets.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Normal,  // generator type
               1000,  // generator size
                  0,  // noisefield layout
                  8,  // generator detail
                 40,  // generator roughness
                  5,  // generator shape
                200,  // generator density
                142,  // output gain
                497,  // output offset
              false,  // Use warp? 
                  0,  // Warp seed
 Warp.EInterpolationType.Quintic,  // Warp interpolation type 
                  0,  // Warp frequency
                  0   // Warp gain
            );
         SelectColorset (Colorset.EName.Earth, true);
         break;

      case EPreset.Mounds:
         // Mounds uses size 952, layout 180 and detail 9, with warp off.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.Normal,  // generator type
                952,  // generator size
                180,  // noisefield layout
                  9,  // generator detail
                 40,  // generator roughness
                  1,  // generator shape
                190,  // generator density
                 38,  // output gain
                507,  // output offset
              false,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
                  0,  // Warp frequency
                  0   // Warp gain
            );
         SelectColorset (Colorset.EName.Earth, true);
         break;

      case EPreset.Rivers:
         // Rivers is the only preset with the River generator type. It combines that type with
         // layout 920 and a warp at frequency 200 and gain 50.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
               Perlin.EType.River,  // generator type
                300,  // generator size
                920,  // noisefield layout
                 16,  // generator detail
                 45,  // generator roughness
                  1,  // generator shape
                200,  // generator density
                 28,  // output gain
                442,  // output offset
               true,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
                200,  // Warp frequency
                 50   // Warp gain
            );
         SelectColorset (Colorset.EName.Earth, true);
         break;

      case EPreset.TwistedHills:
         // TwistedHills uses the Billow type with density 400 and shows it in the Altitude
         // colorset.
         m_cDeviceGeneratorNoisemapLocal.SetProperties
            (     0,  // offsetX
                  0,  // offsetY
                  0,  // generator seed
               true,  // IS generator reseed
              Perlin.EType.Billow,  // generator type
                300,  // generator size
                  0,  // noisefield layout
                 16,  // generator detail
                 20,  // generator roughness
                  1,  // generator shape
                400,  // generator density
                 40,  // output gain
                490,  // output offset
               true,  // Use warp? 
                  0,  // Warp seed
  Warp.EInterpolationType.Quintic,  // Warp interpolation type 
               1000,  // Warp frequency
                 50   // Warp gain
            );
         SelectColorset (Colorset.EName.Altitude, true);
         break;
      }
      // Runs for every index, so the controls always reflect Local after the switch, even for
      // cases that changed only the colorset.
      SetControlsToProperties ();
      BuildNoisemap ();
      // ResetTitle also clears Local's file path, so a preset chosen after opening a file is no
      // longer shown as that file.
      ResetTitle ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Offsets have no trackbar partner, so only Local is updated before the build. The decimal spin
   /// value is truncated to int by the cast.
   /// </summary>
   private void spinEditGeneratorNoisefieldOffsetX_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int) spinEditGeneratorNoisefieldOffsetX.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Same as the X offset handler, for the Y axis.
   /// </summary>
   private void spinEditGeneratorNoisefieldOffsetY_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int) spinEditGeneratorNoisefieldOffsetY.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Only changes the step size of the two offset spin edits. The offsets themselves stay the
   /// same, so no build is requested.
   /// </summary>
   private void checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      SetNoisefieldOffsetXYIncrement ();
   }
   /// <summary>
   /// Sets both spin edits and Local to 0 with events blocked, so the two ValueChanged handlers
   /// return early and one build is requested instead of two.
   /// </summary>
   private void simpleButtonGeneratorNoisefieldOffsetXYZero_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      spinEditGeneratorNoisefieldOffsetX.Value = 0;
      spinEditGeneratorNoisefieldOffsetY.Value = 0;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = 0;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = 0;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }


   /// <summary>
   /// Writes the typed seed into Local's generator and requests a build. A change made from code is
   /// ignored while the flag is set.
   /// </summary>
   private void spinEditGeneratorSeed_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int) spinEditGeneratorSeed.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Local is written first and the spin edit is copied from it. With the flag raised, the spin
   /// edit's handler returns early, so only one build runs.
   /// </summary>
   private void simpleButtonGeneratorRandomSeed_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = m_randomSeed.Next ();

      spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Re-seeding is a property of the generator, and its check box caption ties it to each Detail
   /// level.
   /// </summary>
   private void checkEditGeneratorReseed_CheckedChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;

      BuildNoisemap ();
   }


   /// <summary>
   /// SelectedIndex is cast straight to Perlin.EType, relying on the combo items from
   /// Perlin.TypeList being in enum order.
   /// </summary>
   private void comboBoxEditGeneratorType_SelectedIndexChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type = (Perlin.EType) comboBoxEditGeneratorType.SelectedIndex;

      BuildNoisemap ();
   }


   /// <summary>
   /// Dragging to 500 stores 500 in Local, then sets spinEditSize to 500. That raises
   /// spinEditSize_ValueChanged, which sees the flag and returns, so the two controls stay in step
   /// and one build is requested.
   /// </summary>
   private void trackBarControlSize_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = trackBarControlSize.Value;
      spinEditSize.Value = trackBarControlSize.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the trackbar handler. The decimal value is cast to int for both Local and the
   /// trackbar.
   /// </summary>
   private void spinEditSize_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int) spinEditSize.Value;
      trackBarControlSize.Value = (int) spinEditSize.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }


   /// <summary>
   /// Layout belongs to the noisemap itself, not to its noise generator, unlike detail, roughness,
   /// shape and density.
   /// </summary>
   private void trackBarControlHeightfieldNoisefieldLayout_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = trackBarControlHeightfieldNoisefieldLayout.Value;
      spinEditHeightfieldNoisefieldLayout.Value = trackBarControlHeightfieldNoisefieldLayout.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Typing a layout updates Local and the trackbar; the trackbar's own handler returns early
   /// because the flag is set.
   /// </summary>
   private void spinEditHeightfieldNoisefieldLayout_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int) spinEditHeightfieldNoisefieldLayout.Value;
      trackBarControlHeightfieldNoisefieldLayout.Value = (int) spinEditHeightfieldNoisefieldLayout.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Detail is copied from the trackbar to the spin edit, both limited to 1 to 16.
   /// </summary>
   private void trackBarControlHeightfieldDetail_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = trackBarControlHeightfieldDetail.Value;
      spinEditHeightfieldDetail.Value = trackBarControlHeightfieldDetail.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the detail trackbar handler in the other direction.
   /// </summary>
   private void spinEditHeightfieldDetail_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int) spinEditHeightfieldDetail.Value;
      trackBarControlHeightfieldDetail.Value = (int) spinEditHeightfieldDetail.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Roughness follows the same pair pattern, with a range of 1 to 100.
   /// </summary>
   private void trackBarControlHeightfieldRoughness_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = trackBarControlHeightfieldRoughness.Value;
      spinEditHeightfieldRoughness.Value = trackBarControlHeightfieldRoughness.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the roughness trackbar handler in the other direction.
   /// </summary>
   private void spinEditHeightfieldRoughness_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int) spinEditHeightfieldRoughness.Value;
      trackBarControlHeightfieldRoughness.Value = (int) spinEditHeightfieldRoughness.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Trackbar value v maps to combo index v minus 1: shape 1 selects the first combo item and
   /// shape 19 the nineteenth.
   /// </summary>
   private void trackBarControlHeightfieldShape_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;
      imageComboBoxEditHeightfieldShape.SelectedIndex = trackBarControlHeightfieldShape.Value - 1;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Inverse mapping: combo index 9 gives shape 10 for both Local and the trackbar.
   /// </summary>
   private void imageComboBoxEditShape_SelectedIndexChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;
      trackBarControlHeightfieldShape.Value = imageComboBoxEditHeightfieldShape.SelectedIndex + 1;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Density is kept between 100 and 400 by both controls.
   /// </summary>
   private void trackBarControlHeightfieldDensity_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = trackBarControlHeightfieldDensity.Value;
      spinEditHeightfieldDensity.Value = trackBarControlHeightfieldDensity.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the density trackbar handler in the other direction.
   /// </summary>
   private void spinEditHeightfieldDensity_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int) spinEditHeightfieldDensity.Value;
      trackBarControlHeightfieldDensity.Value = (int) spinEditHeightfieldDensity.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }


   /// <summary>
   /// Output gain is a noisemap property applied after generation, together with output offset.
   /// </summary>
   private void trackBarControlHeightfieldOutputGain_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = trackBarControlHeightfieldOutputGain.Value;
      spinEditHeightfieldOutputGain.Value = trackBarControlHeightfieldOutputGain.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the output gain trackbar handler in the other direction.
   /// </summary>
   private void spinEditHeightfieldOutputGain_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int) spinEditHeightfieldOutputGain.Value;
      trackBarControlHeightfieldOutputGain.Value = (int) spinEditHeightfieldOutputGain.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Output offset follows the same pair pattern, with a range of 0 to 1000.
   /// </summary>
   private void trackBarControlHeightfieldOutputOffset_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = trackBarControlHeightfieldOutputOffset.Value;
      spinEditHeightfieldOutputOffset.Value = trackBarControlHeightfieldOutputOffset.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the output offset trackbar handler in the other direction.
   /// </summary>
   private void spinEditHeightfieldOutputOffset_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int) spinEditHeightfieldOutputOffset.Value;
      trackBarControlHeightfieldOutputOffset.Value = (int) spinEditHeightfieldOutputOffset.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Switching warp on or off keeps the stored warp seed, interpolation, frequency and gain, so
   /// turning it back on restores the previous warp.
   /// </summary>
   private void checkEditWarpEnable_CheckedChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// The warp seed is separate from the generator seed and is set on the noisemap rather than on
   /// its noise generator.
   /// </summary>
   private void spinEditWarpSeed_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int) spinEditWarpSeed.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Same order as the generator seed button: Local first, then the spin edit, with events blocked
   /// so only one build runs.
   /// </summary>
   private void simpleButtonWarpSeedRandom_Click (object sender, EventArgs e)
   {
      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = m_randomSeed.Next ();

      spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// The index is cast to Warp.EInterpolationType, matching the order of
   /// Warp.InterpolationTypeList used to fill the combo.
   /// </summary>
   private void comboBoxEditWarpInterpolateType_SelectedIndexChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Warp.EInterpolationType) comboBoxEditWarpInterpolateType.SelectedIndex;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Warp frequency is kept between 1 and 2000 by both controls.
   /// </summary>
   private void trackBarControlWarpFrequency_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = trackBarControlWarpFrequency.Value;
      spinEditWarpFrequency.Value = trackBarControlWarpFrequency.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the warp frequency trackbar handler in the other direction.
   /// </summary>
   private void spinEditWarpFrequency_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int) spinEditWarpFrequency.Value;
      trackBarControlWarpFrequency.Value = (int) spinEditWarpFrequency.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   /// <summary>
   /// Warp gain is kept between 1 and 100 by both controls.
   /// </summary>
   private void trackBarControlWarpGain_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = trackBarControlWarpGain.Value;
      spinEditWarpGain.Value = trackBarControlWarpGain.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }
   /// <summary>
   /// Mirrors the warp gain trackbar handler in the other direction.
   /// </summary>
   private void spinEditWarpGain_ValueChanged (object sender, EventArgs e)
   {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int) spinEditWarpGain.Value;
      trackBarControlWarpGain.Value = (int) spinEditWarpGain.Value;

      BuildNoisemap ();

      m_nDoBlockEvents = false;
   }

   #endregion


   #region Context Sensitive Help

   /// <summary>
   /// Each HelpRequested handler shows a resource text for its own control in a popup at the cursor
   /// position. None of them changes Local or requests a build.
   /// </summary>
   private void simpleButtonOK_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position); }
   private void simpleButtonCancel_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position); }
   private void simpleButtonPreview_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, System.Windows.Forms.Cursor.Position); }

   private void comboBoxEditGeneratorPresets_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (comboBoxEditGeneratorPresets, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Preset, System.Windows.Forms.Cursor.Position); }

   /// <summary>
   /// The offset, x10 and Zero controls each have their own help text.
   /// </summary>
   private void spinEditGeneratorNoisefieldOffsetX_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditGeneratorNoisefieldOffsetX, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetX, System.Windows.Forms.Cursor.Position); }
   private void spinEditGeneratorNoisefieldOffsetY_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditGeneratorNoisefieldOffsetY, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetY, System.Windows.Forms.Cursor.Position); }
   private void checkEditGeneratorNoisefieldOffsetXY10_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (checkEditGeneratorNoisefieldOffsetXY10, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYx10, System.Windows.Forms.Cursor.Position); }
   private void simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (simpleButtonGeneratorNoisefieldOffsetXYZero, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OffsetXYZero, System.Windows.Forms.Cursor.Position); }

   private void spinEditGeneratorSeed_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditGeneratorSeed, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Seed, System.Windows.Forms.Cursor.Position); }
   private void simpleButtonGeneratorRandomSeed_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (simpleButtonGeneratorRandomSeed, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_SeedRandom, System.Windows.Forms.Cursor.Position); }
   private void checkEditGeneratorReseed_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (checkEditGeneratorReseed, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Reseed, System.Windows.Forms.Cursor.Position); }

   private void comboBoxEditGeneratorType_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (comboBoxEditGeneratorType, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Type, System.Windows.Forms.Cursor.Position); }

   /// <summary>
   /// The trackbar and spin edit of a pair share one help text; here both size controls use the
   /// Size text.
   /// </summary>
   private void trackBarControlSize_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlSize, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Size, System.Windows.Forms.Cursor.Position); }
   private void spinEditSize_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditSize, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Size, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlHeightfieldNoisefieldLayout_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldNoisefieldLayout, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Layout, System.Windows.Forms.Cursor.Position); }
   private void spinEditHeightfieldNoisefieldLayout_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditHeightfieldNoisefieldLayout, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Layout, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlHeightfieldDetail_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldDetail, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Detail, System.Windows.Forms.Cursor.Position); }
   private void spinEditHeightfieldDetail_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditHeightfieldDetail, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Detail, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlHeightfieldRoughness_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldRoughness, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, System.Windows.Forms.Cursor.Position); }
   private void spinEditHeightfieldRoughness_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditHeightfieldRoughness, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Roughness, System.Windows.Forms.Cursor.Position); }

   /// <summary>
   /// The shape trackbar and the image combo share the Shape help text.
   /// </summary>
   private void trackBarControlHeightfieldShape_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldShape, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Shape, System.Windows.Forms.Cursor.Position); }
   private void imageComboBoxEditShape_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (imageComboBoxEditHeightfieldShape, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Shape, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlHeightfieldDensity_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldDensity, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Density, System.Windows.Forms.Cursor.Position); }
   private void spinEditHeightfieldDensity_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditHeightfieldDensity, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_Density, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlHeightfieldOutputGain_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldOutputGain, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, System.Windows.Forms.Cursor.Position); }
   private void spinEditHeightfieldOutputGain_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditHeightfieldOutputGain, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputGain, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlHeightfieldOutputOffset_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlHeightfieldOutputOffset, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, System.Windows.Forms.Cursor.Position); }
   private void spinEditHeightfieldOutputOffset_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditHeightfieldOutputOffset, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_OutputOffset, System.Windows.Forms.Cursor.Position); }

   /// <summary>
   /// The warp controls follow the same pattern, one text per setting.
   /// </summary>
   private void checkEditWarpEnable_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (checkEditWarpEnable, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpEnable, System.Windows.Forms.Cursor.Position); }

   private void spinEditWarpSeed_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditWarpSeed, Properties.Resources.zFormNoisemap_ContextHelp_WarpSeed, System.Windows.Forms.Cursor.Position); }
   private void simpleButtonWarpSeedRandom_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (simpleButtonWarpSeedRandom, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpSeedRandom, System.Windows.Forms.Cursor.Position); }

   private void comboBoxEditWarpInterpolateType_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (comboBoxEditWarpInterpolateType, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpInterpolateType, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlWarpFrequency_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlWarpFrequency, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, System.Windows.Forms.Cursor.Position); }
   private void spinEditWarpFrequency_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditWarpFrequency, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpFrequency, System.Windows.Forms.Cursor.Position); }

   private void trackBarControlWarpGain_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (trackBarControlWarpGain, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, System.Windows.Forms.Cursor.Position); }
   private void spinEditWarpGain_HelpRequested (object sender, HelpEventArgs hlpevent)
   { System.Windows.Forms.Help.ShowPopup (spinEditWarpGain, Properties.Resources.zFormGeneratorNoisemap_ContextHelp_WarpGain, System.Windows.Forms.Cursor.Position); }

   #endregion
   #endregion


   #region Internal Methods

   /// <summary>
   /// Clearing NoisemapFilespec along with the title keeps the two in step. The title shows a file
   /// name only after SetUIToFile has set it.
   /// </summary>
   private void ResetTitle ()
   {
      Text = Properties.Resources.zFormGeneratorNoisemapPerlin_Title;
      m_cDeviceGeneratorNoisemapLocal.NoisemapFilespec = null;
   }
   /// <summary>
   /// Discards whatever Local held by copying the caller's device over it. Callers reload the
   /// controls afterwards.
   /// </summary>
   private void ResetForm ()
   {
      ResetTitle ();

      // Copy from our properties to our temporary copy (_Local)
      m_cDeviceGeneratorNoisemapLocal.Copy (m_cDeviceGeneratorNoisemapSource);
   }

   /// <summary>
   /// Shared by the Default preset and the Default toolbar button. Both reload the controls and
   /// build after calling it.
   /// </summary>
   private void SelectDefault ()
   {
      // Load the default generator settings
      m_cDeviceGeneratorNoisemapLocal.Default ();
      SelectColorset (Colorset.EName.Earth, true);
   }

   /// <summary>
   /// False disables the dialog buttons and the form's close button while a build runs; true
   /// restores them. The progress bar is set back to 0 in both cases.
   /// </summary>
   private void SetInterfaceForBuild (bool nEnabled)
   {
      simpleButtonOK.Enabled = nEnabled;
      simpleButtonCancel.Enabled = nEnabled;
      simpleButtonPreview.Enabled = nEnabled;
      FormCloseButton.Enable (this, nEnabled);

      progressBarControlBuild.Position = 0;
   }

   /// <summary>
   /// Starts a build of the current Local values on the worker, or, if one is already running,
   /// marks that another build is wanted. Every change handler, the Shown handler, F5 and Preview
   /// come through here.
   /// </summary>
   private void BuildNoisemap ()
   {
      // Requests made before the preview panel is valid are dropped, not queued.
      if (!xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid) return;

      if (!m_nIsBackgroundWorkerBusy)
      {
         SetInterfaceForBuild (false);

         // The build-time caption shows the building text until RunWorkerCompleted replaces it
         // with the measured time.
         xucPreviewOpenGLMain.SetTimeToBuild (Properties.Resources.z_building);
         xucPreviewOpenGLMain.SetEstimatedTimeToBuild ();

         // Local is copied into Render before the worker starts, so edits made during the build
         // change only Local and reach the preview through the pending rebuild.
         m_cDeviceGeneratorNoisemapRender.Copy (m_cDeviceGeneratorNoisemapLocal);

         // The busy flag is set before RunWorkerAsync, which throws while the worker is still
         // running. Every later request therefore goes through the pending flag instead.
         m_nIsBackgroundWorkerBusy = true;

         m_backgroundWorker.RunWorkerAsync ();
      }
      else
      {
         // Set the flag indicating that another execution has been requested since the worker is busy
         m_nIsBackgroundWorkerRunPending = true;
      }
   }

   /// <summary>
   /// Applies the named colorset to the preview panel; true lets the panel set the range
   /// automatically.
   /// </summary>
   private void SelectColorset (Colorset.EName eName, bool nIsAutoRange)
   {
      xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset (eName, nIsAutoRange);
   }

   #region Conversions

   /// <summary>
   /// Pushes every Local value into its controls, the trackbar before the spin edit in each pair.
   /// Callers raise m_nDoBlockEvents first, so none of these assignments runs a change handler or
   /// requests a build.
   /// </summary>
   private void SetControlsToProperties ()
   {
      spinEditGeneratorNoisefieldOffsetX.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX;
      spinEditGeneratorNoisefieldOffsetY.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY;

      spinEditGeneratorSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed;
      checkEditGeneratorReseed.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed;

      // Enum values are used as list indices, the reverse of the cast in the type handler.
      comboBoxEditGeneratorType.SelectedIndex = (int) m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type;

      trackBarControlSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;
      spinEditSize.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size;

      trackBarControlHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;
      spinEditHeightfieldNoisefieldLayout.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout;

      trackBarControlHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;
      spinEditHeightfieldDetail.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail;

      trackBarControlHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;
      spinEditHeightfieldRoughness.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness;

      trackBarControlHeightfieldShape.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape;
      // Shape value 1 selects combo index 0, matching the two shape handlers.
      imageComboBoxEditHeightfieldShape.SelectedIndex = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape - 1;

      trackBarControlHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;
      spinEditHeightfieldDensity.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density;

      trackBarControlHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;
      spinEditHeightfieldOutputGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain;

      trackBarControlHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;
      spinEditHeightfieldOutputOffset.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset;

      checkEditWarpEnable.Checked = m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable;

      spinEditWarpSeed.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed;

      comboBoxEditWarpInterpolateType.SelectedIndex = (int) m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType;

      trackBarControlWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;
      spinEditWarpFrequency.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency;

      trackBarControlWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
      spinEditWarpGain.Value = m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain;
   }
   /// <summary>
   /// The reverse of SetControlsToProperties, reading the spin edit of each pair and the trackbar
   /// for shape. It is called from OK, so Local matches the visible values before it is copied to
   /// the caller.
   /// </summary>
   private void GetPropertiesFromControls ()
   {
      m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetX = (int) spinEditGeneratorNoisefieldOffsetX.Value;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.OffsetY = (int) spinEditGeneratorNoisefieldOffsetY.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Seed = (int) spinEditGeneratorSeed.Value;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.DoReseed = checkEditGeneratorReseed.Checked;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Type = (Perlin.EType) comboBoxEditGeneratorType.SelectedIndex;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Size = (int) spinEditSize.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.Layout = (int) spinEditHeightfieldNoisefieldLayout.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Detail = (int) spinEditHeightfieldDetail.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Roughness = (int) spinEditHeightfieldRoughness.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Shape = trackBarControlHeightfieldShape.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.NoiseGenerator.Density = (int) spinEditHeightfieldDensity.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputGain = (int) spinEditHeightfieldOutputGain.Value;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.OutputOffset = (int) spinEditHeightfieldOutputOffset.Value;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.IsWarpEnable = checkEditWarpEnable.Checked;

      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpSeed = (int) spinEditWarpSeed.Value;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpInterpolationType = (Warp.EInterpolationType) comboBoxEditWarpInterpolateType.SelectedIndex;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpFrequency = (int) spinEditWarpFrequency.Value;
      m_cDeviceGeneratorNoisemapLocal.Noisemap.WarpGain = (int) spinEditWarpGain.Value;
   }

   /// <summary>
   /// Checked gives a step of 10 on both offset spin edits, so one click on an arrow moves an
   /// offset from 0 to 10 instead of 1.
   /// </summary>
   private void SetNoisefieldOffsetXYIncrement ()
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
   /// Index -1 clears the preset selection. The callers run this with events blocked, so the preset
   /// handler does not run.
   /// </summary>
   private void SetUIToNoPresetOrFile ()
   {
      ResetTitle ();
      comboBoxEditGeneratorPresets.SelectedIndex = -1;
   }
   /// <summary>
   /// The title becomes the resource title and Local's file name, joined by Stringx.JoinWithDash,
   /// and the preset selection is cleared as in SetUIToNoPresetOrFile.
   /// </summary>
   private void SetUIToFile ()
   {
      Text = Stringx.JoinWithDash (Properties.Resources.zFormGeneratorNoisemapPerlin_Title, m_cDeviceGeneratorNoisemapLocal.NoisemapFileName);
      comboBoxEditGeneratorPresets.SelectedIndex = -1;
   }

   #endregion
   #endregion


   #region Background Worker Task Execution
   /// <summary>
   /// Runs on a pool thread and uses only Render, never Local, so edits on the UI thread during the
   /// build do not affect it.
   /// </summary>
   private void backgroundWorker_DoWork (object? sender, System.ComponentModel.DoWorkEventArgs e)
   {
      // Execute
      m_cDeviceGeneratorNoisemapRender.Execute (xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);

      // The panel's preview data is rendered here on the worker thread. Refresh3D runs later on
      // the UI thread in RunWorkerCompleted.
      xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData ();

      // Setting the result to true marks a normal finish, which RunWorkerCompleted checks before
      // refreshing the 3D view.
      e.Result = true;
   }
   /// <summary>
   /// Raised on the UI thread; the percentage goes straight to the build progress bar.
   /// </summary>
   private void backgroundWorker_ProgressChanged (object? sender, System.ComponentModel.ProgressChangedEventArgs e)
   {
      progressBarControlBuild.Position = e.ProgressPercentage;
   }
   /// <summary>
   /// Runs on the UI thread after every build. It refreshes the view, re-enables the form, shows
   /// timings and statistics, and then starts one pending build if any were requested.
   /// </summary>
   private void backgroundWorker_RunWorkerCompleted (object? sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
   {
      // Error is checked first, because reading Result after the worker threw raises an exception.
      // The && stops before the Result cast in that case.
      if (e.Error == null && (bool) e.Result) xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D ();

      // Re-enables the buttons and resets the progress bar whether or not the build succeeded.
      SetInterfaceForBuild (true);

      int time = m_cDeviceGeneratorNoisemapRender.ExecuteTime;
      // The estimate is derived from the source datamap's size, the preview datamap's size and the
      // measured preview time. It is shown alongside the preview time.
      int timeEstimated = DateTimex.EstimatedMilliseconds (m_cDeviceGeneratorNoisemapSource.Datamap!.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified!.Size, time);

      xucPreviewOpenGLMain.SetTimeToBuild (time);
      xucPreviewOpenGLMain.SetEstimatedTimeToBuild (timeEstimated);

      // The clipping state comes from Render, the device that produced the data now in the
      // preview.
      xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cDeviceGeneratorNoisemapRender.Noisemap.IsClipping;
      xucPreviewOpenGLMain.ShowModifiedAltitudeRange ();

      // High, low and range are read from the preview's modified datamap after the build has
      // written into it.
      labelControlStatisticsHighValue.Text  = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.High.ToString ();
      labelControlStatisticsLowValue.Text   = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Low.ToString ();
      labelControlStatisticsRangeValue.Text = xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Range.ToString ();

      // Only a build started from the Preview button moves focus back to it, once
      // SetInterfaceForBuild has enabled it again.
      if (m_nDoBuildWithPreviewButton)
      {
         m_nDoBuildWithPreviewButton = false;
         simpleButtonPreview.Focus ();
      }

      // Cleared before the pending check, so the BuildNoisemap call below starts the worker
      // instead of queuing again.
      m_nIsBackgroundWorkerBusy = false;

      // Should we re-execute, since more builds were requested while we were busy?
      if (m_nIsBackgroundWorkerRunPending)
      {
         // Yes, reset the run pending flag and run again
         m_nIsBackgroundWorkerRunPending = false;
         // Takes a fresh copy of Local, so several changes made during the last build are shown
         // together by this single rebuild.
         BuildNoisemap ();
      }
   }
   #endregion


   #region Windows Form Designer generated code

   /// <summary>
   /// Owns imageListShape, so disposing the form through Dispose also disposes the image list.
   /// </summary>
   private System.ComponentModel.IContainer                  components = null;
   /// <summary>
   /// The OpenGL preview user control that holds the preview panel, its altitude panel and the
   /// build-time captions.
   /// </summary>
   private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL         xucPreviewOpenGLMain;
   private ToolStrip                                          toolStripNoisemap;
   private ToolStripButton                                    toolStripButtonNoisemapRandom;
   private ToolStripSeparator                                 toolStripNoisemapSeparator1;
   private ToolStripButton                                    toolStripButtonNoisemapHold;
   private ToolStripButton                                    toolStripButtonNoisemapSwap;
   private ToolStripSeparator                                 toolStripNoisemapSeparator2;
   private ToolStripButton                                    toolStripButtonNoisemapOpen;
   private ToolStripButton                                    toolStripButtonNoisemapSave;
   private ToolStripSeparator                                 toolStripNoisemapSeparator3;
   private ToolStripButton                                    toolStripButtonNoisemapCopy;
   private ToolStripButton                                    toolStripButtonNoisemapPaste;
   private ToolStripSeparator                                 toolStripNoisemapSeparator4;
   private ToolStripButton                                    toolStripButtonNoisemapReset;
   private ToolStripButton                                    toolStripButtonNoisemapDefault;
   /// <summary>
   /// Holds the shape images for imageComboBoxEditHeightfieldShape; it is given to
   /// Common.SetShapeComboBoxEdit in InitializeFormContent.
   /// </summary>
   private ImageList                                          imageListShape;
   /// <summary>
   /// Shows build progress; SetInterfaceForBuild resets it to 0 at the start and end of each build.
   /// </summary>
   private ProgressBarControl                                 progressBarControlBuild;
   private SimpleButton                                       simpleButtonPreview;
   private SimpleButton                                       simpleButtonCancel;
   private SimpleButton                                       simpleButtonOK;
   private GroupControl                                       groupControlNoisemap;
   private ComboBoxEdit                                       comboBoxEditGeneratorPresets;
   private LabelControl                                       labelControlGeneratorPresets;
   private GroupControl                                       groupControlStatistics;
   private LabelControl                                       labelControlStatisticsHigh;
   private LabelControl                                       labelControlStatisticsRangeValue;
   private LabelControl                                       labelControlStatisticsLowValue;
   private LabelControl                                       labelControlStatisticsHighValue;
   private LabelControl                                       labelControlStatisticsLow;
   private LabelControl                                       labelControlStatisticsRange;
   private GroupControl                                       groupControlHeightfield;
   private TrackBarControl                                    trackBarControlHeightfieldOutputOffset;
   private TrackBarControl                                    trackBarControlHeightfieldOutputGain;
   private TrackBarControl                                    trackBarControlHeightfieldDensity;
   private TrackBarControl                                    trackBarControlHeightfieldShape;
   private TrackBarControl                                    trackBarControlHeightfieldRoughness;
   private TrackBarControl                                    trackBarControlHeightfieldDetail;
   private TrackBarControl                                    trackBarControlHeightfieldNoisefieldLayout;
   private ImageComboBoxEdit                                  imageComboBoxEditHeightfieldShape;
   private SpinEdit                                           spinEditHeightfieldOutputOffset;
   private SpinEdit                                           spinEditHeightfieldOutputGain;
   private LabelControl                                       labelControlHeightfieldNoisefieldLayout;
   private SpinEdit                                           spinEditHeightfieldDensity;
   private SpinEdit                                           spinEditHeightfieldRoughness;
   private SpinEdit                                           spinEditHeightfieldDetail;
   private SpinEdit                                           spinEditHeightfieldNoisefieldLayout;
   private LabelControl                                       labelControlHeightfieldOutputGain;
   private LabelControl                                       labelControlHeightfieldShape;
   private LabelControl                                       labelControlHeightfieldDensity;
   private LabelControl                                       labelControlHeightfieldDetail;
   private LabelControl                                       labelControlHeightfieldRoughness;
   private LabelControl                                       labelControlHeightfieldOutputOffset;
   private GroupControl                                       groupControlSize;
   private TrackBarControl                                    trackBarControlSize;
   private LabelControl                                       labelControlSizeBoulder;
   private SpinEdit                                           spinEditSize;
   private LabelControl                                       labelControlSizeHill;
   private LabelControl                                       labelControlSizeContinent;
   private LabelControl                                       labelControlSizeMountain;
   private GroupControl                                       groupControlGenerator;
   private LabelControl                                       labelControlGeneratorNoisefieldOffsetXY;
   private CheckEdit                                          checkEditGeneratorReseed;
   private LabelControl                                       labelControlGeneratorNoisefieldOffsetX;
   private SpinEdit                                           spinEditGeneratorSeed;
   private LabelControl                                       labelControlGeneratorNoisefieldOffsetY;
   private SpinEdit                                           spinEditGeneratorNoisefieldOffsetY;
   private LabelControl                                       labelControlGeneratorSeed;
   private SpinEdit                                           spinEditGeneratorNoisefieldOffsetX;
   private SimpleButton                                       simpleButtonGeneratorNoisefieldOffsetXYZero;
   private CheckEdit                                          checkEditGeneratorNoisefieldOffsetXY10;
   private SimpleButton                                       simpleButtonGeneratorRandomSeed;
   private ComboBoxEdit                                       comboBoxEditGeneratorType;
   private LabelControl                                       labelControlGeneratorType;
   private GroupControl                                       groupControlWarp;
   private SpinEdit                                           spinEditWarpFrequency;
   private TrackBarControl                                    trackBarControlWarpFrequency;
   private LabelControl                                       labelControlWarpFrequency;
   private TrackBarControl                                    trackBarControlWarpGain;
   private SpinEdit                                           spinEditWarpGain;
   private LabelControl                                       labelControlWarpGain;
   private CheckEdit                                          checkEditWarpEnable;
   private LabelControl                                       labelControlWarpInterpolationType;
   private SpinEdit                                           spinEditWarpSeed;
   private LabelControl                                       labelControlWarpSeed;
   private SimpleButton                                       simpleButtonWarpSeedRandom;
   private ComboBoxEdit                                       comboBoxEditWarpInterpolateType;

   /// <summary>
   /// Turns off the DevExpress form's advanced title-bar painting for this dialog.
   /// </summary>
   protected override bool SupportAdvancedTitlePainting
   {
      get  {  return false;  }
   }

   /// <summary>
   /// Disposes the components container, including the shape image list, before the base form
   /// disposes its controls.
   /// </summary>
   protected override void Dispose (bool disposing)
   {
      if (disposing && (components != null))
      {
         components.Dispose ();
      }
      base.Dispose (disposing);
   }

   /// <summary>
   /// Creates and lays out every control and attaches the event handlers. Value ranges, list items,
   /// icons and tooltips are added afterwards by InitializeFormContent.
   /// </summary>
   private void InitializeComponent ()
   {
      components = new System.ComponentModel.Container ();
      // Reads the toolbar images stored with the form. InitializeFormContent later replaces them.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (xformNoisemapPerlin));
      toolStripNoisemap = new ToolStrip ();
      toolStripButtonNoisemapRandom = new ToolStripButton ();
      toolStripNoisemapSeparator1 = new ToolStripSeparator ();
      toolStripButtonNoisemapHold = new ToolStripButton ();
      toolStripButtonNoisemapSwap = new ToolStripButton ();
      toolStripNoisemapSeparator2 = new ToolStripSeparator ();
      toolStripButtonNoisemapOpen = new ToolStripButton ();
      toolStripButtonNoisemapSave = new ToolStripButton ();
      toolStripNoisemapSeparator3 = new ToolStripSeparator ();
      toolStripButtonNoisemapCopy = new ToolStripButton ();
      toolStripButtonNoisemapPaste = new ToolStripButton ();
      toolStripNoisemapSeparator4 = new ToolStripSeparator ();
      toolStripButtonNoisemapReset = new ToolStripButton ();
      toolStripButtonNoisemapDefault = new ToolStripButton ();
      // Created with the components container as owner, so it is disposed with the form.
      imageListShape = new ImageList (components);
      progressBarControlBuild = new ProgressBarControl ();
      simpleButtonPreview = new SimpleButton ();
      simpleButtonCancel = new SimpleButton ();
      simpleButtonOK = new SimpleButton ();
      groupControlNoisemap = new GroupControl ();
      comboBoxEditGeneratorPresets = new ComboBoxEdit ();
      labelControlGeneratorPresets = new LabelControl ();
      groupControlStatistics = new GroupControl ();
      labelControlStatisticsHigh = new LabelControl ();
      labelControlStatisticsRangeValue = new LabelControl ();
      labelControlStatisticsLowValue = new LabelControl ();
      labelControlStatisticsHighValue = new LabelControl ();
      labelControlStatisticsLow = new LabelControl ();
      labelControlStatisticsRange = new LabelControl ();
      groupControlHeightfield = new GroupControl ();
      trackBarControlHeightfieldOutputOffset = new TrackBarControl ();
      trackBarControlHeightfieldOutputGain = new TrackBarControl ();
      trackBarControlHeightfieldDensity = new TrackBarControl ();
      trackBarControlHeightfieldShape = new TrackBarControl ();
      trackBarControlHeightfieldRoughness = new TrackBarControl ();
      trackBarControlHeightfieldDetail = new TrackBarControl ();
      trackBarControlHeightfieldNoisefieldLayout = new TrackBarControl ();
      imageComboBoxEditHeightfieldShape = new ImageComboBoxEdit ();
      spinEditHeightfieldOutputOffset = new SpinEdit ();
      spinEditHeightfieldOutputGain = new SpinEdit ();
      labelControlHeightfieldNoisefieldLayout = new LabelControl ();
      spinEditHeightfieldDensity = new SpinEdit ();
      spinEditHeightfieldRoughness = new SpinEdit ();
      spinEditHeightfieldDetail = new SpinEdit ();
      spinEditHeightfieldNoisefieldLayout = new SpinEdit ();
      labelControlHeightfieldOutputGain = new LabelControl ();
      labelControlHeightfieldShape = new LabelControl ();
      labelControlHeightfieldDensity = new LabelControl ();
      labelControlHeightfieldDetail = new LabelControl ();
      labelControlHeightfieldRoughness = new LabelControl ();
      labelControlHeightfieldOutputOffset = new LabelControl ();
      groupControlSize = new GroupControl ();
      trackBarControlSize = new TrackBarControl ();
      labelControlSizeBoulder = new LabelControl ();
      spinEditSize = new SpinEdit ();
      labelControlSizeHill = new LabelControl ();
      labelControlSizeContinent = new LabelControl ();
      labelControlSizeMountain = new LabelControl ();
      groupControlGenerator = new GroupControl ();
      comboBoxEditGeneratorType = new ComboBoxEdit ();
      labelControlGeneratorType = new LabelControl ();
      labelControlGeneratorNoisefieldOffsetXY = new LabelControl ();
      checkEditGeneratorReseed = new CheckEdit ();
      labelControlGeneratorNoisefieldOffsetX = new LabelControl ();
      spinEditGeneratorSeed = new SpinEdit ();
      labelControlGeneratorNoisefieldOffsetY = new LabelControl ();
      spinEditGeneratorNoisefieldOffsetY = new SpinEdit ();
      labelControlGeneratorSeed = new LabelControl ();
      spinEditGeneratorNoisefieldOffsetX = new SpinEdit ();
      simpleButtonGeneratorNoisefieldOffsetXYZero = new SimpleButton ();
      checkEditGeneratorNoisefieldOffsetXY10 = new CheckEdit ();
      simpleButtonGeneratorRandomSeed = new SimpleButton ();
      groupControlWarp = new GroupControl ();
      comboBoxEditWarpInterpolateType = new ComboBoxEdit ();
      simpleButtonWarpSeedRandom = new SimpleButton ();
      labelControlWarpInterpolationType = new LabelControl ();
      spinEditWarpSeed = new SpinEdit ();
      labelControlWarpSeed = new LabelControl ();
      checkEditWarpEnable = new CheckEdit ();
      spinEditWarpFrequency = new SpinEdit ();
      trackBarControlWarpFrequency = new TrackBarControl ();
      labelControlWarpFrequency = new LabelControl ();
      trackBarControlWarpGain = new TrackBarControl ();
      spinEditWarpGain = new SpinEdit ();
      labelControlWarpGain = new LabelControl ();
      xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL ();
      // Layout is suspended and BeginInit is called on each DevExpress control, so the property
      // changes below are applied as one batch. Each BeginInit has a matching EndInit near the end
      // of this method.
      toolStripNoisemap.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (progressBarControlBuild.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlNoisemap)).BeginInit ();
      groupControlNoisemap.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (comboBoxEditGeneratorPresets.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlStatistics)).BeginInit ();
      groupControlStatistics.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (groupControlHeightfield)).BeginInit ();
      groupControlHeightfield.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputOffset)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputOffset.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputGain)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputGain.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDensity)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDensity.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldShape)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldShape.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldRoughness)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldRoughness.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDetail)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDetail.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldNoisefieldLayout)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldNoisefieldLayout.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (imageComboBoxEditHeightfieldShape.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldOutputOffset.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldOutputGain.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldDensity.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldRoughness.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldDetail.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldNoisefieldLayout.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlSize)).BeginInit ();
      groupControlSize.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlSize)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlSize.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditSize.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlGenerator)).BeginInit ();
      groupControlGenerator.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (comboBoxEditGeneratorType.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (checkEditGeneratorReseed.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditGeneratorSeed.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditGeneratorNoisefieldOffsetY.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditGeneratorNoisefieldOffsetX.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (checkEditGeneratorNoisefieldOffsetXY10.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlWarp)).BeginInit ();
      groupControlWarp.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (comboBoxEditWarpInterpolateType.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditWarpSeed.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (checkEditWarpEnable.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditWarpFrequency.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpFrequency)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpFrequency.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpGain)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpGain.Properties)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditWarpGain.Properties)).BeginInit ();
      // The form's own layout is suspended last and resumed last, after all child groups.
      SuspendLayout ();
      // 
      // toolStripNoisemap
      // 
      toolStripNoisemap.AutoSize = false;
      toolStripNoisemap.Dock = DockStyle.None;
      toolStripNoisemap.GripStyle = ToolStripGripStyle.Hidden;
      // Toolbar order is random, hold and swap, open and save, copy and paste, reset and default,
      // with separators between the groups.
      toolStripNoisemap.Items.AddRange (new ToolStripItem[] {
         toolStripButtonNoisemapRandom,
         toolStripNoisemapSeparator1,
         toolStripButtonNoisemapHold,
         toolStripButtonNoisemapSwap,
         toolStripNoisemapSeparator2,
         toolStripButtonNoisemapOpen,
         toolStripButtonNoisemapSave,
         toolStripNoisemapSeparator3,
         toolStripButtonNoisemapCopy,
         toolStripButtonNoisemapPaste,
         toolStripNoisemapSeparator4,
         toolStripButtonNoisemapReset,
         toolStripButtonNoisemapDefault});
      toolStripNoisemap.Location = new Point (11, 22);
      toolStripNoisemap.Margin = new Padding (9, 0, 0, 3);
      toolStripNoisemap.Name = "toolStripNoisemap";
      toolStripNoisemap.Size = new Size (310, 25);
      toolStripNoisemap.TabIndex = 0;
      // 
      // toolStripButtonNoisemapRandom
      // 
      toolStripButtonNoisemapRandom.DisplayStyle = ToolStripItemDisplayStyle.Image;
      // Placeholder image from the form resources; InitializeFormContent assigns the image shown
      // at run time.
      toolStripButtonNoisemapRandom.Image = (Image) resources.GetObject ("toolStripButtonNoisemapRandom.Image");
      toolStripButtonNoisemapRandom.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapRandom.Name = "toolStripButtonNoisemapRandom";
      toolStripButtonNoisemapRandom.Size = new Size (23, 22);
      // Each toolbar button is wired only to its Click handler; the toolbar buttons have no
      // HelpRequested handlers.
      toolStripButtonNoisemapRandom.Click += new EventHandler (toolStripButtonNoisemapRandom_Click);
      // 
      // toolStripNoisemapSeparator1
      // 
      toolStripNoisemapSeparator1.Name = "toolStripNoisemapSeparator1";
      toolStripNoisemapSeparator1.Size = new Size (6, 25);
      // 
      // toolStripButtonNoisemapHold
      // 
      toolStripButtonNoisemapHold.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapHold.Image = (Image) resources.GetObject ("toolStripButtonNoisemapHold.Image");
      toolStripButtonNoisemapHold.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapHold.Name = "toolStripButtonNoisemapHold";
      toolStripButtonNoisemapHold.Size = new Size (23, 22);
      toolStripButtonNoisemapHold.Click += new EventHandler (toolStripButtonNoisemapHold_Click);
      // 
      // toolStripButtonNoisemapSwap
      // 
      toolStripButtonNoisemapSwap.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapSwap.Image = (Image) resources.GetObject ("toolStripButtonNoisemapSwap.Image");
      toolStripButtonNoisemapSwap.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapSwap.Name = "toolStripButtonNoisemapSwap";
      toolStripButtonNoisemapSwap.Size = new Size (23, 22);
      toolStripButtonNoisemapSwap.Click += new EventHandler (toolStripButtonNoisemapSwap_Click);
      // 
      // toolStripNoisemapSeparator2
      // 
      toolStripNoisemapSeparator2.Name = "toolStripNoisemapSeparator2";
      toolStripNoisemapSeparator2.Size = new Size (6, 25);
      // 
      // toolStripButtonNoisemapOpen
      // 
      toolStripButtonNoisemapOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapOpen.Image = (Image) resources.GetObject ("toolStripButtonNoisemapOpen.Image");
      toolStripButtonNoisemapOpen.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapOpen.Name = "toolStripButtonNoisemapOpen";
      toolStripButtonNoisemapOpen.Size = new Size (23, 22);
      toolStripButtonNoisemapOpen.Click += new EventHandler (toolStripButtonNoisemapOpen_Click);
      // 
      // toolStripButtonNoisemapSave
      // 
      toolStripButtonNoisemapSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapSave.Image = (Image) resources.GetObject ("toolStripButtonNoisemapSave.Image");
      toolStripButtonNoisemapSave.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapSave.Name = "toolStripButtonNoisemapSave";
      toolStripButtonNoisemapSave.Size = new Size (23, 22);
      toolStripButtonNoisemapSave.Click += new EventHandler (toolStripButtonNoisemapSave_Click);
      // 
      // toolStripNoisemapSeparator3
      // 
      toolStripNoisemapSeparator3.Name = "toolStripNoisemapSeparator3";
      toolStripNoisemapSeparator3.Size = new Size (6, 25);
      // 
      // toolStripButtonNoisemapCopy
      // 
      toolStripButtonNoisemapCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapCopy.Image = (Image) resources.GetObject ("toolStripButtonNoisemapCopy.Image");
      toolStripButtonNoisemapCopy.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapCopy.Name = "toolStripButtonNoisemapCopy";
      toolStripButtonNoisemapCopy.Size = new Size (23, 22);
      toolStripButtonNoisemapCopy.Click += new EventHandler (toolStripButtonNoisemapCopy_Click);
      // 
      // toolStripButtonNoisemapPaste
      // 
      toolStripButtonNoisemapPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapPaste.Image = (Image) resources.GetObject ("toolStripButtonNoisemapPaste.Image");
      toolStripButtonNoisemapPaste.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapPaste.Name = "toolStripButtonNoisemapPaste";
      toolStripButtonNoisemapPaste.Size = new Size (23, 22);
      toolStripButtonNoisemapPaste.Click += new EventHandler (toolStripButtonNoisemapPaste_Click);
      // 
      // toolStripNoisemapSeparator4
      // 
      toolStripNoisemapSeparator4.Name = "toolStripNoisemapSeparator4";
      toolStripNoisemapSeparator4.Size = new Size (6, 25);
      // 
      // toolStripButtonNoisemapReset
      // 
      toolStripButtonNoisemapReset.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapReset.Image = (Image) resources.GetObject ("toolStripButtonNoisemapReset.Image");
      toolStripButtonNoisemapReset.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapReset.Name = "toolStripButtonNoisemapReset";
      toolStripButtonNoisemapReset.Size = new Size (23, 22);
      toolStripButtonNoisemapReset.Click += new EventHandler (toolStripButtonNoisemapReset_Click);
      // 
      // toolStripButtonNoisemapDefault
      // 
      toolStripButtonNoisemapDefault.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolStripButtonNoisemapDefault.Image = (Image) resources.GetObject ("toolStripButtonNoisemapDefault.Image");
      toolStripButtonNoisemapDefault.ImageTransparentColor = Color.Magenta;
      toolStripButtonNoisemapDefault.Name = "toolStripButtonNoisemapDefault";
      toolStripButtonNoisemapDefault.Size = new Size (23, 22);
      toolStripButtonNoisemapDefault.Click += new EventHandler (toolStripButtonNoisemapDefault_Click);
      // 
      // imageListShape
      // 
      imageListShape.ColorDepth = ColorDepth.Depth8Bit;
      imageListShape.ImageSize = new Size (16, 16);
      imageListShape.TransparentColor = Color.Transparent;
      // 
      // progressBarControlBuild
      // 
      progressBarControlBuild.Location = new Point (1285, 120);
      progressBarControlBuild.Name = "progressBarControlBuild";
      progressBarControlBuild.Size = new Size (75, 13);
      progressBarControlBuild.TabIndex = 3;
      // 
      // simpleButtonPreview
      // 
      simpleButtonPreview.Location = new Point (1285, 91);
      simpleButtonPreview.Margin = new Padding (3, 18, 9, 3);
      simpleButtonPreview.Name = "simpleButtonPreview";
      simpleButtonPreview.Size = new Size (75, 23);
      simpleButtonPreview.TabIndex = 2;
      // Preview requests a build and marks it so focus returns here when the build ends.
      simpleButtonPreview.Text = "Preview";
      simpleButtonPreview.Click += new EventHandler (simpleButtonPreview_Click);
      simpleButtonPreview.HelpRequested += new HelpEventHandler (simpleButtonPreview_HelpRequested);
      // 
      // simpleButtonCancel
      // 
      simpleButtonCancel.Location = new Point (1285, 47);
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new Size (75, 23);
      simpleButtonCancel.TabIndex = 1;
      simpleButtonCancel.Text = "Cancel";
      simpleButtonCancel.HelpRequested += new HelpEventHandler (simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonOK
      // 
      simpleButtonOK.Location = new Point (1285, 18);
      simpleButtonOK.Margin = new Padding (3, 9, 9, 3);
      simpleButtonOK.Name = "simpleButtonOK";
      simpleButtonOK.Size = new Size (75, 23);
      simpleButtonOK.TabIndex = 0;
      simpleButtonOK.Text = "OK";
      // OK is the only button whose handler copies edits back to the caller's device.
      simpleButtonOK.Click += new EventHandler (simpleButtonOK_Click);
      simpleButtonOK.HelpRequested += new HelpEventHandler (simpleButtonOK_HelpRequested);
      // 
      // groupControlNoisemap
      // 
      groupControlNoisemap.Controls.Add (toolStripNoisemap);
      groupControlNoisemap.Controls.Add (comboBoxEditGeneratorPresets);
      groupControlNoisemap.Controls.Add (labelControlGeneratorPresets);
      groupControlNoisemap.Location = new Point (820, 18);
      groupControlNoisemap.Margin = new Padding (9, 3, 3, 3);
      groupControlNoisemap.Name = "groupControlNoisemap";
      groupControlNoisemap.Size = new Size (451, 81);
      groupControlNoisemap.TabIndex = 5;
      groupControlNoisemap.Text = "Noisemap";
      // 
      // comboBoxEditGeneratorPresets
      // 
      comboBoxEditGeneratorPresets.Location = new Point (79, 53);
      comboBoxEditGeneratorPresets.Name = "comboBoxEditGeneratorPresets";
      comboBoxEditGeneratorPresets.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      comboBoxEditGeneratorPresets.Size = new Size (161, 20);
      comboBoxEditGeneratorPresets.TabIndex = 2;
      // The preset handler runs on every index change not made while events are blocked.
      comboBoxEditGeneratorPresets.SelectedIndexChanged += new EventHandler (comboBoxEditGeneratorPresets_SelectedIndexChanged);
      comboBoxEditGeneratorPresets.HelpRequested += new HelpEventHandler (comboBoxEditGeneratorPresets_HelpRequested);
      // 
      // labelControlGeneratorPresets
      // 
      labelControlGeneratorPresets.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlGeneratorPresets.Location = new Point (8, 55);
      labelControlGeneratorPresets.Margin = new Padding (6, 3, 3, 3);
      labelControlGeneratorPresets.Name = "labelControlGeneratorPresets";
      labelControlGeneratorPresets.Size = new Size (65, 15);
      labelControlGeneratorPresets.TabIndex = 1;
      labelControlGeneratorPresets.Text = "Presets:";
      // 
      // groupControlStatistics
      // 
      groupControlStatistics.Controls.Add (labelControlStatisticsHigh);
      groupControlStatistics.Controls.Add (labelControlStatisticsRangeValue);
      groupControlStatistics.Controls.Add (labelControlStatisticsLowValue);
      groupControlStatistics.Controls.Add (labelControlStatisticsHighValue);
      groupControlStatistics.Controls.Add (labelControlStatisticsLow);
      groupControlStatistics.Controls.Add (labelControlStatisticsRange);
      groupControlStatistics.Location = new Point (820, 710);
      groupControlStatistics.Name = "groupControlStatistics";
      groupControlStatistics.Size = new Size (451, 51);
      groupControlStatistics.TabIndex = 10;
      groupControlStatistics.Text = "Statistics";
      // 
      // labelControlStatisticsHigh
      // 
      labelControlStatisticsHigh.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlStatisticsHigh.Location = new Point (8, 28);
      labelControlStatisticsHigh.Margin = new Padding (6, 6, 3, 3);
      labelControlStatisticsHigh.Name = "labelControlStatisticsHigh";
      labelControlStatisticsHigh.Size = new Size (49, 15);
      labelControlStatisticsHigh.TabIndex = 0;
      labelControlStatisticsHigh.Text = "High:";
      // 
      // labelControlStatisticsRangeValue
      // 
      labelControlStatisticsRangeValue.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlStatisticsRangeValue.Location = new Point (315, 28);
      labelControlStatisticsRangeValue.Name = "labelControlStatisticsRangeValue";
      labelControlStatisticsRangeValue.Size = new Size (65, 15);
      labelControlStatisticsRangeValue.TabIndex = 5;
      // The value labels read 0 until the first build completes and RunWorkerCompleted writes the
      // real values.
      labelControlStatisticsRangeValue.Text = "0";
      // 
      // labelControlStatisticsLowValue
      // 
      labelControlStatisticsLowValue.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlStatisticsLowValue.Location = new Point (189, 28);
      labelControlStatisticsLowValue.Name = "labelControlStatisticsLowValue";
      labelControlStatisticsLowValue.Size = new Size (65, 15);
      labelControlStatisticsLowValue.TabIndex = 3;
      labelControlStatisticsLowValue.Text = "0";
      // 
      // labelControlStatisticsHighValue
      // 
      labelControlStatisticsHighValue.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlStatisticsHighValue.Location = new Point (63, 28);
      labelControlStatisticsHighValue.Name = "labelControlStatisticsHighValue";
      labelControlStatisticsHighValue.Size = new Size (65, 15);
      labelControlStatisticsHighValue.TabIndex = 1;
      labelControlStatisticsHighValue.Text = "0";
      // 
      // labelControlStatisticsLow
      // 
      labelControlStatisticsLow.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlStatisticsLow.Location = new Point (134, 28);
      labelControlStatisticsLow.Margin = new Padding (3, 6, 3, 3);
      labelControlStatisticsLow.Name = "labelControlStatisticsLow";
      labelControlStatisticsLow.Size = new Size (49, 15);
      labelControlStatisticsLow.TabIndex = 2;
      labelControlStatisticsLow.Text = "Low:";
      // 
      // labelControlStatisticsRange
      // 
      labelControlStatisticsRange.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlStatisticsRange.Location = new Point (260, 28);
      labelControlStatisticsRange.Margin = new Padding (3, 6, 3, 3);
      labelControlStatisticsRange.Name = "labelControlStatisticsRange";
      labelControlStatisticsRange.Size = new Size (49, 15);
      labelControlStatisticsRange.TabIndex = 4;
      labelControlStatisticsRange.Text = "Range:";
      // 
      // groupControlHeightfield
      // 
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldOutputOffset);
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldOutputGain);
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldDensity);
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldShape);
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldRoughness);
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldDetail);
      groupControlHeightfield.Controls.Add (trackBarControlHeightfieldNoisefieldLayout);
      groupControlHeightfield.Controls.Add (imageComboBoxEditHeightfieldShape);
      groupControlHeightfield.Controls.Add (spinEditHeightfieldOutputOffset);
      groupControlHeightfield.Controls.Add (spinEditHeightfieldOutputGain);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldNoisefieldLayout);
      groupControlHeightfield.Controls.Add (spinEditHeightfieldDensity);
      groupControlHeightfield.Controls.Add (spinEditHeightfieldRoughness);
      groupControlHeightfield.Controls.Add (spinEditHeightfieldDetail);
      groupControlHeightfield.Controls.Add (spinEditHeightfieldNoisefieldLayout);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldOutputGain);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldShape);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldDensity);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldDetail);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldRoughness);
      groupControlHeightfield.Controls.Add (labelControlHeightfieldOutputOffset);
      groupControlHeightfield.Location = new Point (820, 323);
      groupControlHeightfield.Name = "groupControlHeightfield";
      groupControlHeightfield.Size = new Size (451, 212);
      groupControlHeightfield.TabIndex = 8;
      groupControlHeightfield.Text = "Heightfield";
      // 
      // trackBarControlHeightfieldOutputOffset
      // 
      trackBarControlHeightfieldOutputOffset.EditValue = null;
      trackBarControlHeightfieldOutputOffset.Location = new Point (79, 183);
      trackBarControlHeightfieldOutputOffset.Name = "trackBarControlHeightfieldOutputOffset";
      trackBarControlHeightfieldOutputOffset.Properties.AutoSize = false;
      trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldOutputOffset.Size = new Size (289, 23);
      trackBarControlHeightfieldOutputOffset.TabIndex = 19;
      // Each trackbar and spin edit has a ValueChanged handler and a HelpRequested handler.
      trackBarControlHeightfieldOutputOffset.ValueChanged += new EventHandler (trackBarControlHeightfieldOutputOffset_ValueChanged);
      trackBarControlHeightfieldOutputOffset.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldOutputOffset_HelpRequested);
      // 
      // trackBarControlHeightfieldOutputGain
      // 
      trackBarControlHeightfieldOutputGain.EditValue = null;
      trackBarControlHeightfieldOutputGain.Location = new Point (79, 157);
      trackBarControlHeightfieldOutputGain.Name = "trackBarControlHeightfieldOutputGain";
      trackBarControlHeightfieldOutputGain.Properties.AutoSize = false;
      trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldOutputGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldOutputGain.Size = new Size (289, 23);
      trackBarControlHeightfieldOutputGain.TabIndex = 16;
      trackBarControlHeightfieldOutputGain.ValueChanged += new EventHandler (trackBarControlHeightfieldOutputGain_ValueChanged);
      trackBarControlHeightfieldOutputGain.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldOutputGain_HelpRequested);
      // 
      // trackBarControlHeightfieldDensity
      // 
      trackBarControlHeightfieldDensity.EditValue = null;
      trackBarControlHeightfieldDensity.Location = new Point (79, 131);
      trackBarControlHeightfieldDensity.Name = "trackBarControlHeightfieldDensity";
      trackBarControlHeightfieldDensity.Properties.AutoSize = false;
      trackBarControlHeightfieldDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldDensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldDensity.Size = new Size (289, 23);
      trackBarControlHeightfieldDensity.TabIndex = 13;
      trackBarControlHeightfieldDensity.ValueChanged += new EventHandler (trackBarControlHeightfieldDensity_ValueChanged);
      trackBarControlHeightfieldDensity.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldDensity_HelpRequested);
      // 
      // trackBarControlHeightfieldShape
      // 
      trackBarControlHeightfieldShape.EditValue = null;
      trackBarControlHeightfieldShape.Location = new Point (79, 105);
      trackBarControlHeightfieldShape.Name = "trackBarControlHeightfieldShape";
      trackBarControlHeightfieldShape.Properties.AutoSize = false;
      trackBarControlHeightfieldShape.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldShape.Size = new Size (289, 23);
      trackBarControlHeightfieldShape.TabIndex = 10;
      trackBarControlHeightfieldShape.ValueChanged += new EventHandler (trackBarControlHeightfieldShape_ValueChanged);
      trackBarControlHeightfieldShape.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldShape_HelpRequested);
      // 
      // trackBarControlHeightfieldRoughness
      // 
      trackBarControlHeightfieldRoughness.EditValue = null;
      trackBarControlHeightfieldRoughness.Location = new Point (79, 79);
      trackBarControlHeightfieldRoughness.Name = "trackBarControlHeightfieldRoughness";
      trackBarControlHeightfieldRoughness.Properties.AutoSize = false;
      trackBarControlHeightfieldRoughness.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldRoughness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldRoughness.Size = new Size (289, 23);
      trackBarControlHeightfieldRoughness.TabIndex = 7;
      trackBarControlHeightfieldRoughness.ValueChanged += new EventHandler (trackBarControlHeightfieldRoughness_ValueChanged);
      trackBarControlHeightfieldRoughness.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldRoughness_HelpRequested);
      // 
      // trackBarControlHeightfieldDetail
      // 
      trackBarControlHeightfieldDetail.EditValue = null;
      trackBarControlHeightfieldDetail.Location = new Point (79, 53);
      trackBarControlHeightfieldDetail.Name = "trackBarControlHeightfieldDetail";
      trackBarControlHeightfieldDetail.Properties.AutoSize = false;
      trackBarControlHeightfieldDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldDetail.Size = new Size (289, 23);
      trackBarControlHeightfieldDetail.TabIndex = 4;
      trackBarControlHeightfieldDetail.ValueChanged += new EventHandler (trackBarControlHeightfieldDetail_ValueChanged);
      trackBarControlHeightfieldDetail.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldDetail_HelpRequested);
      // 
      // trackBarControlHeightfieldNoisefieldLayout
      // 
      trackBarControlHeightfieldNoisefieldLayout.EditValue = null;
      trackBarControlHeightfieldNoisefieldLayout.Location = new Point (79, 27);
      trackBarControlHeightfieldNoisefieldLayout.Name = "trackBarControlHeightfieldNoisefieldLayout";
      trackBarControlHeightfieldNoisefieldLayout.Properties.AutoSize = false;
      trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlHeightfieldNoisefieldLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlHeightfieldNoisefieldLayout.Size = new Size (289, 23);
      trackBarControlHeightfieldNoisefieldLayout.TabIndex = 1;
      trackBarControlHeightfieldNoisefieldLayout.ValueChanged += new EventHandler (trackBarControlHeightfieldNoisefieldLayout_ValueChanged);
      trackBarControlHeightfieldNoisefieldLayout.HelpRequested += new HelpEventHandler (trackBarControlHeightfieldNoisefieldLayout_HelpRequested);
      // 
      // imageComboBoxEditHeightfieldShape
      // 
      imageComboBoxEditHeightfieldShape.Location = new Point (374, 106);
      imageComboBoxEditHeightfieldShape.Name = "imageComboBoxEditHeightfieldShape";
      imageComboBoxEditHeightfieldShape.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      imageComboBoxEditHeightfieldShape.Size = new Size (69, 20);
      imageComboBoxEditHeightfieldShape.TabIndex = 11;
      imageComboBoxEditHeightfieldShape.SelectedIndexChanged += new EventHandler (imageComboBoxEditShape_SelectedIndexChanged);
      imageComboBoxEditHeightfieldShape.HelpRequested += new HelpEventHandler (imageComboBoxEditShape_HelpRequested);
      // 
      // spinEditHeightfieldOutputOffset
      // 
      spinEditHeightfieldOutputOffset.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditHeightfieldOutputOffset.Location = new Point (374, 184);
      spinEditHeightfieldOutputOffset.Name = "spinEditHeightfieldOutputOffset";
      spinEditHeightfieldOutputOffset.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditHeightfieldOutputOffset.Size = new Size (69, 20);
      spinEditHeightfieldOutputOffset.TabIndex = 20;
      spinEditHeightfieldOutputOffset.ValueChanged += new EventHandler (spinEditHeightfieldOutputOffset_ValueChanged);
      spinEditHeightfieldOutputOffset.HelpRequested += new HelpEventHandler (spinEditHeightfieldOutputOffset_HelpRequested);
      // 
      // spinEditHeightfieldOutputGain
      // 
      spinEditHeightfieldOutputGain.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditHeightfieldOutputGain.Location = new Point (374, 158);
      spinEditHeightfieldOutputGain.Name = "spinEditHeightfieldOutputGain";
      spinEditHeightfieldOutputGain.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditHeightfieldOutputGain.Size = new Size (69, 20);
      spinEditHeightfieldOutputGain.TabIndex = 17;
      spinEditHeightfieldOutputGain.ValueChanged += new EventHandler (spinEditHeightfieldOutputGain_ValueChanged);
      spinEditHeightfieldOutputGain.HelpRequested += new HelpEventHandler (spinEditHeightfieldOutputGain_HelpRequested);
      // 
      // labelControlHeightfieldNoisefieldLayout
      // 
      labelControlHeightfieldNoisefieldLayout.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldNoisefieldLayout.Location = new Point (8, 30);
      labelControlHeightfieldNoisefieldLayout.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldNoisefieldLayout.Name = "labelControlHeightfieldNoisefieldLayout";
      labelControlHeightfieldNoisefieldLayout.Size = new Size (65, 15);
      labelControlHeightfieldNoisefieldLayout.TabIndex = 0;
      labelControlHeightfieldNoisefieldLayout.Text = "Layout:";
      // 
      // spinEditHeightfieldDensity
      // 
      spinEditHeightfieldDensity.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditHeightfieldDensity.Location = new Point (374, 132);
      spinEditHeightfieldDensity.Name = "spinEditHeightfieldDensity";
      spinEditHeightfieldDensity.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditHeightfieldDensity.Size = new Size (69, 20);
      spinEditHeightfieldDensity.TabIndex = 14;
      spinEditHeightfieldDensity.ValueChanged += new EventHandler (spinEditHeightfieldDensity_ValueChanged);
      spinEditHeightfieldDensity.HelpRequested += new HelpEventHandler (spinEditHeightfieldDensity_HelpRequested);
      // 
      // spinEditHeightfieldRoughness
      // 
      spinEditHeightfieldRoughness.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditHeightfieldRoughness.Location = new Point (374, 80);
      spinEditHeightfieldRoughness.Name = "spinEditHeightfieldRoughness";
      spinEditHeightfieldRoughness.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditHeightfieldRoughness.Size = new Size (69, 20);
      spinEditHeightfieldRoughness.TabIndex = 8;
      spinEditHeightfieldRoughness.ValueChanged += new EventHandler (spinEditHeightfieldRoughness_ValueChanged);
      spinEditHeightfieldRoughness.HelpRequested += new HelpEventHandler (spinEditHeightfieldRoughness_HelpRequested);
      // 
      // spinEditHeightfieldDetail
      // 
      spinEditHeightfieldDetail.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditHeightfieldDetail.Location = new Point (374, 54);
      spinEditHeightfieldDetail.Name = "spinEditHeightfieldDetail";
      spinEditHeightfieldDetail.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditHeightfieldDetail.Size = new Size (69, 20);
      spinEditHeightfieldDetail.TabIndex = 5;
      spinEditHeightfieldDetail.ValueChanged += new EventHandler (spinEditHeightfieldDetail_ValueChanged);
      spinEditHeightfieldDetail.HelpRequested += new HelpEventHandler (spinEditHeightfieldDetail_HelpRequested);
      // 
      // spinEditHeightfieldNoisefieldLayout
      // 
      spinEditHeightfieldNoisefieldLayout.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditHeightfieldNoisefieldLayout.Location = new Point (374, 28);
      spinEditHeightfieldNoisefieldLayout.Margin = new Padding (3, 6, 6, 3);
      spinEditHeightfieldNoisefieldLayout.Name = "spinEditHeightfieldNoisefieldLayout";
      spinEditHeightfieldNoisefieldLayout.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditHeightfieldNoisefieldLayout.Size = new Size (69, 20);
      spinEditHeightfieldNoisefieldLayout.TabIndex = 2;
      spinEditHeightfieldNoisefieldLayout.ValueChanged += new EventHandler (spinEditHeightfieldNoisefieldLayout_ValueChanged);
      spinEditHeightfieldNoisefieldLayout.HelpRequested += new HelpEventHandler (spinEditHeightfieldNoisefieldLayout_HelpRequested);
      // 
      // labelControlHeightfieldOutputGain
      // 
      labelControlHeightfieldOutputGain.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldOutputGain.Location = new Point (8, 160);
      labelControlHeightfieldOutputGain.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldOutputGain.Name = "labelControlHeightfieldOutputGain";
      labelControlHeightfieldOutputGain.Size = new Size (65, 15);
      labelControlHeightfieldOutputGain.TabIndex = 15;
      labelControlHeightfieldOutputGain.Text = "Gain:";
      // 
      // labelControlHeightfieldShape
      // 
      labelControlHeightfieldShape.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldShape.Location = new Point (8, 108);
      labelControlHeightfieldShape.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldShape.Name = "labelControlHeightfieldShape";
      labelControlHeightfieldShape.Size = new Size (65, 15);
      labelControlHeightfieldShape.TabIndex = 9;
      labelControlHeightfieldShape.Text = "Shape:";
      // 
      // labelControlHeightfieldDensity
      // 
      labelControlHeightfieldDensity.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldDensity.Location = new Point (8, 134);
      labelControlHeightfieldDensity.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldDensity.Name = "labelControlHeightfieldDensity";
      labelControlHeightfieldDensity.Size = new Size (65, 15);
      labelControlHeightfieldDensity.TabIndex = 12;
      labelControlHeightfieldDensity.Text = "Density:";
      // 
      // labelControlHeightfieldDetail
      // 
      labelControlHeightfieldDetail.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldDetail.Location = new Point (8, 56);
      labelControlHeightfieldDetail.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldDetail.Name = "labelControlHeightfieldDetail";
      labelControlHeightfieldDetail.Size = new Size (65, 15);
      labelControlHeightfieldDetail.TabIndex = 3;
      labelControlHeightfieldDetail.Text = "Detail:";
      // 
      // labelControlHeightfieldRoughness
      // 
      labelControlHeightfieldRoughness.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldRoughness.Location = new Point (8, 82);
      labelControlHeightfieldRoughness.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldRoughness.Name = "labelControlHeightfieldRoughness";
      labelControlHeightfieldRoughness.Size = new Size (65, 15);
      labelControlHeightfieldRoughness.TabIndex = 6;
      labelControlHeightfieldRoughness.Text = "Roughness:";
      // 
      // labelControlHeightfieldOutputOffset
      // 
      labelControlHeightfieldOutputOffset.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlHeightfieldOutputOffset.Location = new Point (8, 186);
      labelControlHeightfieldOutputOffset.Margin = new Padding (6, 3, 3, 3);
      labelControlHeightfieldOutputOffset.Name = "labelControlHeightfieldOutputOffset";
      labelControlHeightfieldOutputOffset.Size = new Size (65, 15);
      labelControlHeightfieldOutputOffset.TabIndex = 18;
      labelControlHeightfieldOutputOffset.Text = "Offset:";
      // 
      // groupControlSize
      // 
      groupControlSize.Controls.Add (trackBarControlSize);
      groupControlSize.Controls.Add (labelControlSizeBoulder);
      groupControlSize.Controls.Add (spinEditSize);
      groupControlSize.Controls.Add (labelControlSizeHill);
      groupControlSize.Controls.Add (labelControlSizeContinent);
      groupControlSize.Controls.Add (labelControlSizeMountain);
      groupControlSize.Location = new Point (820, 246);
      groupControlSize.Name = "groupControlSize";
      groupControlSize.Size = new Size (451, 71);
      groupControlSize.TabIndex = 7;
      groupControlSize.Text = "Size";
      // 
      // trackBarControlSize
      // 
      trackBarControlSize.EditValue = null;
      trackBarControlSize.Location = new Point (11, 27);
      trackBarControlSize.Name = "trackBarControlSize";
      trackBarControlSize.Properties.AutoSize = false;
      trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSize.Size = new Size (357, 23);
      trackBarControlSize.TabIndex = 0;
      trackBarControlSize.ValueChanged += new EventHandler (trackBarControlSize_ValueChanged);
      trackBarControlSize.HelpRequested += new HelpEventHandler (trackBarControlSize_HelpRequested);
      // 
      // labelControlSizeBoulder
      // 
      labelControlSizeBoulder.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlSizeBoulder.Location = new Point (303, 51);
      labelControlSizeBoulder.Name = "labelControlSizeBoulder";
      labelControlSizeBoulder.Size = new Size (65, 15);
      labelControlSizeBoulder.TabIndex = 5;
      labelControlSizeBoulder.Text = "Boulder";
      // 
      // spinEditSize
      // 
      spinEditSize.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditSize.Location = new Point (374, 28);
      spinEditSize.Margin = new Padding (3, 6, 6, 3);
      spinEditSize.Name = "spinEditSize";
      spinEditSize.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditSize.Size = new Size (69, 20);
      spinEditSize.TabIndex = 1;
      spinEditSize.ValueChanged += new EventHandler (spinEditSize_ValueChanged);
      spinEditSize.HelpRequested += new HelpEventHandler (spinEditSize_HelpRequested);
      // 
      // labelControlSizeHill
      // 
      labelControlSizeHill.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlSizeHill.Location = new Point (189, 51);
      labelControlSizeHill.Margin = new Padding (33, 3, 3, 3);
      labelControlSizeHill.Name = "labelControlSizeHill";
      labelControlSizeHill.Size = new Size (65, 15);
      labelControlSizeHill.TabIndex = 4;
      labelControlSizeHill.Text = "Hill";
      // 
      // labelControlSizeContinent
      // 
      labelControlSizeContinent.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlSizeContinent.Location = new Point (8, 51);
      labelControlSizeContinent.Name = "labelControlSizeContinent";
      labelControlSizeContinent.Size = new Size (65, 15);
      labelControlSizeContinent.TabIndex = 2;
      labelControlSizeContinent.Text = "Continent";
      // 
      // labelControlSizeMountain
      // 
      labelControlSizeMountain.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlSizeMountain.Location = new Point (88, 51);
      labelControlSizeMountain.Margin = new Padding (12, 3, 3, 3);
      labelControlSizeMountain.Name = "labelControlSizeMountain";
      labelControlSizeMountain.Size = new Size (65, 15);
      labelControlSizeMountain.TabIndex = 3;
      labelControlSizeMountain.Text = "Mountain";
      // 
      // groupControlGenerator
      // 
      groupControlGenerator.Controls.Add (comboBoxEditGeneratorType);
      groupControlGenerator.Controls.Add (labelControlGeneratorType);
      groupControlGenerator.Controls.Add (labelControlGeneratorNoisefieldOffsetXY);
      groupControlGenerator.Controls.Add (checkEditGeneratorReseed);
      groupControlGenerator.Controls.Add (labelControlGeneratorNoisefieldOffsetX);
      groupControlGenerator.Controls.Add (spinEditGeneratorSeed);
      groupControlGenerator.Controls.Add (labelControlGeneratorNoisefieldOffsetY);
      groupControlGenerator.Controls.Add (spinEditGeneratorNoisefieldOffsetY);
      groupControlGenerator.Controls.Add (labelControlGeneratorSeed);
      groupControlGenerator.Controls.Add (spinEditGeneratorNoisefieldOffsetX);
      groupControlGenerator.Controls.Add (simpleButtonGeneratorNoisefieldOffsetXYZero);
      groupControlGenerator.Controls.Add (checkEditGeneratorNoisefieldOffsetXY10);
      groupControlGenerator.Controls.Add (simpleButtonGeneratorRandomSeed);
      groupControlGenerator.Location = new Point (820, 105);
      groupControlGenerator.Name = "groupControlGenerator";
      groupControlGenerator.Size = new Size (451, 135);
      groupControlGenerator.TabIndex = 6;
      groupControlGenerator.Text = "Generator";
      // 
      // comboBoxEditGeneratorType
      // 
      comboBoxEditGeneratorType.Location = new Point (79, 106);
      comboBoxEditGeneratorType.Name = "comboBoxEditGeneratorType";
      comboBoxEditGeneratorType.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      comboBoxEditGeneratorType.Size = new Size (161, 20);
      comboBoxEditGeneratorType.TabIndex = 12;
      comboBoxEditGeneratorType.SelectedIndexChanged += new EventHandler (comboBoxEditGeneratorType_SelectedIndexChanged);
      comboBoxEditGeneratorType.HelpRequested += new HelpEventHandler (comboBoxEditGeneratorType_HelpRequested);
      // 
      // labelControlGeneratorType
      // 
      labelControlGeneratorType.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlGeneratorType.Location = new Point (8, 108);
      labelControlGeneratorType.Margin = new Padding (6, 3, 3, 3);
      labelControlGeneratorType.Name = "labelControlGeneratorType";
      labelControlGeneratorType.Size = new Size (65, 15);
      labelControlGeneratorType.TabIndex = 11;
      labelControlGeneratorType.Text = "Type:";
      // 
      // labelControlGeneratorNoisefieldOffsetXY
      // 
      labelControlGeneratorNoisefieldOffsetXY.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlGeneratorNoisefieldOffsetXY.Location = new Point (8, 31);
      labelControlGeneratorNoisefieldOffsetXY.Margin = new Padding (6, 3, 3, 3);
      labelControlGeneratorNoisefieldOffsetXY.Name = "labelControlGeneratorNoisefieldOffsetXY";
      labelControlGeneratorNoisefieldOffsetXY.Size = new Size (43, 15);
      labelControlGeneratorNoisefieldOffsetXY.TabIndex = 0;
      labelControlGeneratorNoisefieldOffsetXY.Text = "Offset:";
      // 
      // checkEditGeneratorReseed
      // 
      checkEditGeneratorReseed.Location = new Point (79, 81);
      checkEditGeneratorReseed.Name = "checkEditGeneratorReseed";
      // The caption ties the re-seed option to each Detail level of the generator.
      checkEditGeneratorReseed.Properties.Caption = "Re-seed each Detail level";
      checkEditGeneratorReseed.Size = new Size (148, 20);
      checkEditGeneratorReseed.TabIndex = 10;
      checkEditGeneratorReseed.CheckedChanged += new EventHandler (checkEditGeneratorReseed_CheckedChanged);
      checkEditGeneratorReseed.HelpRequested += new HelpEventHandler (checkEditGeneratorReseed_HelpRequested);
      // 
      // labelControlGeneratorNoisefieldOffsetX
      // 
      labelControlGeneratorNoisefieldOffsetX.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlGeneratorNoisefieldOffsetX.Location = new Point (56, 31);
      labelControlGeneratorNoisefieldOffsetX.Name = "labelControlGeneratorNoisefieldOffsetX";
      labelControlGeneratorNoisefieldOffsetX.Size = new Size (17, 15);
      labelControlGeneratorNoisefieldOffsetX.TabIndex = 1;
      labelControlGeneratorNoisefieldOffsetX.Text = "X:";
      // 
      // spinEditGeneratorSeed
      // 
      spinEditGeneratorSeed.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditGeneratorSeed.Location = new Point (79, 55);
      spinEditGeneratorSeed.Name = "spinEditGeneratorSeed";
      spinEditGeneratorSeed.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditGeneratorSeed.Size = new Size (161, 20);
      spinEditGeneratorSeed.TabIndex = 8;
      spinEditGeneratorSeed.ValueChanged += new EventHandler (spinEditGeneratorSeed_ValueChanged);
      spinEditGeneratorSeed.HelpRequested += new HelpEventHandler (spinEditGeneratorSeed_HelpRequested);
      // 
      // labelControlGeneratorNoisefieldOffsetY
      // 
      labelControlGeneratorNoisefieldOffsetY.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlGeneratorNoisefieldOffsetY.Location = new Point (151, 31);
      labelControlGeneratorNoisefieldOffsetY.Name = "labelControlGeneratorNoisefieldOffsetY";
      labelControlGeneratorNoisefieldOffsetY.Size = new Size (17, 15);
      labelControlGeneratorNoisefieldOffsetY.TabIndex = 3;
      labelControlGeneratorNoisefieldOffsetY.Text = "Y:";
      // 
      // spinEditGeneratorNoisefieldOffsetY
      // 
      spinEditGeneratorNoisefieldOffsetY.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditGeneratorNoisefieldOffsetY.Location = new Point (174, 29);
      spinEditGeneratorNoisefieldOffsetY.Margin = new Padding (3, 6, 3, 3);
      spinEditGeneratorNoisefieldOffsetY.Name = "spinEditGeneratorNoisefieldOffsetY";
      spinEditGeneratorNoisefieldOffsetY.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditGeneratorNoisefieldOffsetY.Size = new Size (66, 20);
      spinEditGeneratorNoisefieldOffsetY.TabIndex = 4;
      spinEditGeneratorNoisefieldOffsetY.ValueChanged += new EventHandler (spinEditGeneratorNoisefieldOffsetY_ValueChanged);
      spinEditGeneratorNoisefieldOffsetY.HelpRequested += new HelpEventHandler (spinEditGeneratorNoisefieldOffsetY_HelpRequested);
      // 
      // labelControlGeneratorSeed
      // 
      labelControlGeneratorSeed.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlGeneratorSeed.Location = new Point (8, 57);
      labelControlGeneratorSeed.Margin = new Padding (6, 3, 3, 3);
      labelControlGeneratorSeed.Name = "labelControlGeneratorSeed";
      labelControlGeneratorSeed.Size = new Size (65, 15);
      labelControlGeneratorSeed.TabIndex = 7;
      labelControlGeneratorSeed.Text = "Seed:";
      // 
      // spinEditGeneratorNoisefieldOffsetX
      // 
      spinEditGeneratorNoisefieldOffsetX.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditGeneratorNoisefieldOffsetX.Location = new Point (79, 29);
      spinEditGeneratorNoisefieldOffsetX.Margin = new Padding (3, 6, 3, 3);
      spinEditGeneratorNoisefieldOffsetX.Name = "spinEditGeneratorNoisefieldOffsetX";
      spinEditGeneratorNoisefieldOffsetX.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditGeneratorNoisefieldOffsetX.Size = new Size (66, 20);
      spinEditGeneratorNoisefieldOffsetX.TabIndex = 2;
      spinEditGeneratorNoisefieldOffsetX.ValueChanged += new EventHandler (spinEditGeneratorNoisefieldOffsetX_ValueChanged);
      spinEditGeneratorNoisefieldOffsetX.HelpRequested += new HelpEventHandler (spinEditGeneratorNoisefieldOffsetX_HelpRequested);
      // 
      // simpleButtonGeneratorNoisefieldOffsetXYZero
      // 
      simpleButtonGeneratorNoisefieldOffsetXYZero.Location = new Point (292, 27);
      simpleButtonGeneratorNoisefieldOffsetXYZero.Name = "simpleButtonGeneratorNoisefieldOffsetXYZero";
      simpleButtonGeneratorNoisefieldOffsetXYZero.Size = new Size (75, 23);
      simpleButtonGeneratorNoisefieldOffsetXYZero.TabIndex = 6;
      simpleButtonGeneratorNoisefieldOffsetXYZero.Text = "Zero";
      simpleButtonGeneratorNoisefieldOffsetXYZero.Click += new EventHandler (simpleButtonGeneratorNoisefieldOffsetXYZero_Click);
      simpleButtonGeneratorNoisefieldOffsetXYZero.HelpRequested += new HelpEventHandler (simpleButtonGeneratorNoisefieldOffsetXYZero_HelpRequested);
      // 
      // checkEditGeneratorNoisefieldOffsetXY10
      // 
      checkEditGeneratorNoisefieldOffsetXY10.Location = new Point (246, 29);
      checkEditGeneratorNoisefieldOffsetXY10.Name = "checkEditGeneratorNoisefieldOffsetXY10";
      // The x10 caption belongs to the check box that switches the offset step between 1 and 10.
      checkEditGeneratorNoisefieldOffsetXY10.Properties.Caption = "x10";
      checkEditGeneratorNoisefieldOffsetXY10.Size = new Size (40, 20);
      checkEditGeneratorNoisefieldOffsetXY10.TabIndex = 5;
      checkEditGeneratorNoisefieldOffsetXY10.CheckedChanged += new EventHandler (checkEditGeneratorNoisefieldOffsetXY10_CheckedChanged);
      checkEditGeneratorNoisefieldOffsetXY10.HelpRequested += new HelpEventHandler (checkEditGeneratorNoisefieldOffsetXY10_HelpRequested);
      // 
      // simpleButtonGeneratorRandomSeed
      // 
      simpleButtonGeneratorRandomSeed.Location = new Point (246, 53);
      simpleButtonGeneratorRandomSeed.Name = "simpleButtonGeneratorRandomSeed";
      simpleButtonGeneratorRandomSeed.Size = new Size (75, 23);
      simpleButtonGeneratorRandomSeed.TabIndex = 9;
      simpleButtonGeneratorRandomSeed.Text = "Randomize";
      simpleButtonGeneratorRandomSeed.Click += new EventHandler (simpleButtonGeneratorRandomSeed_Click);
      simpleButtonGeneratorRandomSeed.HelpRequested += new HelpEventHandler (simpleButtonGeneratorRandomSeed_HelpRequested);
      // 
      // groupControlWarp
      // 
      groupControlWarp.Controls.Add (comboBoxEditWarpInterpolateType);
      groupControlWarp.Controls.Add (simpleButtonWarpSeedRandom);
      groupControlWarp.Controls.Add (labelControlWarpInterpolationType);
      groupControlWarp.Controls.Add (spinEditWarpSeed);
      groupControlWarp.Controls.Add (labelControlWarpSeed);
      groupControlWarp.Controls.Add (checkEditWarpEnable);
      groupControlWarp.Controls.Add (spinEditWarpFrequency);
      groupControlWarp.Controls.Add (trackBarControlWarpFrequency);
      groupControlWarp.Controls.Add (labelControlWarpFrequency);
      groupControlWarp.Controls.Add (trackBarControlWarpGain);
      groupControlWarp.Controls.Add (spinEditWarpGain);
      groupControlWarp.Controls.Add (labelControlWarpGain);
      groupControlWarp.Location = new Point (820, 541);
      groupControlWarp.Name = "groupControlWarp";
      groupControlWarp.Size = new Size (451, 163);
      groupControlWarp.TabIndex = 9;
      groupControlWarp.Text = "Warp";
      // 
      // comboBoxEditWarpInterpolateType
      // 
      comboBoxEditWarpInterpolateType.Location = new Point (79, 82);
      comboBoxEditWarpInterpolateType.Name = "comboBoxEditWarpInterpolateType";
      comboBoxEditWarpInterpolateType.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      comboBoxEditWarpInterpolateType.Size = new Size (161, 20);
      comboBoxEditWarpInterpolateType.TabIndex = 5;
      comboBoxEditWarpInterpolateType.SelectedIndexChanged += new EventHandler (comboBoxEditWarpInterpolateType_SelectedIndexChanged);
      comboBoxEditWarpInterpolateType.HelpRequested += new HelpEventHandler (comboBoxEditWarpInterpolateType_HelpRequested);
      // 
      // simpleButtonWarpSeedRandom
      // 
      simpleButtonWarpSeedRandom.Location = new Point (249, 54);
      simpleButtonWarpSeedRandom.Name = "simpleButtonWarpSeedRandom";
      simpleButtonWarpSeedRandom.Size = new Size (75, 23);
      simpleButtonWarpSeedRandom.TabIndex = 3;
      simpleButtonWarpSeedRandom.Text = "Randomize";
      simpleButtonWarpSeedRandom.Click += new EventHandler (simpleButtonWarpSeedRandom_Click);
      simpleButtonWarpSeedRandom.HelpRequested += new HelpEventHandler (simpleButtonWarpSeedRandom_HelpRequested);
      // 
      // labelControlWarpInterpolationType
      // 
      labelControlWarpInterpolationType.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlWarpInterpolationType.Location = new Point (8, 84);
      labelControlWarpInterpolationType.Margin = new Padding (6, 3, 3, 3);
      labelControlWarpInterpolationType.Name = "labelControlWarpInterpolationType";
      labelControlWarpInterpolationType.Size = new Size (65, 15);
      labelControlWarpInterpolationType.TabIndex = 4;
      labelControlWarpInterpolationType.Text = "Interpolate:";
      // 
      // spinEditWarpSeed
      // 
      spinEditWarpSeed.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditWarpSeed.Location = new Point (79, 56);
      spinEditWarpSeed.Margin = new Padding (3, 6, 6, 3);
      spinEditWarpSeed.Name = "spinEditWarpSeed";
      spinEditWarpSeed.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditWarpSeed.Size = new Size (161, 20);
      spinEditWarpSeed.TabIndex = 2;
      spinEditWarpSeed.ValueChanged += new EventHandler (spinEditWarpSeed_ValueChanged);
      spinEditWarpSeed.HelpRequested += new HelpEventHandler (spinEditWarpSeed_HelpRequested);
      // 
      // labelControlWarpSeed
      // 
      labelControlWarpSeed.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlWarpSeed.Location = new Point (8, 59);
      labelControlWarpSeed.Margin = new Padding (6, 3, 3, 3);
      labelControlWarpSeed.Name = "labelControlWarpSeed";
      labelControlWarpSeed.Size = new Size (65, 15);
      labelControlWarpSeed.TabIndex = 1;
      labelControlWarpSeed.Text = "Seed:";
      // 
      // checkEditWarpEnable
      // 
      checkEditWarpEnable.Location = new Point (11, 28);
      checkEditWarpEnable.Margin = new Padding (9, 6, 3, 3);
      checkEditWarpEnable.Name = "checkEditWarpEnable";
      checkEditWarpEnable.Properties.Caption = "Enable";
      checkEditWarpEnable.Size = new Size (75, 20);
      checkEditWarpEnable.TabIndex = 0;
      checkEditWarpEnable.CheckedChanged += new EventHandler (checkEditWarpEnable_CheckedChanged);
      checkEditWarpEnable.HelpRequested += new HelpEventHandler (checkEditWarpEnable_HelpRequested);
      // 
      // spinEditWarpFrequency
      // 
      spinEditWarpFrequency.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditWarpFrequency.Location = new Point (374, 109);
      spinEditWarpFrequency.Name = "spinEditWarpFrequency";
      spinEditWarpFrequency.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditWarpFrequency.Size = new Size (69, 20);
      spinEditWarpFrequency.TabIndex = 8;
      spinEditWarpFrequency.ValueChanged += new EventHandler (spinEditWarpFrequency_ValueChanged);
      spinEditWarpFrequency.HelpRequested += new HelpEventHandler (spinEditWarpFrequency_HelpRequested);
      // 
      // trackBarControlWarpFrequency
      // 
      trackBarControlWarpFrequency.EditValue = null;
      trackBarControlWarpFrequency.Location = new Point (79, 108);
      trackBarControlWarpFrequency.Name = "trackBarControlWarpFrequency";
      trackBarControlWarpFrequency.Properties.AutoSize = false;
      trackBarControlWarpFrequency.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlWarpFrequency.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlWarpFrequency.Size = new Size (289, 23);
      trackBarControlWarpFrequency.TabIndex = 7;
      trackBarControlWarpFrequency.ValueChanged += new EventHandler (trackBarControlWarpFrequency_ValueChanged);
      trackBarControlWarpFrequency.HelpRequested += new HelpEventHandler (trackBarControlWarpFrequency_HelpRequested);
      // 
      // labelControlWarpFrequency
      // 
      labelControlWarpFrequency.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlWarpFrequency.Location = new Point (8, 111);
      labelControlWarpFrequency.Margin = new Padding (6, 3, 3, 3);
      labelControlWarpFrequency.Name = "labelControlWarpFrequency";
      labelControlWarpFrequency.Size = new Size (65, 15);
      labelControlWarpFrequency.TabIndex = 6;
      labelControlWarpFrequency.Text = "Frequency:";
      // 
      // trackBarControlWarpGain
      // 
      trackBarControlWarpGain.EditValue = null;
      trackBarControlWarpGain.Location = new Point (79, 134);
      trackBarControlWarpGain.Name = "trackBarControlWarpGain";
      trackBarControlWarpGain.Properties.AutoSize = false;
      trackBarControlWarpGain.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlWarpGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlWarpGain.Size = new Size (289, 23);
      trackBarControlWarpGain.TabIndex = 10;
      trackBarControlWarpGain.ValueChanged += new EventHandler (trackBarControlWarpGain_ValueChanged);
      trackBarControlWarpGain.HelpRequested += new HelpEventHandler (trackBarControlWarpGain_HelpRequested);
      // 
      // spinEditWarpGain
      // 
      spinEditWarpGain.EditValue = new decimal (new int[] { 0, 0, 0, 0 });
      spinEditWarpGain.Location = new Point (374, 135);
      spinEditWarpGain.Name = "spinEditWarpGain";
      spinEditWarpGain.Properties.Buttons.AddRange (new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton (DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEditWarpGain.Size = new Size (69, 20);
      spinEditWarpGain.TabIndex = 11;
      spinEditWarpGain.ValueChanged += new EventHandler (spinEditWarpGain_ValueChanged);
      spinEditWarpGain.HelpRequested += new HelpEventHandler (spinEditWarpGain_HelpRequested);
      // 
      // labelControlWarpGain
      // 
      labelControlWarpGain.AutoSizeMode = LabelAutoSizeMode.None;
      labelControlWarpGain.Location = new Point (8, 137);
      labelControlWarpGain.Margin = new Padding (6, 3, 3, 3);
      labelControlWarpGain.Name = "labelControlWarpGain";
      labelControlWarpGain.Size = new Size (65, 15);
      labelControlWarpGain.TabIndex = 9;
      labelControlWarpGain.Text = "Gain:";
      // 
      // xucPreviewOpenGLMain
      // 
      xucPreviewOpenGLMain.Location = new Point (12, 12);
      xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
      xucPreviewOpenGLMain.Size = new Size (796, 846);
      xucPreviewOpenGLMain.TabIndex = 4;
      // 
      // xformNoisemapPerlin
      // 
      AutoScaleDimensions = new SizeF (6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size (1378, 868);
      // Adds the groups, buttons, progress bar and preview to the form.
      Controls.Add (groupControlStatistics);
      Controls.Add (groupControlWarp);
      Controls.Add (groupControlGenerator);
      Controls.Add (groupControlHeightfield);
      Controls.Add (groupControlSize);
      Controls.Add (groupControlNoisemap);
      Controls.Add (progressBarControlBuild);
      Controls.Add (simpleButtonPreview);
      Controls.Add (simpleButtonCancel);
      Controls.Add (simpleButtonOK);
      Controls.Add (xucPreviewOpenGLMain);
      Name = "xformNoisemapPerlin";
      // This title is replaced by the resource title in ResetTitle during InitializeFormContent.
      Text = "Perlin Noisemap Generator";
      // Load, Shown, KeyDown and FormClosed drive the dialog's lifetime: fill the controls,
      // request the first build, rebuild on F5 and dispose the worker.
      FormClosed += new FormClosedEventHandler (xformNoisemapPerlin_FormClosed);
      Load += new EventHandler (xformNoisemapPerlin_Load);
      Shown += new EventHandler (xformNoisemapPerlin_Shown);
      KeyDown += new KeyEventHandler (xformNoisemapPerlin_KeyDown);
      // Layout resumes for each container in turn, matching the SuspendLayout calls at the start
      // of this method.
      toolStripNoisemap.ResumeLayout (false);
      toolStripNoisemap.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize) (progressBarControlBuild.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlNoisemap)).EndInit ();
      groupControlNoisemap.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (comboBoxEditGeneratorPresets.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlStatistics)).EndInit ();
      groupControlStatistics.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (groupControlHeightfield)).EndInit ();
      groupControlHeightfield.ResumeLayout (false);
      groupControlHeightfield.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputOffset.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputOffset)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputGain.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldOutputGain)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDensity.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDensity)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldShape.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldShape)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldRoughness.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldRoughness)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDetail.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldDetail)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldNoisefieldLayout.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlHeightfieldNoisefieldLayout)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (imageComboBoxEditHeightfieldShape.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldOutputOffset.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldOutputGain.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldDensity.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldRoughness.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldDetail.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditHeightfieldNoisefieldLayout.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlSize)).EndInit ();
      groupControlSize.ResumeLayout (false);
      groupControlSize.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlSize.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlSize)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditSize.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlGenerator)).EndInit ();
      groupControlGenerator.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (comboBoxEditGeneratorType.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (checkEditGeneratorReseed.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditGeneratorSeed.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditGeneratorNoisefieldOffsetY.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditGeneratorNoisefieldOffsetX.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (checkEditGeneratorNoisefieldOffsetXY10.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (groupControlWarp)).EndInit ();
      groupControlWarp.ResumeLayout (false);
      groupControlWarp.PerformLayout ();
      ((System.ComponentModel.ISupportInitialize) (comboBoxEditWarpInterpolateType.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditWarpSeed.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (checkEditWarpEnable.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditWarpFrequency.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpFrequency.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpFrequency)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpGain.Properties)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (trackBarControlWarpGain)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (spinEditWarpGain.Properties)).EndInit ();
      // Passing false skips an immediate layout pass; the form lays out its controls when it is
      // shown.
      ResumeLayout (false);
   }

   #endregion
}
