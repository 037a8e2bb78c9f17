/*
 * Builds a contour image from the Datamap in the first stack item and lets the user tune and save
 * it. On load it checks that the Datamap exists and fits a 24-bit RGB image. It then makes and
 * normalizes its own copy and allocates two bitmaps of the Datamap's width by length. After that
 * it loads default settings, pushes them into the controls and draws once. Every setting control
 * writes its value into a matching field, mirrors paired controls and calls Draw, which renders
 * into m_bitmapContourmap and shows a cloned buffer. The shared m_nDoBlockEvents flag stops
 * handlers from re-entering each other, and closing clears the viewport before both bitmaps are
 * disposed.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.TerrainStack;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using static QUAMERA.HMES.EventLog.DataLog;
using Bitmapx = QUAMERA.HMES.GDIDrawing.Bitmapx;

namespace QUAMERA.HMES.ContourCreator
{
    /// <summary>
    /// Contour Creator Tool.
    /// </summary>
    internal class xformContourCreator : XtraForm
    {
        #region Constants
        /// <summary>
        /// Button index associated with the Ellipses button.
        /// </summary>
        private const int BUTTONEDITINDEX_ELLIPSES = 0;

        /// <summary>
        /// Button index associated with the Disk button.
        /// </summary>
        private const int BUTTONEDITINDEX_DISK = 1;
        #endregion

        #region Fields
        /// <summary>
        /// Datamap object.
        /// </summary>
        private Datamap m_cDatamap = new Datamap();

        /// <summary>
        /// Contourmap bitmap.
        /// </summary>
        private Bitmap m_bitmapContourmap;

        /// <summary>
        /// PreviewMap bitmap hard copy.
        /// </summary>
        private Bitmap m_bitmapPictureEditBuffer;

        /// <summary>
        /// Create contour image object.
        /// </summary>
        private CreateContourImage m_cCreateContourImage = new CreateContourImage();

        /// <summary>
        /// Terrain color.
        /// </summary>
        private Color m_colorTerrain;

        /// <summary>
        /// Terrain depth.
        /// </summary>
        private int m_iTerrainDepth;

        /// <summary>
        /// Water color.
        /// </summary>
        private Color m_colorWater;

        /// <summary>
        /// Water elevation.
        /// </summary>
        private int m_iWaterElevation;

        /// <summary>
        /// Water visibility.
        /// </summary>
        private bool m_nWaterEnabled;

        /// <summary>
        /// Contour color.
        /// </summary>
        private Color m_colorLines;

        /// <summary>
        /// Contour count.
        /// </summary>
        private int m_iLineCount;

        /// <summary>
        /// Contour thickness.
        /// </summary>
        private int m_iLineThickness;

        /// <summary>
        /// Contour accuracy.
        /// </summary>
        private int m_iLineAccuracy;

        /// <summary>
        /// Contour smoothing.
        /// </summary>
        private bool m_nLineSmoothing;

        /// <summary>
        /// Grid color.
        /// </summary>
        private Color m_colorGrid;

        /// <summary>
        /// Grid spacing.
        /// </summary>
        private int m_iGridSpacing;

        /// <summary>
        /// Grid visibility.
        /// </summary>
        private bool m_nGridEnabled;

        /// <summary>
        /// Contour image file path.
        /// </summary>
        private string m_zOutputFilespec;

        /// <summary>
        /// Block events.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer-created controls. Each numeric setting has a TrackBarControl and a SpinEdit
        /// whose ValueChanged handlers copy the value into each other, so both must share the same
        /// range.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlEditor;
        /// <summary>
        /// Shows m_bitmapPictureEditBuffer, the clone made in Draw, never m_bitmapContourmap
        /// itself.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit pictureEditViewport;
        /// <summary>
        /// Wired as a dialog-result button in InitializeFormContent, so it has no Click handler in
        /// this file.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoom200;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoom50;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoom100;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoomToFit;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditTerrainColor;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainColor;
        private DevExpress.XtraEditors.SpinEdit spinEditTerrainDepth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTerrainDepth;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainDepth;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditContourColor;
        private DevExpress.XtraEditors.LabelControl labelControlContourColor;
        private DevExpress.XtraEditors.SpinEdit spinEditContourCount;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlContourCount;
        private DevExpress.XtraEditors.LabelControl labelControlContourCount;
        private DevExpress.XtraEditors.SpinEdit spinEditContourThickness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlContourThickness;
        private DevExpress.XtraEditors.LabelControl labelControlContourThickness;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditGridColor;
        private DevExpress.XtraEditors.LabelControl labelControlGridColor;
        private DevExpress.XtraEditors.SpinEdit spinEditGridSpacing;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlGridSpacing;
        private DevExpress.XtraEditors.LabelControl labelControlGridSpacing;
        private DevExpress.XtraEditors.LabelControl labelControlGridVisibility;
        private DevExpress.XtraEditors.CheckEdit checkEditGridVisibility;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefaults;
        /// <summary>
        /// The designer gives this editor one button at index 0 (BUTTONEDITINDEX_ELLIPSES), and
        /// InitializeFormContent adds the disk button that buttonEditFileSave_ButtonClick expects
        /// at index 1.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEditFileSave;
        private DevExpress.XtraEditors.LabelControl labelControlFile;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControlOutputInfo1;
        /// <summary>
        /// Set once in the Load handler from the Datamap copy and the two bitmap sizes, and not
        /// updated afterwards.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlMemoryUsage;
        /// <summary>
        /// Its text comes only from the designer; no code in this class changes it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlThreadCount;
        private DevExpress.XtraEditors.CheckEdit checkEditWaterVisibility;
        private DevExpress.XtraEditors.LabelControl labelControlWaterVisibility;
        private DevExpress.XtraEditors.SpinEdit spinEditWaterElevation;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWaterElevation;
        private DevExpress.XtraEditors.LabelControl labelControlWaterElevation;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEditWaterColor;
        private DevExpress.XtraEditors.LabelControl labelControlWaterColor;
        private DevExpress.XtraEditors.SpinEdit spinEditContourAccuracy;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlContourAccuracy;
        private DevExpress.XtraEditors.LabelControl labelControlContourAccuracy;
        private DevExpress.XtraEditors.CheckEdit checkEditContourAntiAliasing;
        private DevExpress.XtraEditors.LabelControl labelControlContourAntiAlias;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="xformContourCreator"/> class.
        /// </summary>
        public xformContourCreator()
        {
            // InitializeComponent must run first, because InitializeFormContent configures the
            // controls it creates and relies on the event handlers already being attached.
            InitializeComponent();
            // Runs before Load, so it may only configure controls; the bitmaps do not exist yet,
            // and Draw must not run here.
            InitializeFormContent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initializes the form content.
        /// </summary>
        private void InitializeFormContent()
        {
            // The busy cursor stays until the Shown handler restores it. The block flag set next
            // makes any ValueChanged or ColorChanged raised while ranges are applied return early,
            // instead of calling Draw before Load has allocated the bitmaps.
            Cursor.Current = Cursors.AppStarting;

            // Block events.
            m_nDoBlockEvents = true;

            // Form properties.
            XtraFormx.SetSizableDialogProperties(this);

            // SimpleButton properties.
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);

            // PictureEdit properties.
            PictureEditx.DefaultProperties(pictureEditViewport);

            // ColorPickEdit properties.
            ColorPickEditx.ShowWebSafeColors(colorPickEditTerrainColor);

            // TrackBarControl properties.
            TrackBarControlx.MinimumMaximum(trackBarControlTerrainDepth, 0, 10);
            // LargeChange and TickFrequency are applied after MinimumMaximum, on the range just
            // set.
            TrackBarControlx.LargeChange(trackBarControlTerrainDepth);
            TrackBarControlx.TickFrequency(trackBarControlTerrainDepth);

            // SpinEdit properties.
            SpinEditx.MinimumMaximum(spinEditTerrainDepth, 0, 10);
            // The spin edit gets the same 0 to 10 range as its track bar, so a value copied from
            // one into the other stays inside the other's limits; the default depth of 0 is the
            // lower bound.
            SpinEditx.MaskNumericDecimal(spinEditTerrainDepth);

            // ColorPickEdit properties.
            ColorPickEditx.ShowWebSafeColors(colorPickEditWaterColor);

            // TrackBarControl properties.
            TrackBarControlx.MinimumMaximum(trackBarControlWaterElevation, 0, 255);
            // LargeChange and TickFrequency are applied after the range is set, the same order
            // used for every track bar here.
            TrackBarControlx.LargeChange(trackBarControlWaterElevation);
            TrackBarControlx.TickFrequency(trackBarControlWaterElevation);

            // SpinEdit properties.
            SpinEditx.MinimumMaximum(spinEditWaterElevation, 0, 255);
            // Water elevation spans 0 to 255 in both controls; the default of 16 set in Defaults
            // lies inside this range.
            SpinEditx.MaskNumericDecimal(spinEditWaterElevation);

            // ColorPickEdit properties.
            ColorPickEditx.ShowWebSafeColors(colorPickEditContourColor);

            // TrackBarControl properties.
            TrackBarControlx.MinimumMaximum(trackBarControlContourCount, 4, 16);
            // LargeChange and TickFrequency are applied after the range is set, as for the other
            // track bars.
            TrackBarControlx.LargeChange(trackBarControlContourCount);
            TrackBarControlx.TickFrequency(trackBarControlContourCount);

            // SpinEdit properties.
            SpinEditx.MinimumMaximum(spinEditContourCount, 4, 16);
            // Contour count is limited to 4 through 16 in both controls, and the default of 8
            // falls inside.
            SpinEditx.MaskNumericDecimal(spinEditContourCount);

            // TrackBarControl properties.
            TrackBarControlx.MinimumMaximum(trackBarControlContourThickness, 5, 50);
            // LargeChange and TickFrequency are applied after the range is set, as for the other
            // track bars.
            TrackBarControlx.LargeChange(trackBarControlContourThickness);
            TrackBarControlx.TickFrequency(trackBarControlContourThickness);

            // SpinEdit properties.
            SpinEditx.MinimumMaximum(spinEditContourThickness, 5, 50);
            // Contour thickness runs from 5 to 50 in both controls, and the default of 20 falls
            // inside.
            SpinEditx.MaskNumericDecimal(spinEditContourThickness);

            // TrackBarControl properties.
            TrackBarControlx.MinimumMaximum(trackBarControlContourAccuracy, 1, 5);
            // LargeChange and TickFrequency are applied after the range is set, as for the other
            // track bars.
            TrackBarControlx.LargeChange(trackBarControlContourAccuracy);
            TrackBarControlx.TickFrequency(trackBarControlContourAccuracy);

            // SpinEdit properties.
            SpinEditx.MinimumMaximum(spinEditContourAccuracy, 1, 5);
            // Contour accuracy runs from 1 to 5 in both controls, and the default of 3 falls
            // inside. Defaults must keep every value within these ranges, because
            // SetControlsToProperties writes them straight into the controls.
            SpinEditx.MaskNumericDecimal(spinEditContourAccuracy);

            // ColorPickEdit properties.
            ColorPickEditx.ShowWebSafeColors(colorPickEditGridColor);

            // TrackBarControl properties.
            TrackBarControlx.MinimumMaximum(trackBarControlGridSpacing, 10, 200);
            // LargeChange and TickFrequency are applied after the range is set, as for the other
            // track bars.
            TrackBarControlx.LargeChange(trackBarControlGridSpacing);
            TrackBarControlx.TickFrequency(trackBarControlGridSpacing);

            // SpinEdit properties.
            SpinEditx.MinimumMaximum(spinEditGridSpacing, 10, 200);
            // Grid spacing runs from 10 to 200 in both controls, and the default of 100 falls
            // inside.
            SpinEditx.MaskNumericDecimal(spinEditGridSpacing);

            // ButtonEdit properties.
            ButtonEditx.AddButtonDisk(buttonEditFileSave);
            // Tooltips are assigned by button index, so they only match if the disk button really
            // lands at index 1 after AddButtonDisk.
            ButtonEditx.ButtonToolTip(buttonEditFileSave, BUTTONEDITINDEX_ELLIPSES, Resources.z_ToolTip_FileSaveAs);
            ButtonEditx.ButtonToolTip(buttonEditFileSave, BUTTONEDITINDEX_DISK, Resources.z_ToolTip_FileSave);
            // Caps the text length at the longest path the helper allows, which bounds what
            // SaveFileAs can show in the box.
            ButtonEditx.SetMaxLengthToPathMaximum(buttonEditFileSave);
            // With the box read-only, the stored path changes only through the file dialog in
            // SaveFileAs, so m_zOutputFilespec and the box text stay in step.
            ButtonEditx.Readonly(buttonEditFileSave);

            // Writes an information entry tagged with this method, so the log shows where the
            // message came from.
            DataLog.Write(EEventLevel.Information, EEventID.Information_General, MethodBase.GetCurrentMethod(), $"Contour Creator initialized.");
            // Handlers are re-enabled only after every control is configured; later programmatic
            // changes must set the flag again themselves.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Draws contours.
        /// </summary>
        private void Draw()
        {
            // Create a contour image.
            m_cCreateContourImage.Execute(m_cDatamap, m_bitmapContourmap, m_colorTerrain, m_iTerrainDepth, m_colorWater, m_iWaterElevation, m_nWaterEnabled, m_colorLines, m_iLineCount, m_iLineThickness, m_iLineAccuracy, m_nLineSmoothing, m_colorGrid, m_iGridSpacing, m_nGridEnabled);

            // Display the contour image.
            PictureEditx.ClearImage(pictureEditViewport);
            // The rectangle covers the whole contour bitmap, so the clone below is a full-size
            // copy at the same pixel format.
            RectangleF rectangleF = new RectangleF(0.0F, 0.0F, m_bitmapContourmap.Width, m_bitmapContourmap.Height);
            // The clone keeps the source format, which is 24bpp RGB as allocated in the Load
            // handler.
            System.Drawing.Imaging.PixelFormat pixelformat = m_bitmapContourmap.PixelFormat;
            // The previous buffer is disposed only after ClearImage has detached it from the
            // viewport. On the first Draw this releases the empty buffer allocated in Load.
            Bitmapx.Dispose(ref m_bitmapPictureEditBuffer);
            // Giving the viewport its own bitmap leaves m_bitmapContourmap free to be rendered
            // into by the next Execute call and written to disk by SaveFile.
            m_bitmapPictureEditBuffer = m_bitmapContourmap.Clone(rectangleF, pixelformat); // Make a hard copy for the PictureEdit.
            // The viewport now holds the new buffer, which the next Draw or FormClosed disposes.
            pictureEditViewport.Image = m_bitmapPictureEditBuffer;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// xformContourCreator_Load.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void xformContourCreator_Load(object sender, EventArgs e)
        {
            // Validate resources.
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
            {
                // Stack.Items[0] is the only Datamap source this form reads. Without a usable one,
                // the form closes before any bitmap is allocated.
                MessageBoxx.Exclamation("The Contour Creator requires a valid Datamap in the main editor.");
                // Closing inside Load still raises FormClosing and FormClosed, which run while
                // both bitmap fields are still null.
                Close();
                return;
            }

            // The Datamap's Length becomes the bitmap height, so a 512 by 256 Datamap gives a 512
            // by 256 pixel image.
            int iWidth = Stack.Items[0].Datamap.Width;
            int iLength = Stack.Items[0].Datamap.Length;
            // Checked before any allocation, so an oversized Datamap is rejected without creating
            // the clone or the bitmaps.
            if (!Common.ValidateMaxResRGB24(iWidth, iLength))
            {
                // Shown before closing, so the user learns why the form disappeared.
                MessageBoxx.Exclamation("The Datamap resolution is too large for an RGB 24-bit image (maximum 2GB image supported)");
                Close();
                return;
            }

            // Initializations.
            m_cDatamap.Clone(Stack.Items[0].Datamap); // Create a hard copy instance of the Datamap.
            // Normalize runs on m_cDatamap, the copy made just above, rather than on the stack's
            // Datamap.
            m_cDatamap.Normalize();
            // This bitmap is the one Execute renders into and SaveFile writes to disk.
            m_bitmapContourmap = new Bitmap(iWidth, iLength, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // This first buffer only holds the slot until the first Draw disposes it and replaces
            // it with a clone.
            m_bitmapPictureEditBuffer = new Bitmap(iWidth, iLength, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // Update the memory usage as it's basically unchanging after the initial resources are allocated.
            long lMemoryUsageDatamap = iWidth * iLength * 3;
            // For a 1024 by 1024 Datamap, each 3-byte-per-pixel bitmap takes 3,145,728 bytes, so
            // the label shows the Datamap copy's usage plus 6,291,456 bytes.
            long lMemoryUsage = m_cDatamap.MemoryUsage + lMemoryUsageDatamap * 2; // Source image + buffer image.
            // Computed once here, since later Draw calls replace the buffer with one of the same
            // size.
            labelControlMemoryUsage.Text = Stringx.FormatMemorySize(lMemoryUsage, 2);

            // Load defaults.
            Defaults();

            // Apply settings to controls.
            SetControlsToProperties();

            // Draw a contour image.
            Draw();
        }

        /// <summary>
        /// Performs actions after the form is shown.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void xformContourCreator_Shown(object sender, EventArgs e)
        {
            // Restores the cursor that InitializeFormContent set to AppStarting, once loading and
            // the first Draw have finished.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Actions to take on form closing.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Form closing event arguments.</param>
        private void xformContourCreator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This is required so when the PictureEdit image is disposed, it's not a dangling reference.
            PictureEditx.ClearImage(pictureEditViewport);
        }

        /// <summary>
        /// Makes sure the bitmap memory buffer is released.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Form closed event arguments.</param>
        private void xformContourCreator_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs after FormClosing has cleared the viewport, so neither bitmap is
            // still shown when it is disposed.
            Bitmapx.Dispose(ref m_bitmapContourmap);
            // Also releases whichever buffer the last Draw created.
            Bitmapx.Dispose(ref m_bitmapPictureEditBuffer);
        }

        /// <summary>
        /// Zoom to fit.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void simpleButtonZoomToFit_Click(object sender, EventArgs e)
        {
            // Zoom buttons only change how the viewport shows the current buffer; they never call
            // Draw or touch the settings.
            PictureEditx.ZoomToFit(pictureEditViewport);
        }

        /// <summary>
        /// Zoom to 50%.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void simpleButtonZoom50_Click(object sender, EventArgs e)
        {
            PictureEditx.Zoom50Percent(pictureEditViewport);
        }

        /// <summary>
        /// Zoom to 100%.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void simpleButtonZoom100_Click(object sender, EventArgs e)
        {
            PictureEditx.Zoom100Percent(pictureEditViewport);
        }

        /// <summary>
        /// Zoom to 200%.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void simpleButtonZoom200_Click(object sender, EventArgs e)
        {
            PictureEditx.Zoom200Percent(pictureEditViewport);
        }

        /// <summary>
        /// Terrain Color -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void colorPickEditTerrainColor_ColorChanged(object sender, EventArgs e)
        {
            // Every setting handler follows the same pattern: return if blocked, block, store the
            // control's value in its field, mirror any partner control, redraw once, then unblock.
            if (m_nDoBlockEvents) { return; }
            // Holding the flag during Draw also ignores any events raised while the image is
            // rebuilt.
            m_nDoBlockEvents = true;
            // Only the field is read by Draw, so the field, not the control, is the state that
            // matters.
            m_colorTerrain = colorPickEditTerrainColor.Color;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Terrain Depth -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void trackBarControlTerrainDepth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            // Blocking before the spin edit is updated makes that control's own ValueChanged
            // handler return at once, so one move produces one Draw instead of two or an endless
            // ping-pong.
            m_nDoBlockEvents = true;
            m_iTerrainDepth = trackBarControlTerrainDepth.Value;
            // Moving the track bar to 7 sets m_iTerrainDepth to 7 and the spin edit to 7. The spin
            // edit's handler sees the flag and exits, and Draw runs once.
            spinEditTerrainDepth.Value = trackBarControlTerrainDepth.Value;
            Draw();
            // Cleared only after Draw, so events triggered during rendering are ignored too.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Terrain Depth -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEditTerrainDepth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Casting a decimal to int drops any fraction, so 3.7 would become 3 in both the field
            // and the track bar.
            m_iTerrainDepth = (int)spinEditTerrainDepth.Value;
            // Updating the track bar while blocked keeps the two controls in agreement without a
            // second redraw.
            trackBarControlTerrainDepth.Value = (int)spinEditTerrainDepth.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Water Color -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void colorPickEditWaterColor_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Only the water color field changes here; whether water is drawn still depends on
            // m_nWaterEnabled.
            m_colorWater = colorPickEditWaterColor.Color;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Water Elevation -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void trackBarControlWaterElevation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The spin edit is updated second under the same flag, so its handler returns at once.
            m_iWaterElevation = trackBarControlWaterElevation.Value;
            spinEditWaterElevation.Value = trackBarControlWaterElevation.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Water Elevation -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEditWaterElevation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The value is truncated to an int, and the track bar is set to the same whole number.
            m_iWaterElevation = (int)spinEditWaterElevation.Value;
            trackBarControlWaterElevation.Value = (int)spinEditWaterElevation.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Water Visibility -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void checkEditWaterVisibility_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The water color and elevation are kept when water is turned off, so turning it back
            // on restores them.
            m_nWaterEnabled = checkEditWaterVisibility.Checked;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Color -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void colorPickEditContourColor_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Only m_colorLines changes; the count, thickness and accuracy fields stay as they
            // were.
            m_colorLines = colorPickEditContourColor.Color;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Count -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void trackBarControlContourCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Both controls share the 4 to 16 range, so copying the value to the spin edit cannot
            // fall outside its limits.
            m_iLineCount = trackBarControlContourCount.Value;
            spinEditContourCount.Value = trackBarControlContourCount.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Count -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEditContourCount_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Same mirror-and-redraw order as the track bar handler, with the roles of the two
            // controls swapped.
            m_iLineCount = (int)spinEditContourCount.Value;
            trackBarControlContourCount.Value = (int)spinEditContourCount.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Thickness -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void trackBarControlContourThickness_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Both controls share the 5 to 50 range, so copying the value to the spin edit cannot
            // fall outside its limits.
            m_iLineThickness = trackBarControlContourThickness.Value;
            spinEditContourThickness.Value = trackBarControlContourThickness.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Thickness -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEditContourThickness_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The value is truncated to an int before it reaches the field and the track bar.
            m_iLineThickness = (int)spinEditContourThickness.Value;
            trackBarControlContourThickness.Value = (int)spinEditContourThickness.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Accuracy -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void trackBarControlContourAccuracy_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Both controls share the 1 to 5 range, so copying the value to the spin edit cannot
            // fall outside its limits.
            m_iLineAccuracy = trackBarControlContourAccuracy.Value;
            spinEditContourAccuracy.Value = trackBarControlContourAccuracy.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Accuracy -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEditContourAccuracy_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The value is truncated to an int before it reaches the field and the track bar.
            m_iLineAccuracy = (int)spinEditContourAccuracy.Value;
            trackBarControlContourAccuracy.Value = (int)spinEditContourAccuracy.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Contour Anti-Aliasing -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void checkEditContourAntiAliasing_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The field is named m_nLineSmoothing while the control is labeled anti-aliasing; the
            // checkbox state is passed straight through to Execute.
            m_nLineSmoothing = checkEditContourAntiAliasing.Checked;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Grid Color -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void colorPickEditGridColor_ColorChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Only m_colorGrid changes; spacing and visibility stay as they were.
            m_colorGrid = colorPickEditGridColor.Color;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Grid Spacing -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void trackBarControlGridSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Both controls share the 10 to 200 range, so copying the value to the spin edit
            // cannot fall outside its limits.
            m_iGridSpacing = trackBarControlGridSpacing.Value;
            spinEditGridSpacing.Value = trackBarControlGridSpacing.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Grid Spacing -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void spinEditGridSpacing_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // The value is truncated to an int before it reaches the field and the track bar.
            m_iGridSpacing = (int)spinEditGridSpacing.Value;
            trackBarControlGridSpacing.Value = (int)spinEditGridSpacing.Value;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Grid Visibility -> Changed.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void checkEditGridVisibility_CheckedChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents) { return; }
            m_nDoBlockEvents = true;
            // Spacing and color are kept while the grid is hidden.
            m_nGridEnabled = checkEditGridVisibility.Checked;
            Draw();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Defaults -> Click.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Event arguments.</param>
        private void simpleButtonDefaults_Click(object sender, EventArgs e)
        {
            // Defaults changes only the fields. SetControlsToProperties then pushes them into the
            // controls with handlers blocked, so no control triggers a Draw on its own.
            Defaults();
            SetControlsToProperties();
            // A single explicit Draw renders all the restored settings at once.
            Draw();
        }

        /// <summary>
        /// File -> ButtonClick.
        /// </summary>
        /// <param name="sender">Source object.</param>
        /// <param name="e">Button press event arguments.</param>
        private void buttonEditFileSave_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The index tells apart the button that always prompts from the disk button, which
            // reuses the stored path.
            switch (e.Button.Index)
            {
                // The disk button saves straight to the stored path, and falls back to the dialog
                // when no path has been chosen yet.
                case BUTTONEDITINDEX_DISK:
                    if (string.IsNullOrEmpty(m_zOutputFilespec))
                    {
                        SaveFileAs();
                    }
                    else
                    {
                        SaveFile();
                    }
                    break;

                // The ellipses button, and any other index, always opens the dialog, even when a
                // path is already stored.
                case BUTTONEDITINDEX_ELLIPSES:
                default:
                    SaveFileAs();
                    break;
            }
        }
        #endregion

        #region State Management Methods
        /// <summary>
        /// Loads default parameters.
        /// </summary>
        private void Defaults()
        {
            // Sets fields only; callers must follow with SetControlsToProperties and Draw before
            // the controls and image match.
            m_colorTerrain = CreateContourImage.COLOR_TERRAIN_DEFAULT;
            m_iTerrainDepth = 0;
            m_colorWater = CreateContourImage.COLOR_WATER_DEFAULT;
            // Each numeric default here must lie inside the range its controls were given in
            // InitializeFormContent, because SetControlsToProperties assigns it directly.
            m_iWaterElevation = 16;
            m_nWaterEnabled = true;
            m_colorLines = CreateContourImage.COLOR_LINES_DEFAULT;
            // Contour defaults: 8 contours within 4 to 16, thickness 20 within 5 to 50, and
            // accuracy 3 within 1 to 5.
            m_iLineCount = 8;
            m_iLineThickness = 20;
            m_iLineAccuracy = 3;
            m_nLineSmoothing = false;
            m_colorGrid = CreateContourImage.COLOR_GRID_DEFAULT;
            // A spacing of 100 lies within the 10 to 200 grid range.
            m_iGridSpacing = 100;
            m_nGridEnabled = true;
        }

        /// <summary>
        /// Set property values to the controls.
        /// </summary>
        private void SetControlsToProperties()
        {
            // Blocking here stops every assignment below from redrawing or writing control values
            // back into the fields; the caller calls Draw once afterwards.
            m_nDoBlockEvents = true;

            // Terrain Color
            colorPickEditTerrainColor.Color = m_colorTerrain;

            // Terrain Depth
            trackBarControlTerrainDepth.Value = m_iTerrainDepth;
            // Both controls are set explicitly, because mirroring is suppressed while the flag is
            // set.
            spinEditTerrainDepth.Value = m_iTerrainDepth;

            // Water Color
            colorPickEditWaterColor.Color = m_colorWater;

            // Water Elevation
            trackBarControlWaterElevation.Value = m_iWaterElevation;
            spinEditWaterElevation.Value = m_iWaterElevation;

            // Water Visibility
            checkEditWaterVisibility.Checked = m_nWaterEnabled;

            // Contour Color
            colorPickEditContourColor.Color = m_colorLines;

            // Contour Count
            trackBarControlContourCount.Value = m_iLineCount;
            spinEditContourCount.Value = m_iLineCount;

            // Contour Thickness
            trackBarControlContourThickness.Value = m_iLineThickness;
            spinEditContourThickness.Value = m_iLineThickness;

            // Contour Accuracy
            trackBarControlContourAccuracy.Value = m_iLineAccuracy;
            spinEditContourAccuracy.Value = m_iLineAccuracy;

            // Contour Anti-aliasing
            checkEditContourAntiAliasing.Checked = m_nLineSmoothing;

            // Grid Color
            colorPickEditGridColor.Color = m_colorGrid;

            // Grid Spacing
            trackBarControlGridSpacing.Value = m_iGridSpacing;
            spinEditGridSpacing.Value = m_iGridSpacing;

            // Grid Visibility
            checkEditGridVisibility.Checked = m_nGridEnabled;

            // Released only after every control has been updated.
            m_nDoBlockEvents = false;
        }
        #endregion

        #region Operations
        /// <summary>
        /// Save file as...
        /// </summary>
        private void SaveFileAs()
        {
            // Prompt user for image file save path.
            m_zOutputFilespec = FileDialogx.GetImageSaveFilespec(Resources.zFileDialogx_GetImageSaveFilespec_Title, FileFilter.FilterImageSave, m_zOutputFilespec);
            // The dialog's result replaces the stored path, and the read-only box shows it.
            // SaveFile then does nothing if that result is null or empty.
            buttonEditFileSave.Text = m_zOutputFilespec;
            // Saves immediately after a path is chosen, so the ellipses button acts as save-as.
            SaveFile();
        }

        /// <summary>
        /// Save file.
        /// </summary>
        private void SaveFile()
        {
            // Check if image file save path is available.
            if (string.IsNullOrEmpty(m_zOutputFilespec)) { return; }

            // Returns early without touching the cursor when there is no path.
            Cursor.Current = Cursors.AppStarting;
            // Writes m_bitmapContourmap, the latest Execute output, rather than the viewport's
            // clone.
            m_bitmapContourmap.Save(m_zOutputFilespec);
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Upkeep
        #region IDisposable Support
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; the two bitmaps are
            // released in the FormClosed handler.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, including the viewport, whose image
            // FormClosing has already cleared.
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControlEditor = new DevExpress.XtraEditors.PanelControl();
            this.checkEditContourAntiAliasing = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlContourAntiAlias = new DevExpress.XtraEditors.LabelControl();
            this.spinEditContourAccuracy = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlContourAccuracy = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlContourAccuracy = new DevExpress.XtraEditors.LabelControl();
            this.checkEditWaterVisibility = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlWaterVisibility = new DevExpress.XtraEditors.LabelControl();
            this.spinEditWaterElevation = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlWaterElevation = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlWaterElevation = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditWaterColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlWaterColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMemoryUsage = new DevExpress.XtraEditors.LabelControl();
            this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOutputInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFileSave = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlFile = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonDefaults = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditGridVisibility = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlGridVisibility = new DevExpress.XtraEditors.LabelControl();
            this.spinEditGridSpacing = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlGridSpacing = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlGridSpacing = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditGridColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlGridColor = new DevExpress.XtraEditors.LabelControl();
            this.spinEditContourThickness = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlContourThickness = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlContourThickness = new DevExpress.XtraEditors.LabelControl();
            this.spinEditContourCount = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlContourCount = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlContourCount = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditContourColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlContourColor = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTerrainDepth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlTerrainDepth = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlTerrainDepth = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditTerrainColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlTerrainColor = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonZoom200 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoom50 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoom100 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoomToFit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.pictureEditViewport = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEditor)).BeginInit();
            this.panelControlEditor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditContourAntiAliasing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContourAccuracy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourAccuracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourAccuracy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWaterVisibility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWaterElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterElevation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditWaterColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGridVisibility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGridSpacing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGridSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGridSpacing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditGridColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContourThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContourCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditContourColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTerrainDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditTerrainColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditViewport.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlEditor
            // 
            this.panelControlEditor.Controls.Add(this.checkEditContourAntiAliasing);
            this.panelControlEditor.Controls.Add(this.labelControlContourAntiAlias);
            this.panelControlEditor.Controls.Add(this.spinEditContourAccuracy);
            this.panelControlEditor.Controls.Add(this.trackBarControlContourAccuracy);
            this.panelControlEditor.Controls.Add(this.labelControlContourAccuracy);
            this.panelControlEditor.Controls.Add(this.checkEditWaterVisibility);
            this.panelControlEditor.Controls.Add(this.labelControlWaterVisibility);
            this.panelControlEditor.Controls.Add(this.spinEditWaterElevation);
            this.panelControlEditor.Controls.Add(this.trackBarControlWaterElevation);
            this.panelControlEditor.Controls.Add(this.labelControlWaterElevation);
            this.panelControlEditor.Controls.Add(this.colorPickEditWaterColor);
            this.panelControlEditor.Controls.Add(this.labelControlWaterColor);
            this.panelControlEditor.Controls.Add(this.labelControlMemoryUsage);
            this.panelControlEditor.Controls.Add(this.labelControlThreadCount);
            this.panelControlEditor.Controls.Add(this.labelControl8);
            this.panelControlEditor.Controls.Add(this.labelControlOutputInfo1);
            this.panelControlEditor.Controls.Add(this.buttonEditFileSave);
            this.panelControlEditor.Controls.Add(this.labelControlFile);
            this.panelControlEditor.Controls.Add(this.simpleButtonDefaults);
            this.panelControlEditor.Controls.Add(this.checkEditGridVisibility);
            this.panelControlEditor.Controls.Add(this.labelControlGridVisibility);
            this.panelControlEditor.Controls.Add(this.spinEditGridSpacing);
            this.panelControlEditor.Controls.Add(this.trackBarControlGridSpacing);
            this.panelControlEditor.Controls.Add(this.labelControlGridSpacing);
            this.panelControlEditor.Controls.Add(this.colorPickEditGridColor);
            this.panelControlEditor.Controls.Add(this.labelControlGridColor);
            this.panelControlEditor.Controls.Add(this.spinEditContourThickness);
            this.panelControlEditor.Controls.Add(this.trackBarControlContourThickness);
            this.panelControlEditor.Controls.Add(this.labelControlContourThickness);
            this.panelControlEditor.Controls.Add(this.spinEditContourCount);
            this.panelControlEditor.Controls.Add(this.trackBarControlContourCount);
            this.panelControlEditor.Controls.Add(this.labelControlContourCount);
            this.panelControlEditor.Controls.Add(this.colorPickEditContourColor);
            this.panelControlEditor.Controls.Add(this.labelControlContourColor);
            this.panelControlEditor.Controls.Add(this.spinEditTerrainDepth);
            this.panelControlEditor.Controls.Add(this.trackBarControlTerrainDepth);
            this.panelControlEditor.Controls.Add(this.labelControlTerrainDepth);
            this.panelControlEditor.Controls.Add(this.colorPickEditTerrainColor);
            this.panelControlEditor.Controls.Add(this.labelControlTerrainColor);
            this.panelControlEditor.Controls.Add(this.simpleButtonZoom200);
            this.panelControlEditor.Controls.Add(this.simpleButtonZoom50);
            this.panelControlEditor.Controls.Add(this.simpleButtonZoom100);
            this.panelControlEditor.Controls.Add(this.simpleButtonZoomToFit);
            this.panelControlEditor.Controls.Add(this.simpleButtonClose);
            this.panelControlEditor.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControlEditor.Location = new System.Drawing.Point(778, 0);
            this.panelControlEditor.Name = "panelControlEditor";
            this.panelControlEditor.Size = new System.Drawing.Size(400, 668);
            this.panelControlEditor.TabIndex = 0;
            // 
            // checkEditContourAntiAliasing
            // 
            this.checkEditContourAntiAliasing.Location = new System.Drawing.Point(119, 316);
            this.checkEditContourAntiAliasing.Name = "checkEditContourAntiAliasing";
            this.checkEditContourAntiAliasing.Properties.Caption = "on";
            this.checkEditContourAntiAliasing.Size = new System.Drawing.Size(75, 20);
            this.checkEditContourAntiAliasing.TabIndex = 29;
            this.checkEditContourAntiAliasing.CheckedChanged += new System.EventHandler(this.checkEditContourAntiAliasing_CheckedChanged);
            // 
            // labelControlContourAntiAlias
            // 
            this.labelControlContourAntiAlias.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlContourAntiAlias.Location = new System.Drawing.Point(18, 318);
            this.labelControlContourAntiAlias.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlContourAntiAlias.Name = "labelControlContourAntiAlias";
            this.labelControlContourAntiAlias.Size = new System.Drawing.Size(95, 15);
            this.labelControlContourAntiAlias.TabIndex = 28;
            this.labelControlContourAntiAlias.Text = "Anti-Aliasing:";
            // 
            // spinEditContourAccuracy
            // 
            this.spinEditContourAccuracy.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditContourAccuracy.Location = new System.Drawing.Point(282, 290);
            this.spinEditContourAccuracy.Name = "spinEditContourAccuracy";
            this.spinEditContourAccuracy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditContourAccuracy.Size = new System.Drawing.Size(100, 20);
            this.spinEditContourAccuracy.TabIndex = 27;
            this.spinEditContourAccuracy.ValueChanged += new System.EventHandler(this.spinEditContourAccuracy_ValueChanged);
            // 
            // trackBarControlContourAccuracy
            // 
            this.trackBarControlContourAccuracy.EditValue = null;
            this.trackBarControlContourAccuracy.Location = new System.Drawing.Point(119, 289);
            this.trackBarControlContourAccuracy.Name = "trackBarControlContourAccuracy";
            this.trackBarControlContourAccuracy.Properties.AutoSize = false;
            this.trackBarControlContourAccuracy.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlContourAccuracy.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlContourAccuracy.Size = new System.Drawing.Size(157, 21);
            this.trackBarControlContourAccuracy.TabIndex = 26;
            this.trackBarControlContourAccuracy.ValueChanged += new System.EventHandler(this.trackBarControlContourAccuracy_ValueChanged);
            // 
            // labelControlContourAccuracy
            // 
            this.labelControlContourAccuracy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlContourAccuracy.Location = new System.Drawing.Point(18, 292);
            this.labelControlContourAccuracy.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlContourAccuracy.Name = "labelControlContourAccuracy";
            this.labelControlContourAccuracy.Size = new System.Drawing.Size(95, 15);
            this.labelControlContourAccuracy.TabIndex = 25;
            this.labelControlContourAccuracy.Text = "Contour accuracy:";
            // 
            // checkEditWaterVisibility
            // 
            this.checkEditWaterVisibility.Location = new System.Drawing.Point(119, 179);
            this.checkEditWaterVisibility.Name = "checkEditWaterVisibility";
            this.checkEditWaterVisibility.Properties.Caption = "on";
            this.checkEditWaterVisibility.Size = new System.Drawing.Size(75, 20);
            this.checkEditWaterVisibility.TabIndex = 16;
            this.checkEditWaterVisibility.CheckedChanged += new System.EventHandler(this.checkEditWaterVisibility_CheckedChanged);
            // 
            // labelControlWaterVisibility
            // 
            this.labelControlWaterVisibility.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWaterVisibility.Location = new System.Drawing.Point(18, 181);
            this.labelControlWaterVisibility.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlWaterVisibility.Name = "labelControlWaterVisibility";
            this.labelControlWaterVisibility.Size = new System.Drawing.Size(95, 15);
            this.labelControlWaterVisibility.TabIndex = 15;
            this.labelControlWaterVisibility.Text = "Water visibility:";
            // 
            // spinEditWaterElevation
            // 
            this.spinEditWaterElevation.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWaterElevation.Location = new System.Drawing.Point(282, 151);
            this.spinEditWaterElevation.Name = "spinEditWaterElevation";
            this.spinEditWaterElevation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWaterElevation.Size = new System.Drawing.Size(100, 20);
            this.spinEditWaterElevation.TabIndex = 14;
            this.spinEditWaterElevation.ValueChanged += new System.EventHandler(this.spinEditWaterElevation_ValueChanged);
            // 
            // trackBarControlWaterElevation
            // 
            this.trackBarControlWaterElevation.EditValue = null;
            this.trackBarControlWaterElevation.Location = new System.Drawing.Point(119, 150);
            this.trackBarControlWaterElevation.Name = "trackBarControlWaterElevation";
            this.trackBarControlWaterElevation.Properties.AutoSize = false;
            this.trackBarControlWaterElevation.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWaterElevation.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWaterElevation.Size = new System.Drawing.Size(157, 21);
            this.trackBarControlWaterElevation.TabIndex = 13;
            this.trackBarControlWaterElevation.ValueChanged += new System.EventHandler(this.trackBarControlWaterElevation_ValueChanged);
            // 
            // labelControlWaterElevation
            // 
            this.labelControlWaterElevation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWaterElevation.Location = new System.Drawing.Point(18, 153);
            this.labelControlWaterElevation.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlWaterElevation.Name = "labelControlWaterElevation";
            this.labelControlWaterElevation.Size = new System.Drawing.Size(95, 15);
            this.labelControlWaterElevation.TabIndex = 12;
            this.labelControlWaterElevation.Text = "Water elevation:";
            // 
            // colorPickEditWaterColor
            // 
            this.colorPickEditWaterColor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditWaterColor.Location = new System.Drawing.Point(119, 123);
            this.colorPickEditWaterColor.Name = "colorPickEditWaterColor";
            this.colorPickEditWaterColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditWaterColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditWaterColor.Properties.NullColor = System.Drawing.Color.Empty;
            this.colorPickEditWaterColor.Size = new System.Drawing.Size(157, 20);
            this.colorPickEditWaterColor.TabIndex = 11;
            this.colorPickEditWaterColor.ColorChanged += new System.EventHandler(this.colorPickEditWaterColor_ColorChanged);
            // 
            // labelControlWaterColor
            // 
            this.labelControlWaterColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWaterColor.Location = new System.Drawing.Point(18, 125);
            this.labelControlWaterColor.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlWaterColor.Name = "labelControlWaterColor";
            this.labelControlWaterColor.Size = new System.Drawing.Size(95, 15);
            this.labelControlWaterColor.TabIndex = 10;
            this.labelControlWaterColor.Text = "Water color:";
            // 
            // labelControlMemoryUsage
            // 
            this.labelControlMemoryUsage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMemoryUsage.Location = new System.Drawing.Point(18, 569);
            this.labelControlMemoryUsage.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlMemoryUsage.Name = "labelControlMemoryUsage";
            this.labelControlMemoryUsage.Size = new System.Drawing.Size(200, 15);
            this.labelControlMemoryUsage.TabIndex = 43;
            this.labelControlMemoryUsage.Text = "00 MiB";
            // 
            // labelControlThreadCount
            // 
            this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlThreadCount.Location = new System.Drawing.Point(18, 548);
            this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
            this.labelControlThreadCount.Name = "labelControlThreadCount";
            this.labelControlThreadCount.Size = new System.Drawing.Size(200, 15);
            this.labelControlThreadCount.TabIndex = 42;
            this.labelControlThreadCount.Text = "1 thread";
            // 
            // labelControl8
            // 
            this.labelControl8.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl8.Location = new System.Drawing.Point(18, 524);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(200, 15);
            this.labelControl8.TabIndex = 41;
            this.labelControl8.Text = "Zoom: mouse wheel or keypad + and -";
            // 
            // labelControlOutputInfo1
            // 
            this.labelControlOutputInfo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOutputInfo1.Location = new System.Drawing.Point(18, 503);
            this.labelControlOutputInfo1.Margin = new System.Windows.Forms.Padding(9, 15, 3, 0);
            this.labelControlOutputInfo1.Name = "labelControlOutputInfo1";
            this.labelControlOutputInfo1.Size = new System.Drawing.Size(200, 15);
            this.labelControlOutputInfo1.TabIndex = 40;
            this.labelControlOutputInfo1.Text = "Pan: mouse left button";
            // 
            // buttonEditFileSave
            // 
            this.buttonEditFileSave.Location = new System.Drawing.Point(119, 465);
            this.buttonEditFileSave.Name = "buttonEditFileSave";
            this.buttonEditFileSave.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFileSave.Size = new System.Drawing.Size(263, 20);
            this.buttonEditFileSave.TabIndex = 39;
            this.buttonEditFileSave.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFileSave_ButtonClick);
            // 
            // labelControlFile
            // 
            this.labelControlFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFile.Location = new System.Drawing.Point(18, 467);
            this.labelControlFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlFile.Name = "labelControlFile";
            this.labelControlFile.Size = new System.Drawing.Size(87, 15);
            this.labelControlFile.TabIndex = 38;
            this.labelControlFile.Text = "File:";
            // 
            // simpleButtonDefaults
            // 
            this.simpleButtonDefaults.Location = new System.Drawing.Point(119, 430);
            this.simpleButtonDefaults.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonDefaults.Name = "simpleButtonDefaults";
            this.simpleButtonDefaults.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefaults.TabIndex = 37;
            this.simpleButtonDefaults.Text = "Defaults";
            this.simpleButtonDefaults.Click += new System.EventHandler(this.simpleButtonDefaults_Click);
            // 
            // checkEditGridVisibility
            // 
            this.checkEditGridVisibility.Location = new System.Drawing.Point(119, 398);
            this.checkEditGridVisibility.Name = "checkEditGridVisibility";
            this.checkEditGridVisibility.Properties.Caption = "on";
            this.checkEditGridVisibility.Size = new System.Drawing.Size(75, 20);
            this.checkEditGridVisibility.TabIndex = 36;
            this.checkEditGridVisibility.CheckedChanged += new System.EventHandler(this.checkEditGridVisibility_CheckedChanged);
            // 
            // labelControlGridVisibility
            // 
            this.labelControlGridVisibility.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGridVisibility.Location = new System.Drawing.Point(18, 400);
            this.labelControlGridVisibility.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlGridVisibility.Name = "labelControlGridVisibility";
            this.labelControlGridVisibility.Size = new System.Drawing.Size(95, 15);
            this.labelControlGridVisibility.TabIndex = 35;
            this.labelControlGridVisibility.Text = "Grid visibility:";
            // 
            // spinEditGridSpacing
            // 
            this.spinEditGridSpacing.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGridSpacing.Location = new System.Drawing.Point(282, 370);
            this.spinEditGridSpacing.Name = "spinEditGridSpacing";
            this.spinEditGridSpacing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGridSpacing.Size = new System.Drawing.Size(100, 20);
            this.spinEditGridSpacing.TabIndex = 34;
            this.spinEditGridSpacing.ValueChanged += new System.EventHandler(this.spinEditGridSpacing_ValueChanged);
            // 
            // trackBarControlGridSpacing
            // 
            this.trackBarControlGridSpacing.EditValue = null;
            this.trackBarControlGridSpacing.Location = new System.Drawing.Point(119, 369);
            this.trackBarControlGridSpacing.Name = "trackBarControlGridSpacing";
            this.trackBarControlGridSpacing.Properties.AutoSize = false;
            this.trackBarControlGridSpacing.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlGridSpacing.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlGridSpacing.Size = new System.Drawing.Size(157, 21);
            this.trackBarControlGridSpacing.TabIndex = 33;
            this.trackBarControlGridSpacing.ValueChanged += new System.EventHandler(this.trackBarControlGridSpacing_ValueChanged);
            // 
            // labelControlGridSpacing
            // 
            this.labelControlGridSpacing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGridSpacing.Location = new System.Drawing.Point(18, 372);
            this.labelControlGridSpacing.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlGridSpacing.Name = "labelControlGridSpacing";
            this.labelControlGridSpacing.Size = new System.Drawing.Size(95, 15);
            this.labelControlGridSpacing.TabIndex = 32;
            this.labelControlGridSpacing.Text = "Grid spacing:";
            // 
            // colorPickEditGridColor
            // 
            this.colorPickEditGridColor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditGridColor.Location = new System.Drawing.Point(119, 342);
            this.colorPickEditGridColor.Name = "colorPickEditGridColor";
            this.colorPickEditGridColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditGridColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditGridColor.Properties.NullColor = System.Drawing.Color.Empty;
            this.colorPickEditGridColor.Size = new System.Drawing.Size(157, 20);
            this.colorPickEditGridColor.TabIndex = 31;
            this.colorPickEditGridColor.ColorChanged += new System.EventHandler(this.colorPickEditGridColor_ColorChanged);
            // 
            // labelControlGridColor
            // 
            this.labelControlGridColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGridColor.Location = new System.Drawing.Point(18, 344);
            this.labelControlGridColor.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlGridColor.Name = "labelControlGridColor";
            this.labelControlGridColor.Size = new System.Drawing.Size(95, 15);
            this.labelControlGridColor.TabIndex = 30;
            this.labelControlGridColor.Text = "Grid color:";
            // 
            // spinEditContourThickness
            // 
            this.spinEditContourThickness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditContourThickness.Location = new System.Drawing.Point(282, 263);
            this.spinEditContourThickness.Name = "spinEditContourThickness";
            this.spinEditContourThickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditContourThickness.Size = new System.Drawing.Size(100, 20);
            this.spinEditContourThickness.TabIndex = 24;
            this.spinEditContourThickness.ValueChanged += new System.EventHandler(this.spinEditContourThickness_ValueChanged);
            // 
            // trackBarControlContourThickness
            // 
            this.trackBarControlContourThickness.EditValue = null;
            this.trackBarControlContourThickness.Location = new System.Drawing.Point(119, 262);
            this.trackBarControlContourThickness.Name = "trackBarControlContourThickness";
            this.trackBarControlContourThickness.Properties.AutoSize = false;
            this.trackBarControlContourThickness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlContourThickness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlContourThickness.Size = new System.Drawing.Size(157, 21);
            this.trackBarControlContourThickness.TabIndex = 23;
            this.trackBarControlContourThickness.ValueChanged += new System.EventHandler(this.trackBarControlContourThickness_ValueChanged);
            // 
            // labelControlContourThickness
            // 
            this.labelControlContourThickness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlContourThickness.Location = new System.Drawing.Point(18, 264);
            this.labelControlContourThickness.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlContourThickness.Name = "labelControlContourThickness";
            this.labelControlContourThickness.Size = new System.Drawing.Size(95, 15);
            this.labelControlContourThickness.TabIndex = 22;
            this.labelControlContourThickness.Text = "Contour thickness:";
            // 
            // spinEditContourCount
            // 
            this.spinEditContourCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditContourCount.Location = new System.Drawing.Point(282, 235);
            this.spinEditContourCount.Name = "spinEditContourCount";
            this.spinEditContourCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditContourCount.Size = new System.Drawing.Size(100, 20);
            this.spinEditContourCount.TabIndex = 21;
            this.spinEditContourCount.ValueChanged += new System.EventHandler(this.spinEditContourCount_ValueChanged);
            // 
            // trackBarControlContourCount
            // 
            this.trackBarControlContourCount.EditValue = null;
            this.trackBarControlContourCount.Location = new System.Drawing.Point(119, 234);
            this.trackBarControlContourCount.Name = "trackBarControlContourCount";
            this.trackBarControlContourCount.Properties.AutoSize = false;
            this.trackBarControlContourCount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlContourCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlContourCount.Size = new System.Drawing.Size(157, 21);
            this.trackBarControlContourCount.TabIndex = 20;
            this.trackBarControlContourCount.ValueChanged += new System.EventHandler(this.trackBarControlContourCount_ValueChanged);
            // 
            // labelControlContourCount
            // 
            this.labelControlContourCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlContourCount.Location = new System.Drawing.Point(18, 237);
            this.labelControlContourCount.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlContourCount.Name = "labelControlContourCount";
            this.labelControlContourCount.Size = new System.Drawing.Size(95, 15);
            this.labelControlContourCount.TabIndex = 19;
            this.labelControlContourCount.Text = "Contour count:";
            // 
            // colorPickEditContourColor
            // 
            this.colorPickEditContourColor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditContourColor.Location = new System.Drawing.Point(119, 207);
            this.colorPickEditContourColor.Name = "colorPickEditContourColor";
            this.colorPickEditContourColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditContourColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditContourColor.Properties.NullColor = System.Drawing.Color.Empty;
            this.colorPickEditContourColor.Size = new System.Drawing.Size(157, 20);
            this.colorPickEditContourColor.TabIndex = 18;
            this.colorPickEditContourColor.ColorChanged += new System.EventHandler(this.colorPickEditContourColor_ColorChanged);
            // 
            // labelControlContourColor
            // 
            this.labelControlContourColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlContourColor.Location = new System.Drawing.Point(18, 209);
            this.labelControlContourColor.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlContourColor.Name = "labelControlContourColor";
            this.labelControlContourColor.Size = new System.Drawing.Size(95, 15);
            this.labelControlContourColor.TabIndex = 17;
            this.labelControlContourColor.Text = "Contour color:";
            // 
            // spinEditTerrainDepth
            // 
            this.spinEditTerrainDepth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTerrainDepth.Location = new System.Drawing.Point(282, 95);
            this.spinEditTerrainDepth.Name = "spinEditTerrainDepth";
            this.spinEditTerrainDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTerrainDepth.Size = new System.Drawing.Size(100, 20);
            this.spinEditTerrainDepth.TabIndex = 9;
            this.spinEditTerrainDepth.ValueChanged += new System.EventHandler(this.spinEditTerrainDepth_ValueChanged);
            // 
            // trackBarControlTerrainDepth
            // 
            this.trackBarControlTerrainDepth.EditValue = null;
            this.trackBarControlTerrainDepth.Location = new System.Drawing.Point(119, 94);
            this.trackBarControlTerrainDepth.Name = "trackBarControlTerrainDepth";
            this.trackBarControlTerrainDepth.Properties.AutoSize = false;
            this.trackBarControlTerrainDepth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTerrainDepth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTerrainDepth.Size = new System.Drawing.Size(157, 21);
            this.trackBarControlTerrainDepth.TabIndex = 8;
            this.trackBarControlTerrainDepth.ValueChanged += new System.EventHandler(this.trackBarControlTerrainDepth_ValueChanged);
            // 
            // labelControlTerrainDepth
            // 
            this.labelControlTerrainDepth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTerrainDepth.Location = new System.Drawing.Point(18, 97);
            this.labelControlTerrainDepth.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlTerrainDepth.Name = "labelControlTerrainDepth";
            this.labelControlTerrainDepth.Size = new System.Drawing.Size(95, 15);
            this.labelControlTerrainDepth.TabIndex = 7;
            this.labelControlTerrainDepth.Text = "Terrain depth:";
            // 
            // colorPickEditTerrainColor
            // 
            this.colorPickEditTerrainColor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditTerrainColor.Location = new System.Drawing.Point(119, 67);
            this.colorPickEditTerrainColor.Name = "colorPickEditTerrainColor";
            this.colorPickEditTerrainColor.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditTerrainColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditTerrainColor.Properties.NullColor = System.Drawing.Color.Empty;
            this.colorPickEditTerrainColor.Size = new System.Drawing.Size(157, 20);
            this.colorPickEditTerrainColor.TabIndex = 6;
            this.colorPickEditTerrainColor.ColorChanged += new System.EventHandler(this.colorPickEditTerrainColor_ColorChanged);
            // 
            // labelControlTerrainColor
            // 
            this.labelControlTerrainColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTerrainColor.Location = new System.Drawing.Point(18, 69);
            this.labelControlTerrainColor.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlTerrainColor.Name = "labelControlTerrainColor";
            this.labelControlTerrainColor.Size = new System.Drawing.Size(95, 15);
            this.labelControlTerrainColor.TabIndex = 5;
            this.labelControlTerrainColor.Text = "Terrain color:";
            // 
            // simpleButtonZoom200
            // 
            this.simpleButtonZoom200.Location = new System.Drawing.Point(159, 18);
            this.simpleButtonZoom200.Name = "simpleButtonZoom200";
            this.simpleButtonZoom200.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonZoom200.TabIndex = 4;
            this.simpleButtonZoom200.Text = "200%";
            this.simpleButtonZoom200.Click += new System.EventHandler(this.simpleButtonZoom200_Click);
            // 
            // simpleButtonZoom50
            // 
            this.simpleButtonZoom50.Location = new System.Drawing.Point(65, 18);
            this.simpleButtonZoom50.Name = "simpleButtonZoom50";
            this.simpleButtonZoom50.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonZoom50.TabIndex = 2;
            this.simpleButtonZoom50.Text = "50%";
            this.simpleButtonZoom50.Click += new System.EventHandler(this.simpleButtonZoom50_Click);
            // 
            // simpleButtonZoom100
            // 
            this.simpleButtonZoom100.Location = new System.Drawing.Point(112, 18);
            this.simpleButtonZoom100.Name = "simpleButtonZoom100";
            this.simpleButtonZoom100.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonZoom100.TabIndex = 3;
            this.simpleButtonZoom100.Text = "100%";
            this.simpleButtonZoom100.Click += new System.EventHandler(this.simpleButtonZoom100_Click);
            // 
            // simpleButtonZoomToFit
            // 
            this.simpleButtonZoomToFit.Location = new System.Drawing.Point(18, 18);
            this.simpleButtonZoomToFit.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.simpleButtonZoomToFit.Name = "simpleButtonZoomToFit";
            this.simpleButtonZoomToFit.Size = new System.Drawing.Size(41, 23);
            this.simpleButtonZoomToFit.TabIndex = 1;
            this.simpleButtonZoomToFit.Text = "Fit";
            this.simpleButtonZoomToFit.Click += new System.EventHandler(this.simpleButtonZoomToFit_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(307, 18);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            // 
            // pictureEditViewport
            // 
            this.pictureEditViewport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEditViewport.Location = new System.Drawing.Point(0, 0);
            this.pictureEditViewport.Name = "pictureEditViewport";
            this.pictureEditViewport.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditViewport.Size = new System.Drawing.Size(778, 668);
            this.pictureEditViewport.TabIndex = 1;
            // 
            // xformContourCreator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1178, 668);
            this.Controls.Add(this.pictureEditViewport);
            this.Controls.Add(this.panelControlEditor);
            this.MinimumSize = new System.Drawing.Size(1000, 640);
            this.Name = "xformContourCreator";
            this.Text = "Contour Creator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformContourCreator_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformContourCreator_FormClosed);
            this.Load += new System.EventHandler(this.xformContourCreator_Load);
            this.Shown += new System.EventHandler(this.xformContourCreator_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlEditor)).EndInit();
            this.panelControlEditor.ResumeLayout(false);
            this.panelControlEditor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditContourAntiAliasing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContourAccuracy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourAccuracy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourAccuracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWaterVisibility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWaterElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterElevation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditWaterColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGridVisibility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGridSpacing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGridSpacing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGridSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditGridColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContourThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContourCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContourCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditContourColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTerrainDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTerrainDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditTerrainColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditViewport.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
