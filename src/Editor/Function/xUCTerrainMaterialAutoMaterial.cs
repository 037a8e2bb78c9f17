/*
 * Binds a terrain auto-material settings sheet to the static AutoMaterial settings and to the
 * terrain shown in the main viewport. SheetInitialize must run first: it stores the terrain,
 * resets AutoMaterial, loads the presets, sets slider ranges and then copies AutoMaterial into the
 * controls with events blocked. Each change to a slider, the blend-mode box or a plane color
 * writes one AutoMaterial value, recomputes the terrain datamap, refreshes terrain colors and
 * raises SheetPropertyChanged. The shared m_nDoBlockEvents flag stops handlers from reacting while
 * code, not the user, sets control values. Presets fill all five plane colors at once, and drops
 * of picker text set a single plane color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Splatmap;
using static QUAMERA.HMES.FileFormats.Common;
using Common = QUAMERA.HMES.Splatmap.Common;

namespace QUAMERA.HMES.Editor.Function {
  internal partial class xUCTerrainMaterialAutoMaterial : XtraUserControl {

    /// <summary>
    /// Terrain taken from the viewport in SheetInitialize; every change handler passes its
    /// DatamapTerrain to AutoMaterial.UpdateAll and then calls UpdateColors, so handlers depend on
    /// SheetInitialize having run.
    /// </summary>
    private Terrain m_cTerrain;

    /// <summary>
    /// Block event when true
    /// </summary>
    private bool m_nDoBlockEvents;

    public xUCTerrainMaterialAutoMaterial() {
      InitializeComponent();
    }

    /// <summary>
    /// Event blocking stays on for the whole setup because SetControlsToClassValues assigns every
    /// control, and without the block each assignment would run its handler, recompute the terrain
    /// and raise SheetPropertyChanged.
    /// </summary>
    public void SheetInitialize(xformMain formMain) {
      m_nDoBlockEvents = true;

      m_cTerrain = formMain.dlgViewportControl.Terrain;

      // AutoMaterial is reset to its defaults before the controls are filled, so the sheet always
      // opens showing default values rather than whatever was left from earlier use.
      AutoMaterial.Default();
      ColorPresets.PresetsLoad();
      // Built-in preset names go in first and user preset names after them; the preset handler
      // depends on this order to tell the two groups apart by index.
      comboBoxEditPresets.AddRange(ColorPresets.ColorPresetsList);
      comboBoxEditPresets.AddRange(ColorPresets.PresetsNameList);
      comboBoxEditPresets.DisableTextEditor();

      trackBarControlLow.MinimumMaximum(0, 100);
      trackBarControlLow.TickFrequency();

      trackBarControlLowFalloff.MinimumMaximum(0, 100);
      trackBarControlLowFalloff.TickFrequency();

      // Steep and flat sliders span 0 to 90 while low and high span 0 to 100;
      // SetControlsToClassValues has to produce values inside these ranges, so the ranges are set
      // before it is called.
      trackBarControlSteep.MinimumMaximum(0, 90);
      trackBarControlSteep.TickFrequency();

      trackBarControlSteepFalloff.MinimumMaximum(0, 90);
      trackBarControlSteepFalloff.TickFrequency();

      trackBarControlHigh.MinimumMaximum(0, 100);
      trackBarControlHigh.TickFrequency();

      trackBarControlHighFalloff.MinimumMaximum(0, 100);
      trackBarControlHighFalloff.TickFrequency();

      trackBarControlFlat.MinimumMaximum(0, 90);
      trackBarControlFlat.TickFrequency();

      trackBarControlFlatFalloff.MinimumMaximum(0, 90);
      trackBarControlFlatFalloff.TickFrequency();

      comboBoxEditBlendMode.DisableTextEditor();
      // The list order has to match Common.ESplatBlendMode, because the selected index is cast
      // straight to that enum and back.
      comboBoxEditBlendMode.AddRange(Common.SplatBlendModeListRGBAK);

      colorPickEditRPlane.ShowWebSafeColors();
      colorPickEditRPlane.AllowDrop();
      colorPickEditGPlane.ShowWebSafeColors();
      colorPickEditGPlane.AllowDrop();
      colorPickEditBPlane.ShowWebSafeColors();
      colorPickEditBPlane.AllowDrop();
      colorPickEditAPlane.ShowWebSafeColors();
      colorPickEditAPlane.AllowDrop();
      colorPickEditKPlane.ShowWebSafeColors();
      colorPickEditKPlane.AllowDrop();

      simpleButtonColorPicker.Image(Properties.Resources.imgImageColorPicker, ImageLocation.MiddleCenter);

      // Ranges, list items and picker options are all in place by this point, so the values
      // written here land in fully set up controls.
      SetControlsToClassValues();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Clears the preset selection and reloads the controls from AutoMaterial with events blocked;
    /// it neither recomputes the terrain nor raises SheetPropertyChanged.
    /// </summary>
    public void RefreshSheet() {
      m_nDoBlockEvents = true;

      comboBoxEditPresets.SelectIndexBlank();
      SetControlsToClassValues();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Puts fixed values into AutoMaterial and shows them, without recomputing the terrain or
    /// raising the event. Through the inverted sliders, SteepMin 0 shows the steep slider at 90 and
    /// HighLow 0 shows the high slider at 100, so along with LowHigh 100 these three sliders sit at
    /// their maximum.
    /// </summary>
    public void ResetSheet() {
      m_nDoBlockEvents = true;

      AutoMaterial.LowHigh = 100;
      AutoMaterial.LowFalloff = 0;

      AutoMaterial.SteepMin = 0;
      AutoMaterial.SteepFalloff = 0;

      AutoMaterial.HighLow = 0;
      AutoMaterial.HighFalloff = 0;

      AutoMaterial.FlatMax = 0;
      AutoMaterial.FlatFalloff = 0;

      AutoMaterial.SplatBlendMode = Common.ESplatBlendMode.Blend;

      AutoMaterial.RPlaneColor = Color.Red;
      AutoMaterial.GPlaneColor = Color.Green;
      AutoMaterial.BPlaneColor = Color.Blue;
      AutoMaterial.APlaneColor = Color.Yellow;
      AutoMaterial.KPlaneColor = Color.Black;

      SetControlsToClassValues();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Copies the current control values back into AutoMaterial and does nothing more. It does not
    /// recompute the terrain and does not fire the event. The same inversions the change handlers
    /// use are applied here too.
    /// </summary>
    public void SaveSheet() {
      AutoMaterial.LowHigh = trackBarControlLow.Value;
      AutoMaterial.LowFalloff = trackBarControlLowFalloff.Value;
      // The steep slider is stored inverted against 90: a slider value of 30 gives SteepMin 60,
      // and SetControlsToClassValues turns 60 back into 30.
      AutoMaterial.SteepMin = (90 - trackBarControlSteep.Value);
      AutoMaterial.SteepFalloff = trackBarControlSteepFalloff.Value;
      // The high slider is stored inverted against 100: a slider value of 25 gives HighLow 75.
      AutoMaterial.HighLow = (100 - trackBarControlHigh.Value);
      AutoMaterial.HighFalloff = trackBarControlHighFalloff.Value;
      AutoMaterial.FlatMax = trackBarControlFlat.Value;
      AutoMaterial.FlatFalloff = trackBarControlFlatFalloff.Value;
      AutoMaterial.SplatBlendMode = (Common.ESplatBlendMode)comboBoxEditBlendMode.SelectedIndex;

      AutoMaterial.RPlaneColor = colorPickEditRPlane.Color;
      AutoMaterial.GPlaneColor = colorPickEditGPlane.Color;
      AutoMaterial.BPlaneColor = colorPickEditBPlane.Color;
      AutoMaterial.APlaneColor = colorPickEditAPlane.Color;
      AutoMaterial.KPlaneColor = colorPickEditKPlane.Color;
    }

    #region Sheet Events

    /// <summary>
    /// Applies a preset's five colors to the pickers and to AutoMaterial, then recomputes the
    /// terrain. Indices below the built-in count N pick FixedColorPresets; higher ones pick user
    /// presets at index minus N. For example, with N = 4, index 6 selects PresetsList[2].
    /// </summary>
    private void comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }
      // Blocking is turned on before the pickers are assigned, so their ColorChanged handlers do
      // not run and do not blank this combo again.
      m_nDoBlockEvents = true;
      if(comboBoxEditPresets.SelectedIndex < 0) {
        return;
      }
      if(comboBoxEditPresets.SelectedIndex > ColorPresets.ColorPresetsList.Length - 1) {
        int nIndex = comboBoxEditPresets.SelectedIndex - ColorPresets.ColorPresetsList.Length;
        if(nIndex < 0) {
          nIndex = 0;
        }
        // The user-preset index is clamped to the last entry of PresetsList, so a combo list
        // longer than PresetsList falls back to the last preset instead of going out of range.
        if(nIndex >= ColorPresets.PresetsList.Count) {
          nIndex = ColorPresets.PresetsList.Count - 1;
        }
        colorPickEditRPlane.Color = ColorPresets.PresetsList[nIndex].Red;
        colorPickEditGPlane.Color = ColorPresets.PresetsList[nIndex].Green;
        colorPickEditBPlane.Color = ColorPresets.PresetsList[nIndex].Blue;
        colorPickEditAPlane.Color = ColorPresets.PresetsList[nIndex].Alpha;
        colorPickEditKPlane.Color = ColorPresets.PresetsList[nIndex].Black;
        AutoMaterial.RPlaneColor = ColorPresets.PresetsList[nIndex].Red;
        AutoMaterial.GPlaneColor = ColorPresets.PresetsList[nIndex].Green;
        AutoMaterial.BPlaneColor = ColorPresets.PresetsList[nIndex].Blue;
        AutoMaterial.APlaneColor = ColorPresets.PresetsList[nIndex].Alpha;
        AutoMaterial.KPlaneColor = ColorPresets.PresetsList[nIndex].Black;
      } else {
        // The combo shows ColorPresetsList names, but colors are read from FixedColorPresets at
        // the same index, so the two have to stay aligned entry for entry.
        int nIndex = comboBoxEditPresets.SelectedIndex;
        if(nIndex < 0) {
          return;
        }
        if(nIndex >= ColorPresets.ColorPresetsList.Length) {
          return;
        }
        colorPickEditRPlane.Color = ColorPresets.FixedColorPresets[nIndex].Red;
        colorPickEditGPlane.Color = ColorPresets.FixedColorPresets[nIndex].Green;
        colorPickEditBPlane.Color = ColorPresets.FixedColorPresets[nIndex].Blue;
        colorPickEditAPlane.Color = ColorPresets.FixedColorPresets[nIndex].Alpha;
        colorPickEditKPlane.Color = ColorPresets.FixedColorPresets[nIndex].Black;
        AutoMaterial.RPlaneColor = ColorPresets.FixedColorPresets[nIndex].Red;
        AutoMaterial.GPlaneColor = ColorPresets.FixedColorPresets[nIndex].Green;
        AutoMaterial.BPlaneColor = ColorPresets.FixedColorPresets[nIndex].Blue;
        AutoMaterial.APlaneColor = ColorPresets.FixedColorPresets[nIndex].Alpha;
        AutoMaterial.KPlaneColor = ColorPresets.FixedColorPresets[nIndex].Black;
      }

      // Recomputing happens once, after all five colors are set, rather than once per plane.
      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Saves the five current picker colors as a new user preset. An empty or null response from
    /// the input box adds nothing.
    /// </summary>
    private void simpleButtonPresetsAdd_Click(object sender, EventArgs e) {
      string sResponse = XtraInputBox.Show(
        Properties.Resources.zUCTerrainMaterialAutoMaterial_Input_Prompt,
        Properties.Resources.zUCTerrainMaterialAutoMaterial_Input_Title,
        Properties.Resources.zUCTerrainMaterialAutoMaterial_Input_Response
      );
      if(string.IsNullOrEmpty(sResponse) == true) {
        return;
      }
      // The name is cut with Left(30) and has its commas removed with RemoveCommas before it is
      // stored.
      sResponse = sResponse.Left(30);
      sResponse = sResponse.RemoveCommas();

      ColorPresets.PresetsAdd(
        sResponse,
        colorPickEditRPlane.Color,
        colorPickEditGPlane.Color,
        colorPickEditBPlane.Color,
        colorPickEditAPlane.Color,
        colorPickEditKPlane.Color
      );
      // The combo is rebuilt in the same built-in-then-user order as in SheetInitialize. Because
      // blocking is on while the last entry is selected, the preset handler does not run; the
      // colors already match the pickers.
      m_nDoBlockEvents = true;

      comboBoxEditPresets.Clear();
      comboBoxEditPresets.AddRange(ColorPresets.ColorPresetsList);
      comboBoxEditPresets.AddRange(ColorPresets.PresetsNameList);
      comboBoxEditPresets.SelectIndexLast();

      m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The dialog is shown modally and disposed by the using block. The preset list is rebuilt only
    /// when the dialog returns OK.
    /// </summary>
    private void simpleButtonPresetsEdit_Click(object sender, EventArgs e) {
      using(xformColorPresetsEdit f = new xformColorPresetsEdit()) {
        f.ShowDialog();
        if(f.DialogResult == DialogResult.OK) {
          m_nDoBlockEvents = true;

          comboBoxEditPresets.Clear();
          comboBoxEditPresets.AddRange(ColorPresets.ColorPresetsList);
          comboBoxEditPresets.AddRange(ColorPresets.PresetsNameList);
          comboBoxEditPresets.SelectIndexLast();

          m_nDoBlockEvents = false;
        }
      }
    }

    /// <summary>
    /// Every value handler below follows the same pattern: return early while blocked, store the
    /// value in AutoMaterial, recompute the terrain datamap, refresh colors, and raise
    /// SheetPropertyChanged.
    /// </summary>
    private void trackBarControlLow_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.LowHigh = trackBarControlLow.Value;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlLowFalloff_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.LowFalloff = trackBarControlLowFalloff.Value;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlSteep_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      // Uses the same inversion as SaveSheet, so a steep slider value of 90 stores SteepMin 0.
      AutoMaterial.SteepMin = (90 - trackBarControlSteep.Value);

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlSteepFalloff_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.SteepFalloff = trackBarControlSteepFalloff.Value;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlHigh_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      // Uses the same inversion as SaveSheet, so a high slider value of 100 stores HighLow 0.
      AutoMaterial.HighLow = (100 - trackBarControlHigh.Value);

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlHighFalloff_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.HighFalloff = trackBarControlHighFalloff.Value;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlFlat_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.FlatMax = trackBarControlFlat.Value;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void trackBarControlFlatFalloff_ValueChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.FlatFalloff = trackBarControlFlatFalloff.Value;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    private void comboBoxEditBlendMode_SelectedIndexChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      // Casts the combo index straight to the enum, which relies on the list order set in
      // SheetInitialize.
      AutoMaterial.SplatBlendMode = (Common.ESplatBlendMode)comboBoxEditBlendMode.SelectedIndex;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// After the terrain update, the preset combo is blanked because the colors no longer match any
    /// preset. Blocking during that step stops the preset handler from reapplying a preset over the
    /// user's edit.
    /// </summary>
    private void colorPickEditRPlane_ColorChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.RPlaneColor = colorPickEditRPlane.Color;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      m_nDoBlockEvents = true;
      comboBoxEditPresets.SelectIndexBlank();
      m_nDoBlockEvents = false;

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Accepts only dragged text with exactly four comma-separated parts, the first being
    /// "ImageColorPicker" and the others red, green and blue. For example,
    /// "ImageColorPicker,10,20,30" gives RGB 10,20,30. Text in any other form is ignored.
    /// </summary>
    private void colorPickEditRPlane_DragDrop(object sender, DragEventArgs e) {
      string strOrig = (string)e.Data.GetData(DataFormats.Text);
      if(strOrig == null) {
        return;
      }
      string[] strSplit = strOrig.Split(',');
      if(strSplit.Length != 4) {
        return;
      }
      if(strSplit[0].Equals("ImageColorPicker") == false) {
        return;
      }
      string strR = strSplit[1];
      string strG = strSplit[2];
      string strB = strSplit[3];
      // A part that fails to parse leaves its channel at 0. Color.FromArgb requires each channel
      // to be in 0 to 255.
      int nRed; int.TryParse(strR, out nRed);
      int nGreen; int.TryParse(strG, out nGreen);
      int nBlue; int.TryParse(strB, out nBlue);
      // This assignment is not under the block flag, so when the control raises ColorChanged, that
      // handler stores the color and updates the terrain.
      colorPickEditRPlane.Color = Color.FromArgb(nRed, nGreen, nBlue);
    }

    /// <summary>
    /// Any text payload is accepted as a copy at enter time; the format itself is checked only on
    /// drop.
    /// </summary>
    private void colorPickEditRPlane_DragEnter(object sender, DragEventArgs e) {
      if(e.Data.GetDataPresent(DataFormats.Text) == true) {
        e.Effect = DragDropEffects.Copy;
      } else {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Same flow as the R-plane handler, applied to the G-plane color.
    /// </summary>
    private void colorPickEditGPlane_ColorChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.GPlaneColor = colorPickEditGPlane.Color;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      m_nDoBlockEvents = true;
      comboBoxEditPresets.SelectIndexBlank();
      m_nDoBlockEvents = false;

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Same parsing rules as the R-plane drop, applied to the G-plane picker.
    /// </summary>
    private void colorPickEditGPlane_DragDrop(object sender, DragEventArgs e) {
      string strOrig = (string)e.Data.GetData(DataFormats.Text);
      if(strOrig == null) {
        return;
      }
      string[] strSplit = strOrig.Split(',');
      if(strSplit.Length != 4) {
        return;
      }
      if(strSplit[0].Equals("ImageColorPicker") == false) {
        return;
      }
      string strR = strSplit[1];
      string strG = strSplit[2];
      string strB = strSplit[3];
      int nRed; int.TryParse(strR, out nRed);
      int nGreen; int.TryParse(strG, out nGreen);
      int nBlue; int.TryParse(strB, out nBlue);
      colorPickEditGPlane.Color = Color.FromArgb(nRed, nGreen, nBlue);
    }

    private void colorPickEditGPlane_DragEnter(object sender, DragEventArgs e) {
      if(e.Data.GetDataPresent(DataFormats.Text) == true) {
        e.Effect = DragDropEffects.Copy;
      } else {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Same flow as the R-plane handler, applied to the B-plane color.
    /// </summary>
    private void colorPickEditBPlane_ColorChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.BPlaneColor = colorPickEditBPlane.Color;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      m_nDoBlockEvents = true;
      comboBoxEditPresets.SelectIndexBlank();
      m_nDoBlockEvents = false;

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Same parsing rules as the R-plane drop, applied to the B-plane picker.
    /// </summary>
    private void colorPickEditBPlane_DragDrop(object sender, DragEventArgs e) {
      string strOrig = (string)e.Data.GetData(DataFormats.Text);
      if(strOrig == null) {
        return;
      }
      string[] strSplit = strOrig.Split(',');
      if(strSplit.Length != 4) {
        return;
      }
      if(strSplit[0].Equals("ImageColorPicker") == false) {
        return;
      }
      string strR = strSplit[1];
      string strG = strSplit[2];
      string strB = strSplit[3];
      int nRed; int.TryParse(strR, out nRed);
      int nGreen; int.TryParse(strG, out nGreen);
      int nBlue; int.TryParse(strB, out nBlue);
      colorPickEditBPlane.Color = Color.FromArgb(nRed, nGreen, nBlue);
    }

    private void colorPickEditBPlane_DragEnter(object sender, DragEventArgs e) {
      if(e.Data.GetDataPresent(DataFormats.Text) == true) {
        e.Effect = DragDropEffects.Copy;
      } else {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Same flow as the R-plane handler, applied to the A-plane color.
    /// </summary>
    private void colorPickEditAPlane_ColorChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.APlaneColor = colorPickEditAPlane.Color;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      m_nDoBlockEvents = true;
      comboBoxEditPresets.SelectIndexBlank();
      m_nDoBlockEvents = false;

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Same parsing rules as the R-plane drop, applied to the A-plane picker.
    /// </summary>
    private void colorPickEditAPlane_DragDrop(object sender, DragEventArgs e) {
      string strOrig = (string)e.Data.GetData(DataFormats.Text);
      if(strOrig == null) {
        return;
      }
      string[] strSplit = strOrig.Split(',');
      if(strSplit.Length != 4) {
        return;
      }
      if(strSplit[0].Equals("ImageColorPicker") == false) {
        return;
      }
      string strR = strSplit[1];
      string strG = strSplit[2];
      string strB = strSplit[3];
      int nRed; int.TryParse(strR, out nRed);
      int nGreen; int.TryParse(strG, out nGreen);
      int nBlue; int.TryParse(strB, out nBlue);
      colorPickEditAPlane.Color = Color.FromArgb(nRed, nGreen, nBlue);
    }

    private void colorPickEditAPlane_DragEnter(object sender, DragEventArgs e) {
      if(e.Data.GetDataPresent(DataFormats.Text) == true) {
        e.Effect = DragDropEffects.Copy;
      } else {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Same flow as the R-plane handler, applied to the K-plane color.
    /// </summary>
    private void colorPickEditKPlane_ColorChanged(object sender, EventArgs e) {
      if(m_nDoBlockEvents == true) {
        return;
      }

      AutoMaterial.KPlaneColor = colorPickEditKPlane.Color;

      AutoMaterial.UpdateAll(m_cTerrain.DatamapTerrain);
      m_cTerrain.UpdateColors();

      m_nDoBlockEvents = true;
      comboBoxEditPresets.SelectIndexBlank();
      m_nDoBlockEvents = false;

      // Fire event
      OnSheetPropertyChanged(new EventArgs());
    }

    /// <summary>
    /// Same parsing rules as the R-plane drop, applied to the K-plane picker.
    /// </summary>
    private void colorPickEditKPlane_DragDrop(object sender, DragEventArgs e) {
      string strOrig = (string)e.Data.GetData(DataFormats.Text);
      if(strOrig == null) {
        return;
      }
      string[] strSplit = strOrig.Split(',');
      if(strSplit.Length != 4) {
        return;
      }
      if(strSplit[0].Equals("ImageColorPicker") == false) {
        return;
      }
      string strR = strSplit[1];
      string strG = strSplit[2];
      string strB = strSplit[3];
      int nRed; int.TryParse(strR, out nRed);
      int nGreen; int.TryParse(strG, out nGreen);
      int nBlue; int.TryParse(strB, out nBlue);
      colorPickEditKPlane.Color = Color.FromArgb(nRed, nGreen, nBlue);
    }

    private void colorPickEditKPlane_DragEnter(object sender, DragEventArgs e) {
      if(e.Data.GetDataPresent(DataFormats.Text) == true) {
        e.Effect = DragDropEffects.Copy;
      } else {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Opens the picker window with Show rather than ShowDialog, so it stays open alongside this
    /// sheet and the sheet remains usable.
    /// </summary>
    private void simpleButtonColorPicker_Click(object sender, EventArgs e) {
      ImageColorPicker.xformImageColorPicker form2 = new ImageColorPicker.xformImageColorPicker();
      form2.Show();
    }

    /// <summary>
    /// Nothing is exported when the save dialog returns an empty or null path.
    /// </summary>
    private void simpleButtonExport_Click(object sender, EventArgs e) {
      string sFilespec = FileDialogx.GetMaskSaveFilespec();
      if(string.IsNullOrEmpty(sFilespec) == false) {
        // The filter index is 1-based, so one is subtracted before casting to EMaskFormat; filter
        // 1 maps to enum value 0.
        EMaskFormat eMaskFormat = (EMaskFormat)(FileDialogx.GetMaskSaveFilterIndex() - 1);
        AutoMaterial.Export(sFilespec, eMaskFormat);
        MessageBoxx.Information(Properties.Resources.zEditor_Function_MaterialAutoMaterialExport_Success);
      }
    }

    #endregion

    #region Events

    /// <summary>
    /// Raised after every user change that updates the terrain. It is not raised by
    /// SheetInitialize, RefreshSheet, ResetSheet or SaveSheet.
    /// </summary>
    public event SheetPropertyChangedHandler SheetPropertyChanged;
    public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

    protected virtual void OnSheetPropertyChanged(EventArgs e) {
      // With no subscribers, the null-conditional call does nothing.
      SheetPropertyChanged?.Invoke(this, e);
    }

    #endregion

    /// <summary>
    /// Callers block events around this method, because each assignment below would otherwise run
    /// its change handler. The int casts drop any fractional part of the stored values, and the
    /// steep and high sliders are shown inverted against 90 and 100.
    /// </summary>
    private void SetControlsToClassValues() {
      trackBarControlLow.Value = (int)AutoMaterial.LowHigh;
      trackBarControlLowFalloff.Value = (int)AutoMaterial.LowFalloff;

      trackBarControlSteep.Value = (int)(90 - AutoMaterial.SteepMin);
      trackBarControlSteepFalloff.Value = (int)AutoMaterial.SteepFalloff;

      trackBarControlHigh.Value = (int)(100 - AutoMaterial.HighLow);
      trackBarControlHighFalloff.Value = (int)AutoMaterial.HighFalloff;

      trackBarControlFlat.Value = (int)AutoMaterial.FlatMax;
      trackBarControlFlatFalloff.Value = (int)AutoMaterial.FlatFalloff;

      // The blend mode's numeric value is used as the combo index, matching the list order set in
      // SheetInitialize.
      comboBoxEditBlendMode.SelectedIndex = (int)AutoMaterial.SplatBlendMode;

      colorPickEditRPlane.Color = AutoMaterial.RPlaneColor;
      colorPickEditGPlane.Color = AutoMaterial.GPlaneColor;
      colorPickEditBPlane.Color = AutoMaterial.BPlaneColor;
      colorPickEditAPlane.Color = AutoMaterial.APlaneColor;
      colorPickEditKPlane.Color = AutoMaterial.KPlaneColor;
    }

  }

}
