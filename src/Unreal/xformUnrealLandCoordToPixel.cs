/*
 * A dialog that turns landscape settings (size, location and scale) plus an object's coordinate
 * and selection size into pixel values, a region size and a pixel range for each axis. The
 * constructor builds the controls in InitializeComponent first, then InitializeFormContent applies
 * dialog settings and input masks to those controls. The Calculate handler reads every input and
 * returns without touching any output if a size or scale is zero or negative; otherwise it fills
 * the pixel and region spin edits and the two range labels. The remaining handlers close the form,
 * show popup help, or reset the wait cursor once the form appears.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Unreal
{
public class xformUnrealLandCoordToPixel : XtraForm
   {
   /// <summary>
   /// Set to true only while InitializeFormContent configures the controls, and back to false when
   /// it finishes.
   /// </summary>
   private bool m_nDoBlockEvents = false;

   private System.ComponentModel.IContainer components = null;
   private LabelControl labelControlLandscapeWidth;
   private SpinEdit spinEditLandscapeWidth;
   private LabelControl labelControlLandscapeLength;
   private SpinEdit spinEditLandscapeLength;
   private LabelControl labelControlScaleX;
   private SpinEdit spinEditScaleX;
   private LabelControl labelControlScaleY;
   private SpinEdit spinEditScaleY;
   private LabelControl labelControlLocationX;
   private SpinEdit spinEditLocationX;
   private LabelControl labelControlLocationY;
   private SpinEdit spinEditLocationY;
   private SpinEdit spinEditCoordinateY;
   private LabelControl labelControlCoordinateY;
   private SpinEdit spinEditCoordinateX;
   private LabelControl labelControlCoordinateX;
   private SpinEdit spinEditSelectionLength;
   private LabelControl labelControlSelectionLength;
   private SpinEdit spinEditSelectionWidth;
   private LabelControl labelControlSelectionWidth;
   private SpinEdit spinEditRegionLength;
   private LabelControl labelControlRegionLength;
   private SpinEdit spinEditRegionWidth;
   private LabelControl labelControlRegionWidth;
   private SpinEdit spinEditPixelY;
   private LabelControl labelControlPixelY;
   private SpinEdit spinEditPixelX;
   private LabelControl labelControlPixelX;
   private SimpleButton simpleButtonClose;
   private SimpleButton simpleButtonCalculate;
   private LabelControl labelControlPixelXRange;
   private LabelControl labelControlPixelYRange;

   public xformUnrealLandCoordToPixel()
      {
      InitializeComponent();

      InitializeFormContent();
      }

   /// <summary>
   /// Must run after InitializeComponent, because every control it configures is created there. The
   /// AppStarting cursor set here stays until the Shown handler restores the default cursor.
   /// </summary>
   private void InitializeFormContent()
      {
      Cursor.Current = Cursors.AppStarting;

      m_nDoBlockEvents = true;

      XtraFormx.SetFixedDialogHelpProperties(this);
      // The Close button is passed for both the accept and the cancel role, so the form has no
      // separate OK button.
      XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);

      SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
      SimpleButtonx.DialogResultCancel(simpleButtonClose);

      SpinEditx.MaskNumericDecimal(spinEditLandscapeWidth);
      SpinEditx.MaskNumericDecimal(spinEditLandscapeLength);

      // Location, scale, coordinate, selection and region fields get a fixed four-decimal mask,
      // while landscape size and pixel fields get the general decimal mask.
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLocationX, 4);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLocationY, 4);

      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleX, 4);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleY, 4);

      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCoordinateX, 4);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditCoordinateY, 4);

      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSelectionWidth, 4);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditSelectionLength, 4);

      SpinEditx.MaskNumericDecimal(spinEditPixelX);
      SpinEditx.MaskNumericDecimal(spinEditPixelY);

      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRegionWidth, 4);
      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRegionLength, 4);

      m_nDoBlockEvents = false;
      }

   /// <summary>
   /// Ends the wait cursor that InitializeFormContent started.
   /// </summary>
   void xformUnrealLandCoordToPixel_Shown(object sender, EventArgs e)
      {
      Cursor.Current = Cursors.Default;
      }

   void simpleButtonClose_Click(object sender, EventArgs e)
      {
      Close();
      }

   /// <summary>
   /// Reads every input and runs the calculation on float copies of the decimal values.
   /// </summary>
   void simpleButtonCalculate_Click(object sender, EventArgs e)
      {
      // Calculate the Pixel values.

      float landscapeWidth = (float)spinEditLandscapeWidth.Value;
      float landscapeLength = (float)spinEditLandscapeLength.Value;

      float locationX = (float)spinEditLocationX.Value;
      float locationY = (float)spinEditLocationY.Value;

      float scaleX = (float)spinEditScaleX.Value;
      float scaleY = (float)spinEditScaleY.Value;

      // Each guard returns silently, so a rejected input leaves earlier results on screen. The
      // scale guards also keep the divisions below from dividing by zero. Landscape width and
      // length are checked here but do not enter any formula.
      if (landscapeWidth <= 0.0f)
         {
         return;
         }

      if (landscapeLength <= 0.0f)
         {
         return;
         }

      if (scaleX <= 0.0f)
         {
         return;
         }

      if (scaleY <= 0.0f)
         {
         return;
         }

      float coordinateX = (float)spinEditCoordinateX.Value;
      float coordinateY = (float)spinEditCoordinateY.Value;

      float selectionWidth = (float)spinEditSelectionWidth.Value;
      float selectionLength = (float)spinEditSelectionLength.Value;

      // A selection size of zero or less also ends the calculation before any output is written.
      if (selectionWidth <= 0.0f)
         {
         return;
         }

      if (selectionLength <= 0.0f)
         {
         return;
         }

      // Equivalent to (coordinate - location) / scale. For example, coordinateX 1000, locationX
      // -2000 and scaleX 100 give 1000/100 + 2000/100 = 10 + 20 = 30.
      float unrealX = (coordinateX / scaleX) + (-locationX / scaleX);
      float unrealY = (coordinateY / scaleY) + (-locationY / scaleY);

      spinEditPixelX.Value = (decimal)unrealX;
      spinEditPixelY.Value = (decimal)unrealY;

      // The selection size is divided by the same axis scale as the coordinate. For example, a
      // width of 500 with scaleX 100 gives 5.
      float unrealWidth = selectionWidth / scaleX;
      float unrealLength = selectionLength / scaleY;

      spinEditRegionWidth.Value = (decimal)unrealWidth;
      spinEditRegionLength.Value = (decimal)unrealLength;

      // The range is centred on the pixel value. With pixel X 30 and region width 5, the label
      // reads "27.5 to 32.5". The float text follows the current culture's number format.
      float regionXStart = unrealX - (unrealWidth / 2.0f);
      float regionXEnd = unrealX + (unrealWidth / 2.0f);

      labelControlPixelXRange.Text = regionXStart.ToString() + " to " + regionXEnd.ToString();

      float regionYStart = unrealY - (unrealLength / 2.0f);
      float regionYEnd = unrealY + (unrealLength / 2.0f);

      labelControlPixelYRange.Text = regionYStart.ToString() + " to " + regionYEnd.ToString();
      }

   /// <summary>
   /// Shows the popup at the mouse position. This text comes from resources, while the other help
   /// handlers pass literal strings.
   /// </summary>
   void simpleButtonClose_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
      }

   void simpleButtonCalculate_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(simpleButtonCalculate, "Calculate the Pixel values.", Cursor.Position);
      }

   void spinEditLandscapeWidth_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditLandscapeWidth, "The Landscape Width in pixels.", Cursor.Position);
      }

   void spinEditLandscapeLength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditLandscapeLength, "The Landscape Length in pixels.", Cursor.Position);
      }

   void spinEditLocationX_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditLocationX, "The Landscape world Location X in Unreal Units.", Cursor.Position);
      }

   void spinEditLocationY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditLocationY, "The Landscape world Location Y in Unreal Units.", Cursor.Position);
      }

   void spinEditScaleX_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditScaleX, "The Landscape properties Scale X value in Unreal Units.", Cursor.Position);
      }

   void spinEditScaleY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditScaleY, "The Landscape properties Scale Y value in Unreal Units.", Cursor.Position);
      }

   void spinEditCoordinateX_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditCoordinateX, "The object Coordinate X value in Unreal Units.", Cursor.Position);
      }

   void spinEditCoordinateY_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditCoordinateY, "The object Coordinate Y value in Unreal Units.", Cursor.Position);
      }

   void spinEditSelectionWidth_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditSelectionWidth, "The object Width value in Unreal Units.", Cursor.Position);
      }

   void spinEditSelectionLength_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
      {
      // Display context-sensitive help
      System.Windows.Forms.Help.ShowPopup(spinEditSelectionLength, "The object Length value in Unreal Units.", Cursor.Position);
      }

   /// <summary>
   /// Disposes components only when it is non-null. InitializeComponent never assigns it, so in
   /// practice only the base disposal runs.
   /// </summary>
   protected override void Dispose(bool disposing)
      {
      if (disposing && (components != null))
         {
         components.Dispose();
         }
      base.Dispose(disposing);
      }

   /// <summary>
   /// AutoSizeMode None keeps the given width, and the height is fixed at 15 for every label.
   /// </summary>
   private static void SetupLabel(LabelControl label, string name, int x, int y, int width, int tabIndex, string text)
      {
      label.AutoSizeMode = LabelAutoSizeMode.None;
      label.Location = new System.Drawing.Point(x, y);
      label.Name = name;
      label.Size = new System.Drawing.Size(width, 15);
      label.TabIndex = tabIndex;
      label.Text = text;
      }

   /// <summary>
   /// Each spin edit starts at zero, gets a fixed 150 by 20 size and one Combo editor button added
   /// to its button list.
   /// </summary>
   private static void SetupSpinEdit(SpinEdit spinEdit, string name, int x, int y, int tabIndex)
      {
      spinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEdit.Location = new System.Drawing.Point(x, y);
      spinEdit.Name = name;
      spinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
         new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      spinEdit.Size = new System.Drawing.Size(150, 20);
      spinEdit.TabIndex = tabIndex;
      }

   /// <summary>
   /// BeginInit on every spin edit's Properties and SuspendLayout come before any property is set,
   /// and they are matched by EndInit and ResumeLayout(false) at the end, so layout is applied
   /// once. The spinEdits array holds all fourteen spin edits and must list each one, or its init
   /// calls go unmatched. Tab indexes follow the screen from top to bottom, not the order of the
   /// code. Only the input fields and the two buttons get help handlers; the result fields have
   /// none.
   /// </summary>
   private void InitializeComponent()
      {
      labelControlLandscapeWidth = new LabelControl();
      spinEditLandscapeWidth = new SpinEdit();
      labelControlLandscapeLength = new LabelControl();
      spinEditLandscapeLength = new SpinEdit();
      labelControlScaleX = new LabelControl();
      spinEditScaleX = new SpinEdit();
      labelControlScaleY = new LabelControl();
      spinEditScaleY = new SpinEdit();
      labelControlLocationX = new LabelControl();
      spinEditLocationX = new SpinEdit();
      labelControlLocationY = new LabelControl();
      spinEditLocationY = new SpinEdit();
      spinEditCoordinateY = new SpinEdit();
      labelControlCoordinateY = new LabelControl();
      spinEditCoordinateX = new SpinEdit();
      labelControlCoordinateX = new LabelControl();
      spinEditSelectionLength = new SpinEdit();
      labelControlSelectionLength = new LabelControl();
      spinEditSelectionWidth = new SpinEdit();
      labelControlSelectionWidth = new LabelControl();
      spinEditRegionLength = new SpinEdit();
      labelControlRegionLength = new LabelControl();
      spinEditRegionWidth = new SpinEdit();
      labelControlRegionWidth = new LabelControl();
      spinEditPixelY = new SpinEdit();
      labelControlPixelY = new LabelControl();
      spinEditPixelX = new SpinEdit();
      labelControlPixelX = new LabelControl();
      simpleButtonClose = new SimpleButton();
      simpleButtonCalculate = new SimpleButton();
      labelControlPixelXRange = new LabelControl();
      labelControlPixelYRange = new LabelControl();

      SpinEdit[] spinEdits = new SpinEdit[] {
         spinEditLandscapeWidth, spinEditLandscapeLength, spinEditScaleX, spinEditScaleY,
         spinEditLocationX, spinEditLocationY, spinEditCoordinateY, spinEditCoordinateX,
         spinEditSelectionLength, spinEditSelectionWidth, spinEditRegionLength, spinEditRegionWidth,
         spinEditPixelY, spinEditPixelX };

      foreach (SpinEdit spinEdit in spinEdits)
         {
         ((System.ComponentModel.ISupportInitialize)spinEdit.Properties).BeginInit();
         }
      SuspendLayout();

      // Landscape size
      SetupLabel(labelControlLandscapeWidth, "labelControlLandscapeWidth", 24, 24, 100, 0, "Landscape width:");
      labelControlLandscapeWidth.Margin = new Padding(15, 15, 3, 3);
      SetupSpinEdit(spinEditLandscapeWidth, "spinEditLandscapeWidth", 130, 22, 1);
      spinEditLandscapeWidth.HelpRequested += new HelpEventHandler(spinEditLandscapeWidth_HelpRequested);

      SetupLabel(labelControlLandscapeLength, "labelControlLandscapeLength", 24, 50, 100, 2, "Landscape length:");
      SetupSpinEdit(spinEditLandscapeLength, "spinEditLandscapeLength", 130, 47, 3);
      spinEditLandscapeLength.HelpRequested += new HelpEventHandler(spinEditLandscapeLength_HelpRequested);

      // Landscape scale
      SetupLabel(labelControlScaleX, "labelControlScaleX", 24, 128, 100, 8, "Scale X:");
      SetupSpinEdit(spinEditScaleX, "spinEditScaleX", 130, 126, 9);
      spinEditScaleX.HelpRequested += new HelpEventHandler(spinEditScaleX_HelpRequested);

      SetupLabel(labelControlScaleY, "labelControlScaleY", 24, 154, 100, 10, "Scale Y:");
      SetupSpinEdit(spinEditScaleY, "spinEditScaleY", 130, 152, 11);
      spinEditScaleY.HelpRequested += new HelpEventHandler(spinEditScaleY_HelpRequested);

      // Landscape location
      SetupLabel(labelControlLocationX, "labelControlLocationX", 24, 76, 100, 4, "Location X:");
      SetupSpinEdit(spinEditLocationX, "spinEditLocationX", 130, 74, 5);
      spinEditLocationX.HelpRequested += new HelpEventHandler(spinEditLocationX_HelpRequested);

      SetupLabel(labelControlLocationY, "labelControlLocationY", 24, 102, 100, 6, "Location Y:");
      SetupSpinEdit(spinEditLocationY, "spinEditLocationY", 130, 100, 7);
      spinEditLocationY.HelpRequested += new HelpEventHandler(spinEditLocationY_HelpRequested);

      // Object coordinate
      SetupSpinEdit(spinEditCoordinateY, "spinEditCoordinateY", 130, 216, 15);
      spinEditCoordinateY.HelpRequested += new HelpEventHandler(spinEditCoordinateY_HelpRequested);
      SetupLabel(labelControlCoordinateY, "labelControlCoordinateY", 24, 218, 100, 14, "Coordinate Y:");

      SetupSpinEdit(spinEditCoordinateX, "spinEditCoordinateX", 130, 190, 13);
      spinEditCoordinateX.Margin = new Padding(3, 15, 3, 3);
      spinEditCoordinateX.HelpRequested += new HelpEventHandler(spinEditCoordinateX_HelpRequested);
      SetupLabel(labelControlCoordinateX, "labelControlCoordinateX", 24, 192, 100, 12, "Coordinate X:");

      // Object selection size
      SetupSpinEdit(spinEditSelectionLength, "spinEditSelectionLength", 130, 268, 19);
      spinEditSelectionLength.HelpRequested += new HelpEventHandler(spinEditSelectionLength_HelpRequested);
      SetupLabel(labelControlSelectionLength, "labelControlSelectionLength", 24, 270, 100, 18, "Selection length:");

      SetupSpinEdit(spinEditSelectionWidth, "spinEditSelectionWidth", 130, 242, 17);
      spinEditSelectionWidth.HelpRequested += new HelpEventHandler(spinEditSelectionWidth_HelpRequested);
      SetupLabel(labelControlSelectionWidth, "labelControlSelectionWidth", 24, 244, 100, 16, "Selection width:");
      labelControlSelectionWidth.Margin = new Padding(15, 15, 3, 3);

      // Region results
      SetupSpinEdit(spinEditRegionLength, "spinEditRegionLength", 130, 384, 29);
      SetupLabel(labelControlRegionLength, "labelControlRegionLength", 24, 386, 100, 28, "Region length:");

      SetupSpinEdit(spinEditRegionWidth, "spinEditRegionWidth", 130, 358, 27);
      SetupLabel(labelControlRegionWidth, "labelControlRegionWidth", 24, 360, 100, 26, "Region width:");
      labelControlRegionWidth.Margin = new Padding(15, 15, 3, 3);

      // Pixel results
      SetupSpinEdit(spinEditPixelY, "spinEditPixelY", 130, 332, 24);
      SetupLabel(labelControlPixelY, "labelControlPixelY", 24, 334, 100, 23, "Pixel Y:");

      SetupSpinEdit(spinEditPixelX, "spinEditPixelX", 130, 306, 21);
      spinEditPixelX.Margin = new Padding(3, 15, 3, 3);
      SetupLabel(labelControlPixelX, "labelControlPixelX", 24, 308, 100, 20, "Pixel X:");

      // Buttons
      simpleButtonClose.Location = new System.Drawing.Point(412, 25);
      simpleButtonClose.Margin = new Padding(3, 3, 15, 3);
      simpleButtonClose.Name = "simpleButtonClose";
      simpleButtonClose.Size = new System.Drawing.Size(75, 23);
      simpleButtonClose.TabIndex = 30;
      simpleButtonClose.Text = "Close";
      simpleButtonClose.Click += new EventHandler(simpleButtonClose_Click);
      simpleButtonClose.HelpRequested += new HelpEventHandler(simpleButtonClose_HelpRequested);

      simpleButtonCalculate.Location = new System.Drawing.Point(412, 68);
      simpleButtonCalculate.Name = "simpleButtonCalculate";
      simpleButtonCalculate.Size = new System.Drawing.Size(75, 23);
      simpleButtonCalculate.TabIndex = 31;
      simpleButtonCalculate.Text = "Calculate";
      simpleButtonCalculate.Click += new EventHandler(simpleButtonCalculate_Click);
      simpleButtonCalculate.HelpRequested += new HelpEventHandler(simpleButtonCalculate_HelpRequested);

      // Pixel ranges
      SetupLabel(labelControlPixelXRange, "labelControlPixelXRange", 286, 308, 150, 22, ".");
      SetupLabel(labelControlPixelYRange, "labelControlPixelYRange", 286, 334, 150, 25, ".");

      // Form
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(511, 431);
      Controls.Add(labelControlPixelYRange);
      Controls.Add(labelControlPixelXRange);
      Controls.Add(simpleButtonCalculate);
      Controls.Add(simpleButtonClose);
      Controls.Add(spinEditRegionLength);
      Controls.Add(labelControlRegionLength);
      Controls.Add(spinEditRegionWidth);
      Controls.Add(labelControlRegionWidth);
      Controls.Add(spinEditPixelY);
      Controls.Add(labelControlPixelY);
      Controls.Add(spinEditPixelX);
      Controls.Add(labelControlPixelX);
      Controls.Add(spinEditSelectionLength);
      Controls.Add(labelControlSelectionLength);
      Controls.Add(spinEditSelectionWidth);
      Controls.Add(labelControlSelectionWidth);
      Controls.Add(spinEditCoordinateY);
      Controls.Add(labelControlCoordinateY);
      Controls.Add(spinEditCoordinateX);
      Controls.Add(labelControlCoordinateX);
      Controls.Add(spinEditLocationY);
      Controls.Add(labelControlLocationY);
      Controls.Add(spinEditLocationX);
      Controls.Add(labelControlLocationX);
      Controls.Add(spinEditScaleY);
      Controls.Add(labelControlScaleY);
      Controls.Add(spinEditScaleX);
      Controls.Add(labelControlScaleX);
      Controls.Add(spinEditLandscapeLength);
      Controls.Add(labelControlLandscapeLength);
      Controls.Add(spinEditLandscapeWidth);
      Controls.Add(labelControlLandscapeWidth);
      Name = "xformUnrealLandCoordToPixel";
      Text = "Unreal Landscape Coordinate To Pixel";
      Shown += new EventHandler(xformUnrealLandCoordToPixel_Shown);

      foreach (SpinEdit spinEdit in spinEdits)
         {
         ((System.ComponentModel.ISupportInitialize)spinEdit.Properties).EndInit();
         }
      ResumeLayout(false);
      }
   }
}
