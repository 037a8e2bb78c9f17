/*
 * Runs a two-stage terrain edit. In copy mode the user marks a rectangle (left, top, width,
 * length) on the first datamap of the terrain stack and copies it into a clipboard datamap. In
 * paste mode that copy is reshaped (elevation shift, stretch, dilate, erode, smooth) and written
 * back at the same place through a blend mask. Copy snapshots the whole terrain into
 * m_cDatamapOriginal, and Preview, Paste and Cancel each restore that snapshot first, so every
 * attempt starts from the unedited terrain. Each trackbar is paired with a spin edit kept in step
 * under the shared m_nDoBlockEvents flag, and blend settings only redraw a small mask preview.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Generator.Filled;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.TerrainStack;
using QUAMERA.HMES.WinForms.Controls;
using Border = QUAMERA.HMES.Generator.Gradient.Border;

namespace QUAMERA.HMES.Editor.Function
{
    /// <summary>
    /// Hosted by xformMain. SheetInitialize must run once with that form before any button is used,
    /// because the paste, preview and cancel paths show wait forms, push undo entries and rebuild
    /// the mesh through m_cFormMain.
    /// </summary>
    internal class xUCTerrainTopologyDeform : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>NOTE THIS: Current acceptance formula: <c>(DEFAULT - MIN) = (MAX - DEFAULT)</c></summary>
        private const float ELEVATION_MINIMUM = -50.0f;
        private const float ELEVATION_MAXIMUM = +50.0f;
        private const float ELEVATION_DEFAULT = +0.0f;

        /// <summary>
        /// STRETCH_MAXIMUM also serves as the full-strength value written into every blend mask, so
        /// each mask built here spans 0 to 100.
        /// </summary>
        private const float STRETCH_MINIMUM = +0.0f;
        private const float STRETCH_MAXIMUM = +100.0f;
        private const float STRETCH_DEFAULT = +0.0f;

        /// <summary>
        /// Dilate and erode both run from 0 to 20 passes; 0 skips the step in PasteClipboard.
        /// </summary>
        private const int DILATE_MINIMUM = 0x00;
        private const int DILATE_MAXIMUM = 0x14;
        private const int DILATE_DEFAULT = 0x00;

        private const int ERODE_MINIMUM = 0x00;
        private const int ERODE_MAXIMUM = 0x14;
        private const int ERODE_DEFAULT = 0x00;

        /// <summary>
        /// Smooth runs from 0 to 64; 0 skips the blur step in PasteClipboard.
        /// </summary>
        private const int SMOOTH_MINIMUM = 0x00;
        private const int SMOOTH_MAXIMUM = 0x40;
        private const int SMOOTH_DEFAULT = 0x00;

        /// <summary>
        /// Keeping the range at 1..99 leaves both derived fractions above zero: at 1 the blend
        /// fraction is 0.01 and the mask fraction 0.99, at 99 the reverse.
        /// </summary>
        private const float BLENDPERCENT_MINIMUM = 1f;
        private const float BLENDPERCENT_MAXIMUM = 99f;
        private const float BLENDPERCENT_DEFAULT = 20f;

        private const int BLENDSMOOTH_MINIMUM = 1;
        private const int BLENDSMOOTH_MAXIMUM = 256;
        private const int BLENDSMOOTH_DEFAULT = 64;

        /// <summary>
        /// Side in nodes of the square preview mask shown in thumbnailPanelMask.
        /// </summary>
        private const int MASK_THUMBNAIL_SIZE = 64;

        /// <summary>
        /// The order must match EPasteMode, because PasteClipboard and RenderMaskThumbnail cast the
        /// combo's SelectedIndex straight to that enum; index 3, for example, selects
        /// GaussianBlend.
        /// </summary>
        private static string[] PasteModeList = new string[]
        {
            "No Blending",
            "Border Gradient Blend",
            "Circle Gradient Blend",
            "Gaussian Gradient Blend",
            "Rectangle Gradient Blend",
            "Blend Mask File"
        };

        private enum EPasteMode : int {  NoBlend = 0, BorderBlend, CircleBlend, GaussianBlend, RectangleBlend, MaskFile  }

        private enum EToolMode : int { IsInCopyMode = 0, IsInPasteMode }

        /// <summary>
        /// Starts as IsInCopyMode (value 0) and is flipped by the Copy button and back by Paste or
        /// SetClearState. It decides which control group is enabled and whether gizmo translate and
        /// scale input is applied.
        /// </summary>
        private EToolMode m_eToolMode;

        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);

        public event SheetPropertyChangedHandler SheetPropertyChanged;

        private xformMain m_cFormMain;

        /// <summary>
        /// Set while code changes control values itself. Every ValueChanged handler returns at once
        /// while it is true, which stops a trackbar and its spin edit from updating each other in a
        /// loop.
        /// </summary>
        private bool m_nDoBlockEvents;

        /// <summary>
        /// Full copy of the terrain taken by Copy. It is restored into the terrain before every
        /// preview, paste and cancel, and released after Paste or Cancel.
        /// </summary>
        private Datamap m_cDatamapOriginal = new Datamap();
        /// <summary>
        /// Region cut out of the terrain by CopyToClipboard. It stays unchanged across previews, so
        /// each deform starts from the same source.
        /// </summary>
        private Datamap m_cDatamapClipboard = new Datamap();
        /// <summary>
        /// Working copy rebuilt from the clipboard on every PasteClipboard call and released at its
        /// end.
        /// </summary>
        private Datamap m_cDatamapClipboardDeform = new Datamap();

        /// <summary>
        /// Blend mask sized to the working copy, holding values 0 to 100 that PasteWithBlendMask
        /// uses when writing the region back into the terrain.
        /// </summary>
        private Datamap m_cDatampMask = new Datamap();
        private Datamap m_cDatampMaskThumbnail = new Datamap();

        /// <summary>
        /// Shape generators and modifiers are created once and reused by both the full-size paste
        /// and the thumbnail preview.
        /// </summary>
        private Circle m_cCircleFill = new Circle();
        private Rectangle m_cRectangleFill = new Rectangle();
        private Border         m_cBorderGradient   = new Border();
        private Gaussian        m_cGaussianGradient = new Gaussian();

        private Altitude m_cAltitude    = new Altitude();
        private Blur     m_cBlur        = new Blur();
        private Dilate   m_cDilate      = new Dilate();
        private Erode    m_cErode       = new Erode();
        private Resample m_cResample    = new Resample();

        /// <summary>
        /// Positions in buttonEditMaskFile's button collection, compared against the index of the
        /// pressed button.
        /// </summary>
        private const int BUTTONEDIT_BUTTON_BROWSE = 0x00;
        private const int BUTTONEDIT_BUTTON_LOAD = 0x01;

        private DevExpress.XtraEditors.TrackBarControl trackBarControlErode;
        private DevExpress.XtraEditors.SpinEdit spinEditErode;
        private DevExpress.XtraEditors.LabelControl labelControlErode;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlElevation;
        private DevExpress.XtraEditors.SpinEdit spinEditElevation;
        private DevExpress.XtraEditors.LabelControl labelControlElevation;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDilate;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTop;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLeft;
        private DevExpress.XtraEditors.SpinEdit spinEditDilate;
        private DevExpress.XtraEditors.LabelControl labelControlDilate;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditTop;
        private DevExpress.XtraEditors.LabelControl labelControlTop;
        private DevExpress.XtraEditors.SpinEdit spinEditLeft;
        private DevExpress.XtraEditors.LabelControl labelControlLeft;
        private ThumbnailPanel thumbnailPanelMask;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.SpinEdit spinEditBlendSmooth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBlendSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlBlendSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditBlendPercent;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBlendPercent;
        private DevExpress.XtraEditors.LabelControl labelControlBlendPercent;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMaskFile;
        private DevExpress.XtraEditors.LabelControl labelControlMaskFile;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPasteMode;
        private DevExpress.XtraEditors.LabelControl labelControlPasteMode;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlSmooth;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStretch;
        private DevExpress.XtraEditors.SpinEdit spinEditStretch;
        private DevExpress.XtraEditors.LabelControl labelControlStretch;
        private System.ComponentModel.IContainer components = null;

        public xUCTerrainTopologyDeform()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the range and default of every paired control with events blocked, so none of the
        /// handlers raise SheetPropertyChanged during setup. It then clears the state, which also
        /// sizes the region controls to the current terrain.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_nDoBlockEvents = true;

            m_cFormMain = formMain;

            // The elevation trackbar holds whole numbers while its spin edit shows two decimals.
            // Moving the trackbar therefore always yields a whole value, and typed fractions are
            // cut off when copied back to the trackbar.
            trackBarControlElevation.MinimumMaximum(-50, +50);
            trackBarControlElevation.TickFrequency();
            spinEditElevation.MinimumMaximum(-50, +50);
            spinEditElevation.MaskNumericFixedDecimalPlaces(0x02);
            trackBarControlElevation.Value = 0x00;
            spinEditElevation.Value = Convert.ToDecimal(0x00);

            trackBarControlStretch.MinimumMaximum(0x00, 100);
            trackBarControlStretch.TickFrequency();
            spinEditStretch.MinimumMaximum(0x00, 100);
            spinEditStretch.MaskNumericFixedDecimalPlaces(0x02);
            trackBarControlStretch.Value = 0x00;
            spinEditStretch.Value = Convert.ToDecimal(0x00);

            trackBarControlDilate.MinimumMaximum(0x00, 0x14);
            trackBarControlDilate.TickFrequency();
            spinEditDilate.MinimumMaximum(0x00, 0x14);
            spinEditDilate.MaskNumericDecimal();
            trackBarControlDilate.Value = 0x00;
            spinEditDilate.Value = Convert.ToDecimal(0x00);

            trackBarControlErode.MinimumMaximum(0x00, 0x14);
            trackBarControlErode.TickFrequency();
            spinEditErode.MinimumMaximum(0x00, 0x14);
            spinEditErode.MaskNumericDecimal();
            trackBarControlErode.Value = 0x00;
            spinEditErode.Value = Convert.ToDecimal(0x00);

            trackBarControlSmooth.MinimumMaximum(0x00, 0x40);
            trackBarControlSmooth.TickFrequency();
            spinEditSmooth.MinimumMaximum(0x00, 0x40);
            spinEditSmooth.MaskNumericDecimal();
            trackBarControlSmooth.Value = 0x00;
            spinEditSmooth.Value = Convert.ToDecimal(0x00);

            // Fills the paste mode list, makes it pick-only and selects index 0 (No Blending).
            comboBoxEditPasteMode.AddRange(PasteModeList);
            comboBoxEditPasteMode.DisableTextEditor();
            comboBoxEditPasteMode.SelectIndexZero();

            trackBarControlBlendPercent.MinimumMaximum(1, 99);
            trackBarControlBlendPercent.TickFrequency();
            spinEditBlendPercent.MinimumMaximum(1.0M, 99.0M);
            spinEditBlendPercent.MaskNumericFixedDecimalPlaces(0x02);
            trackBarControlBlendPercent.Value = 20;
            spinEditBlendPercent.Value = 20.0M;

            trackBarControlBlendSmooth.MinimumMaximum(BLENDSMOOTH_MINIMUM, BLENDSMOOTH_MAXIMUM);
            trackBarControlBlendSmooth.TickFrequency();
            spinEditBlendSmooth.MinimumMaximum(BLENDSMOOTH_MINIMUM, BLENDSMOOTH_MAXIMUM);
            spinEditBlendSmooth.MaskNumericDecimal();
            trackBarControlBlendSmooth.Value = BLENDSMOOTH_DEFAULT;
            spinEditBlendSmooth.Value = 64.0M;

            buttonEditMaskFile.SetMaxLengthToFileSpecMaximum();
            buttonEditMaskFile.AddButtonOK();

            // The thumbnail panel starts with no source; RenderMaskThumbnail, reached through
            // SetClearState, assigns it.
            thumbnailPanelMask.Initialize(null);

            SetClearState();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Resets Left, Top, Width and Length to the new terrain size. Events are not blocked here,
        /// so the value resets go through the normal handlers.
        /// </summary>
        public void DatamapDimensionsChanged()
        {
            SetLTWLControlsToCopyModeSize();
        }

        /// <summary>
        /// Gizmo move input. In copy mode X shifts Left and Z shifts Top by the given step; Y is
        /// ignored. The trackbar handlers then mirror the spin edit, move the selection cube and
        /// raise SheetPropertyChanged. In paste mode the input is dropped because the region is
        /// locked.
        /// </summary>
        public void ObjectTranslate(int iTranslateX, int iTranslateY, int iTranslateZ)
        {
            switch (m_eToolMode)
            {
                case EToolMode.IsInCopyMode:
                default:
                {
                    if (iTranslateX != 0x00)
                    {
                        trackBarControlLeft.Value += iTranslateX;
                    }
                    if (iTranslateZ != 0x00)
                    {
                        trackBarControlTop.Value += iTranslateZ;
                    }
                    break;
                }
                case EToolMode.IsInPasteMode:
                {
                    break;
                }
            }
        }

        public void ObjectRotate(int iRotateX, int iRotateY, int iRotateZ)
        {
        }

        /// <summary>
        /// Gizmo scale input. In copy mode X grows Width and Z grows Length. The handlers then move
        /// the cube and narrow the Left/Top ranges through TrackSizeChangeToLocation.
        /// </summary>
        public void ObjectScale(int iScaleX, int iScaleY, int iScaleZ)
        {
            switch (m_eToolMode)
            {
                case EToolMode.IsInCopyMode:
                default:
                {
                    if (iScaleX != 0x00)
                    {
                        trackBarControlWidth.Value += iScaleX;
                    }
                    if (iScaleZ != 0x00)
                    {
                        trackBarControlLength.Value += iScaleZ;
                    }
                    break;
                }
                case EToolMode.IsInPasteMode:
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Drops any copy or preview state without restoring the terrain, shows the selection cube
        /// and notifies listeners once, all with events blocked.
        /// </summary>
        public void RefreshSheet()
        {
            m_nDoBlockEvents = true;

            SetClearState();

            Topology.IsSelectionCubeVisible = true;

            OnSheetPropertyChanged(EventArgs.Empty);

            m_nDoBlockEvents = false;
        }

        public void UndoSheet()
        {
        }

        /// <summary>
        /// Each paired handler follows the same pattern: skip while blocked, block, copy the value
        /// to the partner control, update the scene, notify, unblock. The partner's own
        /// ValueChanged therefore returns immediately.
        /// </summary>
        private void trackBarControlLeft_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditLeft.Value = trackBarControlLeft.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditLeft_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            // The cast drops the fraction, so a spin edit value of 12.75 puts the trackbar at 12.
            trackBarControlLeft.Value = (int)spinEditLeft.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlTop_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditTop.Value = trackBarControlTop.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditTop_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlTop.Value = (int)spinEditTop.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditWidth.Value = trackBarControlWidth.Value;
            SetTopologyGizmos();
            // After the cube is updated, the Left limit is narrowed to the new width so the region
            // stays inside the terrain.
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlWidth.Value = (int)spinEditWidth.Value;
            SetTopologyGizmos();
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditLength.Value = trackBarControlLength.Value;
            SetTopologyGizmos();
            // Same narrowing as for width, applied to the Top limit.
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlLength.Value = (int)spinEditLength.Value;
            SetTopologyGizmos();
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Elevation, stretch, dilate, erode and smooth only mirror and notify. Their values are
        /// read later by PasteClipboard, not applied here.
        /// </summary>
        private void trackBarControlElevation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditElevation.Value = trackBarControlElevation.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditElevation_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlElevation.Value = (int)spinEditElevation.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlStretch_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditStretch.Value = trackBarControlStretch.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditStretch_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlStretch.Value = (int)spinEditStretch.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlDilate_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditDilate.Value = trackBarControlDilate.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditDilate_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlDilate.Value = (int)spinEditDilate.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlErode_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditErode.Value = trackBarControlErode.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditErode_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlErode.Value = (int)spinEditErode.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void trackBarControlSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditSmooth.Value = trackBarControlSmooth.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        private void spinEditSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlSmooth.Value = (int)spinEditSmooth.Value;
            OnSheetPropertyChanged(EventArgs.Empty);
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// A paste mode change only redraws the mask preview; nothing is pasted until Preview or
        /// Paste.
        /// </summary>
        private void comboBoxEditPasteMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            RenderMaskThumbnail();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blend settings only affect the mask preview here and raise no SheetPropertyChanged.
        /// </summary>
        private void trackBarControlBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditBlendPercent.Value = trackBarControlBlendPercent.Value;
            RenderMaskThumbnail();
            m_nDoBlockEvents = false;
        }

        private void spinEditBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlBlendPercent.Value = (int)spinEditBlendPercent.Value;
            RenderMaskThumbnail();
            m_nDoBlockEvents = false;
        }

        private void trackBarControlBlendSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            spinEditBlendSmooth.Value = trackBarControlBlendSmooth.Value;
            RenderMaskThumbnail();
            m_nDoBlockEvents = false;
        }

        private void spinEditBlendSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents)
            {
                return;
            }

            m_nDoBlockEvents = true;
            trackBarControlBlendSmooth.Value = (int)spinEditBlendSmooth.Value;
            RenderMaskThumbnail();
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Looks up which button was pressed by its index in the control's button collection. The
        /// browse button and any unknown index open the heightmap file dialog, and a cancelled
        /// dialog (empty result) leaves the text unchanged.
        /// </summary>
        private void buttonEditMaskFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit be = (DevExpress.XtraEditors.ButtonEdit)sender;

            EditorButton eb = e.Button;

            int iButtonItemIndex = be.Properties.Buttons.IndexOf(eb);

            switch (iButtonItemIndex)
            {
                case BUTTONEDIT_BUTTON_LOAD:
                {
                    break;
                }
                case BUTTONEDIT_BUTTON_BROWSE:
                default:
                {
                    string strFilespec = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(strFilespec))
                    {
                        break;
                    }

                    buttonEditMaskFile.Text = strFilespec;

                    break;
                }
            }

            // Runs after either button, so the preview reflects the current mask file text even
            // when no file was picked.
            RenderMaskThumbnail();
        }

        /// <summary>
        /// Does nothing unless the first stack datamap is valid. A failed snapshot only shows a
        /// message; the copy and the switch to paste mode still happen.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            if (!TerrainStack.Stack.Items[0].Datamap.IsValid)
            {
                return;
            }

            if (!m_cDatamapOriginal.Clone(Stack.Items[0].Datamap))
            {
                MessageBoxx.Exclamation("Could not clone the main terrain datamap.");
            }

            // Cuts the region using the current Left, Top, Width and Length values before the mode
            // switch disables those controls.
            CopyToClipboard();

            m_eToolMode = EToolMode.IsInPasteMode;

            EnableControlsForToolMode();

            OnSheetPropertyChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Restores the snapshot first, so repeated previews do not stack deformations on top of
        /// each other. The snapshot is kept for further previews, Paste or Cancel.
        /// </summary>
        private void simpleButtonPreview_Click(object sender, EventArgs e)
        {
            if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapOriginal))
            {
                MessageBoxx.Exclamation("An error occurred restoring the main terrain datamap clone.");
            }

            PasteClipboard();

            OnSheetPropertyChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Restores the snapshot and then releases it, so after this point only the undo entry
        /// holds the pre-edit terrain.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapOriginal))
            {
                MessageBoxx.Exclamation("An error occurred restoring the main terrain datamap clone.");
            }
            m_cDatamapOriginal.Release();

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, QUAMERA.HMES.Properties.Resources.zFormWait_UndoSaving);
            // The undo entry is pushed after the restore and before the paste, so it holds the
            // terrain without any preview applied.
            m_cFormMain.dlgUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Topology Deform", Stack.Items[0].Datamap);
            m_cFormMain.SetInterfaceUndo();
            SplashScreenManagerx.CloseWaitForm();

            // Writes the final deformed region into the terrain, then returns the sheet to copy
            // mode for a new selection.
            PasteClipboard();

            m_eToolMode = EToolMode.IsInCopyMode;

            EnableControlsForToolMode();

            OnSheetPropertyChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Puts the terrain back from the snapshot and rebuilds the mesh, which removes any
        /// preview. SetClearState runs here with events unblocked, so its control resets pass
        /// through the handlers.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            if (!TerrainStack.Stack.Items[0].Datamap.Clone(m_cDatamapOriginal))
            {
                MessageBoxx.Exclamation("An error occurred restoring the main terrain datamap clone.");
            }
            m_cDatamapOriginal.Release();

            SetClearState();

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, QUAMERA.HMES.Properties.Resources.zFormWait_CreatingMesh);
            m_cFormMain.dlgViewportControl.CreateTerrainMesh();
            SplashScreenManagerx.CloseWaitForm();

            OnSheetPropertyChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Raises SheetPropertyChanged with this control as sender; with no subscribers nothing
        /// happens.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (SheetPropertyChanged != null)
            {
                SheetPropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Sizes the clipboard to Width×Length and copies that block from the terrain, starting at
        /// Left/Top, into its origin. CalculateProperties then fills in the Low/High values that
        /// the elevation and stretch steps read. Either failure returns silently.
        /// </summary>
        private void CopyToClipboard()
        {
            int fCopyLeft  = (int)spinEditLeft.Value;
            int fCopyTop = (int)spinEditTop.Value;
            int fCopyWidth = (int)spinEditWidth.Value;
            int fCopyLength = (int)spinEditLength.Value;

            if (!m_cDatamapClipboard.Allocate(fCopyWidth, fCopyLength))
            {
                return;
            }

            if (!TerrainStack.Stack.Items[0].Datamap.CopyRegion(fCopyLeft, fCopyTop, fCopyWidth, fCopyLength, 0x0000, 0x0000, m_cDatamapClipboard))
            {
                return;
            }

            m_cDatamapClipboard.CalculateProperties();
        }

        /// <summary>
        /// Copy mode enables the region controls and the Copy button. Paste mode enables the
        /// deform, blend, Preview, Paste and Cancel controls. The two groups are never enabled
        /// together.
        /// </summary>
        private void EnableControlsForToolMode()
        {
            bool bTRSL;
            bool bEDBC;

            switch (m_eToolMode)
            {
                case EToolMode.IsInCopyMode:
                default:
                {
                    bTRSL = true;
                    bEDBC = false;

                    break;
                }
                case EToolMode.IsInPasteMode:
                {
                    bTRSL = false;
                    bEDBC = true;

                    break;
                }
            }

            // Copy region
            trackBarControlLeft.Enabled = bTRSL;
            spinEditLeft.Enabled = bTRSL;
            trackBarControlTop.Enabled = bTRSL;
            spinEditTop.Enabled = bTRSL;
            trackBarControlWidth.Enabled = bTRSL;
            spinEditWidth.Enabled = bTRSL;
            trackBarControlLength.Enabled = bTRSL;
            spinEditLength.Enabled = bTRSL;
            simpleButtonCopy.Enabled = bTRSL;

            // Paste deform
            trackBarControlElevation.Enabled = bEDBC;
            spinEditElevation.Enabled = bEDBC;
            trackBarControlStretch.Enabled = bEDBC;
            spinEditStretch.Enabled = bEDBC;
            trackBarControlDilate.Enabled = bEDBC;
            spinEditDilate.Enabled = bEDBC;
            trackBarControlErode.Enabled = bEDBC;
            spinEditErode.Enabled = bEDBC;
            trackBarControlSmooth.Enabled = bEDBC;
            spinEditSmooth.Enabled = bEDBC;

            // Blend/paste mask
            comboBoxEditPasteMode.Enabled = bEDBC;
            trackBarControlBlendPercent.Enabled = bEDBC;
            spinEditBlendPercent.Enabled = bEDBC;
            trackBarControlBlendSmooth.Enabled = bEDBC;
            spinEditBlendSmooth.Enabled = bEDBC;
            buttonEditMaskFile.Enabled = bEDBC;
            simpleButtonPreview.Enabled = bEDBC;
            simpleButtonPaste.Enabled = bEDBC;
            simpleButtonCancel.Enabled = bEDBC;
        }

        /// <summary>
        /// Rebuilds the working copy from the clipboard, applies the enabled deform steps in a
        /// fixed order, builds a blend mask of the same size, and pastes through it at Left/Top. It
        /// then recalculates the terrain, rebuilds the mesh and refreshes the status bar.
        /// </summary>
        private void PasteClipboard()
        {
            // The two fractions sum to 1; with blend percent 20, fBlendPercent is 0.2 and
            // fMaskPercent is 0.8.
            float fBlendPercent = ((float)spinEditBlendPercent.Value * 0.01f);
            float fMaskPercent = (100f - (float)spinEditBlendPercent.Value) * 0.01f;
            int iSmoothValue = (int)spinEditBlendSmooth.Value;

            // Cloning each time keeps m_cDatamapClipboard intact, so the deform never compounds
            // across previews.
            if (!m_cDatamapClipboardDeform.Clone(m_cDatamapClipboard))
            {
                return;
            }

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, "Deforming ...");

            // Elevation
            float fEOS = Convert.ToSingle(spinEditElevation.Value);
            // Shifts the height range by the offset; with Low 10, High 40 and elevation +5 the
            // target range is 15..45.
            if (fEOS != 0x00)
            {
                float fL = m_cDatamapClipboardDeform.Low + fEOS;
                float fH = m_cDatamapClipboardDeform.High + fEOS;

                m_cAltitude.Execute(m_cDatamapClipboardDeform, fL, fH, null);
            }

            // Stretch
            float fSCH = Convert.ToSingle(spinEditStretch.Value);
            // Keeps the current low and sets the span to exactly the stretch value. After the
            // example above, stretch 30 gives 15..45 and stretch 10 gives 15..25.
            if (fSCH > 0.0f)
            {
                float fCurrentLow = m_cDatamapClipboardDeform.Low;

                m_cAltitude.Execute(m_cDatamapClipboardDeform, fCurrentLow, fCurrentLow + fSCH, null);
            }

            // Dilate
            int iDCT = (int)spinEditDilate.Value;
            // Dilate runs before erode, each with the same count in both parameters. Zero skips
            // the step.
            if (iDCT > 0x00)
            {
                m_cDilate.Execute(m_cDatamapClipboardDeform, iDCT, iDCT, null);
            }

            // Erode
            int iERD = (int)spinEditErode.Value;
            if (iERD > 0x00)
            {
                m_cErode.Execute(m_cDatamapClipboardDeform, iERD, iERD, null);
            }

            // Smooth
            int iSMT = (int)spinEditSmooth.Value;
            if (iSMT > 0x00)
            {
                // Gaussian blur with edges extended, using the smooth value as its size.
                m_cBlur.Execute(m_cDatamapClipboardDeform, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iSMT, 100, 0x01, null);
            }

            SplashScreenManagerx.CloseWaitForm();

            // Shorter side of the region; a 200×100 region gives 100, and the border, circle and
            // Gaussian masks are scaled from it.
            int EDGE_LENGTH = m_cDatamapClipboardDeform.SmallerDimension;

            // The mask takes the working copy's size, so the paste lines up one mask value per
            // node.
            m_cDatampMask.Allocate(m_cDatamapClipboardDeform.Width, m_cDatamapClipboardDeform.Length);

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, "Creating blend mask ...");
            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                case EPasteMode.NoBlend:
                default:
                {
                    // Full strength everywhere, so the whole region replaces the terrain
                    // unblended.
                    m_cDatampMask.Fill(STRETCH_MAXIMUM);

                    break;
                }

                case EPasteMode.BorderBlend:
                {
                    // The border is half the blend fraction of the short side: 100 × 0.1 = 10
                    // nodes at 20%, with 10/4 = 2 (integer division) as the second argument.
                    int iBlendBorder = (int)(EDGE_LENGTH * (fBlendPercent / 2f));

                    m_cBorderGradient.Execute(m_cDatampMask, iBlendBorder, iBlendBorder / 4, 0f, STRETCH_MAXIMUM);
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iSmoothValue, 100, 1, null);

                    break;
                }

                case EPasteMode.CircleBlend:
                {
                    // The radius is half the mask fraction of the short side: 100 × 0.8 / 2 = 40,
                    // centred on the mask.
                    int iBlendCradius = (int)(EDGE_LENGTH * fMaskPercent / 2f);
                    int iCX = m_cDatampMask.Width / 2;
                    int iCZ = m_cDatampMask.Length / 2;

                    m_cCircleFill.Execute(m_cDatampMask, iCX, iCZ, iBlendCradius, STRETCH_MAXIMUM, true, 0f);
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iSmoothValue, 100, 0x02, null);

                    break;
                }

                case EPasteMode.GaussianBlend:
                {
                    // Centres a square of side EDGE_LENGTH in the mask: a 200×100 region gives
                    // offsets 50 and 0.
                    int iSX = (m_cDatamapClipboardDeform.Width - EDGE_LENGTH) / 2;
                    int iSZ = (m_cDatamapClipboardDeform.Length - EDGE_LENGTH) / 2;
                    // Sigma grows with the blend percent: 20% gives 3 + 0.4 = 3.4, 99% gives 4.98.
                    float fSigma = 3f + (fBlendPercent * 2);

                    m_cGaussianGradient.Execute(m_cDatampMask, iSX, iSZ, EDGE_LENGTH, fSigma, STRETCH_MAXIMUM, 0f, true, 0f);

                    break;
                }

                case EPasteMode.RectangleBlend:
                {
                    // The rectangle keeps the mask fraction of each side: 200×100 at 80% gives
                    // 160×80, centred at offsets 20 and 10.
                    int iRectangleWidth = (int)(m_cDatampMask.Width * fMaskPercent);
                    int iRectangleLength = (int)(m_cDatampMask.Length * fMaskPercent);
                    int iX = (m_cDatampMask.Width - iRectangleWidth) / 2;
                    int iZ = (m_cDatampMask.Length - iRectangleLength) / 2;

                    m_cRectangleFill.Execute(m_cDatampMask, iX, iZ, iRectangleWidth, iRectangleLength, STRETCH_MAXIMUM, true, 0f);
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iSmoothValue, 100, 0x02, null);

                    break;
                }

                case EPasteMode.MaskFile:
                {
                    string strFilespec = buttonEditMaskFile.Text;

                    // The wait form is closed before each early return so it does not stay open
                    // over the message box.
                    if (String.IsNullOrEmpty(strFilespec))
                    {
                        SplashScreenManagerx.CloseWaitForm();
                        MessageBoxx.Exclamation("No mask file specified in the mask file browse control!");

                        return;
                    }

                    if (!FileFormats.Common.HeightmapLoad(strFilespec, m_cDatampMask))
                    {
                        SplashScreenManagerx.CloseWaitForm();
                        MessageBoxx.Exclamation("An error occurred loading the mask file!");

                        return;
                    }

                    // A mask file of another size is resampled to the region size; if resampling
                    // fails the paste is abandoned without a message.
                    if (!m_cDatampMask.AreDimensionsEqual(m_cDatamapClipboardDeform))
                    {
                        if (!m_cResample.Execute(m_cDatampMask, m_cDatamapClipboardDeform.Width, m_cDatamapClipboardDeform.Length, Resample.EQuality.Best, (System.ComponentModel.BackgroundWorker)null))
                        {
                            SplashScreenManagerx.CloseWaitForm();

                            return;
                        }
                    }

                    break;
                }
            }
            SplashScreenManagerx.CloseWaitForm();

            // Pastes back at the copy origin; the Left/Top controls are disabled in paste mode, so
            // these match the copied region.
            int iPX = (int)spinEditLeft.Value;
            int iPZ = (int)spinEditTop.Value;

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, QUAMERA.HMES.Properties.Resources.zFormWait_TopologyPerform);
            m_cDatamapClipboardDeform.PasteWithBlendMask(iPX, iPZ, 0f, TerrainStack.Stack.Items[0].Datamap, m_cDatampMask);
            TerrainStack.Stack.Items[0].Datamap.CalculateProperties();
            SplashScreenManagerx.CloseWaitForm();

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, QUAMERA.HMES.Properties.Resources.zFormWait_CreatingMesh);
            m_cFormMain.dlgViewportControl.CreateTerrainMesh();
            SplashScreenManagerx.CloseWaitForm();

            m_cFormMain.StatusbarMainShowDatamapInformation();

            // Both working datamaps are freed; the next call rebuilds them from the clipboard.
            m_cDatamapClipboardDeform.Release();
            m_cDatampMask.Release();
        }

        /// <summary>
        /// Builds a 64×64 version of the current blend mask and shows it in the thumbnail panel.
        /// The smooth value is scaled down to thumbnail size, and on this path the border mask is
        /// drawn without the smoothing parameter and without a blur pass.
        /// </summary>
        private void RenderMaskThumbnail()
        {
            float fBlendPercent = ((float)spinEditBlendPercent.Value * 0.01f);
            float fMaskPercent = (100f - (float)spinEditBlendPercent.Value) * 0.01f;
            int iSmoothValue = (int)spinEditBlendSmooth.Value;
            float fScaleS;

            // With no clipboard yet, the smooth value is divided by 32, so 64 becomes 2.
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard))
            {
                iSmoothValue /= MASK_THUMBNAIL_SIZE / 2;
            }
            else
            {
                // Otherwise it is scaled by the ratio of the region's short side to 64: a short
                // side of 128 gives ratio 2, so 64 becomes 32. A short side under 64 gives a ratio
                // below 1 and raises the value.
                fScaleS = m_cDatamapClipboard.SmallerDimension / (float)MASK_THUMBNAIL_SIZE;
                iSmoothValue = (int)(iSmoothValue / fScaleS);
            }

            m_cDatampMaskThumbnail.Allocate(MASK_THUMBNAIL_SIZE, MASK_THUMBNAIL_SIZE);

            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                case EPasteMode.NoBlend:
                default:
                {
                    m_cDatampMaskThumbnail.Fill(STRETCH_MAXIMUM);

                    break;
                }

                case EPasteMode.BorderBlend:
                {
                    // At 20%, 64 × 0.1 = 6.4, truncated to a 6-node border.
                    int iBlendBorder = (int)(MASK_THUMBNAIL_SIZE * (fBlendPercent / 2f));

                    m_cBorderGradient.Execute(m_cDatampMaskThumbnail, iBlendBorder, 0, 0f, STRETCH_MAXIMUM);

                    break;
                }

                case EPasteMode.CircleBlend:
                {
                    int iBlendCradius = (int)(MASK_THUMBNAIL_SIZE * fMaskPercent / 2f);
                    int iCX = MASK_THUMBNAIL_SIZE / 2;
                    int iCZ = MASK_THUMBNAIL_SIZE / 2;

                    m_cCircleFill.Execute(m_cDatampMaskThumbnail, iCX, iCZ, iBlendCradius, STRETCH_MAXIMUM, true, 0f);
                    m_cBlur.Execute(m_cDatampMaskThumbnail, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iSmoothValue, 100, 0x02, null);

                    break;
                }

                case EPasteMode.GaussianBlend:
                {
                    // The thumbnail is square, so the Gaussian square covers it from the origin
                    // with no centring offset.
                    int iSX = 0;
                    int iSZ = 0;
                    float fSigma = 3f + (fBlendPercent * 2);

                    m_cGaussianGradient.Execute(m_cDatampMaskThumbnail, iSX, iSZ, MASK_THUMBNAIL_SIZE, fSigma, STRETCH_MAXIMUM, 0f, true, 0f);

                    break;
                }

                case EPasteMode.RectangleBlend:
                {
                    int iRectangleWidth = (int)(MASK_THUMBNAIL_SIZE * fMaskPercent);
                    int iRectangleLength = (int)(MASK_THUMBNAIL_SIZE * fMaskPercent);
                    int iX = (MASK_THUMBNAIL_SIZE - iRectangleWidth) / 2;
                    int iZ = (MASK_THUMBNAIL_SIZE - iRectangleLength) / 2;

                    m_cRectangleFill.Execute(m_cDatampMaskThumbnail, iX, iZ, iRectangleWidth, iRectangleLength, STRETCH_MAXIMUM, true, 0f);
                    m_cBlur.Execute(m_cDatampMaskThumbnail, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iSmoothValue, 100, 0x02, null);

                    break;
                }

                case EPasteMode.MaskFile:
                {
                    string strFilespec = buttonEditMaskFile.Text;

                    // A missing, empty or unreadable mask file clears the thumbnail rather than
                    // keeping the previous preview.
                    if (!String.IsNullOrEmpty(strFilespec))
                    {
                        if (FileFormats.Common.HeightmapLoad(strFilespec, m_cDatampMaskThumbnail))
                        {
                            m_cResample.Execute(m_cDatampMaskThumbnail, MASK_THUMBNAIL_SIZE, MASK_THUMBNAIL_SIZE, Resample.EQuality.Fast, (System.ComponentModel.BackgroundWorker)null);
                        }
                        else
                        {
                            m_cDatampMaskThumbnail.Clear();
                        }
                    }
                    else
                    {
                        m_cDatampMaskThumbnail.Clear();
                    }

                    break;
                }
            }

            // The panel is pointed at the reused thumbnail datamap, then drawn and repainted.
            thumbnailPanelMask.DatamapSource = m_cDatampMaskThumbnail;
            thumbnailPanelMask.Draw();
            thumbnailPanelMask.Refresh();
        }

        /// <summary>
        /// Frees all five datamaps, zeroes the five deform controls, clears the mask file and
        /// returns to copy mode. Paste mode, blend percent and blend smooth keep their values. The
        /// region controls and gizmo are then reset to the terrain size and the mask preview is
        /// redrawn.
        /// </summary>
        private void SetClearState()
        {
            m_cDatamapOriginal.Release();
            m_cDatamapClipboard.Release();
            m_cDatamapClipboardDeform.Release();
            m_cDatampMask.Release();
            m_cDatampMaskThumbnail.Release();

            trackBarControlElevation.Value = 0;
            // This constructor gives 0 with scale 1, that is 0.0.
            spinEditElevation.Value = new decimal(0, 0, 0, false, 1);

            trackBarControlStretch.Value = 0;
            spinEditStretch.Value = new decimal(0, 0, 0, false, 1);

            trackBarControlDilate.Value = 0;
            spinEditDilate.Value = new decimal(0, 0, 0, false, 1);

            trackBarControlErode.Value = 0;
            spinEditErode.Value = new decimal(0, 0, 0, false, 1);

            trackBarControlSmooth.Value = 0;
            spinEditSmooth.Value = new decimal(0, 0, 0, false, 1);

            buttonEditMaskFile.Text = null;

            m_eToolMode = EToolMode.IsInCopyMode;

            EnableControlsForToolMode();
            SetLTWLControlsToCopyModeSize();
            SetTopologyGizmos();

            RenderMaskThumbnail();
        }

        /// <summary>
        /// Returns without changes when the terrain is missing or empty. Otherwise Left and Top
        /// start at 0 with range 0 to size−1, and Width and Length start at 2 with range 2 to size.
        /// For a 512-node side that is 0..511 and 2..512.
        /// </summary>
        private void SetLTWLControlsToCopyModeSize()
        {
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                return;
            }

            int iW = Stack.Items[0].Datamap.Width;
            int iL = Stack.Items[0].Datamap.Length;

            float fMaxW = (float)(iW - 0x01);
            float fMaxL = (float)(iL - 0x01);

            float fWidth = (float)iW;
            float fLength = (float)iL;

            // Left
            trackBarControlLeft.Value = 0x00;
            spinEditLeft.Value = new decimal(0, 0, 0, false, 1);

            trackBarControlLeft.MinimumMaximum(0x00, (int)fMaxW);
            trackBarControlLeft.TickFrequency();
            spinEditLeft.MinimumMaximum(0.0M, new decimal(fMaxW));
            spinEditLeft.MaskNumericDecimal();

            // Top
            trackBarControlTop.Value = 0x00;
            spinEditTop.Value = new decimal(0, 0, 0, false, 1);

            trackBarControlTop.MinimumMaximum(0x00, (int)fMaxL);
            trackBarControlTop.TickFrequency();
            spinEditTop.MinimumMaximum(0.0M, new decimal(fMaxL));
            spinEditTop.MaskNumericDecimal();

            // Width
            trackBarControlWidth.Value = 0x02;
            // decimal(20, 0, 0, false, 1) is 20 with one decimal place, that is 2.0, matching the
            // trackbar value of 2.
            spinEditWidth.Value = new decimal(20, 0, 0, false, 1);

            trackBarControlWidth.MinimumMaximum(0x02, (int)fWidth);
            trackBarControlWidth.TickFrequency();
            spinEditWidth.MinimumMaximum(2.0M, new decimal(fWidth));
            spinEditWidth.MaskNumericDecimal();

            // Length
            trackBarControlLength.Value = 0x02;
            spinEditLength.Value = new decimal(20, 0, 0, false, 1);

            trackBarControlLength.MinimumMaximum(0x02, (int)fLength);
            trackBarControlLength.TickFrequency();
            spinEditLength.MinimumMaximum(2.0M, new decimal(fLength));
            spinEditLength.MaskNumericDecimal();
        }

        /// <summary>
        /// Places the 3D selection cube from the copy region. Its size is the region's width and
        /// length, and its centre is derived from Left/Top and the terrain's half size.
        /// </summary>
        private void SetTopologyGizmos()
        {
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                return;
            }

            float fCopyLeft = Convert.ToSingle(spinEditLeft.Value);
            float fCopyTop = Convert.ToSingle(spinEditTop.Value);
            float fNodeCountCenterW = (float)TerrainStack.Stack.Items[0].Datamap.Width / 2f;
            float fNodeCountCenterL = (float)TerrainStack.Stack.Items[0].Datamap.Length / 2f;
            float fCopyWidth = Convert.ToSingle(spinEditWidth.Value);
            float fCopyLength = Convert.ToSingle(spinEditLength.Value);
            float fHalfW = fCopyWidth / 2f;
            float fHalfL = fCopyLength / 2f;

            // For a 512-wide terrain, Left 100 and Width 20: 100 − 10 − (256 − 20) = −146.
            Topology.SelectionCubeX = fCopyLeft - fHalfW - (fNodeCountCenterW - fCopyWidth);
            Topology.SelectionCubeY = 0.0f;
            Topology.SelectionCubeZ = fCopyTop - fHalfL - (fNodeCountCenterL - fCopyLength);

            Topology.SelectionCubeWidth = Convert.ToSingle(spinEditWidth.Value);
            Topology.SelectionCubeLength = Convert.ToSingle(spinEditLength.Value);
            Topology.SelectionCubeHeight = 512.0f;
        }

        /// <summary>
        /// Shrinks the Left and Top ranges so that Left + Width and Top + Length stay within size −
        /// 1. With width 512 and region width 100, Left is limited to 411.
        /// </summary>
        private void TrackSizeChangeToLocation()
        {
            if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
            {
                return;
            }

            int iMaxW = TerrainStack.Stack.Items[0].Datamap.Width - 0x01;
            int iMaxL = TerrainStack.Stack.Items[0].Datamap.Length - 0x01;

            int iW = (int)spinEditWidth.Value;
            int iL = (int)spinEditLength.Value;

            int iNewLeftMaxW = iMaxW - iW;
            int iNewTopMaxL = iMaxL - iL;

            // A region as large as the terrain would give a negative limit, so it is clamped to 0
            // and Left stays pinned at 0.
            if (iNewLeftMaxW < 0x00)
            {
                iNewLeftMaxW = 0x00;
            }

            if (iNewTopMaxL < 0x00)
            {
                iNewTopMaxL = 0x00;
            }

            // The values are pulled down before the range is narrowed, so they already lie inside
            // the new range when it is applied. The callers have events blocked, so these
            // assignments do not re-enter the handlers.
            if (trackBarControlLeft.Value > iNewLeftMaxW)
            {
                trackBarControlLeft.Value = iNewLeftMaxW;
            }
            if (spinEditLeft.Value > iNewLeftMaxW)
            {
                spinEditLeft.Value = iNewLeftMaxW;
            }

            trackBarControlLeft.MinimumMaximum(0x00, iNewLeftMaxW);
            trackBarControlLeft.TickFrequency();
            spinEditLeft.MinimumMaximum(0.0M, new decimal(iNewLeftMaxW));

            if (trackBarControlTop.Value > iNewTopMaxL)
            {
                trackBarControlTop.Value = iNewTopMaxL;
            }
            if (spinEditTop.Value > iNewTopMaxL)
            {
                spinEditTop.Value = iNewTopMaxL;
            }

            trackBarControlTop.MinimumMaximum(0x00, iNewTopMaxL);
            trackBarControlTop.TickFrequency();
            spinEditTop.MinimumMaximum(0.0M, new decimal(iNewTopMaxL));
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose; the base
            // class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBarControlErode = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditErode = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlErode = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlElevation = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditElevation = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlElevation = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlDilate = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlTop = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlLeft = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDilate = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDilate = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTop = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTop = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLeft = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLeft = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.spinEditBlendSmooth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlendSmooth = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlendSmooth = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBlendPercent = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlendPercent = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlendPercent = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditMaskFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlMaskFile = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPasteMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPasteMode = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.thumbnailPanelMask = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            this.trackBarControlSmooth = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSmooth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSmooth = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControlStretch = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStretch = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlStretch = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditErode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlElevation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDilate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDilate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDilate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMaskFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPasteMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStretch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStretch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStretch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarControlErode
            // 
            this.trackBarControlErode.EditValue = null;
            this.trackBarControlErode.Location = new System.Drawing.Point(90, 219);
            this.trackBarControlErode.Name = "trackBarControlErode";
            this.trackBarControlErode.Properties.AutoSize = false;
            this.trackBarControlErode.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlErode.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlErode.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlErode.TabIndex = 23;
            this.trackBarControlErode.ValueChanged += new System.EventHandler(this.trackBarControlErode_ValueChanged);
            // 
            // spinEditErode
            // 
            this.spinEditErode.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditErode.Location = new System.Drawing.Point(280, 219);
            this.spinEditErode.Name = "spinEditErode";
            this.spinEditErode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditErode.Size = new System.Drawing.Size(100, 20);
            this.spinEditErode.TabIndex = 24;
            this.spinEditErode.ValueChanged += new System.EventHandler(this.spinEditErode_ValueChanged);
            // 
            // labelControlErode
            // 
            this.labelControlErode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlErode.Location = new System.Drawing.Point(9, 220);
            this.labelControlErode.Name = "labelControlErode";
            this.labelControlErode.Size = new System.Drawing.Size(75, 17);
            this.labelControlErode.TabIndex = 22;
            this.labelControlErode.Text = "Erode:";
            // 
            // trackBarControlElevation
            // 
            this.trackBarControlElevation.EditValue = null;
            this.trackBarControlElevation.Location = new System.Drawing.Point(90, 141);
            this.trackBarControlElevation.Name = "trackBarControlElevation";
            this.trackBarControlElevation.Properties.AutoSize = false;
            this.trackBarControlElevation.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlElevation.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlElevation.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlElevation.TabIndex = 14;
            this.trackBarControlElevation.ValueChanged += new System.EventHandler(this.trackBarControlElevation_ValueChanged);
            // 
            // spinEditElevation
            // 
            this.spinEditElevation.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditElevation.Location = new System.Drawing.Point(280, 141);
            this.spinEditElevation.Name = "spinEditElevation";
            this.spinEditElevation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditElevation.Size = new System.Drawing.Size(100, 20);
            this.spinEditElevation.TabIndex = 15;
            this.spinEditElevation.ValueChanged += new System.EventHandler(this.spinEditElevation_ValueChanged);
            // 
            // labelControlElevation
            // 
            this.labelControlElevation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlElevation.Location = new System.Drawing.Point(9, 142);
            this.labelControlElevation.Name = "labelControlElevation";
            this.labelControlElevation.Size = new System.Drawing.Size(75, 17);
            this.labelControlElevation.TabIndex = 13;
            this.labelControlElevation.Text = "Elevation:";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(3, 112);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(394, 23);
            this.separatorControl1.TabIndex = 12;
            // 
            // trackBarControlLength
            // 
            this.trackBarControlLength.EditValue = null;
            this.trackBarControlLength.Location = new System.Drawing.Point(90, 86);
            this.trackBarControlLength.Name = "trackBarControlLength";
            this.trackBarControlLength.Properties.AutoSize = false;
            this.trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLength.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlLength.TabIndex = 10;
            this.trackBarControlLength.ValueChanged += new System.EventHandler(this.trackBarControlLength_ValueChanged);
            // 
            // trackBarControlWidth
            // 
            this.trackBarControlWidth.EditValue = null;
            this.trackBarControlWidth.Location = new System.Drawing.Point(90, 60);
            this.trackBarControlWidth.Name = "trackBarControlWidth";
            this.trackBarControlWidth.Properties.AutoSize = false;
            this.trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWidth.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlWidth.TabIndex = 7;
            this.trackBarControlWidth.ValueChanged += new System.EventHandler(this.trackBarControlWidth_ValueChanged);
            // 
            // trackBarControlDilate
            // 
            this.trackBarControlDilate.EditValue = null;
            this.trackBarControlDilate.Location = new System.Drawing.Point(90, 193);
            this.trackBarControlDilate.Name = "trackBarControlDilate";
            this.trackBarControlDilate.Properties.AutoSize = false;
            this.trackBarControlDilate.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDilate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDilate.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlDilate.TabIndex = 20;
            this.trackBarControlDilate.ValueChanged += new System.EventHandler(this.trackBarControlDilate_ValueChanged);
            // 
            // trackBarControlTop
            // 
            this.trackBarControlTop.EditValue = null;
            this.trackBarControlTop.Location = new System.Drawing.Point(90, 34);
            this.trackBarControlTop.Name = "trackBarControlTop";
            this.trackBarControlTop.Properties.AutoSize = false;
            this.trackBarControlTop.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTop.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTop.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTop.TabIndex = 4;
            this.trackBarControlTop.ValueChanged += new System.EventHandler(this.trackBarControlTop_ValueChanged);
            // 
            // trackBarControlLeft
            // 
            this.trackBarControlLeft.EditValue = null;
            this.trackBarControlLeft.Location = new System.Drawing.Point(90, 8);
            this.trackBarControlLeft.Name = "trackBarControlLeft";
            this.trackBarControlLeft.Properties.AutoSize = false;
            this.trackBarControlLeft.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLeft.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLeft.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlLeft.TabIndex = 1;
            this.trackBarControlLeft.ValueChanged += new System.EventHandler(this.trackBarControlLeft_ValueChanged);
            // 
            // spinEditDilate
            // 
            this.spinEditDilate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDilate.Location = new System.Drawing.Point(280, 193);
            this.spinEditDilate.Name = "spinEditDilate";
            this.spinEditDilate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDilate.Size = new System.Drawing.Size(100, 20);
            this.spinEditDilate.TabIndex = 21;
            this.spinEditDilate.ValueChanged += new System.EventHandler(this.spinEditDilate_ValueChanged);
            // 
            // labelControlDilate
            // 
            this.labelControlDilate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlDilate.Location = new System.Drawing.Point(9, 194);
            this.labelControlDilate.Name = "labelControlDilate";
            this.labelControlDilate.Size = new System.Drawing.Size(75, 17);
            this.labelControlDilate.TabIndex = 19;
            this.labelControlDilate.Text = "Dilate:";
            // 
            // spinEditLength
            // 
            this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLength.Location = new System.Drawing.Point(280, 86);
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLength.Size = new System.Drawing.Size(100, 20);
            this.spinEditLength.TabIndex = 11;
            this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
            // 
            // labelControlLength
            // 
            this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLength.Location = new System.Drawing.Point(9, 87);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(75, 17);
            this.labelControlLength.TabIndex = 9;
            this.labelControlLength.Text = "Length:";
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWidth.Location = new System.Drawing.Point(280, 60);
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWidth.Size = new System.Drawing.Size(100, 20);
            this.spinEditWidth.TabIndex = 8;
            this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
            // 
            // labelControlWidth
            // 
            this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWidth.Location = new System.Drawing.Point(9, 61);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(75, 17);
            this.labelControlWidth.TabIndex = 6;
            this.labelControlWidth.Text = "Width:";
            // 
            // spinEditTop
            // 
            this.spinEditTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTop.Location = new System.Drawing.Point(280, 34);
            this.spinEditTop.Name = "spinEditTop";
            this.spinEditTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTop.Size = new System.Drawing.Size(100, 20);
            this.spinEditTop.TabIndex = 5;
            this.spinEditTop.ValueChanged += new System.EventHandler(this.spinEditTop_ValueChanged);
            // 
            // labelControlTop
            // 
            this.labelControlTop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTop.Location = new System.Drawing.Point(9, 35);
            this.labelControlTop.Name = "labelControlTop";
            this.labelControlTop.Size = new System.Drawing.Size(75, 17);
            this.labelControlTop.TabIndex = 3;
            this.labelControlTop.Text = "Top:";
            // 
            // spinEditLeft
            // 
            this.spinEditLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLeft.Location = new System.Drawing.Point(280, 8);
            this.spinEditLeft.Name = "spinEditLeft";
            this.spinEditLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLeft.Size = new System.Drawing.Size(100, 20);
            this.spinEditLeft.TabIndex = 2;
            this.spinEditLeft.ValueChanged += new System.EventHandler(this.spinEditLeft_ValueChanged);
            // 
            // labelControlLeft
            // 
            this.labelControlLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLeft.Location = new System.Drawing.Point(9, 9);
            this.labelControlLeft.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlLeft.Name = "labelControlLeft";
            this.labelControlLeft.Size = new System.Drawing.Size(75, 17);
            this.labelControlLeft.TabIndex = 0;
            this.labelControlLeft.Text = "Left:";
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(3, 375);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Size = new System.Drawing.Size(394, 23);
            this.separatorControl2.TabIndex = 38;
            // 
            // spinEditBlendSmooth
            // 
            this.spinEditBlendSmooth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlendSmooth.Location = new System.Drawing.Point(280, 323);
            this.spinEditBlendSmooth.Name = "spinEditBlendSmooth";
            this.spinEditBlendSmooth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendSmooth.Size = new System.Drawing.Size(100, 20);
            this.spinEditBlendSmooth.TabIndex = 35;
            this.spinEditBlendSmooth.ValueChanged += new System.EventHandler(this.spinEditBlendSmooth_ValueChanged);
            // 
            // trackBarControlBlendSmooth
            // 
            this.trackBarControlBlendSmooth.EditValue = null;
            this.trackBarControlBlendSmooth.Location = new System.Drawing.Point(90, 323);
            this.trackBarControlBlendSmooth.Name = "trackBarControlBlendSmooth";
            this.trackBarControlBlendSmooth.Properties.AutoSize = false;
            this.trackBarControlBlendSmooth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendSmooth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendSmooth.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlBlendSmooth.TabIndex = 34;
            this.trackBarControlBlendSmooth.ValueChanged += new System.EventHandler(this.trackBarControlBlendSmooth_ValueChanged);
            // 
            // labelControlBlendSmooth
            // 
            this.labelControlBlendSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBlendSmooth.Location = new System.Drawing.Point(9, 324);
            this.labelControlBlendSmooth.Name = "labelControlBlendSmooth";
            this.labelControlBlendSmooth.Size = new System.Drawing.Size(75, 17);
            this.labelControlBlendSmooth.TabIndex = 33;
            this.labelControlBlendSmooth.Text = "Blend smooth:";
            // 
            // spinEditBlendPercent
            // 
            this.spinEditBlendPercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlendPercent.Location = new System.Drawing.Point(280, 297);
            this.spinEditBlendPercent.Name = "spinEditBlendPercent";
            this.spinEditBlendPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendPercent.Size = new System.Drawing.Size(100, 20);
            this.spinEditBlendPercent.TabIndex = 32;
            this.spinEditBlendPercent.ValueChanged += new System.EventHandler(this.spinEditBlendPercent_ValueChanged);
            // 
            // trackBarControlBlendPercent
            // 
            this.trackBarControlBlendPercent.EditValue = null;
            this.trackBarControlBlendPercent.Location = new System.Drawing.Point(90, 297);
            this.trackBarControlBlendPercent.Name = "trackBarControlBlendPercent";
            this.trackBarControlBlendPercent.Properties.AutoSize = false;
            this.trackBarControlBlendPercent.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendPercent.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendPercent.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlBlendPercent.TabIndex = 31;
            this.trackBarControlBlendPercent.ValueChanged += new System.EventHandler(this.trackBarControlBlendPercent_ValueChanged);
            // 
            // labelControlBlendPercent
            // 
            this.labelControlBlendPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBlendPercent.Location = new System.Drawing.Point(9, 298);
            this.labelControlBlendPercent.Name = "labelControlBlendPercent";
            this.labelControlBlendPercent.Size = new System.Drawing.Size(75, 17);
            this.labelControlBlendPercent.TabIndex = 30;
            this.labelControlBlendPercent.Text = "Blend percent:";
            // 
            // buttonEditMaskFile
            // 
            this.buttonEditMaskFile.Location = new System.Drawing.Point(90, 349);
            this.buttonEditMaskFile.Name = "buttonEditMaskFile";
            this.buttonEditMaskFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMaskFile.Size = new System.Drawing.Size(290, 20);
            this.buttonEditMaskFile.TabIndex = 37;
            this.buttonEditMaskFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMaskFile_ButtonClick);
            // 
            // labelControlMaskFile
            // 
            this.labelControlMaskFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMaskFile.Location = new System.Drawing.Point(9, 350);
            this.labelControlMaskFile.Name = "labelControlMaskFile";
            this.labelControlMaskFile.Size = new System.Drawing.Size(75, 17);
            this.labelControlMaskFile.TabIndex = 36;
            this.labelControlMaskFile.Text = "Mask file:";
            // 
            // comboBoxEditPasteMode
            // 
            this.comboBoxEditPasteMode.Location = new System.Drawing.Point(90, 271);
            this.comboBoxEditPasteMode.Name = "comboBoxEditPasteMode";
            this.comboBoxEditPasteMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPasteMode.Size = new System.Drawing.Size(184, 20);
            this.comboBoxEditPasteMode.TabIndex = 29;
            this.comboBoxEditPasteMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPasteMode_SelectedIndexChanged);
            // 
            // labelControlPasteMode
            // 
            this.labelControlPasteMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlPasteMode.Location = new System.Drawing.Point(9, 272);
            this.labelControlPasteMode.Name = "labelControlPasteMode";
            this.labelControlPasteMode.Size = new System.Drawing.Size(75, 17);
            this.labelControlPasteMode.TabIndex = 28;
            this.labelControlPasteMode.Text = "Paste mode:";
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(90, 462);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 41;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(90, 404);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 39;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // thumbnailPanelMask
            // 
            this.thumbnailPanelMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thumbnailPanelMask.Location = new System.Drawing.Point(280, 404);
            this.thumbnailPanelMask.Name = "thumbnailPanelMask";
            this.thumbnailPanelMask.Size = new System.Drawing.Size(66, 66);
            this.thumbnailPanelMask.TabIndex = 43;
            // 
            // trackBarControlSmooth
            // 
            this.trackBarControlSmooth.EditValue = null;
            this.trackBarControlSmooth.Location = new System.Drawing.Point(90, 245);
            this.trackBarControlSmooth.Name = "trackBarControlSmooth";
            this.trackBarControlSmooth.Properties.AutoSize = false;
            this.trackBarControlSmooth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmooth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmooth.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlSmooth.TabIndex = 26;
            this.trackBarControlSmooth.ValueChanged += new System.EventHandler(this.trackBarControlSmooth_ValueChanged);
            // 
            // spinEditSmooth
            // 
            this.spinEditSmooth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSmooth.Location = new System.Drawing.Point(280, 245);
            this.spinEditSmooth.Name = "spinEditSmooth";
            this.spinEditSmooth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSmooth.Size = new System.Drawing.Size(100, 20);
            this.spinEditSmooth.TabIndex = 27;
            this.spinEditSmooth.ValueChanged += new System.EventHandler(this.spinEditSmooth_ValueChanged);
            // 
            // labelControlSmooth
            // 
            this.labelControlSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSmooth.Location = new System.Drawing.Point(9, 246);
            this.labelControlSmooth.Name = "labelControlSmooth";
            this.labelControlSmooth.Size = new System.Drawing.Size(75, 17);
            this.labelControlSmooth.TabIndex = 25;
            this.labelControlSmooth.Text = "Smooth:";
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(90, 433);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 40;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(90, 491);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 42;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // trackBarControlStretch
            // 
            this.trackBarControlStretch.EditValue = null;
            this.trackBarControlStretch.Location = new System.Drawing.Point(90, 167);
            this.trackBarControlStretch.Name = "trackBarControlStretch";
            this.trackBarControlStretch.Properties.AutoSize = false;
            this.trackBarControlStretch.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStretch.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStretch.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlStretch.TabIndex = 17;
            this.trackBarControlStretch.ValueChanged += new System.EventHandler(this.trackBarControlStretch_ValueChanged);
            // 
            // spinEditStretch
            // 
            this.spinEditStretch.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStretch.Location = new System.Drawing.Point(280, 167);
            this.spinEditStretch.Name = "spinEditStretch";
            this.spinEditStretch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStretch.Size = new System.Drawing.Size(100, 20);
            this.spinEditStretch.TabIndex = 18;
            this.spinEditStretch.ValueChanged += new System.EventHandler(this.spinEditStretch_ValueChanged);
            // 
            // labelControlStretch
            // 
            this.labelControlStretch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStretch.Location = new System.Drawing.Point(9, 168);
            this.labelControlStretch.Name = "labelControlStretch";
            this.labelControlStretch.Size = new System.Drawing.Size(75, 17);
            this.labelControlStretch.TabIndex = 16;
            this.labelControlStretch.Text = "Stretch:";
            // 
            // xUCTerrainTopologyDeform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackBarControlStretch);
            this.Controls.Add(this.spinEditStretch);
            this.Controls.Add(this.labelControlStretch);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.trackBarControlSmooth);
            this.Controls.Add(this.spinEditSmooth);
            this.Controls.Add(this.labelControlSmooth);
            this.Controls.Add(this.thumbnailPanelMask);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.spinEditBlendSmooth);
            this.Controls.Add(this.trackBarControlBlendSmooth);
            this.Controls.Add(this.labelControlBlendSmooth);
            this.Controls.Add(this.spinEditBlendPercent);
            this.Controls.Add(this.trackBarControlBlendPercent);
            this.Controls.Add(this.labelControlBlendPercent);
            this.Controls.Add(this.buttonEditMaskFile);
            this.Controls.Add(this.labelControlMaskFile);
            this.Controls.Add(this.comboBoxEditPasteMode);
            this.Controls.Add(this.labelControlPasteMode);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.trackBarControlErode);
            this.Controls.Add(this.spinEditErode);
            this.Controls.Add(this.labelControlErode);
            this.Controls.Add(this.trackBarControlElevation);
            this.Controls.Add(this.spinEditElevation);
            this.Controls.Add(this.labelControlElevation);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.trackBarControlLength);
            this.Controls.Add(this.trackBarControlWidth);
            this.Controls.Add(this.trackBarControlDilate);
            this.Controls.Add(this.trackBarControlTop);
            this.Controls.Add(this.trackBarControlLeft);
            this.Controls.Add(this.spinEditDilate);
            this.Controls.Add(this.labelControlDilate);
            this.Controls.Add(this.spinEditLength);
            this.Controls.Add(this.labelControlLength);
            this.Controls.Add(this.spinEditWidth);
            this.Controls.Add(this.labelControlWidth);
            this.Controls.Add(this.spinEditTop);
            this.Controls.Add(this.labelControlTop);
            this.Controls.Add(this.spinEditLeft);
            this.Controls.Add(this.labelControlLeft);
            this.Name = "xUCTerrainTopologyDeform";
            this.Size = new System.Drawing.Size(400, 530);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditErode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlElevation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDilate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDilate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDilate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMaskFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPasteMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStretch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStretch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStretch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
