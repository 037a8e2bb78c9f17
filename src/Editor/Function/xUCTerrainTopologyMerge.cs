/*
 * Loads a heightmap file, lets the user place it over the terrain datamap in
 * TerrainStack.Stack.Items[0] by translating, rotating and scaling it, and pastes it into that
 * datamap through a chosen blend mask. SheetInitialize must run first: it stores the main form,
 * sets control ranges and ends in the cleared state. A successful load sizes the translate ranges,
 * builds the viewport gizmo and enables the controls. Each track bar and spin edit pair mirrors
 * the other under the m_nDoBlockEvents guard, moves the gizmo and raises SheetPropertyChanged.
 * Paste clones, rotates, scales and masks the loaded map, saves an undo snapshot, writes into the
 * terrain and rebuilds the mesh, while 64-pixel thumbnails preview the heightmap and mask.
 */
using System;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Snap;
using QUAMERA.HMES.TerrainStack;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCTerrainTopologyMerge : XtraUserControl
    {
        #region Constants

        /// <summary>
        /// Rotation range in degrees; SheetInitialize gives the rotate track bar and spin edit the
        /// same 0 to 360 range with literal values.
        /// </summary>
        private const float ROTATE_MINIMUM = 0.0f;
        private const float ROTATE_MAXIMUM = 360.0f;
        private const float ROTATE_DEFAULT = 0.0f;

        /// <summary>
        /// Scale range in percent, where 100 leaves a size unchanged. SCALE_DEFAULT is also the
        /// fill value for a full mask in PasteClipboard and RenderMaskThumbnail.
        /// </summary>
        private const float SCALE_MINIMUM = 10.0f;
        private const float SCALE_MAXIMUM = 200.0f;
        private const float SCALE_DEFAULT = 100.0f;

        /// <summary>
        /// Blend percent range. Keeping it within 1 to 99 keeps nBlendMask between 0.01 and 0.99,
        /// so nBlendTerrain (one minus it) never reaches zero or one.
        /// </summary>
        private const float BLENDPERCENT_MINIMUM = 1.0f;
        private const float BLENDPERCENT_MAXIMUM = 99.0f;
        private const float BLENDPERCENT_DEFAULT = 20.0f;

        /// <summary>
        /// Blend smoothness range; the value goes to the blur modifier as its width in the gradient
        /// paste modes.
        /// </summary>
        private const int BLENDSMOOTH_MINIMUM = 1;
        private const int BLENDSMOOTH_MAXIMUM = 256;
        private const int BLENDSMOOTH_DEFAULT = 64;

        /// <summary>
        /// Edge length in pixels of both square thumbnail datamaps; RenderMaskThumbnail also scales
        /// the blur width against it.
        /// </summary>
        private const int THUMBNAIL_SIZE = 64;

        #endregion

        #region Enumerations

        /// <summary>
        /// Paste modes, selected by casting the combo box's SelectedIndex, so their order must
        /// match PasteModeList entry for entry.
        /// </summary>
        private enum EPasteMode
        {
            NoBlend,
            Additive,
            Brush,
            BorderBlend,
            CircleBlend,
            GaussianBlend,
            RectangleBlend,
            MaskFile,
        }

        #endregion
        #region Variables

        /// <summary>
        /// Combo box captions in EPasteMode order; inserting or reordering one here without the
        /// enum makes every later index pick the wrong mode.
        /// </summary>
        private static string[] PasteModeList = new string[]
        {
            "No Blending",
            "Additive",
            "Brush Blend",
            "Border Gradient Blend",
            "Circle Gradient Blend",
            "Gaussian Gradient Blend",
            "Rectangle Gradient Blend",
            "Blend Mask File",
        };

        /// <summary>
        /// Main form set by SheetInitialize; used for wait forms, the undo manager and the
        /// viewport, so it stays null until that call.
        /// </summary>
        private xformMain m_cFormMain                              = null;
        /// <summary>
        /// Re-entrancy guard. Every value-changed handler returns at once while it is true, so code
        /// that sets several controls at once does not trigger a cascade of gizmo updates and
        /// notifications.
        /// </summary>
        private bool      m_nDoBlockEvents                         = false;

        /// <summary>
        /// Heightmap as loaded from the merge file. Paste works on copies, so this map stays
        /// unmodified and can be pasted again with other settings.
        /// </summary>
        private Datamap   m_cDatamapMerge                          = new Datamap();
        /// <summary>
        /// Working copy of the merge map that paste rotates and scales; released at the end of each
        /// paste.
        /// </summary>
        private Datamap   m_cDatamapMergeTransform                 = new Datamap();
        /// <summary>
        /// 64 by 64 preview of the merge map shown in the heightmap thumbnail.
        /// </summary>
        private Datamap   m_cDatamapMergeThumbnail                 = new Datamap();

        /// <summary>
        /// Blend mask built at the transformed merge map's size on each paste; released afterwards.
        /// </summary>
        private Datamap   m_cDatampMask                            = new Datamap();
        /// <summary>
        /// 64 by 64 preview of the mask that the current paste mode would produce.
        /// </summary>
        private Datamap   m_cDatamapMaskThumbnail                  = new Datamap();

        /// <summary>
        /// Alpha channel loaded together with the merge file; Brush mode uses it as the mask when
        /// it is valid.
        /// </summary>
        private Datamap   m_cDatamapAlpha                          = new Datamap();
        /// <summary>
        /// Working copy of the alpha map, rotated and resampled in step with the merge transform so
        /// the two stay aligned.
        /// </summary>
        private Datamap   m_cDatamapAlphaTransform                 = new Datamap();

        /// <summary>
        /// Generators reused by every paste and thumbnail render to draw the circle, rectangle,
        /// border and Gaussian masks.
        /// </summary>
        private Generator.Filled.Circle m_cCircleFill              = new QUAMERA.HMES.Generator.Filled.Circle();
        private Generator.Filled.Rectangle m_cRectangleFill        = new QUAMERA.HMES.Generator.Filled.Rectangle();
        private Generator.Gradient.Border m_cBorderGradient        = new QUAMERA.HMES.Generator.Gradient.Border();
        private Generator.Gradient.Gaussian m_cGaussianGradient    = new QUAMERA.HMES.Generator.Gradient.Gaussian();

        /// <summary>
        /// Modifiers reused for altitude scaling, mask blurring, resampling and rotation.
        /// </summary>
        private Modifier.Altitude m_cAltitude                      = new QUAMERA.HMES.Modifier.Altitude();
        private Modifier.Blur m_cBlur                              = new QUAMERA.HMES.Modifier.Blur();
        private Modifier.Resample m_cResample                      = new QUAMERA.HMES.Modifier.Resample();
        private Modifier.Rotate m_cRotate                          = new QUAMERA.HMES.Modifier.Rotate();

        /// <summary>
        /// Positions in a ButtonEdit's Buttons collection, matched against the clicked button: the
        /// first browses for a file, the second loads the path already typed.
        /// </summary>
        private const int BUTTONEDIT_BUTTON_BROWSE                 = 0;
        private const int BUTTONEDIT_BUTTON_LOAD                   = 1;

        private System.ComponentModel.IContainer components = null;

        private ButtonEdit buttonEditMergeFilespec;
        private LabelControl labelControlFilespec;
        private SpinEdit spinEditScaleZ;
        private LabelControl labelControlScaleZ;
        private SpinEdit spinEditScaleX;
        private LabelControl labelControlScaleX;
        private SpinEdit spinEditTranslateZ;
        private LabelControl labelControlTranslateZ;
        private SpinEdit spinEditTranslateX;
        private LabelControl labelControlTranslateX;
        private SimpleButton simpleButtonPaste;
        private SpinEdit spinEditScaleY;
        private LabelControl labelControlScaleY;
        private SpinEdit spinEditTranslateY;
        private LabelControl labelControlTranslateY;
        private TrackBarControl trackBarControlTranslateX;
        private TrackBarControl trackBarControlTranslateZ;
        private TrackBarControl trackBarControlTranslateY;
        private TrackBarControl trackBarControlScaleX;
        private TrackBarControl trackBarControlScaleZ;
        private TrackBarControl trackBarControlScaleY;
        private SpinEdit spinEditBlendSmooth;
        private TrackBarControl trackBarControlBlendSmooth;
        private LabelControl labelControlBlendSmooth;
        private SpinEdit spinEditBlendPercent;
        private TrackBarControl trackBarControlBlendPercent;
        private LabelControl labelControlBlendPercent;
        private SpinEdit spinEditRotate;
        private TrackBarControl trackBarControlRotate;
        private LabelControl labelControlRotate;
        private ButtonEdit buttonEditMaskFile;
        private LabelControl labelControlMaskFile;
        private ComboBoxEdit comboBoxEditPasteMode;
        private LabelControl labelControlPasteMode;
        private SimpleButton simpleButtonClear;
        private SeparatorControl separatorControl1;
        private SeparatorControl separatorControl2;
        private QUAMERA.HMES.WinForms.Controls.ThumbnailPanel thumbnailPanelMask;
        private LabelControl labelControlFileInformation;
        private SimpleButton simpleButtonResetScaleZ;
        private SimpleButton simpleButtonResetScaleY;
        private SimpleButton simpleButtonResetScaleX;
        private SimpleButton simpleButtonResetRotate;
        private QUAMERA.HMES.WinForms.Controls.ThumbnailPanel thumbnailPanelHeightmap;

        #endregion
        #region Interface Component Designer generated code

        public xUCTerrainTopologyMerge()
        {
            // This call is required by the Windows.Forms Designer
            InitializeComponent();
        }

        /// <summary>
        /// Sets ranges, masks and defaults for every control and fills the paste mode list, then
        /// clears all state. Events stay blocked throughout, so assigning values here never moves a
        /// gizmo or raises SheetPropertyChanged before a file is loaded.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_nDoBlockEvents = true;

            m_cFormMain = formMain;

            // Merge file.
            buttonEditMergeFilespec.SetMaxLengthToFileSpecMaximum();
            buttonEditMergeFilespec.AddButtonOK();

            #region Transformation

            // Rotate.
            trackBarControlRotate.MinimumMaximum(0, 360);
            // Track bars take only integers, while the paired spin edits show two decimals; the
            // handlers truncate when copying spin to bar.
            trackBarControlRotate.TickFrequency();

            spinEditRotate.MinimumMaximum(decimal.Zero, 360);
            spinEditRotate.MaskNumericFixedDecimalPlaces(2);

            // Both halves of the pair get the same start value, because the guarded handlers will
            // not copy one to the other here.
            trackBarControlRotate.Value = 0;
            spinEditRotate.Value = decimal.Zero;

            // Scale X.
            trackBarControlScaleX.MinimumMaximum(10, 200);
            trackBarControlScaleX.TickFrequency();

            spinEditScaleX.MinimumMaximum(10, 200);
            spinEditScaleX.MaskNumericFixedDecimalPlaces(2);

            // 100 percent means the merge map keeps its loaded size along this axis.
            trackBarControlScaleX.Value = 100;
            spinEditScaleX.Value = (decimal)100;

            // Scale Y.
            trackBarControlScaleY.MinimumMaximum(10, 200);
            trackBarControlScaleY.TickFrequency();

            spinEditScaleY.MinimumMaximum(10, 200);
            spinEditScaleY.MaskNumericFixedDecimalPlaces(2);

            trackBarControlScaleY.Value = 100;
            spinEditScaleY.Value = (decimal)100;

            // Scale Z.
            trackBarControlScaleZ.MinimumMaximum(10, 200);
            trackBarControlScaleZ.TickFrequency();

            spinEditScaleZ.MinimumMaximum(10, 200);
            spinEditScaleZ.MaskNumericFixedDecimalPlaces(2);

            trackBarControlScaleZ.Value = 100;
            spinEditScaleZ.Value = (decimal)100;

            #endregion
            #region Blend

            // Paste mode.
            comboBoxEditPasteMode.AddRange(PasteModeList);
            comboBoxEditPasteMode.DisableTextEditor();
            // Index zero selects NoBlend, the first EPasteMode value.
            comboBoxEditPasteMode.SelectIndexZero();

            // Blend percent.
            trackBarControlBlendPercent.MinimumMaximum((int)BLENDPERCENT_MINIMUM, (int)BLENDPERCENT_MAXIMUM);
            trackBarControlBlendPercent.TickFrequency();

            spinEditBlendPercent.MinimumMaximum((decimal)BLENDPERCENT_MINIMUM, (decimal)BLENDPERCENT_MAXIMUM);
            spinEditBlendPercent.MaskNumericFixedDecimalPlaces(2);

            trackBarControlBlendPercent.Value = (int)BLENDPERCENT_DEFAULT;
            spinEditBlendPercent.Value        = (decimal)BLENDPERCENT_DEFAULT;

            // Blend smoothness.
            trackBarControlBlendSmooth.MinimumMaximum(BLENDSMOOTH_MINIMUM, BLENDSMOOTH_MAXIMUM);
            trackBarControlBlendSmooth.TickFrequency();

            spinEditBlendSmooth.MinimumMaximum(BLENDSMOOTH_MINIMUM, BLENDSMOOTH_MAXIMUM);
            spinEditBlendSmooth.MaskNumericDecimal();

            trackBarControlBlendSmooth.Value = BLENDSMOOTH_DEFAULT;
            spinEditBlendSmooth.Value        = (decimal)BLENDSMOOTH_DEFAULT;

            // Mask file.
            buttonEditMaskFile.SetMaxLengthToFileSpecMaximum();
            buttonEditMaskFile.AddButtonOK();

            #endregion
            #region Thumbnails

            // Both thumbnails start with no source; SetClearState below renders them.
            thumbnailPanelHeightmap.Initialize(null);
            thumbnailPanelMask.Initialize(null);

            #endregion

            // Releases every datamap, resets the transformation controls and disables everything
            // except the file selection, so nothing can be pasted before a file is loaded.
            SetClearState();

            m_nDoBlockEvents = false;
        }

        #endregion

		#region Coordinate methods

        /// <summary>
        /// Adds per-axis deltas to the translate track bars. Each changed bar fires its
        /// ValueChanged handler, which copies the value to the spin edit, moves the gizmos and
        /// notifies listeners; a zero delta is skipped so no event fires for that axis.
        /// </summary>
        public void ObjectTranslate(int iTranslateX, int iTranslateY, int iTranslateZ)
        {
            if (iTranslateX != 0)
            {
                trackBarControlTranslateX.Value += iTranslateX;
            }

            if (iTranslateY != 0)
            {
                trackBarControlTranslateY.Value += iTranslateY;
            }

            if (iTranslateZ != 0)
            {
                trackBarControlTranslateZ.Value += iTranslateZ;
            }
        }

        /// <summary>
        /// Only the Y delta is used because the merge map rotates around a single vertical axis; X
        /// and Z deltas are ignored.
        /// </summary>
        public void ObjectRotate(int iRotateX, int iRotateY, int iRotateZ)
        {
            if (iRotateY != 0)
            {
                trackBarControlRotate.Value += iRotateY;
            }
        }

        /// <summary>
        /// Adds percentage deltas to the scale track bars, whose ValueChanged handlers then resize
        /// the gizmo; zero deltas are skipped.
        /// </summary>
        public void ObjectScale(int iScaleX, int iScaleY, int iScaleZ)
        {
            if (iScaleX != 0)
            {
                trackBarControlScaleX.Value += iScaleX;
            }

            if (iScaleY != 0)
            {
                trackBarControlScaleY.Value += iScaleY;
            }

            if (iScaleZ != 0)
            {
                trackBarControlScaleZ.Value += iScaleZ;
            }
        }

        #endregion
        #region Sheet methods

        /// <summary>
        /// Drops any loaded merge file and resets the controls, then tells listeners. Events stay
        /// blocked so the reset values do not each raise their own notification.
        /// </summary>
        public void RefreshSheet()
        {
            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            SetClearState();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        public void UndoSheet()
        {
            
        }

        #endregion
        #region Merge methods

        /// <summary>
        /// Loading and placement both measure against the base terrain datamap, so nothing happens
        /// until that datamap is valid.
        /// </summary>
        private void buttonEditMergeFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (TerrainStack.Stack.Items[0].Datamap.IsValid == false)
            {
                return;
            }

            ButtonEdit b = (ButtonEdit)sender;

            // The clicked button's index chooses between browsing for a new file and reloading the
            // path typed in the box.
            switch (b.Properties.Buttons.IndexOf(e.Button))
            {
                case BUTTONEDIT_BUTTON_BROWSE:
                    {
                        // The dialog returns an empty path when cancelled, which leaves the sheet
                        // as it was.
                        string zFilespecMergeFile = FileDialogx.GetHeightmapOpenFilespec();

                        if (string.IsNullOrEmpty(zFilespecMergeFile) == true)
                        {
                            return;
                        }

                        // The path is shown before loading, so it stays in the box even if the
                        // load fails and can be retried with the load button.
                        buttonEditMergeFilespec.Text = zFilespecMergeFile;

                        // Load file.
                        if (LoadMergeFile(zFilespecMergeFile) == true)
                        {
                            // Show file information.
                            ShowMergeFileInformation();

                            // Create gizmos.
                            CreateGizmos();

                            // Enable controls.
                            EnableControls(true);

                            // Set values into the controls.
                            SetTXZControlsToPasteModeSize();
                            // The translate ranges must be set before SetTopologyGizmos reads the
                            // spin values, and CreateGizmos must already have built the gizmo that
                            // it moves.
                            SetTYControlToPasteModeSize();

                            // Change gizmos to reflect the values in the controls.
                            SetTopologyGizmos();

                            // Render thumbnails.
                            RenderHeightmapThumbnail();
                            RenderMaskThumbnail();
                        }

                        // Listeners are notified whether or not the load succeeded.
                        OnSheetPropertyChanged(EventArgs.Empty);
                    }
                    break;

                case BUTTONEDIT_BUTTON_LOAD:
                    {
                        // Reloads the path as typed, so a path entered by hand can be loaded
                        // without the dialog.
                        string zFilespecMergeFile = buttonEditMergeFilespec.Text;

                        if (string.IsNullOrEmpty(zFilespecMergeFile) == true)
                        {
                            return;
                        }

                        // Load file.
                        if (LoadMergeFile(zFilespecMergeFile) == true)
                        {
                            // Show file information.
                            ShowMergeFileInformation();

                            // Create gizmos.
                            CreateGizmos();

                            // Enable controls.
                            EnableControls(true);

                            // Set values into the controls.
                            SetTXZControlsToPasteModeSize();
                            SetTYControlToPasteModeSize();

                            // Change gizmos to reflect the values in the controls.
                            SetTopologyGizmos();

                            // Render thumbnails.
                            RenderHeightmapThumbnail();
                            RenderMaskThumbnail();
                        }

                        OnSheetPropertyChanged(EventArgs.Empty);
                    }
                    break;
            }
        }

        #endregion
        #region Transformation methods

        /// <summary>
        /// Copies the track bar value to its spin edit while the guard is set, so the spin edit's
        /// own handler returns and the gizmos are moved and listeners notified only once per
        /// change.
        /// </summary>
        private void trackBarControlTranslateX_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            // The same pattern is used for every track bar and spin edit pair below: block,
            // mirror, update the viewport, notify, unblock.
            spinEditTranslateX.Value = (decimal)trackBarControlTranslateX.Value;

            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void spinEditTranslateX_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            // The decimal spin value is truncated for the integer track bar; 12.7 becomes 12, but
            // the gizmo and paste read the spin edit and so still use 12.7.
            trackBarControlTranslateX.Value = (int)spinEditTranslateX.Value;

            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void trackBarControlTranslateY_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            // Vertical offset. It moves the gizmo and is passed to the blended paste; the additive
            // paste does not use it.
            spinEditTranslateY.Value = (decimal)trackBarControlTranslateY.Value;

            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void spinEditTranslateY_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlTranslateY.Value = (int)spinEditTranslateY.Value;

            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void trackBarControlTranslateZ_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            spinEditTranslateZ.Value = (decimal)trackBarControlTranslateZ.Value;

            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void spinEditTranslateZ_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlTranslateZ.Value = (int)spinEditTranslateZ.Value;

            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Sets both controls directly under the guard, so the gizmo is rotated here because the
        /// guarded handlers will not do it.
        /// </summary>
        private void simpleButtonResetRotate_Click(object sender, EventArgs e)
        {
            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlRotate.Value = 0;
            spinEditRotate.Value = (decimal)0.0f;

            RotateTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void trackBarControlRotate_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            // RotateTerrainGizmo reads the spin edit, which now holds the track bar value.
            spinEditRotate.Value = (decimal)trackBarControlRotate.Value;

            RotateTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Runs before the track bar commits a value and rounds it to the nearest multiple of
        /// SnapAngle when angle snapping is on. With a snap of 15, half is 7 by integer division:
        /// 36 leaves 6, which is below 7, so it becomes 30; 37 leaves 7, which is not below 7, so
        /// it becomes 45.
        /// </summary>
        private void trackBarControlRotate_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (SnapManager.DoSnapAngle == true)
            {
                int   iSnapValue = (int)SnapManager.SnapAngle;
                int   iValue     = Convert.ToInt32(e.NewValue);

                // A remainder of zero means the value is already on a snap step and is left alone.
                int n = iValue % iSnapValue;

                if (n != 0)
                {
                    if (n < (iSnapValue / 2))
                    {
                        e.NewValue = (iValue - n);
                    }
                    else
                    {
                        e.NewValue = (iValue + iSnapValue - n);
                    }
                }
            }
        }

        private void spinEditRotate_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            // Fractional degrees from the spin edit are truncated on the track bar only; the gizmo
            // keeps the fraction.
            trackBarControlRotate.Value = (int)spinEditRotate.Value;

            RotateTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Puts Scale X back to 100 percent on both controls and rescales the gizmo directly, since
        /// the handlers are blocked.
        /// </summary>
        private void simpleButtonResetScaleX_Click(object sender, EventArgs e)
        {
            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlScaleX.Value = 100;
            spinEditScaleX.Value = (decimal)100.0f;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleX_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            spinEditScaleX.Value = (decimal)trackBarControlScaleX.Value;

            // The gizmo is rescaled on all three axes from the current spin values, not only on
            // the axis that changed.
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Snaps the scale to the nearest multiple of SnapPercent when percent snapping is on. With
        /// a snap of 10 and a half of 5: 123 leaves 3 and becomes 120, 125 leaves 5 and becomes
        /// 130.
        /// </summary>
        private void trackBarControlScaleX_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (SnapManager.DoSnapPercent == true)
            {
                int   iSnapValue     = (int)SnapManager.SnapPercent;
                int   iSnapValueHalf = iSnapValue / 2;
                int   iValue         = Convert.ToInt32(e.NewValue);

                int n = iValue % iSnapValue;

                if (n != 0)
                {
                    if (n < iSnapValueHalf)
                    {
                        e.NewValue = (iValue - n);
                    }
                    else
                    {
                        e.NewValue = (iValue + iSnapValue - n);
                    }
                }
            }
        }

        private void spinEditScaleX_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlScaleX.Value = (int)spinEditScaleX.Value;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same reset as Scale X, for the vertical scale that paste applies to the altitude range.
        /// </summary>
        private void simpleButtonResetScaleY_Click(object sender, EventArgs e)
        {
            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlScaleY.Value = 100;
            spinEditScaleY.Value = (decimal)100.0f;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleY_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            spinEditScaleY.Value = (decimal)trackBarControlScaleY.Value;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same percent snapping as Scale X.
        /// </summary>
        private void trackBarControlScaleY_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (SnapManager.DoSnapPercent == true)
            {
                int   iSnapValue     = (int)SnapManager.SnapPercent;
                int   iSnapValueHalf = iSnapValue / 2;
                int   iValue         = Convert.ToInt32(e.NewValue);

                int n = iValue % iSnapValue;

                if (n != 0)
                {
                    if (n < iSnapValueHalf)
                    {
                        e.NewValue = (iValue - n);
                    }
                    else
                    {
                        e.NewValue = (iValue + iSnapValue - n);
                    }
                }
            }
        }

        private void spinEditScaleY_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlScaleY.Value = (int)spinEditScaleY.Value;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same reset as Scale X, for the Z axis.
        /// </summary>
        private void simpleButtonResetScaleZ_Click(object sender, EventArgs e)
        {
            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlScaleZ.Value = 100;
            spinEditScaleZ.Value = (decimal)100.0f;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleZ_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            spinEditScaleZ.Value = (decimal)trackBarControlScaleZ.Value;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Same percent snapping as Scale X.
        /// </summary>
        private void trackBarControlScaleZ_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (SnapManager.DoSnapPercent == true)
            {
                int   iSnapValue     = (int)SnapManager.SnapPercent;
                int   iSnapValueHalf = iSnapValue / 2;
                int   iValue         = Convert.ToInt32(e.NewValue);

                int n = iValue % iSnapValue;

                if (n != 0)
                {
                    if (n < iSnapValueHalf)
                    {
                        e.NewValue = (iValue - n);
                    }
                    else
                    {
                        e.NewValue = (iValue + iSnapValue - n);
                    }
                }
            }
        }

        private void spinEditScaleZ_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlScaleZ.Value = (int)spinEditScaleZ.Value;

            ScaleTerrainGizmo();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        #endregion
        #region Blend methods

        /// <summary>
        /// The paste mode is read again at paste time, so a change only re-renders the mask preview
        /// and does not notify listeners.
        /// </summary>
        private void comboBoxEditPasteMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blend controls only affect the mask, so their handlers re-render the mask thumbnail and
        /// do not touch the gizmos or raise SheetPropertyChanged.
        /// </summary>
        private void trackBarControlBlendPercent_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            spinEditBlendPercent.Value = (decimal)trackBarControlBlendPercent.Value;

            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        private void spinEditBlendPercent_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            // Truncation applies here as well: 20.75 percent shows as 20 on the track bar, while
            // paste uses 20.75.
            trackBarControlBlendPercent.Value = (int)spinEditBlendPercent.Value;

            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        private void trackBarControlBlendSmooth_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            spinEditBlendSmooth.Value = (decimal)trackBarControlBlendSmooth.Value;

            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Smoothness is an integer on both controls, so mirroring it loses nothing.
        /// </summary>
        private void spinEditBlendSmooth_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents == true)
            {
                return;
            }

            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            trackBarControlBlendSmooth.Value = (int)spinEditBlendSmooth.Value;

            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Only the browse button changes the path; for any other button the preview below is
        /// simply rebuilt from the text already in the box.
        /// </summary>
        private void buttonEditMaskFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit b = (ButtonEdit)sender;

            switch (b.Properties.Buttons.IndexOf(e.Button))
            {
                case BUTTONEDIT_BUTTON_BROWSE:
                    // A cancelled dialog returns an empty path, which leaves the box as it was.
                    string zFilespecMergeFile = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(zFilespecMergeFile) == true)
                    {
                        break;
                    }
                    buttonEditMaskFile.Text = zFilespecMergeFile;
                    break;
            }

            // Runs for every button, including a cancelled browse, so the mask preview always
            // reflects the current box text.
            RenderMaskThumbnail();
        }

        #endregion

        /// <summary>
        /// Discards the loaded merge file and all transformation settings, with events blocked so
        /// the reset values do not fire their handlers, then notifies listeners once.
        /// </summary>
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            // Block any event handling to prevent recursive behavior.
            m_nDoBlockEvents = true;

            SetClearState();
            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Listeners are notified even when PasteClipboard returned early after an error.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            PasteClipboard();
            OnSheetPropertyChanged(EventArgs.Empty);
        }

        #region Event methods

        /// <summary>
        /// Raised whenever the sheet's state changes in a way listeners may need to react to, for
        /// example after a load, a transform change or a paste.
        /// </summary>
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        public event SheetPropertyChangedHandler SheetPropertyChanged;

        /// <summary>
        /// The null-conditional call makes raising the event harmless when no one has subscribed.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            SheetPropertyChanged?.Invoke(this, e);
        }

        #endregion
        #region Internal methods

        /// <summary>
        /// Shows the selection cube and builds the terrain gizmo from the loaded merge map over the
        /// viewport terrain; it needs m_cFormMain from SheetInitialize and a loaded merge map.
        /// </summary>
        private void CreateGizmos()
        {
            // Gizmos will become visible only after we do this.
            Topology.IsSelectionCubeVisible = true;

            // Create the terrain gizmo.
            Topology.GizmoTerrain.Create(m_cDatamapMerge, m_cFormMain.dlgViewportControl.Terrain);
        }

        /// <summary>
        /// Toggles every transformation, blend and paste control together. The merge file box and
        /// the Clear button are not included, so a file can still be chosen or cleared while these
        /// are disabled.
        /// </summary>
        private void EnableControls(bool nEnabled)
        {
            // Translate X.
            trackBarControlTranslateX.Enabled    = nEnabled;
            spinEditTranslateX.Enabled           = nEnabled;

            // Translate Y.
            trackBarControlTranslateY.Enabled    = nEnabled;
            spinEditTranslateY.Enabled           = nEnabled;

            // Translate Z.
            trackBarControlTranslateZ.Enabled    = nEnabled;
            spinEditTranslateZ.Enabled           = nEnabled;

            // Rotate.
            simpleButtonResetRotate.Enabled      = nEnabled;
            trackBarControlRotate.Enabled        = nEnabled;
            spinEditRotate.Enabled               = nEnabled;

            // Scale X.
            simpleButtonResetScaleX.Enabled      = nEnabled;
            trackBarControlScaleX.Enabled        = nEnabled;
            spinEditScaleX.Enabled               = nEnabled;

            // Scale Y.
            simpleButtonResetScaleY.Enabled      = nEnabled;
            trackBarControlScaleY.Enabled        = nEnabled;
            spinEditScaleY.Enabled               = nEnabled;

            // Scale Z.
            simpleButtonResetScaleZ.Enabled      = nEnabled;
            trackBarControlScaleZ.Enabled        = nEnabled;
            spinEditScaleZ.Enabled               = nEnabled;

            // Paste mode.
            comboBoxEditPasteMode.Enabled        = nEnabled;

            // Blend percent.
            trackBarControlBlendPercent.Enabled  = nEnabled;
            spinEditBlendPercent.Enabled         = nEnabled;

            // Blend smoothness.
            trackBarControlBlendSmooth.Enabled   = nEnabled;
            spinEditBlendSmooth.Enabled          = nEnabled;

            // Mask file.
            buttonEditMaskFile.Enabled           = nEnabled;

            // Paste.
            simpleButtonPaste.Enabled            = nEnabled;
        }

        /// <summary>
        /// Releases the previous merge and alpha maps, loads both from the file and rejects the
        /// result if it is wider or longer than the base terrain. Returns true only when the new
        /// map is loaded and fits; on any failure both maps are left released and the wait form is
        /// closed before the message is shown.
        /// </summary>
        private bool LoadMergeFile(string zFilespec)
        {
            DevExpressx.SplashScreenManagerx.ShowWaitForm(m_cFormMain);

            // Release old datamap first.
            m_cDatamapMerge.Release();
            m_cDatamapAlpha.Release();

            // We need to force resample the file if we load a PNG/TIF, to get a 1 to 1 mapping of terrain to merge file.
            string zExtension = FileSystem.Extension.GetExtension(zFilespec).ToLower();

            if (zExtension == ".png")
            {
                // Assigned to a static read method setting that is not restored here, so it stays
                // in effect after this load.
                LibPNG.Image.ReadMethod = LibPNG.Image.EPngReadMethod.Scale;
            }
            else
            if (zExtension == ".tif")
            {
                LibTIF.Image.ReadMethod = LibTIF.Image.ETifReadMethod.Scale;
            }

            // Load the file.
            if (FileFormats.Common.HeightmapLoad(zFilespec, m_cDatamapMerge, m_cDatamapAlpha) == false)
            {
                DevExpressx.SplashScreenManagerx.CloseWaitForm();

                MessageBoxx.Exclamation("An error occurred loading the merge file!");

                return false;
            }

            DevExpressx.SplashScreenManagerx.CloseWaitForm();

            // Check if file is valid.
            bool nResult = false;
            // Equal sizes pass and only a larger dimension fails: with a 1024 by 1024 terrain, a
            // 1024 by 512 file loads but a 1025 by 512 file is rejected.
            if (m_cDatamapMerge.Width > TerrainStack.Stack.Items[0].Datamap.Width)
            {
                nResult = true;
            }

            if (m_cDatamapMerge.Length > TerrainStack.Stack.Items[0].Datamap.Length)
            {
                nResult = true;
            }

            if (nResult == true)
            {
                MessageBoxx.Exclamation("The merge file is too large!");

                m_cDatamapMerge.Release();
                m_cDatamapAlpha.Release();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the whole paste pipeline: clone, rotate, scale, build the mask, push undo, paste
        /// into the base terrain and rebuild the mesh. Each wait form shown is closed before the
        /// next step or any early return.
        /// </summary>
        private void PasteClipboard()
        {
            // Get blend percent.
            float nBlendMask         = (float)spinEditBlendPercent.Value * 0.01f;
            float nBlendTerrain      = (1.0f - nBlendMask);

            // Get blend smooth.
            int   iBlendSmooth       = (int)spinEditBlendSmooth.Value;
            
            #region 1. Clone merge data to transformation datamap

            // Clone given heightmap into our transformation heightmap, as we must not modify the original.
            if (m_cDatamapMergeTransform.Clone(m_cDatamapMerge) == false)
            {
                return;
            }

            // The result is not checked because Brush mode tests IsValid on this copy later and
            // falls back to the heightmap when there is no alpha.
            m_cDatamapAlphaTransform.Clone(m_cDatamapAlpha);

            #endregion
            #region 2. Rotate

            // Get each value.
            float nTranslateY = (float)spinEditTranslateY.Value;
            float nRotate     = (float)spinEditRotate.Value;

            // Zero degrees skips the rotation; the control range stops values from going below
            // zero. Alpha is rotated with the same arguments so it stays aligned with the heights.
            if (nRotate > 0.0f)
            {
                m_cRotate.Bilinear(m_cDatamapMergeTransform, nRotate, true, Rotate.EFillStyle.Duplicate, 0.0f, null);
                m_cRotate.Bilinear(m_cDatamapAlphaTransform, nRotate, true, Rotate.EFillStyle.Duplicate, 0.0f, null);
            }

            #endregion
            #region 3. Scale

            // Get each value.
            float nScaleX = (float)spinEditScaleX.Value;
            float nScaleY = (float)spinEditScaleY.Value;
            float nScaleZ = (float)spinEditScaleZ.Value;

            // Vertical scale keeps the low altitude and multiplies the high one; with High 200 and
            // Scale Y 150, the new high is 300.
            if (nScaleY != 100)
            {
                m_cAltitude.Execute(m_cDatamapMergeTransform, m_cDatamapMergeTransform.Low, m_cDatamapMergeTransform.High * (nScaleY * 0.01f), null);
            }

            // Computed even at 100 percent because the centring step before the paste compares
            // these sizes against the original map's size. A 512-wide map at 50 percent gives 256.
            int iWidth              = (int)(m_cDatamapMergeTransform.Width * (nScaleX * 0.01f));
            int iLength             = (int)(m_cDatamapMergeTransform.Length * (nScaleZ * 0.01f));

            // Heights and alpha are resampled to the same size, so alpha-based masks still line up
            // pixel for pixel.
            if ((nScaleX != 100) || (nScaleZ != 100))
            {
                m_cResample.Execute(m_cDatamapMergeTransform, iWidth, iLength, Resample.EQuality.High);
                m_cResample.Execute(m_cDatamapAlphaTransform, iWidth, iLength, Resample.EQuality.High);
            }

            #endregion
            #region 4. Paste

            // The smaller side of the transformed map sets the gradient sizes, so the gradients
            // fit inside non-square maps.
            int iSmallerDimension   = m_cDatamapMergeTransform.SmallerDimension;

            // Create blend mask.
            m_cDatampMask.Allocate(m_cDatamapMergeTransform.Width, m_cDatamapMergeTransform.Length);
            DevExpressx.SplashScreenManagerx.ShowWaitForm(m_cFormMain, "Creating blend mask ...");

            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                // NoBlend and Additive use a uniform 100 percent mask, so the map is pasted at
                // full strength.
                case EPasteMode.NoBlend:
                    // Fill the mask with 100%.
                    m_cDatampMask.Fill(SCALE_DEFAULT);
                    break;

                case EPasteMode.Additive:
                    // Fill the mask with 100%.
                    m_cDatampMask.Fill(SCALE_DEFAULT);
                    break;

                // Brush uses the file's alpha when it has one and otherwise the transformed
                // heightmap itself as the mask.
                case EPasteMode.Brush:
                    if (m_cDatamapAlphaTransform.IsValid == true)
                    {
                        m_cDatampMask.Clone(m_cDatamapAlphaTransform);
                    }
                    else
                    {
                        m_cDatampMask.Clone(m_cDatamapMergeTransform);
                    }
                    break;

                case EPasteMode.BorderBlend:
                    // Create a border gradient mask.
                    int iWidthBorder = (int)(iSmallerDimension * (nBlendMask * 0.5f));
                    m_cBorderGradient.Execute(m_cDatampMask, iWidthBorder, (iWidthBorder / 4), 0.0f, SCALE_DEFAULT);

                    // Smooth mask.
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 1, null);
                    break;

                case EPasteMode.CircleBlend:
                    // Create a circle gradient mask.
                    int iWidthRadius = (int)(iSmallerDimension * (nBlendTerrain * 0.5f));
                    int iX1 = (int)(m_cDatampMask.Width  * 0.5f);
                    int iY1 = (int)(m_cDatampMask.Length * 0.5f);
                    m_cCircleFill.Execute(m_cDatampMask, iX1, iY1, iWidthRadius, SCALE_DEFAULT, true, 0.0f);

                    // Smooth mask.
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 2, null);
                    break;

                case EPasteMode.GaussianBlend:
                    // Create a gaussian gradient mask.
                    int iX2 = (m_cDatamapMergeTransform.Width  - iSmallerDimension) / 2;
                    int iY2 = (m_cDatamapMergeTransform.Length - iSmallerDimension) / 2;
                    float nFocus = (3.0f + (nBlendMask * 2.0f));
                    m_cGaussianGradient.Execute(m_cDatampMask, iX2, iY2, iSmallerDimension, nFocus, SCALE_DEFAULT, 0.0f, true, 0.0f);
                    break;

                case EPasteMode.RectangleBlend:
                    // Create a rectangle gradient mask.
                    int iWidthCenter  = (int)(m_cDatampMask.Width  * nBlendTerrain);
                    int iLengthCenter = (int)(m_cDatampMask.Length * nBlendTerrain);
                    int iX3 = (m_cDatampMask.Width  - iWidthCenter)  / 2;
                    int iY3 = (m_cDatampMask.Length - iLengthCenter) / 2;
                    m_cRectangleFill.Execute(m_cDatampMask, iX3, iY3, iWidthCenter, iLengthCenter, SCALE_DEFAULT, true, 0.0f);

                    // Smooth mask.
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 2, null);
                    break;

                case EPasteMode.MaskFile:
                    // Load mask file.
                    string zFilespecMaskFile = buttonEditMaskFile.Text;

                    if (string.IsNullOrEmpty(zFilespecMaskFile) == true)
                    {
                        DevExpressx.SplashScreenManagerx.CloseWaitForm();

                        MessageBoxx.Exclamation("No mask file specified in the mask file browse control!");

                        return;
                    }

                    if (FileFormats.Common.HeightmapLoad(zFilespecMaskFile, m_cDatampMask) == false)
                    {
                        DevExpressx.SplashScreenManagerx.CloseWaitForm();

                        MessageBoxx.Exclamation("An error occurred loading the mask file!");

                        return;
                    }

                    // Downscale the mask file, if necessary.
                    if (m_cDatampMask.AreDimensionsEqual(m_cDatamapMergeTransform) == false)
                    {
                        // A failed resample ends the paste before the undo snapshot, leaving the
                        // terrain untouched.
                        if (m_cResample.Execute(m_cDatampMask, m_cDatamapMergeTransform.Width, m_cDatamapMergeTransform.Length, Resample.EQuality.Best) == false)
                        {
                            DevExpressx.SplashScreenManagerx.CloseWaitForm();

                            return;
                        }
                    }
                    break;

                default:
                    // Fill the mask with 100%.
                    m_cDatampMask.Fill(SCALE_DEFAULT);
                    break;
            }

            DevExpressx.SplashScreenManagerx.CloseWaitForm();

            // Get X and Z.
            int iX = (int)spinEditTranslateX.Value;
            int iZ = (int)spinEditTranslateZ.Value;

            // Shifts the start by half the size change, so a scaled map stays centred where the
            // unscaled one was: a 512-wide map at 50 percent is 256 wide, and X grows by (512 -
            // 256) / 2 = 128.
            if ((nScaleX != 100) || (nScaleZ != 100))
            {
                int iCX = (m_cDatamapMerge.Width  - iWidth ) / 2;
                int iCZ = (m_cDatamapMerge.Length - iLength) / 2;

                iX += iCX;
                iZ += iCZ;
            }

            // We want to undo later.

            DevExpressx.SplashScreenManagerx.ShowWaitForm(m_cFormMain, Properties.Resources.zFormWait_UndoSaving);
            // Snapshots the base terrain datamap before it is modified, so the whole merge can be
            // undone in one step.
            m_cFormMain.dlgUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Topology Merge", TerrainStack.Stack.Items[0].Datamap);
            m_cFormMain.SetInterfaceUndo();
            DevExpressx.SplashScreenManagerx.CloseWaitForm();

            // Paste the transformed (and masked) merge file into our current datamap.
            DevExpressx.SplashScreenManagerx.ShowWaitForm(m_cFormMain, Properties.Resources.zFormWait_TopologyPerform);

            // Additive adds the transformed heights and takes neither the mask nor the vertical
            // offset; every other mode blends through the mask at the vertical offset.
            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                case EPasteMode.Additive:
                    m_cDatamapMergeTransform.PasteAdditive(iX, iZ, TerrainStack.Stack.Items[0].Datamap);
                    break;

                case EPasteMode.NoBlend:
                case EPasteMode.Brush:
                case EPasteMode.BorderBlend:
                case EPasteMode.CircleBlend:
                case EPasteMode.GaussianBlend:
                case EPasteMode.RectangleBlend:
                case EPasteMode.MaskFile:
                default:
                    m_cDatamapMergeTransform.PasteWithBlendMask(iX, iZ, nTranslateY, TerrainStack.Stack.Items[0].Datamap, m_cDatampMask);
                    break;
            }
            // Recomputes the datamap's derived properties after its values changed and before the
            // mesh and status bar use them.
            TerrainStack.Stack.Items[0].Datamap.CalculateProperties();

            DevExpressx.SplashScreenManagerx.CloseWaitForm();

            #endregion
            #region 5. Generate terrain

            // Generate terrain mesh from our datamap.
            DevExpressx.SplashScreenManagerx.ShowWaitForm(m_cFormMain, Properties.Resources.zFormWait_CreatingMesh);
            // The viewport mesh is rebuilt from the changed datamap, and the status bar is
            // refreshed afterwards.
            m_cFormMain.dlgViewportControl.CreateTerrainMesh();
            DevExpressx.SplashScreenManagerx.CloseWaitForm();
            m_cFormMain.StatusbarMainShowDatamapInformation();

            // The transform and mask are freed after a successful paste; the loaded merge and
            // alpha maps stay, so the gizmo and a further paste still work.
            m_cDatamapMergeTransform.Release();
            m_cDatampMask.Release();

            #endregion
        }

        /// <summary>
        /// Resamples the loaded merge map into a fresh 64 by 64 datamap and redraws the heightmap
        /// panel; it also runs from SetClearState after the merge map has been released.
        /// </summary>
        private void RenderHeightmapThumbnail()
        {
            m_cDatamapMergeThumbnail.Allocate(THUMBNAIL_SIZE, THUMBNAIL_SIZE);

            // Render a scaled down version of the merge datamap.
            m_cResample.Execute(m_cDatamapMerge, m_cDatamapMergeThumbnail, Modifier.Resample.EQuality.Fast);

            thumbnailPanelHeightmap.DatamapSource = m_cDatamapMergeThumbnail;
            thumbnailPanelHeightmap.Draw();
            thumbnailPanelHeightmap.Refresh();
        }

        /// <summary>
        /// Builds a 64 by 64 preview using the same mode switch as PasteClipboard, with sizes taken
        /// from the thumbnail instead of the map. Some branches differ: Border has no blur,
        /// Gaussian covers the whole thumbnail, Brush previews the heightmap rather than any alpha,
        /// and a mask file is read from disk again on each call.
        /// </summary>
        private void RenderMaskThumbnail()
        {
            // Get blend percent.
            float nBlendMask      = (float)spinEditBlendPercent.Value * 0.01f;
            float nBlendTerrain   = (1.0f - nBlendMask);

            // Get blend smooth.
            int   iBlendWide      = (int)spinEditBlendSmooth.Value;

            // Fit blend value to thumbnail size.
            float nMax;
            // The blur width is scaled down by the ratio of the map's smaller side to the
            // thumbnail, so the preview looks as soft as the real mask.
            if (Datamap.IsNullOrEmpty(m_cDatamapMerge) == true)
            {
                // With no map loaded a fixed divisor is used: the default 64 becomes 2.
                iBlendWide /= 32;
            }
            else
            {
                // With a 512-sided map the ratio is 512 / 64 = 8, so a smoothness of 64 blurs the
                // preview by 8 pixels.
                nMax       = m_cDatamapMerge.SmallerDimension / (float)THUMBNAIL_SIZE;
                iBlendWide = (int)(iBlendWide / nMax);
            }

            // Allocated on every call because the mask-file branch reloads a file into this same
            // datamap and resamples it back to thumbnail size.
            m_cDatamapMaskThumbnail.Allocate(THUMBNAIL_SIZE, THUMBNAIL_SIZE);

            // Create blend mask thumbnail.
            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                case EPasteMode.NoBlend:
                    // Fill the mask with 100%.
                    m_cDatamapMaskThumbnail.Fill(SCALE_DEFAULT);
                    break;

                case EPasteMode.Additive:
                    // Fill the mask with 100%.
                    m_cDatamapMaskThumbnail.Fill(SCALE_DEFAULT);
                    break;

                case EPasteMode.Brush:
                    // Without a loaded map the preview is cleared rather than resampled.
                    if (Datamap.IsNullOrEmpty(m_cDatamapMerge) == true)
                    {
                        m_cDatamapMaskThumbnail.Clear();
                    }
                    else
                    {
                        m_cResample.Execute(m_cDatamapMerge, m_cDatamapMaskThumbnail, Modifier.Resample.EQuality.Fast);
                    }
                    break;

                case EPasteMode.BorderBlend:
                    // Create a border gradient mask.
                    int iWidthBorder = (int)(THUMBNAIL_SIZE * (nBlendMask * 0.5f));
                    m_cBorderGradient.Execute(m_cDatamapMaskThumbnail, iWidthBorder, 0, 0.0f, SCALE_DEFAULT);
                    break;

                case EPasteMode.CircleBlend:
                    // Create a circle gradient mask.
                    int iWidthRadius = (int)(THUMBNAIL_SIZE * nBlendTerrain * 0.5f);
                    int iX1 = (int)(THUMBNAIL_SIZE * 0.5f);
                    int iY1 = (int)(THUMBNAIL_SIZE * 0.5f);
                    m_cCircleFill.Execute(m_cDatamapMaskThumbnail, iX1, iY1, iWidthRadius, SCALE_DEFAULT, true, 0.0f);

                    // Smooth mask.
                    m_cBlur.Execute(m_cDatamapMaskThumbnail, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendWide, 100, 2, null);
                    break;

                case EPasteMode.GaussianBlend:
                    // Create a gaussian gradient mask.
                    int iX2 = 0;
                    int iY2 = 0;
                    float nFocus = (3.0f + (nBlendMask * 2.0f));
                    m_cGaussianGradient.Execute(m_cDatamapMaskThumbnail, iX2, iY2, THUMBNAIL_SIZE, nFocus, SCALE_DEFAULT, 0.0f, true, 0.0f);
                    break;

                case EPasteMode.RectangleBlend:
                    // Create a rectangle gradient mask.
                    int iWidthCenter = (int)(THUMBNAIL_SIZE * nBlendTerrain);
                    int iLengthCenter = (int)(THUMBNAIL_SIZE * nBlendTerrain);
                    int iX3 = (THUMBNAIL_SIZE - iWidthCenter) / 2;
                    int iY3 = (THUMBNAIL_SIZE - iLengthCenter) / 2;
                    m_cRectangleFill.Execute(m_cDatamapMaskThumbnail, iX3, iY3, iWidthCenter, iLengthCenter, SCALE_DEFAULT, true, 0.0f);

                    // Smooth mask.
                    m_cBlur.Execute(m_cDatamapMaskThumbnail, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendWide, 100, 2, null);
                    break;

                case EPasteMode.MaskFile:
                    // Load mask file.
                    string zFilespecMaskFile = buttonEditMaskFile.Text;

                    // An empty path or an unreadable file gives a cleared preview, so no error is
                    // shown until paste time.
                    if (string.IsNullOrEmpty(zFilespecMaskFile) == false)
                    {
                        if (FileFormats.Common.HeightmapLoad(zFilespecMaskFile, m_cDatamapMaskThumbnail) == true)
                        {
                            // Downscale the mask file.
                            m_cResample.Execute(m_cDatamapMaskThumbnail, THUMBNAIL_SIZE, THUMBNAIL_SIZE, Resample.EQuality.Fast);
                        }
                        else
                        {
                            m_cDatamapMaskThumbnail.Clear();
                        }
                    }
                    else
                    {
                        m_cDatamapMaskThumbnail.Clear();
                    }
                    break;

                default:
                    // Fill the mask with 100%.
                    m_cDatamapMaskThumbnail.Fill(SCALE_DEFAULT);
                    break;
            }

            thumbnailPanelMask.DatamapSource = m_cDatamapMaskThumbnail;
            thumbnailPanelMask.Draw();
            thumbnailPanelMask.Refresh();
        }

        /// <summary>
        /// Reads the spin edit rather than the track bar, so fractional degrees reach the gizmo.
        /// </summary>
        private void RotateTerrainGizmo()
        {
            // Get rotation values.
            float nRotate = (float)spinEditRotate.Value;

            // Rotate it.
            Topology.GizmoTerrain.Rotate(nRotate);
        }

        /// <summary>
        /// Percent values become factors for the gizmo: 150 becomes 1.5 and 100 becomes 1.0.
        /// </summary>
        private void ScaleTerrainGizmo()
        {
            // Get scale values.
            float nScaleX = (float)spinEditScaleX.Value * 0.01f;
            float nScaleY = (float)spinEditScaleY.Value * 0.01f;
            float nScaleZ = (float)spinEditScaleZ.Value * 0.01f;

            // Scale it.
            Topology.GizmoTerrain.Scale(nScaleX, nScaleY, nScaleZ);
        }

        /// <summary>
        /// Hides the gizmos, releases all seven datamaps, empties both paths and the file
        /// information, puts translation and rotation at zero and scale at 100, disables the
        /// controls and redraws both thumbnails. Callers block events first so these assignments do
        /// not fire handlers; paste mode and both blend values are not reset and carry over to the
        /// next file.
        /// </summary>
        private void SetClearState()
        {
            #region Gizmos

            // Clear both our gizmos.

            // Clear the selection cube.
            Topology.IsSelectionCubeVisible = false;

            // Clear the terrain gizmo.
            Topology.GizmoTerrain.Release();

            #endregion
            #region Datamaps

            // Clear the allocated datamaps.
            m_cDatamapMerge.Release();
            m_cDatamapMergeTransform.Release();
            m_cDatamapMergeThumbnail.Release();

            m_cDatampMask.Release();
            m_cDatamapMaskThumbnail.Release();

            m_cDatamapAlpha.Release();
            m_cDatamapAlphaTransform.Release();

            #endregion
            #region Merge

            // Clear the filespec.
            buttonEditMergeFilespec.Text = null;

            // Clear the merge file statistics.
            labelControlFileInformation.Text = null;

            #endregion
            #region Transformation

            // Translate X.
            trackBarControlTranslateX.Value = 0;
            spinEditTranslateX.Value        = (decimal)0.0f;

            // Translate Y.
            trackBarControlTranslateY.Value = 0;
            spinEditTranslateY.Value        = (decimal)0.0f;

            // Translate Z.
            trackBarControlTranslateZ.Value = 0;
            spinEditTranslateZ.Value        = (decimal)0.0f;

            // Rotate.
            trackBarControlRotate.Value     = 0;
            spinEditRotate.Value            = (decimal)0.0f;

            // Scale X.
            trackBarControlScaleX.Value     = 100;
            spinEditScaleX.Value            = (decimal)100.0f;

            // Scale Y.
            trackBarControlScaleY.Value     = 100;
            spinEditScaleY.Value            = (decimal)100.0f;

            // Scale Z.
            trackBarControlScaleZ.Value     = 100;
            spinEditScaleZ.Value            = (decimal)100.0f;

            #endregion
            #region Blend

            // Blend mask file.
            buttonEditMaskFile.Text = null;

            #endregion
            #region Controls

            // Disable controls.
            EnableControls(false);

            #endregion
            #region Thumbnails

            // Render the thumbnail views.
            RenderHeightmapThumbnail();
            // The mask preview is redrawn for the current paste mode with no merge map loaded.
            RenderMaskThumbnail();

            #endregion
        }

        /// <summary>
        /// Lets the merge map be placed anywhere from fully off the low edge to starting on the
        /// last terrain cell: a 1024-wide terrain and a 256-wide map give an X range of -256 to
        /// 1023. Nothing changes unless both datamaps are non-empty.
        /// </summary>
        private void SetTXZControlsToPasteModeSize()
        {
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap) == true)
            {
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDatamapMerge) == true)
            {
                return;
            }

            int iWidthTerrain   = TerrainStack.Stack.Items[0].Datamap.Width;
            int iLengthTerrain  = TerrainStack.Stack.Items[0].Datamap.Length;

            int iWidthMerge     = m_cDatamapMerge.Width;
            int iLengthMerge    = m_cDatamapMerge.Length;

            // Translate X.
            float nMax          = iWidthTerrain - 1;
            trackBarControlTranslateX.MinimumMaximum(-iWidthMerge, (int)nMax);
            trackBarControlTranslateX.TickFrequency();
            spinEditTranslateX.MinimumMaximum(-iWidthMerge, (decimal)nMax);
            spinEditTranslateX.MaskNumericDecimal();

            // Translate Z.
            nMax                = iLengthTerrain - 1;
            trackBarControlTranslateZ.MinimumMaximum(-iLengthMerge, (int)nMax);
            trackBarControlTranslateZ.TickFrequency();
            spinEditTranslateZ.MinimumMaximum(-iLengthMerge, (decimal)nMax);
            spinEditTranslateZ.MaskNumericDecimal();
        }

        /// <summary>
        /// The vertical offset gets a fixed range of -100 to +100 whatever the map sizes; nothing
        /// changes unless both datamaps are non-empty.
        /// </summary>
        private void SetTYControlToPasteModeSize()
        {
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap) == true)
            {
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDatamapMerge) == true)
            {
                return;
            }

            // Translate Y.
            float nMin       = -100.0f;
            float nMax       = +100.0f;
            trackBarControlTranslateY.MinimumMaximum((int)nMin, (int)nMax);
            trackBarControlTranslateY.TickFrequency();
            spinEditTranslateY.MinimumMaximum((decimal)nMin, (decimal)nMax);
            spinEditTranslateY.MaskNumericDecimal();
        }

        /// <summary>
        /// Converts the corner-based datamap offsets into the viewport's centred coordinates for
        /// the selection cube and the terrain gizmo; it does nothing until both datamaps are
        /// loaded.
        /// </summary>
        private void SetTopologyGizmos()
        {
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap) == true)
            {
                return;
            }

            if (Datamap.IsNullOrEmpty(m_cDatamapMerge) == true)
            {
                return;
            }

            float nTX           = (float)spinEditTranslateX.Value;
            float nTZ           = (float)spinEditTranslateZ.Value;
            float nTY           = (float)spinEditTranslateY.Value;

            float nWidthTerrain  = TerrainStack.Stack.Items[0].Datamap.Width / 2.0f;
            float nLengthTerrain = TerrainStack.Stack.Items[0].Datamap.Length / 2.0f;

            float nWidthMerge    = m_cDatamapMerge.Width;
            float nLengthMerge   = m_cDatamapMerge.Length;

            float nWidthCenter   = nWidthMerge / 2.0f;
            float nLengthCenter  = nLengthMerge / 2.0f;

            // Move the selection cube in the center of our bounding area.
            // Take into account that our viewport does NOT use a 0,0 corner origin while our datamaps use it.

            Topology.SelectionCubeX = (nTX - nWidthCenter) - (nWidthTerrain - nWidthMerge);
            Topology.SelectionCubeY = 0.0f;
            Topology.SelectionCubeZ = (nTZ - nLengthCenter) - (nLengthTerrain - nLengthMerge);

            // The cube spans the map as loaded, not its scaled size; its height is fixed at 512
            // and it sits at Y 0, while only the gizmo follows the vertical offset.
            Topology.SelectionCubeWidth = m_cDatamapMerge.Width;
            Topology.SelectionCubeLength = m_cDatamapMerge.Length;
            Topology.SelectionCubeHeight = 512.0f;

            // Move the gizmo in the center of our bounding area.
            // Take into account that our viewport does NOT use a 0,0 corner origin while our datamaps use it.

            Topology.GizmoTerrain.Translate((nTX + nWidthCenter - nWidthTerrain), nTY, (nTZ + nLengthCenter - nLengthTerrain));
        }

        /// <summary>
        /// Shows the loaded map's size and appends " with alpha" when the file supplied a valid
        /// alpha channel.
        /// </summary>
        private void ShowMergeFileInformation()
        {
            if (m_cDatamapAlpha.IsValid == false)
            {
                labelControlFileInformation.Text = "Heightmap dimensions: " + Stringx.FormatDimensionsSpaced(m_cDatamapMerge.Width, m_cDatamapMerge.Length);
            }
            else
            {
                labelControlFileInformation.Text = "Heightmap dimensions: " + Stringx.FormatDimensionsSpaced(m_cDatamapMerge.Width, m_cDatamapMerge.Length) + " with alpha";
            }
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's component container, if one was created, along with the control.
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
        /// Creates and lays out the controls and wires their events. EditValueChanging is attached
        /// only to the rotate and scale track bars, so only those snap; translation and blend
        /// values are never snapped.
        /// </summary>
        private void InitializeComponent()
        {
            buttonEditMergeFilespec = new ButtonEdit();
            labelControlFilespec = new LabelControl();
            spinEditScaleZ = new SpinEdit();
            labelControlScaleZ = new LabelControl();
            spinEditScaleX = new SpinEdit();
            labelControlScaleX = new LabelControl();
            spinEditTranslateZ = new SpinEdit();
            labelControlTranslateZ = new LabelControl();
            spinEditTranslateX = new SpinEdit();
            labelControlTranslateX = new LabelControl();
            simpleButtonPaste = new SimpleButton();
            spinEditScaleY = new SpinEdit();
            labelControlScaleY = new LabelControl();
            spinEditTranslateY = new SpinEdit();
            labelControlTranslateY = new LabelControl();
            trackBarControlTranslateX = new TrackBarControl();
            trackBarControlTranslateZ = new TrackBarControl();
            trackBarControlTranslateY = new TrackBarControl();
            trackBarControlScaleX = new TrackBarControl();
            trackBarControlScaleZ = new TrackBarControl();
            trackBarControlScaleY = new TrackBarControl();
            spinEditBlendSmooth = new SpinEdit();
            trackBarControlBlendSmooth = new TrackBarControl();
            labelControlBlendSmooth = new LabelControl();
            spinEditBlendPercent = new SpinEdit();
            trackBarControlBlendPercent = new TrackBarControl();
            labelControlBlendPercent = new LabelControl();
            spinEditRotate = new SpinEdit();
            trackBarControlRotate = new TrackBarControl();
            labelControlRotate = new LabelControl();
            buttonEditMaskFile = new ButtonEdit();
            labelControlMaskFile = new LabelControl();
            comboBoxEditPasteMode = new ComboBoxEdit();
            labelControlPasteMode = new LabelControl();
            simpleButtonClear = new SimpleButton();
            separatorControl1 = new SeparatorControl();
            separatorControl2 = new SeparatorControl();
            thumbnailPanelMask = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            labelControlFileInformation = new LabelControl();
            simpleButtonResetScaleZ = new SimpleButton();
            simpleButtonResetScaleY = new SimpleButton();
            simpleButtonResetScaleX = new SimpleButton();
            simpleButtonResetRotate = new SimpleButton();
            thumbnailPanelHeightmap = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            ((System.ComponentModel.ISupportInitialize)(buttonEditMergeFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditScaleZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTranslateZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTranslateX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTranslateY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditBlendSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditBlendPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(buttonEditMaskFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditPasteMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControl2)).BeginInit();
            SuspendLayout();
            // 
            // buttonEditMergeFilespec
            // 
            buttonEditMergeFilespec.Location = new System.Drawing.Point(90, 8);
            buttonEditMergeFilespec.Name = "buttonEditMergeFilespec";
            buttonEditMergeFilespec.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            buttonEditMergeFilespec.Size = new System.Drawing.Size(290, 20);
            buttonEditMergeFilespec.TabIndex = 1;
            buttonEditMergeFilespec.ButtonClick += new ButtonPressedEventHandler(buttonEditMergeFilespec_ButtonClick);
            // 
            // labelControlFilespec
            // 
            labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFilespec.Location = new System.Drawing.Point(9, 9);
            labelControlFilespec.Margin = new Padding(9, 9, 3, 3);
            labelControlFilespec.Name = "labelControlFilespec";
            labelControlFilespec.Size = new System.Drawing.Size(75, 17);
            labelControlFilespec.TabIndex = 0;
            labelControlFilespec.Text = "Filespec:";
            // 
            // spinEditScaleZ
            // 
            spinEditScaleZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScaleZ.Location = new System.Drawing.Point(280, 242);
            spinEditScaleZ.Name = "spinEditScaleZ";
            spinEditScaleZ.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditScaleZ.Size = new System.Drawing.Size(100, 20);
            spinEditScaleZ.TabIndex = 28;
            spinEditScaleZ.ValueChanged += new EventHandler(spinEditScaleZ_ValueChanged);
            // 
            // labelControlScaleZ
            // 
            labelControlScaleZ.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlScaleZ.Location = new System.Drawing.Point(9, 243);
            labelControlScaleZ.Name = "labelControlScaleZ";
            labelControlScaleZ.Size = new System.Drawing.Size(45, 17);
            labelControlScaleZ.TabIndex = 25;
            labelControlScaleZ.Text = "Scale Z:";
            // 
            // spinEditScaleX
            // 
            spinEditScaleX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScaleX.Location = new System.Drawing.Point(280, 190);
            spinEditScaleX.Name = "spinEditScaleX";
            spinEditScaleX.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditScaleX.Size = new System.Drawing.Size(100, 20);
            spinEditScaleX.TabIndex = 20;
            spinEditScaleX.ValueChanged += new EventHandler(spinEditScaleX_ValueChanged);
            // 
            // labelControlScaleX
            // 
            labelControlScaleX.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlScaleX.Location = new System.Drawing.Point(9, 191);
            labelControlScaleX.Name = "labelControlScaleX";
            labelControlScaleX.Size = new System.Drawing.Size(45, 17);
            labelControlScaleX.TabIndex = 17;
            labelControlScaleX.Text = "Scale X:";
            // 
            // spinEditTranslateZ
            // 
            spinEditTranslateZ.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTranslateZ.Location = new System.Drawing.Point(280, 138);
            spinEditTranslateZ.Name = "spinEditTranslateZ";
            spinEditTranslateZ.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTranslateZ.Size = new System.Drawing.Size(100, 20);
            spinEditTranslateZ.TabIndex = 12;
            spinEditTranslateZ.ValueChanged += new EventHandler(spinEditTranslateZ_ValueChanged);
            // 
            // labelControlTranslateZ
            // 
            labelControlTranslateZ.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTranslateZ.Location = new System.Drawing.Point(9, 139);
            labelControlTranslateZ.Name = "labelControlTranslateZ";
            labelControlTranslateZ.Size = new System.Drawing.Size(75, 17);
            labelControlTranslateZ.TabIndex = 10;
            labelControlTranslateZ.Text = "Translate Z:";
            // 
            // spinEditTranslateX
            // 
            spinEditTranslateX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTranslateX.Location = new System.Drawing.Point(280, 86);
            spinEditTranslateX.Name = "spinEditTranslateX";
            spinEditTranslateX.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTranslateX.Size = new System.Drawing.Size(100, 20);
            spinEditTranslateX.TabIndex = 6;
            spinEditTranslateX.ValueChanged += new EventHandler(spinEditTranslateX_ValueChanged);
            // 
            // labelControlTranslateX
            // 
            labelControlTranslateX.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTranslateX.Location = new System.Drawing.Point(9, 87);
            labelControlTranslateX.Margin = new Padding(9, 9, 3, 3);
            labelControlTranslateX.Name = "labelControlTranslateX";
            labelControlTranslateX.Size = new System.Drawing.Size(75, 17);
            labelControlTranslateX.TabIndex = 4;
            labelControlTranslateX.Text = "Translate X:";
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(90, 430);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 41;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
            // 
            // spinEditScaleY
            // 
            spinEditScaleY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditScaleY.Location = new System.Drawing.Point(280, 216);
            spinEditScaleY.Name = "spinEditScaleY";
            spinEditScaleY.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditScaleY.Size = new System.Drawing.Size(100, 20);
            spinEditScaleY.TabIndex = 24;
            spinEditScaleY.ValueChanged += new EventHandler(spinEditScaleY_ValueChanged);
            // 
            // labelControlScaleY
            // 
            labelControlScaleY.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlScaleY.Location = new System.Drawing.Point(9, 217);
            labelControlScaleY.Name = "labelControlScaleY";
            labelControlScaleY.Size = new System.Drawing.Size(45, 17);
            labelControlScaleY.TabIndex = 21;
            labelControlScaleY.Text = "Scale Y:";
            // 
            // spinEditTranslateY
            // 
            spinEditTranslateY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditTranslateY.Location = new System.Drawing.Point(280, 112);
            spinEditTranslateY.Name = "spinEditTranslateY";
            spinEditTranslateY.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditTranslateY.Size = new System.Drawing.Size(100, 20);
            spinEditTranslateY.TabIndex = 9;
            spinEditTranslateY.ValueChanged += new EventHandler(spinEditTranslateY_ValueChanged);
            // 
            // labelControlTranslateY
            // 
            labelControlTranslateY.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTranslateY.Location = new System.Drawing.Point(9, 113);
            labelControlTranslateY.Name = "labelControlTranslateY";
            labelControlTranslateY.Size = new System.Drawing.Size(75, 17);
            labelControlTranslateY.TabIndex = 7;
            labelControlTranslateY.Text = "Translate Y:";
            // 
            // trackBarControlTranslateX
            // 
            trackBarControlTranslateX.EditValue = null;
            trackBarControlTranslateX.Location = new System.Drawing.Point(90, 86);
            trackBarControlTranslateX.Name = "trackBarControlTranslateX";
            trackBarControlTranslateX.Properties.AutoSize = false;
            trackBarControlTranslateX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlTranslateX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlTranslateX.Size = new System.Drawing.Size(184, 20);
            trackBarControlTranslateX.TabIndex = 5;
            trackBarControlTranslateX.ValueChanged += new EventHandler(trackBarControlTranslateX_ValueChanged);
            // 
            // trackBarControlTranslateZ
            // 
            trackBarControlTranslateZ.EditValue = null;
            trackBarControlTranslateZ.Location = new System.Drawing.Point(90, 138);
            trackBarControlTranslateZ.Name = "trackBarControlTranslateZ";
            trackBarControlTranslateZ.Properties.AutoSize = false;
            trackBarControlTranslateZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlTranslateZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlTranslateZ.Size = new System.Drawing.Size(184, 20);
            trackBarControlTranslateZ.TabIndex = 11;
            trackBarControlTranslateZ.ValueChanged += new EventHandler(trackBarControlTranslateZ_ValueChanged);
            // 
            // trackBarControlTranslateY
            // 
            trackBarControlTranslateY.EditValue = null;
            trackBarControlTranslateY.Location = new System.Drawing.Point(90, 112);
            trackBarControlTranslateY.Name = "trackBarControlTranslateY";
            trackBarControlTranslateY.Properties.AutoSize = false;
            trackBarControlTranslateY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlTranslateY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlTranslateY.Size = new System.Drawing.Size(184, 20);
            trackBarControlTranslateY.TabIndex = 8;
            trackBarControlTranslateY.ValueChanged += new EventHandler(trackBarControlTranslateY_ValueChanged);
            // 
            // trackBarControlScaleX
            // 
            trackBarControlScaleX.EditValue = null;
            trackBarControlScaleX.Location = new System.Drawing.Point(90, 190);
            trackBarControlScaleX.Name = "trackBarControlScaleX";
            trackBarControlScaleX.Properties.AutoSize = false;
            trackBarControlScaleX.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlScaleX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlScaleX.Size = new System.Drawing.Size(184, 20);
            trackBarControlScaleX.TabIndex = 19;
            trackBarControlScaleX.ValueChanged += new EventHandler(trackBarControlScaleX_ValueChanged);
            trackBarControlScaleX.EditValueChanging += new ChangingEventHandler(trackBarControlScaleX_EditValueChanging);
            // 
            // trackBarControlScaleZ
            // 
            trackBarControlScaleZ.EditValue = null;
            trackBarControlScaleZ.Location = new System.Drawing.Point(90, 242);
            trackBarControlScaleZ.Name = "trackBarControlScaleZ";
            trackBarControlScaleZ.Properties.AutoSize = false;
            trackBarControlScaleZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlScaleZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlScaleZ.Size = new System.Drawing.Size(184, 20);
            trackBarControlScaleZ.TabIndex = 27;
            trackBarControlScaleZ.ValueChanged += new EventHandler(trackBarControlScaleZ_ValueChanged);
            trackBarControlScaleZ.EditValueChanging += new ChangingEventHandler(trackBarControlScaleZ_EditValueChanging);
            // 
            // trackBarControlScaleY
            // 
            trackBarControlScaleY.EditValue = null;
            trackBarControlScaleY.Location = new System.Drawing.Point(90, 216);
            trackBarControlScaleY.Name = "trackBarControlScaleY";
            trackBarControlScaleY.Properties.AutoSize = false;
            trackBarControlScaleY.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlScaleY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlScaleY.Size = new System.Drawing.Size(184, 20);
            trackBarControlScaleY.TabIndex = 23;
            trackBarControlScaleY.ValueChanged += new EventHandler(trackBarControlScaleY_ValueChanged);
            trackBarControlScaleY.EditValueChanging += new ChangingEventHandler(trackBarControlScaleY_EditValueChanging);
            // 
            // spinEditBlendSmooth
            // 
            spinEditBlendSmooth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditBlendSmooth.Location = new System.Drawing.Point(280, 320);
            spinEditBlendSmooth.Name = "spinEditBlendSmooth";
            spinEditBlendSmooth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditBlendSmooth.Size = new System.Drawing.Size(100, 20);
            spinEditBlendSmooth.TabIndex = 36;
            spinEditBlendSmooth.ValueChanged += new EventHandler(spinEditBlendSmooth_ValueChanged);
            // 
            // trackBarControlBlendSmooth
            // 
            trackBarControlBlendSmooth.EditValue = null;
            trackBarControlBlendSmooth.Location = new System.Drawing.Point(90, 320);
            trackBarControlBlendSmooth.Name = "trackBarControlBlendSmooth";
            trackBarControlBlendSmooth.Properties.AutoSize = false;
            trackBarControlBlendSmooth.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlBlendSmooth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlBlendSmooth.Size = new System.Drawing.Size(184, 20);
            trackBarControlBlendSmooth.TabIndex = 35;
            trackBarControlBlendSmooth.ValueChanged += new EventHandler(trackBarControlBlendSmooth_ValueChanged);
            // 
            // labelControlBlendSmooth
            // 
            labelControlBlendSmooth.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlBlendSmooth.Location = new System.Drawing.Point(9, 321);
            labelControlBlendSmooth.Name = "labelControlBlendSmooth";
            labelControlBlendSmooth.Size = new System.Drawing.Size(75, 17);
            labelControlBlendSmooth.TabIndex = 34;
            labelControlBlendSmooth.Text = "Blend smooth:";
            // 
            // spinEditBlendPercent
            // 
            spinEditBlendPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditBlendPercent.Location = new System.Drawing.Point(280, 294);
            spinEditBlendPercent.Name = "spinEditBlendPercent";
            spinEditBlendPercent.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditBlendPercent.Size = new System.Drawing.Size(100, 20);
            spinEditBlendPercent.TabIndex = 33;
            spinEditBlendPercent.ValueChanged += new EventHandler(spinEditBlendPercent_ValueChanged);
            // 
            // trackBarControlBlendPercent
            // 
            trackBarControlBlendPercent.EditValue = null;
            trackBarControlBlendPercent.Location = new System.Drawing.Point(90, 294);
            trackBarControlBlendPercent.Name = "trackBarControlBlendPercent";
            trackBarControlBlendPercent.Properties.AutoSize = false;
            trackBarControlBlendPercent.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlBlendPercent.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlBlendPercent.Size = new System.Drawing.Size(184, 20);
            trackBarControlBlendPercent.TabIndex = 32;
            trackBarControlBlendPercent.ValueChanged += new EventHandler(trackBarControlBlendPercent_ValueChanged);
            // 
            // labelControlBlendPercent
            // 
            labelControlBlendPercent.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlBlendPercent.Location = new System.Drawing.Point(9, 295);
            labelControlBlendPercent.Name = "labelControlBlendPercent";
            labelControlBlendPercent.Size = new System.Drawing.Size(75, 17);
            labelControlBlendPercent.TabIndex = 31;
            labelControlBlendPercent.Text = "Blend percent:";
            // 
            // spinEditRotate
            // 
            spinEditRotate.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditRotate.Location = new System.Drawing.Point(280, 164);
            spinEditRotate.Name = "spinEditRotate";
            spinEditRotate.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            spinEditRotate.Size = new System.Drawing.Size(100, 20);
            spinEditRotate.TabIndex = 16;
            spinEditRotate.ValueChanged += new EventHandler(spinEditRotate_ValueChanged);
            // 
            // trackBarControlRotate
            // 
            trackBarControlRotate.EditValue = null;
            trackBarControlRotate.Location = new System.Drawing.Point(90, 164);
            trackBarControlRotate.Name = "trackBarControlRotate";
            trackBarControlRotate.Properties.AutoSize = false;
            trackBarControlRotate.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlRotate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlRotate.Size = new System.Drawing.Size(184, 20);
            trackBarControlRotate.TabIndex = 15;
            trackBarControlRotate.ValueChanged += new EventHandler(trackBarControlRotate_ValueChanged);
            trackBarControlRotate.EditValueChanging += new ChangingEventHandler(trackBarControlRotate_EditValueChanging);
            // 
            // labelControlRotate
            // 
            labelControlRotate.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlRotate.Location = new System.Drawing.Point(9, 165);
            labelControlRotate.Name = "labelControlRotate";
            labelControlRotate.Size = new System.Drawing.Size(45, 17);
            labelControlRotate.TabIndex = 13;
            labelControlRotate.Text = "Rotate:";
            // 
            // buttonEditMaskFile
            // 
            buttonEditMaskFile.Location = new System.Drawing.Point(90, 346);
            buttonEditMaskFile.Name = "buttonEditMaskFile";
            buttonEditMaskFile.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            buttonEditMaskFile.Size = new System.Drawing.Size(290, 20);
            buttonEditMaskFile.TabIndex = 38;
            buttonEditMaskFile.ButtonClick += new ButtonPressedEventHandler(buttonEditMaskFile_ButtonClick);
            // 
            // labelControlMaskFile
            // 
            labelControlMaskFile.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlMaskFile.Location = new System.Drawing.Point(9, 347);
            labelControlMaskFile.Name = "labelControlMaskFile";
            labelControlMaskFile.Size = new System.Drawing.Size(75, 17);
            labelControlMaskFile.TabIndex = 37;
            labelControlMaskFile.Text = "Mask file:";
            // 
            // comboBoxEditPasteMode
            // 
            comboBoxEditPasteMode.Location = new System.Drawing.Point(90, 268);
            comboBoxEditPasteMode.Name = "comboBoxEditPasteMode";
            comboBoxEditPasteMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditPasteMode.Size = new System.Drawing.Size(184, 20);
            comboBoxEditPasteMode.TabIndex = 30;
            comboBoxEditPasteMode.SelectedIndexChanged += new EventHandler(comboBoxEditPasteMode_SelectedIndexChanged);
            // 
            // labelControlPasteMode
            // 
            labelControlPasteMode.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlPasteMode.Location = new System.Drawing.Point(9, 269);
            labelControlPasteMode.Name = "labelControlPasteMode";
            labelControlPasteMode.Size = new System.Drawing.Size(75, 17);
            labelControlPasteMode.TabIndex = 29;
            labelControlPasteMode.Text = "Paste mode:";
            // 
            // simpleButtonClear
            // 
            simpleButtonClear.Location = new System.Drawing.Point(90, 401);
            simpleButtonClear.Name = "simpleButtonClear";
            simpleButtonClear.Size = new System.Drawing.Size(75, 23);
            simpleButtonClear.TabIndex = 40;
            simpleButtonClear.Text = "Clear";
            simpleButtonClear.Click += new EventHandler(simpleButtonClear_Click);
            // 
            // separatorControl1
            // 
            separatorControl1.Location = new System.Drawing.Point(3, 57);
            separatorControl1.Name = "separatorControl1";
            separatorControl1.Size = new System.Drawing.Size(394, 23);
            separatorControl1.TabIndex = 3;
            // 
            // separatorControl2
            // 
            separatorControl2.Location = new System.Drawing.Point(3, 372);
            separatorControl2.Name = "separatorControl2";
            separatorControl2.Size = new System.Drawing.Size(394, 23);
            separatorControl2.TabIndex = 39;
            // 
            // thumbnailPanelMask
            // 
            thumbnailPanelMask.BorderStyle = BorderStyle.FixedSingle;
            thumbnailPanelMask.Location = new System.Drawing.Point(314, 401);
            thumbnailPanelMask.Name = "thumbnailPanelMask";
            thumbnailPanelMask.Size = new System.Drawing.Size(66, 66);
            thumbnailPanelMask.TabIndex = 43;
            // 
            // labelControlFileInformation
            // 
            labelControlFileInformation.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlFileInformation.Location = new System.Drawing.Point(90, 34);
            labelControlFileInformation.Name = "labelControlFileInformation";
            labelControlFileInformation.Size = new System.Drawing.Size(290, 17);
            labelControlFileInformation.TabIndex = 2;
            labelControlFileInformation.Text = "-";
            // 
            // simpleButtonResetScaleZ
            // 
            simpleButtonResetScaleZ.Location = new System.Drawing.Point(60, 240);
            simpleButtonResetScaleZ.Name = "simpleButtonResetScaleZ";
            simpleButtonResetScaleZ.Size = new System.Drawing.Size(24, 23);
            simpleButtonResetScaleZ.TabIndex = 26;
            simpleButtonResetScaleZ.Text = "100";
            simpleButtonResetScaleZ.Click += new EventHandler(simpleButtonResetScaleZ_Click);
            // 
            // simpleButtonResetScaleY
            // 
            simpleButtonResetScaleY.Location = new System.Drawing.Point(60, 214);
            simpleButtonResetScaleY.Name = "simpleButtonResetScaleY";
            simpleButtonResetScaleY.Size = new System.Drawing.Size(24, 23);
            simpleButtonResetScaleY.TabIndex = 22;
            simpleButtonResetScaleY.Text = "100";
            simpleButtonResetScaleY.Click += new EventHandler(simpleButtonResetScaleY_Click);
            // 
            // simpleButtonResetScaleX
            // 
            simpleButtonResetScaleX.Location = new System.Drawing.Point(60, 188);
            simpleButtonResetScaleX.Name = "simpleButtonResetScaleX";
            simpleButtonResetScaleX.Size = new System.Drawing.Size(24, 23);
            simpleButtonResetScaleX.TabIndex = 18;
            simpleButtonResetScaleX.Text = "100";
            simpleButtonResetScaleX.Click += new EventHandler(simpleButtonResetScaleX_Click);
            // 
            // simpleButtonResetRotate
            // 
            simpleButtonResetRotate.Location = new System.Drawing.Point(60, 162);
            simpleButtonResetRotate.Name = "simpleButtonResetRotate";
            simpleButtonResetRotate.Size = new System.Drawing.Size(24, 23);
            simpleButtonResetRotate.TabIndex = 14;
            simpleButtonResetRotate.Text = "0";
            simpleButtonResetRotate.Click += new EventHandler(simpleButtonResetRotate_Click);
            // 
            // thumbnailPanelHeightmap
            // 
            thumbnailPanelHeightmap.BorderStyle = BorderStyle.FixedSingle;
            thumbnailPanelHeightmap.Location = new System.Drawing.Point(242, 401);
            thumbnailPanelHeightmap.Name = "thumbnailPanelHeightmap";
            thumbnailPanelHeightmap.Size = new System.Drawing.Size(66, 66);
            thumbnailPanelHeightmap.TabIndex = 42;
            // 
            // xUCTerrainTopologyMerge
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(thumbnailPanelHeightmap);
            Controls.Add(simpleButtonResetScaleZ);
            Controls.Add(simpleButtonResetScaleY);
            Controls.Add(simpleButtonResetScaleX);
            Controls.Add(simpleButtonResetRotate);
            Controls.Add(labelControlFileInformation);
            Controls.Add(thumbnailPanelMask);
            Controls.Add(separatorControl2);
            Controls.Add(separatorControl1);
            Controls.Add(spinEditBlendSmooth);
            Controls.Add(trackBarControlBlendSmooth);
            Controls.Add(labelControlBlendSmooth);
            Controls.Add(spinEditBlendPercent);
            Controls.Add(trackBarControlBlendPercent);
            Controls.Add(labelControlBlendPercent);
            Controls.Add(spinEditRotate);
            Controls.Add(trackBarControlRotate);
            Controls.Add(labelControlRotate);
            Controls.Add(buttonEditMaskFile);
            Controls.Add(labelControlMaskFile);
            Controls.Add(comboBoxEditPasteMode);
            Controls.Add(labelControlPasteMode);
            Controls.Add(simpleButtonClear);
            Controls.Add(trackBarControlScaleY);
            Controls.Add(trackBarControlScaleZ);
            Controls.Add(trackBarControlScaleX);
            Controls.Add(trackBarControlTranslateY);
            Controls.Add(trackBarControlTranslateZ);
            Controls.Add(trackBarControlTranslateX);
            Controls.Add(spinEditTranslateY);
            Controls.Add(labelControlTranslateY);
            Controls.Add(spinEditScaleY);
            Controls.Add(labelControlScaleY);
            Controls.Add(simpleButtonPaste);
            Controls.Add(spinEditScaleZ);
            Controls.Add(labelControlScaleZ);
            Controls.Add(spinEditScaleX);
            Controls.Add(labelControlScaleX);
            Controls.Add(spinEditTranslateZ);
            Controls.Add(labelControlTranslateZ);
            Controls.Add(spinEditTranslateX);
            Controls.Add(labelControlTranslateX);
            Controls.Add(buttonEditMergeFilespec);
            Controls.Add(labelControlFilespec);
            Name = "xUCTerrainTopologyMerge";
            Size = new System.Drawing.Size(400, 490);
            ((System.ComponentModel.ISupportInitialize)(buttonEditMergeFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditScaleZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTranslateZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTranslateX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditTranslateY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlTranslateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlScaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditBlendSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditBlendPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlBlendPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinEditRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(trackBarControlRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(buttonEditMaskFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEditPasteMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(separatorControl2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
