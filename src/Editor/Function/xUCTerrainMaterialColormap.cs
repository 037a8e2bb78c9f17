using System;
using System.Windows.Forms;


namespace
   QUAMERA.HMES.Editor.Function
{
   internal partial class xUCTerrainMaterialColormap : DevExpress.XtraEditors.XtraUserControl
   {
      private const int BUTTONEDIT_BUTTONINDEX_ELLIPSES = 0;
      private const int BUTTONEDIT_BUTTONINDEX_LOAD = 1;


      private DevExpress.XtraEditors.LabelControl labelControlAPlane;
      private DevExpress.XtraEditors.ColorPickEdit colorPickEditAPlane;
      private DevExpress.XtraEditors.LabelControl labelControlBPlane;
      private DevExpress.XtraEditors.ColorPickEdit colorPickEditBPlane;
      private DevExpress.XtraEditors.LabelControl labelControlGPlane;
      private DevExpress.XtraEditors.ColorPickEdit colorPickEditGPlane;
      private DevExpress.XtraEditors.LabelControl labelControlRPlane;
      private DevExpress.XtraEditors.ColorPickEdit colorPickEditRPlane;
      private DevExpress.XtraEditors.LabelControl labelControlSplatmap;
      private DevExpress.XtraEditors.ButtonEdit buttonEditSplatmap;
      private DevExpress.XtraEditors.LabelControl labelControlKPlane;
      private DevExpress.XtraEditors.ColorPickEdit colorPickEditKPlane;
      private DevExpress.XtraEditors.SeparatorControl separatorControlColorset;
      private DevExpress.XtraEditors.SimpleButton simpleButtonColorPicker;
      private DevExpress.XtraEditors.SimpleButton simpleButtonPresetsEdit;
      private DevExpress.XtraEditors.SimpleButton simpleButtonPresetsAdd;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
      private DevExpress.XtraEditors.LabelControl labelControlPreset;
      private System.Windows.Forms.Panel panelRColorDragDrop;
      private System.Windows.Forms.Panel panelGColorDragDrop;
      private System.Windows.Forms.Panel panelBColorDragDrop;
      private System.Windows.Forms.Panel panelAColorDragDrop;
      private System.Windows.Forms.Panel panelKColorDragDrop;


      // We need access to the terrain to update its colors.
      private QUAMERA.HMES.OpenGL.Scene.Terrain m_cTerrain;

      // Block events while we are changing control values.
      private bool m_nDoBlockEvents = false;


      public xUCTerrainMaterialColormap()
      {
         InitializeComponent();
      }


      public event SheetPropertyChangedHandler SheetPropertyChanged;
      public delegate
         void
         SheetPropertyChangedHandler(object sender, EventArgs e);
      protected virtual void OnSheetPropertyChanged(EventArgs e)
      {
         SheetPropertyChanged?.Invoke(this, e);
      }


      public void
         SheetInitialize(xformMain formMain)
      {
         // Block events while we are changing control values.
         m_nDoBlockEvents = true;

         // We need access to the terrain objects.
         m_cTerrain = formMain.dlgViewportControl.Terrain;

         //
         // Global.

         // Reset the Colormap class to default values.
         QUAMERA.HMES.Material.Colormap.Default();

         // Add to the current colorset items the preset colorsets.
         DevExpressx.
         ComboBoxEditx.
         AddRange(
            comboBoxEditPresets,
            QUAMERA.HMES.Material.ColorPresets.ColorPresetsList);
         // Stock items must be added before saved names. The preset handler's index arithmetic
         // depends on that order.
         DevExpressx.
         ComboBoxEditx.
         AddRange(
            comboBoxEditPresets,
            QUAMERA.HMES.Material.ColorPresets.PresetsNameList);


         // Prohibit keyboard input into the combobox.
         DevExpressx.
         ComboBoxEditx.
         DisableTextEditor(comboBoxEditPresets);


         // Replace the default ButtonEdit button graph with an X.
         DevExpressx.
         ButtonEditx.
         AddButtonOK(buttonEditSplatmap);

         // Assign tooltips to the ButtonEdit buttons.
         DevExpressx.
         ButtonEditx.
         ButtonToolTip(
            buttonEditSplatmap,
            BUTTONEDIT_BUTTONINDEX_ELLIPSES,
            QUAMERA.HMES.Properties.Resources.z_ToolTip_FileOpen);
         DevExpressx.
         ButtonEditx.
         ButtonToolTip(
            buttonEditSplatmap,
            BUTTONEDIT_BUTTONINDEX_LOAD,
            QUAMERA.HMES.Properties.Resources.z_ToolTip_FileLoad);

         // Restrict the number of characters.
         DevExpressx.
         ButtonEditx.
         SetMaxLengthToPathSpecMaximum(buttonEditSplatmap);


         // Add web safe colors to the color boxes.
         DevExpressx.
         ColorPickEditx.
         ShowWebSafeColors(colorPickEditRPlane);
         DevExpressx.
         ColorPickEditx.
         AllowDrop(colorPickEditRPlane);

         DevExpressx.
         ColorPickEditx.
         ShowWebSafeColors(colorPickEditGPlane);
         DevExpressx.
         ColorPickEditx.
         AllowDrop(colorPickEditGPlane);

         DevExpressx.
         ColorPickEditx.
         ShowWebSafeColors(colorPickEditBPlane);
         DevExpressx.
         ColorPickEditx.
         AllowDrop(colorPickEditBPlane);

         DevExpressx.
         ColorPickEditx.
         ShowWebSafeColors(colorPickEditAPlane);
         DevExpressx.
         ColorPickEditx.
         AllowDrop(colorPickEditAPlane);

         DevExpressx.
         ColorPickEditx.
         ShowWebSafeColors(colorPickEditKPlane);
         DevExpressx.
         ColorPickEditx.
         AllowDrop(colorPickEditKPlane);



         // Mark the panels as drop targets.
         WinForms.
         Panelx.
         BackgroundImage(
            panelRColorDragDrop,
            QUAMERA.HMES.Properties.Resources.imgMoveUpDown);
         WinForms.
         Panelx.
         AllowDrop(panelRColorDragDrop);

         WinForms.
         Panelx.
         BackgroundImage(
            panelGColorDragDrop,
            QUAMERA.HMES.Properties.Resources.imgMoveUpDown);
         WinForms.
         Panelx.
         AllowDrop(panelGColorDragDrop);

         WinForms.
         Panelx.
         BackgroundImage(
            panelBColorDragDrop,
            QUAMERA.HMES.Properties.Resources.imgMoveUpDown);
         WinForms.
         Panelx.
         AllowDrop(panelBColorDragDrop);

         WinForms.
         Panelx.
         BackgroundImage(
            panelAColorDragDrop,
            QUAMERA.HMES.Properties.Resources.imgMoveUpDown);
         WinForms.
         Panelx.
         AllowDrop(panelAColorDragDrop);

         WinForms.
         Panelx.
         BackgroundImage(
            panelKColorDragDrop,
            QUAMERA.HMES.Properties.Resources.imgMoveUpDown);
         WinForms.
         Panelx.
         AllowDrop(panelKColorDragDrop);



         // Assign the button image.
         DevExpressx.
         SimpleButtonx.
         Image(
            simpleButtonColorPicker,
            QUAMERA.HMES.Properties.Resources.imgImageColorPicker,
            DevExpress.XtraEditors.ImageLocation.MiddleLeft);


         // Continue blocking events while we are changing control values.


         // Initialize the controls to their current values in the Colormap
         // class.
         SetControlsToClassValues();


         // This initialization is complete.
         m_nDoBlockEvents = false;
      }

      public void
         RefreshSheet()
      {
         // Block events while we are changing control values.
         m_nDoBlockEvents = true;

         // Reset combobox index.
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);

         // Initialize the controls to their current values in the Colormap
         // class.
         SetControlsToClassValues();

         // This initialization is complete.
         m_nDoBlockEvents = false;
      }

      public void
         ResetSheet()
      {
         // Block events while we are changing control values.
         m_nDoBlockEvents = true;

         // Initialize the class data to default values.
         QUAMERA.HMES.Material.Colormap.SplatmapFilespec = null;
         // These defaults reach only the class and the controls. The terrain is not redrawn here.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = System.Drawing.Color.Red;
         QUAMERA.HMES.Material.Colormap.GPlaneColor = System.Drawing.Color.Green;
         QUAMERA.HMES.Material.Colormap.BPlaneColor = System.Drawing.Color.Blue;
         QUAMERA.HMES.Material.Colormap.APlaneColor = System.Drawing.Color.Yellow;
         QUAMERA.HMES.Material.Colormap.KPlaneColor = System.Drawing.Color.Black;


         // Initialize the controls to their current values in the Colormap
         // class.
         SetControlsToClassValues();


         // This initialization is complete.
         m_nDoBlockEvents = false;
      }


      /// <summary>
      /// This copies the controls into the class without redrawing the terrain or raising
      /// SheetPropertyChanged.
      /// </summary>
      public void
         SaveSheet()
      {
         // Update the class data with the values in the controls.
         QUAMERA.HMES.Material.Colormap.SplatmapFilespec =
            buttonEditSplatmap.Text;

         QUAMERA.HMES.Material.Colormap.RPlaneColor =
            colorPickEditRPlane.Color;
         QUAMERA.HMES.Material.Colormap.GPlaneColor =
            colorPickEditGPlane.Color;
         QUAMERA.HMES.Material.Colormap.BPlaneColor =
            colorPickEditBPlane.Color;
         QUAMERA.HMES.Material.Colormap.APlaneColor =
            colorPickEditAPlane.Color;
         QUAMERA.HMES.Material.Colormap.KPlaneColor =
            colorPickEditKPlane.Color;
      }


      private
         void
         comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e)
      {
         // If we're initializing, don't handle this event.
         if (m_nDoBlockEvents == true)
         {
            return;
         }
         // The flag is raised before the picker colors are set below, so their ColorChanged
         // handlers neither redraw the terrain five times nor blank the combo that was just
         // chosen.
         m_nDoBlockEvents = true;


         // Don't continue if no item is selected in the combo box.
         if (comboBoxEditPresets.SelectedIndex < 0)
         {
            m_nDoBlockEvents = false;
            return;
         }


         //
         // Colormap.

         // Update the GUI.
         if
            (
            comboBoxEditPresets.SelectedIndex
            > QUAMERA.HMES.Material.ColorPresets.ColorPresetsList.Length - 1
            )
         {
            // The combo lists the ColorPresetsList items first and the saved preset names after
            // them. Subtracting the stock count turns a combo index into a PresetsList index. For
            // example, with 4 stock items, combo index 6 gives n = 2.
            int n = comboBoxEditPresets.SelectedIndex
                    - QUAMERA.HMES.Material.ColorPresets.ColorPresetsList.Length;

            // Guard for valid preset data.
            if (n < 0)
            {
               // n is clamped into the PresetsList range, so an index past the end uses the last
               // saved preset.
               n = 0;
            }
            if (n >= QUAMERA.HMES.Material.ColorPresets.PresetsList.Count)
            {
               n = QUAMERA.HMES.Material.ColorPresets.PresetsList.Count - 1;
            }

            this.colorPickEditRPlane.Color =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Red;
            this.colorPickEditGPlane.Color =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Green;
            this.colorPickEditBPlane.Color =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Blue;
            this.colorPickEditAPlane.Color =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Alpha;
            this.colorPickEditKPlane.Color =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Black;


            // Update the class data with the selected item.
            QUAMERA.HMES.Material.Colormap.RPlaneColor =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Red;
            QUAMERA.HMES.Material.Colormap.GPlaneColor =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Green;
            QUAMERA.HMES.Material.Colormap.BPlaneColor =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Blue;
            QUAMERA.HMES.Material.Colormap.APlaneColor =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Alpha;
            QUAMERA.HMES.Material.Colormap.KPlaneColor =
                QUAMERA.HMES.Material.ColorPresets.PresetsList[n].Black;

         }
         else
         {
            // Below the stock count the combo index doubles as the FixedColorPresets index, so
            // that list and ColorPresetsList must stay in the same order.
            int n = comboBoxEditPresets.SelectedIndex;

            // Guard for valid preset data.
            if (n < 0)
            {
               return;
            }
            if (n >= QUAMERA.HMES.Material.ColorPresets.ColorPresetsList.Length)
            {
               return;
            }

            this.colorPickEditRPlane.Color =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Red;
            this.colorPickEditGPlane.Color =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Green;
            this.colorPickEditBPlane.Color =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Blue;
            this.colorPickEditAPlane.Color =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Alpha;
            this.colorPickEditKPlane.Color =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Black;


            // Update the class data with the selected item.
            QUAMERA.HMES.Material.Colormap.RPlaneColor =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Red;
            QUAMERA.HMES.Material.Colormap.GPlaneColor =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Green;
            QUAMERA.HMES.Material.Colormap.BPlaneColor =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Blue;
            QUAMERA.HMES.Material.Colormap.APlaneColor =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Alpha;
            QUAMERA.HMES.Material.Colormap.KPlaneColor =
               QUAMERA.HMES.Material.ColorPresets.FixedColorPresets[n].Black;
         }


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         OnSheetPropertyChanged(new EventArgs());


         m_nDoBlockEvents = false;
      }


      private void
         simpleButtonPresetsAdd_Click(object sender, EventArgs e)
      {
         string strInputResult = DevExpress.XtraEditors.XtraInputBox.Show(
             QUAMERA.HMES.Properties.Resources.zUCTerrainMaterialAutoMaterial_Input_Prompt,
             QUAMERA.HMES.Properties.Resources.zUCTerrainMaterialAutoMaterial_Input_Title,
             QUAMERA.HMES.Properties.Resources.zUCTerrainMaterialAutoMaterial_Input_Response);

         // No name entered?  Then end.
         if (string.IsNullOrEmpty(strInputResult))
         {
            return;
         }

         // Limit char count.
         strInputResult = Stringx.Left(strInputResult, 30);

         // Disallow commas in the name.
         strInputResult = Stringx.RemoveCommas(strInputResult);


         //
         // Colormap.

         QUAMERA.HMES.Material.ColorPresets.PresetsAdd(
             strInputResult,
             colorPickEditRPlane.Color,
             colorPickEditGPlane.Color,
             colorPickEditBPlane.Color,
             colorPickEditAPlane.Color,
             colorPickEditKPlane.Color);


         // Update GUI.
         m_nDoBlockEvents = true;

         // Reload combobox with colorset items.
         DevExpressx.
         ComboBoxEditx.
         Clear(comboBoxEditPresets);
         // The combo is rebuilt in the same two-part order, stock items then saved names, that the
         // preset handler's index math assumes.
         DevExpressx.
         ComboBoxEditx.
         AddRange(
            comboBoxEditPresets,
            QUAMERA.HMES.Material.ColorPresets.ColorPresetsList);
         DevExpressx.
         ComboBoxEditx.
         AddRange(
            comboBoxEditPresets,
            QUAMERA.HMES.Material.ColorPresets.PresetsNameList);

         // Select the last group.
         DevExpressx.
         ComboBoxEditx.
         SelectIndexLast(comboBoxEditPresets);


         m_nDoBlockEvents = false;
      }

      private
         void
         simpleButtonPresetsEdit_Click(object sender, EventArgs e)
      {
         // Create a new form object.
         using (
            QUAMERA.HMES.Material.xformColorPresetsEdit
            frmEdit = new QUAMERA.HMES.Material.xformColorPresetsEdit())
         {
            frmEdit.ShowDialog();

            if (frmEdit.DialogResult ==
               DialogResult.OK)
            {
               // Update GUI.
               m_nDoBlockEvents = true;

               // Reload combobox with colorset items.
               DevExpressx.
               ComboBoxEditx.
               Clear(comboBoxEditPresets);
               // The edit dialog may have renamed, removed or reordered presets, so the combo is
               // rebuilt in the stock-then-saved order.
               DevExpressx.
               ComboBoxEditx.
               AddRange(
                  comboBoxEditPresets,
                  QUAMERA.HMES.Material.ColorPresets.ColorPresetsList);
               DevExpressx.
               ComboBoxEditx.
               AddRange(
                  comboBoxEditPresets,
                  QUAMERA.HMES.Material.ColorPresets.PresetsNameList);

               // Select the last group.
               DevExpressx.
               ComboBoxEditx.
               SelectIndexLast(comboBoxEditPresets);


               m_nDoBlockEvents = false;
            }
         }
      }


      private void
         buttonEditSplatmap_ButtonClick(object sender,
         DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
      {
         // The button index follows the order of buttons in Properties.Buttons. Index 0 is the
         // designer's ellipsis button, and index 1 is the one SheetInitialize adds.
         switch ((sender as DevExpress.XtraEditors.ButtonEdit).Properties.Buttons.IndexOf(e.Button))
         {
         // Ellipses button.
         case BUTTONEDIT_BUTTONINDEX_ELLIPSES:
            {
               // Open a file dialog.
               string strFilespec =
                  QUAMERA.HMES.FileDialogx.
                  GetTextureOpenFilespec();

               // Update ButtonEdit text to valid filespec.
               this.buttonEditSplatmap.Text = strFilespec;

               // Update the class data with the selected item.
               QUAMERA.HMES.Material.Colormap.SplatmapFilespec = strFilespec;



               // Update the terrain to reflect this colormap change.
               UpdateTerrain();

               // Display any error.
               ErrorManager.ShowErrorMsgbox();


               OnSheetPropertyChanged(new EventArgs());
               break;
            }
         // Load button.
         case BUTTONEDIT_BUTTONINDEX_LOAD:
            {
               // Get the filespec from the text box.
               string strFilespec = this.buttonEditSplatmap.Text;

               // Update the class data with the selected item.
               QUAMERA.HMES.Material.Colormap.SplatmapFilespec = strFilespec;



               // Update the terrain to reflect this colormap change.
               UpdateTerrain();

               // Display any error.
               ErrorManager.ShowErrorMsgbox();


               OnSheetPropertyChanged(new EventArgs());
               break;
            }
         }
      }

      private
         void
         buttonEditSplatmap_KeyPress(System.Object sender,
         System.Windows.Forms.KeyPressEventArgs e)
      {
         // Is the <ENTER> key pressed?
         if
             (
             e.KeyChar == (char)System.Windows.Forms.Keys.Return
             )
         {
            // Update the class data with the selected item.
            QUAMERA.HMES.Material.Colormap.SplatmapFilespec =
                buttonEditSplatmap.Text;


            // Update the terrain to reflect this colormap change.
            UpdateTerrain();

            // Display any error.
            ErrorManager.ShowErrorMsgbox();


            OnSheetPropertyChanged(new EventArgs());
         }
      }


      private
         void
         colorPickEditRPlane_ColorChanged(object sender, EventArgs e)
      {
         // If we're initializing, don't handle this event.
         if (m_nDoBlockEvents == true)
         {
            return;
         }

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = colorPickEditRPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         // A hand-picked color no longer matches a preset, so the combo is blanked with events
         // blocked, which keeps the preset handler from running.
         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         colorPickEditRPlane_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get the color data being dragged and dropped.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Nothing?  Then end.
         if (strData == null)
         {
            return;
         }


         // String list arrives as
         //    ImageColorPicker,###,###,###.
         string[] nParts = strData.Split(',');

         // If not the right quantity or source then abort.
         if (nParts.Length != 4)
         {
            return;
         }
         if (!nParts[0].Equals("ImageColorPicker"))
         {
            return;
         }


         var strRed = nParts[1];
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         // A part that fails to parse stays 0. For example, "ImageColorPicker,10,,30" gives
         // (10,0,30). Color.FromArgb throws for a value outside 0 to 255.
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);



         // Update the color's edit box.
         this.colorPickEditRPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);
      }

      private
         void
         colorPickEditRPlane_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Any text payload is accepted at drag-enter. The format is checked only on drop.
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         colorPickEditGPlane_ColorChanged(object sender, EventArgs e)
      {
         // If we're initializing, don't handle this event.
         if (m_nDoBlockEvents == true)
         {
            return;
         }

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.GPlaneColor = this.colorPickEditGPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         // A hand-picked color no longer matches a preset, so the combo is blanked with events
         // blocked.
         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         colorPickEditGPlane_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get the color data being dragged and dropped.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Nothing?  Then end.
         if (strData == null)
         {
            return;
         }


         // String list arrives as
         //    ImageColorPicker,###,###,###.
         string[] nParts = strData.Split(',');

         // If not the right quantity or source then abort.
         if (nParts.Length != 4)
         {
            return;
         }
         if (!nParts[0].Equals("ImageColorPicker"))
         {
            return;
         }


         var strRed = nParts[1];
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         // A part that fails to parse stays 0.
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);



         // Update the color's edit box.
         this.colorPickEditGPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);
      }

      private
         void
         colorPickEditGPlane_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         colorPickEditBPlane_ColorChanged(object sender, EventArgs e)
      {
         // If we're initializing, don't handle this event.
         if (m_nDoBlockEvents == true)
         {
            return;
         }

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.BPlaneColor = colorPickEditBPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         // A hand-picked color no longer matches a preset, so the combo is blanked with events
         // blocked.
         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         colorPickEditBPlane_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get the color data being dragged and dropped.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Nothing?  Then end.
         if (strData == null)
         {
            return;
         }


         // String list arrives as
         //    ImageColorPicker,###,###,###.
         string[] nParts = strData.Split(',');

         // If not the right quantity or source then abort.
         if (nParts.Length != 4)
         {
            return;
         }
         if (!nParts[0].Equals("ImageColorPicker"))
         {
            return;
         }


         var strRed = nParts[1];
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         // A part that fails to parse stays 0.
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);



         // Update the color's edit box.
         this.colorPickEditBPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);
      }

      private
         void
         colorPickEditBPlane_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         colorPickEditAPlane_ColorChanged(object sender, EventArgs e)
      {
         // If we're initializing, don't handle this event.
         if (m_nDoBlockEvents == true)
         {
            return;
         }

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.APlaneColor = colorPickEditAPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         // A hand-picked color no longer matches a preset, so the combo is blanked with events
         // blocked.
         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         colorPickEditAPlane_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get the color data being dragged and dropped.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Nothing?  Then end.
         if (strData == null)
         {
            return;
         }


         // String list arrives as
         //    ImageColorPicker,###,###,###.
         string[] nParts = strData.Split(',');

         // If not the right quantity or source then abort.
         if (nParts.Length != 4)
         {
            return;
         }
         if (!nParts[0].Equals("ImageColorPicker"))
         {
            return;
         }


         var strRed = nParts[1];
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         // A part that fails to parse stays 0.
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);



         // Update the color's edit box.
         this.colorPickEditAPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);
      }

      private
         void
         colorPickEditAPlane_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         colorPickEditKPlane_ColorChanged(object sender, EventArgs e)
      {
         // If we're initializing, don't handle this event.
         if (m_nDoBlockEvents == true)
         {
            return;
         }

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.KPlaneColor = colorPickEditKPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         // A hand-picked color no longer matches a preset, so the combo is blanked with events
         // blocked.
         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         colorPickEditKPlane_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get the color data being dragged and dropped.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Nothing?  Then end.
         if (strData == null)
         {
            return;
         }


         // String list arrives as
         //    ImageColorPicker,###,###,###.
         string[] nParts = strData.Split(',');

         // If not the right quantity or source then abort.
         if (nParts.Length != 4)
         {
            return;
         }
         if (!nParts[0].Equals("ImageColorPicker"))
         {
            return;
         }


         var strRed = nParts[1];
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         // A part that fails to parse stays 0.
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);



         // Update the color's edit box.
         this.colorPickEditKPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);
      }

      private
         void
         colorPickEditKPlane_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         panelRColorDragDrop_MouseDown(object sender,
         System.Windows.Forms.MouseEventArgs e)
      {
         // Get red edit control value.
         var strRed = this.colorPickEditRPlane.Color.R.ToString();

         // Get green edit control value.
         var strGreen = this.colorPickEditRPlane.Color.G.ToString();

         // Get blue edit control value.
         var strBlue = this.colorPickEditRPlane.Color.B.ToString();

         // Color RGBs are encoded in the drag-drop payload.
         var strPayload = string.Join(",",
             "ReorderRed", strRed, strGreen, strBlue);

         // The payload is "ReorderRed,r,g,b". The tag names the source plane so the target panel
         // knows which picker receives its own color. A payload dropped on a picker is ignored
         // there, because pickers accept only the "ImageColorPicker" tag.
         panelRColorDragDrop.DoDragDrop(strPayload, DragDropEffects.Copy | DragDropEffects.Move);
      }

      private
         void
         panelRColorDragDrop_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get RGB data.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Is there data?
         if (strData == null)
         {
            return;
         }


         // Split string into parts:
         //      ReorderRed, ###, ###, ###.
         string[] nParts = strData.Split(',');

         // If not the right quantity then abort.
         if (nParts.Length != 4)
         {
            return;
         }


         //
         // Part 1.

         var strMessage = nParts[0];

         // Swap step, first half. The source panel's picker takes this panel's current color
         // before this panel's picker is overwritten below; reversing the order would copy the
         // dropped color into both pickers. The flag keeps each picker's ColorChanged handler from
         // writing the class and redrawing the terrain one color at a time. It stays set until the
         // combo reset at the end of this method.
         if (strMessage.Equals("ReorderGreen"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditGPlane.Color =
               this.colorPickEditRPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlue"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditBPlane.Color =
               this.colorPickEditRPlane.Color;
         }
         else if (strMessage.Equals("ReorderAlpha"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditAPlane.Color =
               this.colorPickEditRPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlack"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditKPlane.Color =
               this.colorPickEditRPlane.Color;
         }
         else
         {
            // Ignore event type that's not handled here.
            return;
         }


         //
         // Parts 2 - 4.

         var strRed = nParts[1];
         // Parts 2 to 4 carry the source panel's color as it was at MouseDown. This panel takes
         // that color, which completes the swap. For example, with R = (255,0,0) and G =
         // (0,128,0), dropping G's panel on R's gives R = (0,128,0) and G = (255,0,0).
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         // A part that fails to parse leaves its channel at 0, so "ReorderGreen,12,x,40" yields
         // (12,0,40). Color.FromArgb throws for a value outside 0 to 255.
         int nR = 0;
         int nG = 0;
         int nB = 0;
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);


         // Update the color's edit box.
         this.colorPickEditRPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = colorPickEditRPlane.Color;

         // All five planes are written back because the swap changed two pickers while their
         // ColorChanged handlers were blocked.
         QUAMERA.HMES.Material.Colormap.GPlaneColor = colorPickEditGPlane.Color;
         QUAMERA.HMES.Material.Colormap.BPlaneColor = colorPickEditBPlane.Color;
         QUAMERA.HMES.Material.Colormap.APlaneColor = colorPickEditAPlane.Color;
         QUAMERA.HMES.Material.Colormap.KPlaneColor = colorPickEditKPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         // After a manual swap the colors no longer match any preset, so the combo is blanked. The
         // flag stops the blanking from re-entering the preset handler.
         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         panelRColorDragDrop_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         panelGColorDragDrop_MouseDown(object sender,
         System.Windows.Forms.MouseEventArgs e)
      {
         // Get red edit control value.
         var strRed = this.colorPickEditGPlane.Color.R.ToString();

         // Get green edit control value.
         var strGreen = this.colorPickEditGPlane.Color.G.ToString();

         // Get blue edit control value.
         var strBlue = this.colorPickEditGPlane.Color.B.ToString();

         // Color RGBs are encoded in the drag-drop payload.
         var strPayload = string.Join(",",
             "ReorderGreen", strRed, strGreen, strBlue);

         // The payload is "ReorderGreen,r,g,b". Its tag tells the target panel which picker to
         // swap with.
         panelGColorDragDrop.DoDragDrop(strPayload, DragDropEffects.Copy | DragDropEffects.Move);
      }

      private
         void
         panelGColorDragDrop_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get RGB data.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Is there data?
         if (strData == null)
         {
            return;
         }


         // Split string into parts:
         //      ReorderGreen, ###, ###, ###.
         string[] nParts = strData.Split(',');

         // If not the right quantity then abort.
         if (nParts.Length != 4)
         {
            return;
         }


         //
         // Part 1.

         var strMessage = nParts[0];

         // Swap step, first half. The source panel's picker takes this panel's current color
         // before this panel's own picker is overwritten below. The flag blocks the ColorChanged
         // handlers until the combo reset at the end.
         if (strMessage.Equals("ReorderRed"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditRPlane.Color =
               this.colorPickEditGPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlue"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditBPlane.Color =
               this.colorPickEditGPlane.Color;
         }
         else if (strMessage.Equals("ReorderAlpha"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditAPlane.Color =
               this.colorPickEditGPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlack"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditKPlane.Color =
               this.colorPickEditGPlane.Color;
         }
         else
         {
            // Ignore event type that's not handled here.
            return;
         }


         //
         // Parts 2 - 4.

         var strRed = nParts[1];
         // The payload holds the source panel's color from MouseDown. Writing it here completes
         // the swap between the two planes.
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);


         // Update the color's edit box.
         this.colorPickEditGPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = colorPickEditRPlane.Color;

         // Every plane is copied to the class because two pickers changed while events were
         // blocked.
         QUAMERA.HMES.Material.Colormap.GPlaneColor = colorPickEditGPlane.Color;
         QUAMERA.HMES.Material.Colormap.BPlaneColor = colorPickEditBPlane.Color;
         QUAMERA.HMES.Material.Colormap.APlaneColor = colorPickEditAPlane.Color;
         QUAMERA.HMES.Material.Colormap.KPlaneColor = colorPickEditKPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         panelGColorDragDrop_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         panelBColorDragDrop_MouseDown(object sender,
         System.Windows.Forms.MouseEventArgs e)
      {
         // Get red edit control value.
         var strRed = this.colorPickEditBPlane.Color.R.ToString();

         // Get green edit control value.
         var strGreen = this.colorPickEditBPlane.Color.G.ToString();

         // Get blue edit control value.
         var strBlue = this.colorPickEditBPlane.Color.B.ToString();

         // Color RGBs are encoded in the drag-drop payload.
         var strPayload = string.Join(",",
             "ReorderBlue", strRed, strGreen, strBlue);

         // The payload is "ReorderBlue,r,g,b". Its tag tells the target panel which picker to swap
         // with.
         panelBColorDragDrop.DoDragDrop(strPayload, DragDropEffects.Copy | DragDropEffects.Move);
      }

      private
         void
         panelBColorDragDrop_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get RGB data.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Is there data?
         if (strData == null)
         {
            return;
         }


         // Split string into parts:
         //      ReorderBlue, ###, ###, ###.
         string[] nParts = strData.Split(',');

         // If not the right quantity then abort.
         if (nParts.Length != 4)
         {
            return;
         }


         //
         // Part 1.

         var strMessage = nParts[0];

         // Swap step, first half. The source panel's picker takes this panel's color first,
         // because this picker is overwritten with the payload below. The flag stays set until the
         // combo reset at the end.
         if (strMessage.Equals("ReorderRed"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditRPlane.Color =
               this.colorPickEditBPlane.Color;
         }
         else if (strMessage.Equals("ReorderGreen"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditGPlane.Color =
               this.colorPickEditBPlane.Color;
         }
         else if (strMessage.Equals("ReorderAlpha"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditAPlane.Color =
               this.colorPickEditBPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlack"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditKPlane.Color =
               this.colorPickEditBPlane.Color;
         }
         else
         {
            // Ignore event type that's not handled here.
            return;
         }


         //
         // Parts 2 - 4.

         var strRed = nParts[1];
         // The payload is the source panel's color as it was when the drag began.
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);


         // Update the color's edit box.
         this.colorPickEditBPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = colorPickEditRPlane.Color;

         // Every plane is copied to the class because the ColorChanged handlers were blocked
         // during the swap.
         QUAMERA.HMES.Material.Colormap.GPlaneColor = colorPickEditGPlane.Color;
         QUAMERA.HMES.Material.Colormap.BPlaneColor = colorPickEditBPlane.Color;
         QUAMERA.HMES.Material.Colormap.APlaneColor = colorPickEditAPlane.Color;
         QUAMERA.HMES.Material.Colormap.KPlaneColor = colorPickEditKPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         panelBColorDragDrop_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         panelAColorDragDrop_MouseDown(object sender,
         System.Windows.Forms.MouseEventArgs e)
      {
         // Get red edit control value.
         var strRed = this.colorPickEditAPlane.Color.R.ToString();

         // Get green edit control value.
         var strGreen = this.colorPickEditAPlane.Color.G.ToString();

         // Get blue edit control value.
         var strBlue = this.colorPickEditAPlane.Color.B.ToString();

         // Color RGBs are encoded in the drag-drop payload.
         var strPayload = string.Join(",",
             "ReorderAlpha", strRed, strGreen, strBlue);

         // The payload is "ReorderAlpha,r,g,b". Its tag tells the target panel which picker to
         // swap with.
         panelAColorDragDrop.DoDragDrop(strPayload, DragDropEffects.Copy | DragDropEffects.Move);
      }

      private
         void
         panelAColorDragDrop_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get RGB data.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Is there data?
         if (strData == null)
         {
            return;
         }


         // Split string into parts:
         //      ReorderAlpha, ###, ###, ###.
         string[] nParts = strData.Split(',');

         // If not the right quantity then abort.
         if (nParts.Length != 4)
         {
            return;
         }


         //
         // Part 1.

         var strMessage = nParts[0];

         // Swap step, first half. The source panel's picker takes this panel's color before this
         // picker is overwritten. The flag stays set until the combo reset at the end.
         if (strMessage.Equals("ReorderRed"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditRPlane.Color =
               this.colorPickEditAPlane.Color;
         }
         else if (strMessage.Equals("ReorderGreen"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditGPlane.Color =
               this.colorPickEditAPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlue"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditBPlane.Color =
               this.colorPickEditAPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlack"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditKPlane.Color =
               this.colorPickEditAPlane.Color;
         }
         else
         {
            // Ignore event type that's not handled here.
            return;
         }


         //
         // Parts 2 - 4.

         var strRed = nParts[1];
         // The payload is the source panel's color as it was when the drag began.
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);


         // Update the color's edit box.
         this.colorPickEditAPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = colorPickEditRPlane.Color;

         // Every plane is copied to the class because the ColorChanged handlers were blocked
         // during the swap.
         QUAMERA.HMES.Material.Colormap.GPlaneColor = colorPickEditGPlane.Color;
         QUAMERA.HMES.Material.Colormap.BPlaneColor = colorPickEditBPlane.Color;
         QUAMERA.HMES.Material.Colormap.APlaneColor = colorPickEditAPlane.Color;
         QUAMERA.HMES.Material.Colormap.KPlaneColor = colorPickEditKPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         panelAColorDragDrop_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         panelKColorDragDrop_MouseDown(object sender,
         System.Windows.Forms.MouseEventArgs e)
      {
         // Get red edit control value.
         var strRed = this.colorPickEditKPlane.Color.R.ToString();

         // Get green edit control value.
         var strGreen = this.colorPickEditKPlane.Color.G.ToString();

         // Get blue edit control value.
         var strBlue = this.colorPickEditKPlane.Color.B.ToString();

         // Color RGBs are encoded in the drag-drop payload.
         var strPayload = string.Join(",",
             "ReorderBlack", strRed, strGreen, strBlue);

         // The payload is "ReorderBlack,r,g,b". Its tag tells the target panel which picker to
         // swap with.
         panelKColorDragDrop.DoDragDrop(strPayload, DragDropEffects.Copy | DragDropEffects.Move);
      }

      private
         void
         panelKColorDragDrop_DragDrop(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         // Get RGB data.
         string strData = (string)e.Data.GetData(DataFormats.Text);

         // Is there data?
         if (strData == null)
         {
            return;
         }


         // Split string into parts:
         //      ReorderBlack, ###, ###, ###.
         string[] nParts = strData.Split(',');

         // If not the right quantity then abort.
         if (nParts.Length != 4)
         {
            return;
         }


         //
         // Part 1.

         var strMessage = nParts[0];

         // Swap step, first half. The source panel's picker takes this panel's color before this
         // picker is overwritten. The flag stays set until the combo reset at the end.
         if (strMessage.Equals("ReorderRed"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditRPlane.Color =
               this.colorPickEditKPlane.Color;
         }
         else if (strMessage.Equals("ReorderGreen"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditGPlane.Color =
               this.colorPickEditKPlane.Color;
         }
         else if (strMessage.Equals("ReorderBlue"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditBPlane.Color =
               this.colorPickEditKPlane.Color;
         }
         else if (strMessage.Equals("ReorderAlpha"))
         {
            // Don't allow control events because I'm updating
            // from other controls without
            // control event processing.
            m_nDoBlockEvents = true;

            // The drag came from another such panel, so move
            // this panel's color to that panel.
            this.colorPickEditAPlane.Color =
               this.colorPickEditKPlane.Color;
         }
         else
         {
            // Ignore event type that's not handled here.
            return;
         }


         //
         // Parts 2 - 4.

         var strRed = nParts[1];
         // The payload is the source panel's color as it was when the drag began.
         var strGreen = nParts[2];
         var strBlue = nParts[3];

         int nR = 0;
         int nG = 0;
         int nB = 0;
         _ = Int32.TryParse(strRed, out nR);
         _ = Int32.TryParse(strGreen, out nG);
         _ = Int32.TryParse(strBlue, out nB);


         // Update the color's edit box.
         this.colorPickEditKPlane.Color = System.Drawing.Color.FromArgb(nR, nG, nB);

         // Update the class data with the changed control value.
         QUAMERA.HMES.Material.Colormap.RPlaneColor = colorPickEditRPlane.Color;

         // Every plane is copied to the class because the ColorChanged handlers were blocked
         // during the swap.
         QUAMERA.HMES.Material.Colormap.GPlaneColor = colorPickEditGPlane.Color;
         QUAMERA.HMES.Material.Colormap.BPlaneColor = colorPickEditBPlane.Color;
         QUAMERA.HMES.Material.Colormap.APlaneColor = colorPickEditAPlane.Color;
         QUAMERA.HMES.Material.Colormap.KPlaneColor = colorPickEditKPlane.Color;


         // Update the terrain to reflect this colormap change.
         QUAMERA.HMES.Material.Colormap.Update();
         m_cTerrain.UpdateColors();


         m_nDoBlockEvents = true;
         DevExpressx.
         ComboBoxEditx.
         SelectIndexBlank(comboBoxEditPresets);
         m_nDoBlockEvents = false;


         OnSheetPropertyChanged(new EventArgs());
      }

      private
         void
         panelKColorDragDrop_DragEnter(System.Object sender,
         System.Windows.Forms.DragEventArgs e)
      {
         if
             (
             e.Data.GetDataPresent(DataFormats.Text
             )
             )
         {
            e.Effect = DragDropEffects.Copy;
         }
         else
         {
            e.Effect = DragDropEffects.None;
         }
      }


      private
         void
         simpleButtonColorPicker_Click(object sender, EventArgs e)
      {
         // Open a new image color picker window.
         QUAMERA.HMES.ImageColorPicker.xformImageColorPicker formPicker =
            new QUAMERA.HMES.ImageColorPicker.xformImageColorPicker();

         // The picker window is shown modeless, so a color can be dragged from it onto a plane
         // picker while it stays open.
         formPicker.Show();
      }


      /// <summary>
      /// Callers set m_nDoBlockEvents first, because each color assignment raises ColorChanged.
      /// </summary>
      private void SetControlsToClassValues()
      {
         // Set the controls to the corresponding values
         // in the Colormap class.

         buttonEditSplatmap.Text =
            QUAMERA.HMES.Material.Colormap.SplatmapFilespec;

         colorPickEditRPlane.Color =
            QUAMERA.HMES.Material.Colormap.RPlaneColor;
         colorPickEditGPlane.Color =
            QUAMERA.HMES.Material.Colormap.GPlaneColor;
         colorPickEditBPlane.Color =
            QUAMERA.HMES.Material.Colormap.BPlaneColor;
         colorPickEditAPlane.Color =
            QUAMERA.HMES.Material.Colormap.APlaneColor;
         colorPickEditKPlane.Color =
            QUAMERA.HMES.Material.Colormap.KPlaneColor;
      }


      //
      // Terrain Update.

      private
         void
         UpdateTerrain()
      {
         // This is a time-consuming process.
         System.Windows.Forms.Cursor.Current =
             System.Windows.Forms.Cursors.WaitCursor;

         // Rebuild the terrain with the new values.
         m_cTerrain.Create();

         // No longer busy.
         System.Windows.Forms.Cursor.Current =
             System.Windows.Forms.Cursors.Default;
      }

    }
}
