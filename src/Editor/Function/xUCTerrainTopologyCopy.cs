/*
 * Drives a terrain copy, cut and paste tool with two modes. In copy mode the Left, Top, Width and
 * Length controls pick a rectangle of the datamap held by the first Stack item. Copy or Cut lifts
 * that rectangle into a clipboard datamap, shows it as a terrain gizmo and switches to paste mode.
 * In paste mode the translate, rotate, scale and blend controls place a transformed copy back
 * through a blend mask. Each track bar has a paired spin edit, and their ValueChanged handlers
 * share the m_nDoBlockEvents flag, so one user change updates its twin without looping back.
 * SheetInitialize must run first to set ranges and defaults, and SetClearState returns the tool to
 * an empty copy mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraSplashScreen;

using QUAMERA.HMES.Generator.Filled;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.TerrainStack;
using Border = QUAMERA.HMES.Generator.Gradient.Border;

namespace QUAMERA.HMES.Editor.Function
{
    internal partial class xUCTerrainTopologyCopy : XtraUserControl
    {
        #region Constructors

        /// <summary>
        /// Only builds the designer controls. Ranges, defaults and the paste mode list are set
        /// later by SheetInitialize, which also supplies the main form that the copy and paste code
        /// reads.
        /// </summary>
        public xUCTerrainTopologyCopy()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Stores the main form, then sets ranges, display masks and defaults for the rotate, scale
        /// and blend controls, fills the paste mode list and finishes with SetClearState. The block
        /// flag stays raised for the whole method, so the value assignments here do not run the
        /// ValueChanged handlers, which would otherwise move gizmos and raise SheetPropertyChanged
        /// during setup.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_nDoBlockEvents = true;
            m_cFormMain = formMain;

            // The rotate range is 0 to 360 with 0 as the default. The float constants are cast
            // because the track bar takes ints and the spin edit takes decimals.
            TrackBarControlx.MinimumMaximum(trackBarControlRotate, (int)ROTATE_MINIMUM, (int)ROTATE_MAXIMUM);
            TrackBarControlx.TickFrequency(trackBarControlRotate);
            SpinEditx.MinimumMaximum(spinEditRotate, (decimal)ROTATE_MINIMUM, (decimal)ROTATE_MAXIMUM);
            // The spin edit shows two fixed decimals, but its paired track bar holds only whole
            // values, so a spin value of 12.5 reaches the track bar as 12 through the int cast in
            // spinEditRotate_ValueChanged.
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditRotate, 2);
            trackBarControlRotate.Value = (int)ROTATE_DEFAULT;
            spinEditRotate.Value = (decimal)ROTATE_DEFAULT;

            // Scale is a percentage from 10 to 200, with 100 meaning unchanged size. The same
            // setup is repeated for the Y and Z axes.
            TrackBarControlx.MinimumMaximum(trackBarControlScaleX, (int)SCALE_MINIMUM, (int)SCALE_MAXIMUM);
            TrackBarControlx.TickFrequency(trackBarControlScaleX);
            SpinEditx.MinimumMaximum(spinEditScaleX, (decimal)SCALE_MINIMUM, (decimal)SCALE_MAXIMUM);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleX, 2);
            trackBarControlScaleX.Value = (int)SCALE_DEFAULT;
            spinEditScaleX.Value = (decimal)SCALE_DEFAULT;

            TrackBarControlx.MinimumMaximum(trackBarControlScaleY, (int)SCALE_MINIMUM, (int)SCALE_MAXIMUM);
            TrackBarControlx.TickFrequency(trackBarControlScaleY);
            SpinEditx.MinimumMaximum(spinEditScaleY, (decimal)SCALE_MINIMUM, (decimal)SCALE_MAXIMUM);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleY, 2);
            trackBarControlScaleY.Value = (int)SCALE_DEFAULT;
            spinEditScaleY.Value = (decimal)SCALE_DEFAULT;

            TrackBarControlx.MinimumMaximum(trackBarControlScaleZ, (int)SCALE_MINIMUM, (int)SCALE_MAXIMUM);
            TrackBarControlx.TickFrequency(trackBarControlScaleZ);
            SpinEditx.MinimumMaximum(spinEditScaleZ, (decimal)SCALE_MINIMUM, (decimal)SCALE_MAXIMUM);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditScaleZ, 2);
            trackBarControlScaleZ.Value = (int)SCALE_DEFAULT;
            spinEditScaleZ.Value = (decimal)SCALE_DEFAULT;

            // The list order must match EPasteMode, because later code casts SelectedIndex
            // straight to that enum. Selecting index zero starts the tool on No Blending.
            ComboBoxEditx.AddRange(comboBoxEditPasteMode, PasteModeList);
            ComboBoxEditx.DisableTextEditor(comboBoxEditPasteMode);
            ComboBoxEditx.SelectIndexZero(comboBoxEditPasteMode);

            // Keeping the blend percent within 1 to 99 keeps the derived paste level, 1 - percent
            // / 100, between 0.01 and 0.99. The default of 20 gives a paste level of 0.8.
            TrackBarControlx.MinimumMaximum(trackBarControlBlendPercent, (int)BLENDPERCENT_MINIMUM, (int)BLENDPERCENT_MAXIMUM);
            TrackBarControlx.TickFrequency(trackBarControlBlendPercent);
            SpinEditx.MinimumMaximum(spinEditBlendPercent, (decimal)BLENDPERCENT_MINIMUM, (decimal)BLENDPERCENT_MAXIMUM);
            SpinEditx.MaskNumericFixedDecimalPlaces(spinEditBlendPercent, 2);
            trackBarControlBlendPercent.Value = (int)BLENDPERCENT_DEFAULT;
            spinEditBlendPercent.Value = (decimal)BLENDPERCENT_DEFAULT;

            // Blend smooth is a whole blur size from 1 to 256 with a default of 64. Its constants
            // are already ints, and its spin edit gets a plain numeric mask instead of fixed
            // decimals.
            TrackBarControlx.MinimumMaximum(trackBarControlBlendSmooth, BLENDSMOOTH_MINIMUM, BLENDSMOOTH_MAXIMUM);
            TrackBarControlx.TickFrequency(trackBarControlBlendSmooth);
            SpinEditx.MinimumMaximum(spinEditBlendSmooth, (decimal)BLENDSMOOTH_MINIMUM, (decimal)BLENDSMOOTH_MAXIMUM);
            SpinEditx.MaskNumericDecimal(spinEditBlendSmooth);
            trackBarControlBlendSmooth.Value = BLENDSMOOTH_DEFAULT;
            spinEditBlendSmooth.Value = (decimal)BLENDSMOOTH_DEFAULT;

            // The mask file edit gets a length limit and a further button. The designer already
            // adds one button at index 0, which matches BUTTONEDIT_BUTTON_BROWSE.
            ButtonEditx.SetMaxLengthToFileSpecMaximum(buttonEditMaskFile);
            ButtonEditx.AddButtonOK(buttonEditMaskFile);

            // The thumbnail panel is prepared before SetClearState, because that method ends by
            // drawing the mask preview into it.
            thumbnailPanelMask.Initialize(null);

            // Runs last because it reads the ranges and the combo selection set above. It resets
            // the paste controls, picks copy mode, sizes Left, Top, Width and Length to the
            // topology and renders the first thumbnail.
            SetClearState();

            m_nDoBlockEvents = false;
        }

        // Updates the tool after the Topology datamap dimensions change.
        public void DatamapDimensionsChanged()
        {
            // Only the copy rectangle ranges depend on the topology size, so only they are
            // rebuilt. This also puts Left and Top back to 0 and Width and Length back to 2.
            SetLTWLControlsToCopyModeSize();
        }

        /// <summary>
        /// Applies integer nudges from outside the sheet to whichever controls the current mode
        /// uses. In copy mode X moves Left and Z moves Top, and a Y nudge is ignored. In paste mode
        /// all three axes move the translate track bars. When events are not blocked, each change
        /// reaches the spin edit, the gizmos and SheetPropertyChanged through that track bar's
        /// ValueChanged handler.
        /// </summary>
        public void ObjectTranslate(int iTranslateX, int iTranslateY, int iTranslateZ)
        {
            switch (m_eToolMode)
            {
                case EToolMode.IsInCopyMode:
                    if (iTranslateX != 0)
                    {
                        trackBarControlLeft.Value += iTranslateX;
                    }
                    if (iTranslateZ != 0)
                    {
                        trackBarControlTop.Value += iTranslateZ;
                    }
                    break;
                case EToolMode.IsInPasteMode:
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
                    break;
            }
        }

        /// <summary>
        /// Only the Y axis rotates the clipboard, and only in paste mode. X and Z rotations, and
        /// any call made in copy mode, leave the controls alone. For example, a Y delta of 15 moves
        /// the rotate track bar from 30 to 45.
        /// </summary>
        public void ObjectRotate(int iRotateX, int iRotateY, int iRotateZ)
        {
            switch (m_eToolMode)
            {
                case EToolMode.IsInPasteMode:
                    if (iRotateY != 0)
                    {
                        trackBarControlRotate.Value += iRotateY;
                    }
                    break;
            }
        }

        /// <summary>
        /// In copy mode the X and Z deltas resize the rectangle through Width and Length, whose
        /// handlers also clamp Left and Top. In paste mode the deltas are percentage steps on the
        /// three scale track bars, so +10 turns 100 into 110.
        /// </summary>
        public void ObjectScale(int iScaleX, int iScaleY, int iScaleZ)
        {
            switch (m_eToolMode)
            {
                case EToolMode.IsInCopyMode:
                    if (iScaleX != 0)
                    {
                        trackBarControlWidth.Value += iScaleX;
                    }
                    if (iScaleZ != 0)
                    {
                        trackBarControlLength.Value += iScaleZ;
                    }
                    break;
                case EToolMode.IsInPasteMode:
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
                    break;
            }
        }

        /// <summary>
        /// With events blocked, this clears the tool back to copy mode and makes the selection cube
        /// visible. It then raises SheetPropertyChanged once, so listeners get a single notice
        /// instead of one per control reset.
        /// </summary>
        public void RefreshSheet()
        {
            m_nDoBlockEvents = true;

            SetClearState();
            Topology.IsSelectionCubeVisible = true;

            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        public void UndoSheet()
        {
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Each track bar and spin edit pair follows this pattern. It returns if another update is
        /// in progress, raises the flag, copies the value to the twin control, updates the gizmos
        /// and raises SheetPropertyChanged, then lowers the flag. Without the flag, the twin's own
        /// ValueChanged would call back into this handler and repeat the work.
        /// </summary>
        private void trackBarControlLeft_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditLeft.Value = trackBarControlLeft.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This is the spin edit to track bar direction. The int cast truncates, so a typed 10.7
        /// sets the track bar to 10, while SetTopologyGizmos still reads 10.7 from the spin edit.
        /// </summary>
        private void spinEditLeft_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlLeft.Value = (int)spinEditLeft.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Top is the Z origin of the copy rectangle. SetTopologyGizmos and CopyToClipboard read it
        /// from the spin edit, not the track bar.
        /// </summary>
        private void trackBarControlTop_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditTop.Value = trackBarControlTop.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditTop_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlTop.Value = (int)spinEditTop.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Width changes also call TrackSizeChangeToLocation, which lowers the Left limit and
        /// value. This keeps Left + Width at or below the topology's last column index.
        /// </summary>
        private void trackBarControlWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditWidth.Value = trackBarControlWidth.Value;
            SetTopologyGizmos();
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// With a 513-wide topology, setting Width to 100 here caps Left at 512 - 100 = 412 through
        /// TrackSizeChangeToLocation.
        /// </summary>
        private void spinEditWidth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlWidth.Value = (int)spinEditWidth.Value;
            SetTopologyGizmos();
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Length is the Z extent of the rectangle. Like Width, it clamps the Top range and value
        /// after the gizmos are placed.
        /// </summary>
        private void trackBarControlLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditLength.Value = trackBarControlLength.Value;
            SetTopologyGizmos();
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlLength.Value = (int)spinEditLength.Value;
            SetTopologyGizmos();
            TrackSizeChangeToLocation();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// This is the paste-mode X position. While m_eToolMode is IsInPasteMode, SetTopologyGizmos
        /// uses the translate values instead of Left and Top.
        /// </summary>
        private void trackBarControlTranslateX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditTranslateX.Value = trackBarControlTranslateX.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditTranslateX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlTranslateX.Value = (int)spinEditTranslateX.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Translate Y is a vertical offset in the range -100 to 100 set by
        /// SetTYControlToPasteModeSize. It moves the gizmo in Y and is later passed to
        /// PasteWithBlendMask as a float.
        /// </summary>
        private void trackBarControlTranslateY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditTranslateY.Value = trackBarControlTranslateY.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditTranslateY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlTranslateY.Value = (int)spinEditTranslateY.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Translate Z places the clipboard along the topology's length. Its range reaches back to
        /// minus the clipboard length, so a paste may start before the top edge.
        /// </summary>
        private void trackBarControlTranslateZ_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditTranslateZ.Value = trackBarControlTranslateZ.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void spinEditTranslateZ_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlTranslateZ.Value = (int)spinEditTranslateZ.Value;
            SetTopologyGizmos();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Reset buttons raise the flag without testing it and set both controls themselves,
        /// because the blocked handlers will not sync them. Afterwards the gizmo is turned back to
        /// the default angle and listeners are told.
        /// </summary>
        private void simpleButtonResetRotate_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            trackBarControlRotate.Value = (int)ROTATE_DEFAULT;
            spinEditRotate.Value = (decimal)ROTATE_DEFAULT;
            RotateTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Rotation updates only the gizmo's angle through RotateTerrainGizmo. The gizmo's position
        /// is left as SetTopologyGizmos last placed it.
        /// </summary>
        private void trackBarControlRotate_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditRotate.Value = trackBarControlRotate.Value;
            RotateTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Rounds a dragged angle to the nearest multiple of the snap angle before the track bar
        /// accepts it. The remainder is compared with half the step using integer division. With a
        /// 15 degree step, 50 has remainder 5, which is below 7, so it becomes 45. A value of 52
        /// has remainder 7, which is not below 7, so it becomes 60.
        /// </summary>
        private void trackBarControlRotate_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (Snap.SnapManager.DoSnapAngle == true)
            {
                // The snap angle is truncated to an int, so a step of 22.5 snaps to multiples of
                // 22.
                int iRotateAngle = (int)Snap.SnapManager.SnapAngle;
                int iNewRotate = Convert.ToInt32(e.NewValue);
                int iSnapRem = iNewRotate % iRotateAngle;
                if (iSnapRem != 0)
                {
                    if (iSnapRem < iRotateAngle / 2)
                    {
                        e.NewValue = iNewRotate - iSnapRem;
                    }
                    else
                    {
                        // Rounding up adds the missing part of the step, so 52 + 15 - 7 = 60.
                        e.NewValue = iNewRotate + iRotateAngle - iSnapRem;
                    }
                }
            }
        }

        /// <summary>
        /// The int cast drops the spin edit's decimals for the track bar only. RotateTerrainGizmo
        /// reads the spin edit, so the gizmo still turns by the exact value.
        /// </summary>
        private void spinEditRotate_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlRotate.Value = (int)spinEditRotate.Value;
            RotateTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Restores 100 percent on X only. ScaleTerrainGizmo reapplies all three axes from their
        /// spin edits, so Y and Z keep their current values.
        /// </summary>
        private void simpleButtonResetScaleX_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            trackBarControlScaleX.Value = (int)SCALE_DEFAULT;
            spinEditScaleX.Value = (decimal)SCALE_DEFAULT;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Scale handlers call ScaleTerrainGizmo rather than SetTopologyGizmos, so the gizmo's size
        /// changes while its position stays where it was.
        /// </summary>
        private void trackBarControlScaleX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditScaleX.Value = trackBarControlScaleX.Value;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Uses the same rounding as the angle snap, but with the snap percentage as the step. With
        /// a 10 percent step, 134 has remainder 4 and becomes 130, while 135 has remainder 5, which
        /// is not below 10 / 2, and becomes 140.
        /// </summary>
        private void trackBarControlScaleX_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (Snap.SnapManager.DoSnapPercent == true)
            {
                int iPercentSnap = (int)Snap.SnapManager.SnapPercent;
                int iNewScaleX = Convert.ToInt32(e.NewValue);
                int iSnapRem = iNewScaleX % iPercentSnap;
                if (iSnapRem != 0)
                {
                    if (iSnapRem < iPercentSnap / 2)
                    {
                        e.NewValue = iNewScaleX - iSnapRem;
                    }
                    else
                    {
                        e.NewValue = iNewScaleX + iPercentSnap - iSnapRem;
                    }
                }
            }
        }

        private void spinEditScaleX_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlScaleX.Value = (int)spinEditScaleX.Value;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void simpleButtonResetScaleY_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            trackBarControlScaleY.Value = (int)SCALE_DEFAULT;
            spinEditScaleY.Value = (decimal)SCALE_DEFAULT;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditScaleY.Value = trackBarControlScaleY.Value;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleY_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (Snap.SnapManager.DoSnapPercent == true)
            {
                int iPercentSnap = (int)Snap.SnapManager.SnapPercent;
                int iNewScaleY = Convert.ToInt32(e.NewValue);
                int iSnapRem = iNewScaleY % iPercentSnap;
                if (iSnapRem != 0)
                {
                    if (iSnapRem < iPercentSnap / 2)
                    {
                        e.NewValue = iNewScaleY - iSnapRem;
                    }
                    else
                    {
                        e.NewValue = iNewScaleY + iPercentSnap - iSnapRem;
                    }
                }
            }
        }

        private void spinEditScaleY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlScaleY.Value = (int)spinEditScaleY.Value;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void simpleButtonResetScaleZ_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            trackBarControlScaleZ.Value = (int)SCALE_DEFAULT;
            spinEditScaleZ.Value = (decimal)SCALE_DEFAULT;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleZ_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditScaleZ.Value = trackBarControlScaleZ.Value;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        private void trackBarControlScaleZ_EditValueChanging(object sender, ChangingEventArgs e)
        {
            if (Snap.SnapManager.DoSnapPercent == true)
            {
                int iPercentSnap = (int)Snap.SnapManager.SnapPercent;
                int iNewScaleZ = Convert.ToInt32(e.NewValue);
                int iSnapRem = iNewScaleZ % iPercentSnap;
                if (iSnapRem != 0)
                {
                    if (iSnapRem < iPercentSnap / 2)
                    {
                        e.NewValue = iNewScaleZ - iSnapRem;
                    }
                    else
                    {
                        e.NewValue = iNewScaleZ + iPercentSnap - iSnapRem;
                    }
                }
            }
        }

        private void spinEditScaleZ_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlScaleZ.Value = (int)spinEditScaleZ.Value;
            ScaleTerrainGizmo();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Paste mode, blend percent and blend smooth affect only the mask, so their handlers
        /// redraw the thumbnail preview and raise no SheetPropertyChanged. The full-size mask is
        /// built only when Paste is pressed.
        /// </summary>
        private void comboBoxEditPasteMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The track bar holds whole percents while the spin edit keeps two decimals. Both
        /// PasteClipboard and RenderMaskThumbnail read the spin edit.
        /// </summary>
        private void trackBarControlBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditBlendPercent.Value = trackBarControlBlendPercent.Value;
            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        private void spinEditBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlBlendPercent.Value = (int)spinEditBlendPercent.Value;
            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Blend smooth sets the size of the Gaussian blur on the mask. In the preview,
        /// RenderMaskThumbnail scales it down to the 64-sample thumbnail.
        /// </summary>
        private void trackBarControlBlendSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditBlendSmooth.Value = trackBarControlBlendSmooth.Value;
            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        private void spinEditBlendSmooth_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlBlendSmooth.Value = (int)spinEditBlendSmooth.Value;
            RenderMaskThumbnail();

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// The index of the pressed button picks the action. Browse asks for a heightmap file name
        /// and, when one is chosen, puts it in the edit's text. A cancelled dialog leaves the
        /// previous name in place. The thumbnail is redrawn after the switch whatever was pressed,
        /// so a Blend Mask File preview follows the name at once.
        /// </summary>
        private void buttonEditMaskFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ButtonEdit buttonEdit = (ButtonEdit)sender;
            switch (buttonEdit.Properties.Buttons.IndexOf(e.Button))
            {
                case BUTTONEDIT_BUTTON_BROWSE:
                    string strFilespec = FileDialogx.GetHeightmapOpenFilespec();
                    if (string.IsNullOrEmpty(strFilespec))
                    {
                        break;
                    }
                    ((Control)buttonEditMaskFile).Text = strFilespec;
                    break;
                case BUTTONEDIT_BUTTON_LOAD:
                    break;
            }
            RenderMaskThumbnail();
        }

        /// <summary>
        /// Drops the clipboard and gizmo and returns to copy mode. The flag stops the control
        /// resets inside SetClearState from running their handlers, so SheetPropertyChanged is
        /// raised once at the end.
        /// </summary>
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true;

            SetClearState();
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Works only when the topology datamap is valid. After filling the clipboard, it switches
        /// to paste mode, enables the paste controls, sizes the translate ranges to the clipboard,
        /// and starts the paste position at the copied rectangle's Left and Top with Y at 0.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            if (Stack.Items[0].Datamap.IsValid == false) return;
            CopyToClipboard();
            m_eToolMode = EToolMode.IsInPasteMode;
            EnableControlsForToolMode();
            // The ranges must be set before the values below. For example, a 100-wide clipboard on
            // a 513-wide topology gives TranslateX a range of -100 to 512, which holds any Left
            // value that copy mode allowed.
            SetTXZControlsToPasteModeSize();
            SetTYControlToPasteModeSize();
            trackBarControlTranslateX.Value = trackBarControlLeft.Value;
            spinEditTranslateX.Value = spinEditLeft.Value;
            trackBarControlTranslateY.Value = 0;
            spinEditTranslateY.Value = 0.0m;
            trackBarControlTranslateZ.Value = trackBarControlTop.Value;
            spinEditTranslateZ.Value = spinEditTop.Value;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Follows the same sequence as Copy. The difference is that CutToClipboard also lowers the
        /// source area of the topology and stores an undo step first.
        /// </summary>
        private void simpleButtonCut_Click(object sender, EventArgs e)
        {
            if (Stack.Items[0].Datamap.IsValid == false) return;
            CutToClipboard();
            m_eToolMode = EToolMode.IsInPasteMode;
            EnableControlsForToolMode();
            SetTXZControlsToPasteModeSize();
            SetTYControlToPasteModeSize();
            trackBarControlTranslateX.Value = trackBarControlLeft.Value;
            spinEditTranslateX.Value = spinEditLeft.Value;
            trackBarControlTranslateY.Value = 0;
            spinEditTranslateY.Value = 0.0m;
            trackBarControlTranslateZ.Value = trackBarControlTop.Value;
            spinEditTranslateZ.Value = spinEditTop.Value;
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Paste can be repeated from one clipboard, because PasteClipboard releases only its
        /// working copy and mask.
        /// </summary>
        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            PasteClipboard();
            OnSheetPropertyChanged(new EventArgs());
        }

        /// <summary>
        /// Saves the untransformed clipboard, not the rotated or scaled copy, to a heightmap file
        /// the user chooses. An empty clipboard or a cancelled dialog ends the method without a
        /// message.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard) == true) return;
            string strSaveFilespec = FileDialogx.GetHeightmapSaveFilespec(null);
            if (strSaveFilespec == null || strSaveFilespec.Length == 0) return;
            if (Common.HeightmapSave(strSaveFilespec, m_cDatamapClipboard) == true)
            {
                MessageBoxx.Information("Terrain Brush Clipboard saved to disk.");
            }
            else
            {
                MessageBoxx.Exclamation("An error occurred saving the Terrain Brush Clipboard!");
            }
        }

        #endregion

        #region Datamembers

        /// <summary>
        /// Angle limits and default for the rotate controls, in degrees.
        /// </summary>
        private const float ROTATE_MINIMUM = 0;
        private const float ROTATE_MAXIMUM = 360;
        private const float ROTATE_DEFAULT = 0;
        /// <summary>
        /// Scale limits are percentages. SCALE_DEFAULT serves three roles: the no-change test in
        /// PasteClipboard, the full mask value used by the fills and generators, and the top of the
        /// translate Y range.
        /// </summary>
        private const float SCALE_MINIMUM = 10;
        private const float SCALE_MAXIMUM = 200;
        private const float SCALE_DEFAULT = 100;
        /// <summary>
        /// Blend percent limits. Dividing the value by 100 gives the blend fraction, and 1 minus
        /// that fraction gives the paste level.
        /// </summary>
        private const float BLENDPERCENT_MINIMUM = 1;
        private const float BLENDPERCENT_MAXIMUM = 99;
        private const float BLENDPERCENT_DEFAULT = 20;
        /// <summary>
        /// Limits and default for the blend smooth blur size.
        /// </summary>
        private const int BLENDSMOOTH_MINIMUM = 1;
        private const int BLENDSMOOTH_MAXIMUM = 256;
        private const int BLENDSMOOTH_DEFAULT = 64;
        /// <summary>
        /// Side length of the square mask preview datamap. It is also the reference size that blend
        /// smooth is scaled against in RenderMaskThumbnail.
        /// </summary>
        private const int MASK_THUMBNAIL_SIZE = 64;

        // Tool Mode
        private enum EToolMode
        {
            /// <summary>
            /// Copy mode edits the source rectangle, and paste mode edits the clipboard's
            /// transform. As the first member, IsInCopyMode is also the value m_eToolMode starts
            /// with.
            /// </summary>
            IsInCopyMode,
            IsInPasteMode
        }
        /// <summary>
        /// Read by the gizmo, nudge and enable code. It is set to copy mode only by SetClearState
        /// and to paste mode only by the Copy and Cut buttons.
        /// </summary>
        EToolMode m_eToolMode;

        /// <summary>
        /// Display text for the paste mode combo. The entries must stay in the same order as the
        /// EPasteMode members.
        /// </summary>
        private static readonly String[] PasteModeList = {
            "No Blending",
            "Border Gradient Blend",
            "Circle Gradient Blend",
            "Gaussian Gradient Blend",
            "Rectangle Gradient Blend",
            "Blend Mask File"
        };
        /// <summary>
        /// Values follow the PasteModeList order, so a combo index casts directly to a mode.
        /// </summary>
        private enum EPasteMode
        {
            NoBlend,
            BorderBlend,
            CircleBlend,
            GaussianBlend,
            RectangleBlend,
            MaskFile
        }

        // Form pointer
        xformMain m_cFormMain;

        // Event-halt flag
        bool m_nDoBlockEvents;

        // Datamaps
        Datamap m_cDatamapClipboard = new Datamap();
        /// <summary>
        /// Working copy that PasteClipboard rotates and scales, which leaves m_cDatamapClipboard
        /// unchanged for later pastes. It is released after each paste.
        /// </summary>
        Datamap m_cDatamapClipboardTransform = new Datamap();
        /// <summary>
        /// Full-size blend mask, built for each paste at the transformed clipboard's size and
        /// released afterwards.
        /// </summary>
        Datamap m_cDatampMask = new Datamap();
        /// <summary>
        /// The 64 by 64 preview of the mask, shown in thumbnailPanelMask.
        /// </summary>
        Datamap m_cDatampMaskThumbnail = new Datamap();

        // Generators
        Circle m_cCircleFill = new Circle();
        /// <summary>
        /// The shape generators and modifiers are created once and reused by every paste and
        /// preview.
        /// </summary>
        Rectangle m_cRectangleFill = new Rectangle();
        Border m_cBorderGradient = new Border();
        Gaussian m_cGaussianGradient = new Gaussian();

        // Modifiers
        Altitude m_cAltitude = new Altitude();
        Blur m_cBlur = new Blur();
        FillRegion m_cFillRegion = new FillRegion();
        Resample m_cResample = new Resample();
        Rotate m_cRotate = new Rotate();
        VoidFill m_cVoidFill = new VoidFill();

        // ButtonEdit button indexes
        private const int BUTTONEDIT_BUTTON_BROWSE = 0;
        /// <summary>
        /// Index of the second button on the mask file edit. Its case in
        /// buttonEditMaskFile_ButtonClick only leads to the thumbnail redraw.
        /// </summary>
        private const int BUTTONEDIT_BUTTON_LOAD = 1;

        #endregion
        #region SheetPropertyChanged event

        /// <summary>
        /// Raised after position, size, rotation, scale or mode changes, and after paste or clear.
        /// Blend settings and the paste mode do not raise it.
        /// </summary>
        public event SheetPropertyChangedHandler SheetPropertyChanged;
        public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raises the event only when a handler is attached, passing this control as the sender.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            if (SheetPropertyChanged != null)
            {
                SheetPropertyChanged(this, e);
            }
        }

        #endregion
        #region Private methods

        /// <summary>
        /// Fills the clipboard with the selected rectangle of the topology and shows it as a
        /// terrain gizmo. The dimensions come from the spin edits, truncated to ints. If allocation
        /// or the region copy reports failure, the method stops before the gizmo is created. The
        /// copied data starts at 0, 0 in the clipboard.
        /// </summary>
        private void CopyToClipboard()
        {
            // Get dimensions
            int iLeft = (int)spinEditLeft.Value;
            int iTop = (int)spinEditTop.Value;
            int iWidth = (int)spinEditWidth.Value;
            int iLength = (int)spinEditLength.Value;

            // Allocate clipboard heightmaps
            if (m_cDatamapClipboard.Allocate(iWidth, iLength) == false) return;

            // Copy range to clipboard
            if (Stack.Items[0].Datamap.CopyRegion(iLeft, iTop, iWidth, iLength, 0, 0, m_cDatamapClipboard) == false) return;
            m_cDatamapClipboard.CalculateProperties();

            // Create a clipboard terrain gizmo
            Topology.GizmoTerrain.Create(m_cDatamapClipboard, m_cFormMain.dlgViewportControl.Terrain);

            // Set the visual position and scale
            SetTopologyGizmos();
        }

        /// <summary>
        /// Copies the rectangle the same way as CopyToClipboard, then fills that area of the
        /// topology with the low fill style. An undo snapshot of the whole topology datamap is
        /// pushed before the fill writes, so the cut can be undone. The viewport terrain is then
        /// rebuilt so the changed area shows.
        /// </summary>
        private void CutToClipboard()
        {
            // Lock size (cut must not change it after creating the clipboard heightmap)
            trackBarControlWidth.Enabled = false;
            spinEditWidth.Enabled = false;
            trackBarControlLength.Enabled = false;
            spinEditLength.Enabled = false;

            // Get dimensions
            int iLeft = (int)spinEditLeft.Value;
            int iTop = (int)spinEditTop.Value;
            int iWidth = (int)spinEditWidth.Value;
            int iLength = (int)spinEditLength.Value;

            // Allocate clipboard heightmaps
            if (m_cDatamapClipboard.Allocate(iWidth, iLength) == false) return;

            // Copy range to clipboard
            if (Stack.Items[0].Datamap.CopyRegion(iLeft, iTop, iWidth, iLength, 0, 0, m_cDatamapClipboard) == false) return;
            m_cDatamapClipboard.CalculateProperties();

            // Snapshot the terrain before the fill writes into it
            SplashScreenManagerx.ShowWaitForm(m_cFormMain, Resources.zFormWait_UndoSaving);
            m_cFormMain.dlgUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Topology Copy Cut", Stack.Items[0].Datamap);
            m_cFormMain.SetInterfaceUndo();
            SplashScreenManagerx.CloseWaitForm();

            // Fill the topology in the clipboard area to the lowest level
            m_cFillRegion.Execute(Stack.Items[0].Datamap, FillRegion.ERegionShape.Rectangle, iLeft, iTop, iWidth, iLength, FillRegion.EFillStyle.Low, 0, null);
            // Rebuilds the viewport terrain from the filled datamap before the gizmo is created on
            // top of it.
            m_cFormMain.dlgViewportControl.Terrain.Create();

            // Create a clipboard terrain gizmo
            Topology.GizmoTerrain.Create(m_cDatamapClipboard, m_cFormMain.dlgViewportControl.Terrain);

            // Set the visual position and scale
            SetTopologyGizmos();
        }

        /// <summary>
        /// Depending on m_eToolMode, enables the copy-mode controls and disables the paste-mode
        /// ones, or the reverse. Save is grouped with paste, the mode entered once a clipboard
        /// exists. Any other enum value leaves all controls as they are.
        /// </summary>
        private void EnableControlsForToolMode()
        {
            bool bInCopyMode;
            bool bInPasteMode;

            switch (m_eToolMode)
            {
                case EToolMode.IsInCopyMode:
                    bInCopyMode = true;
                    bInPasteMode = false;
                    break;
                case EToolMode.IsInPasteMode:
                    bInCopyMode = false;
                    bInPasteMode = true;
                    break;
                default:
                    return;
            }

            trackBarControlLeft.Enabled = bInCopyMode;
            spinEditLeft.Enabled = bInCopyMode;
            trackBarControlTop.Enabled = bInCopyMode;
            spinEditTop.Enabled = bInCopyMode;
            trackBarControlWidth.Enabled = bInCopyMode;
            spinEditWidth.Enabled = bInCopyMode;
            trackBarControlLength.Enabled = bInCopyMode;
            spinEditLength.Enabled = bInCopyMode;
            simpleButtonCopy.Enabled = bInCopyMode;
            simpleButtonCut.Enabled = bInCopyMode;

            trackBarControlTranslateX.Enabled = bInPasteMode;
            spinEditTranslateX.Enabled = bInPasteMode;
            trackBarControlTranslateY.Enabled = bInPasteMode;
            spinEditTranslateY.Enabled = bInPasteMode;
            trackBarControlTranslateZ.Enabled = bInPasteMode;
            spinEditTranslateZ.Enabled = bInPasteMode;
            simpleButtonResetRotate.Enabled = bInPasteMode;
            trackBarControlRotate.Enabled = bInPasteMode;
            spinEditRotate.Enabled = bInPasteMode;
            simpleButtonResetScaleX.Enabled = bInPasteMode;
            trackBarControlScaleX.Enabled = bInPasteMode;
            spinEditScaleX.Enabled = bInPasteMode;
            simpleButtonResetScaleY.Enabled = bInPasteMode;
            trackBarControlScaleY.Enabled = bInPasteMode;
            spinEditScaleY.Enabled = bInPasteMode;
            simpleButtonResetScaleZ.Enabled = bInPasteMode;
            trackBarControlScaleZ.Enabled = bInPasteMode;
            spinEditScaleZ.Enabled = bInPasteMode;
            comboBoxEditPasteMode.Enabled = bInPasteMode;
            trackBarControlBlendPercent.Enabled = bInPasteMode;
            spinEditBlendPercent.Enabled = bInPasteMode;
            trackBarControlBlendSmooth.Enabled = bInPasteMode;
            spinEditBlendSmooth.Enabled = bInPasteMode;
            buttonEditMaskFile.Enabled = bInPasteMode;
            simpleButtonPaste.Enabled = bInPasteMode;
            simpleButtonSave.Enabled = bInPasteMode;
        }

        // Paste the terrain copy clipboard to the working terrain.
        private void PasteClipboard()
        {
            // Works on a clone so the clipboard itself is never transformed. The steps are:
            // rotate, scale the height, resample width and length, build a mask of the new size,
            // offset the position, push an undo snapshot, paste, rebuild the mesh, and free the
            // clone and mask. The blend percent becomes a fraction here, so 20 gives 0.2.
            float fBlendPercent = (float)(float)spinEditBlendPercent.Value * 0.01f;
            // The share of the mask size filled at full value in the circle and rectangle modes. A
            // blend of 0.2 gives 0.8.
            float fPasteLevel = 1.0f - fBlendPercent;
            int iBlendSmooth = (int)spinEditBlendSmooth.Value;

            // Make transformation copy of the clipboard
            if (m_cDatamapClipboardTransform.Clone(m_cDatamapClipboard) == false) return;

            // Translation values
            float fTranslateY = (float)(float)spinEditTranslateY.Value;

            // Rotate Y
            float fRotate = (float)(float)spinEditRotate.Value;
            // Rotation runs from 0 to 360, so only a positive angle needs work. An angle of 0
            // leaves the clone as copied.
            if (fRotate > 0)
            {
                m_cRotate.Bilinear(m_cDatamapClipboardTransform, fRotate, true, Rotate.EFillStyle.Duplicate, 0, null);
            }

            // Scale values
            float fScaleX = (float)(float)spinEditScaleX.Value;
            float fScaleY = (float)(float)spinEditScaleY.Value;
            float fScaleZ = (float)(float)spinEditScaleZ.Value;

            // Scale Y
            if (fScaleY != SCALE_DEFAULT)
            {
                // Calls Altitude with the clone's Low and its High multiplied by the Y factor. For
                // 150 percent and a High of 200, the upper value passed is 300.
                m_cAltitude.Execute(m_cDatamapClipboardTransform, m_cDatamapClipboardTransform.Low, m_cDatamapClipboardTransform.High * (fScaleY * 0.01f), null);
            }

            // Scale X and Z
            int iWidthScale = (int)(m_cDatamapClipboardTransform.Width * (fScaleX * 0.01f));
            // The target sizes are computed even without resampling, because the translation
            // offset below uses them under the same condition. A 100 by 80 clone at 150 and 100
            // percent gives 150 by 80.
            int iLengthScale = (int)(m_cDatamapClipboardTransform.Length * (fScaleZ * 0.01f));
            // Resamples only when X or Z differs from 100 percent. Y alone was already handled by
            // the altitude step.
            if (fScaleX != SCALE_DEFAULT || fScaleZ != SCALE_DEFAULT)
            {
                m_cResample.Execute(m_cDatamapClipboardTransform, iWidthScale, iLengthScale, Resample.EQuality.High, null);
            }

            // Construct the blend mask
            int iTransformSmaller = m_cDatamapClipboardTransform.SmallerDimension;
            // The mask matches the clone's size after scaling, so each clone sample has one mask
            // value. iTransformSmaller is the shorter side, which is 80 for a 150 by 80 clone.
            m_cDatampMask.Allocate(m_cDatamapClipboardTransform.Width, m_cDatamapClipboardTransform.Length);
            // The wait form opened here must be closed on every exit from the switch. That is why
            // each early return in the mask file case closes it first.
            SplashScreenManagerx.ShowWaitForm(m_cFormMain, "Creating blend mask ...");

            // SelectedIndex maps straight onto EPasteMode because the list orders match. The
            // default label catches any other index, such as -1 when nothing is selected, and
            // treats it as no blending.
            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                default:
                case EPasteMode.NoBlend:
                    // Fills the whole mask with 100, the same full value the shape generators
                    // write inside their shapes.
                    m_cDatampMask.Fill(SCALE_DEFAULT);
                    break;

                case EPasteMode.BorderBlend:
                    // Calculate blend border width and depth
                    int iBorderGradientSmaller = (int)(iTransformSmaller * (fBlendPercent / 2.0f));
                    // The border width is half the blend fraction of the shorter side, so 80 at 20
                    // percent gives 8. Then 8 / 4 = 2 is passed as the next argument, and a
                    // Gaussian blur sized by blend smooth follows.
                    m_cBorderGradient.Execute(m_cDatampMask, iBorderGradientSmaller, iBorderGradientSmaller / 4, 0, SCALE_DEFAULT);
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 1, null);
                    break;

                case EPasteMode.CircleBlend:
                    // Calculate blend filled radius
                    int iCircleRadius = (int)(iTransformSmaller * fPasteLevel / 2.0f);
                    int TMaskWidth_2 = m_cDatampMask.Width / 2;
                    int TMaskLength_2 = m_cDatampMask.Length / 2;
                    m_cCircleFill.Execute(m_cDatampMask, TMaskWidth_2, TMaskLength_2, iCircleRadius, SCALE_DEFAULT, true, 0);
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 2, null);
                    break;

                case EPasteMode.GaussianBlend:
                    // Calculate blend sigma
                    int iGaussianLeft = (m_cDatamapClipboardTransform.Width - iTransformSmaller) / 2;
                    int iGaussianTop = (m_cDatamapClipboardTransform.Length - iTransformSmaller) / 2;
                    float fSigma = 3.0f + fBlendPercent * 2.0f;
                    m_cGaussianGradient.Execute(m_cDatampMask, iGaussianLeft, iGaussianTop, iTransformSmaller, fSigma, SCALE_DEFAULT, 0, true, 0);
                    break;

                case EPasteMode.RectangleBlend:
                    // Calculate blend filled region
                    int iRectangleWidthFill = (int)(m_cDatampMask.Width * fPasteLevel);
                    int iRectangleLengthFill = (int)(m_cDatampMask.Length * fPasteLevel);
                    int iRectangleLeftFill = (m_cDatampMask.Width - iRectangleWidthFill) / 2;
                    int iRectangleTopFill = (m_cDatampMask.Length - iRectangleLengthFill) / 2;
                    m_cRectangleFill.Execute(m_cDatampMask, iRectangleLeftFill, iRectangleTopFill, iRectangleWidthFill, iRectangleLengthFill, SCALE_DEFAULT, true, 0);
                    m_cBlur.Execute(m_cDatampMask, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 2, null);
                    break;

                case EPasteMode.MaskFile:
                    // Get the blend mask filename
                    string strMaskFilename;
                    // The mask file name is whatever text is in the browse edit. An empty name
                    // stops the paste before any undo step or terrain change.
                    strMaskFilename = ((Control)buttonEditMaskFile).Text;
                    if (string.IsNullOrEmpty(strMaskFilename) == true)
                    {
                        SplashScreenManagerx.CloseWaitForm();
                        MessageBoxx.Exclamation("No mask file specified in the mask file browse control!");
                        return;
                    }

                    // Load the blend mask file
                    if (Common.HeightmapLoad(strMaskFilename, m_cDatampMask) == false)
                    {
                        SplashScreenManagerx.CloseWaitForm();
                        MessageBoxx.Exclamation("An error occurred loading the mask file!");
                        return;
                    }

                    // Resize the mask to match the buffer
                    if (m_cDatampMask.AreDimensionsEqual(m_cDatamapClipboardTransform) == false)
                    {
                        // A loaded mask of a different size is resampled at best quality to the
                        // clone's size. If that fails, the paste stops without a message after
                        // closing the wait form.
                        if (m_cResample.Execute(m_cDatampMask, m_cDatamapClipboardTransform.Width, m_cDatamapClipboardTransform.Length, Resample.EQuality.Best, null) == false)
                        {
                            SplashScreenManagerx.CloseWaitForm();
                            return;
                        }
                    }
                    break;
            }

            SplashScreenManagerx.CloseWaitForm();

            // Calculate the paste translation
            int iPasteTranslationX = (int)spinEditTranslateX.Value;
            // When the size changed, the paste origin moves by half the size difference, so the
            // scaled result stays centred where the unscaled clipboard would sit. A 100-wide
            // clipboard scaled to 150 gives (100 - 150) / 2 = -25, shifting the paste 25 columns
            // left. Shrinking it to 50 shifts the paste 25 columns right.
            int iPasteTranslationZ = (int)spinEditTranslateZ.Value;
            if (fScaleX != SCALE_DEFAULT || fScaleZ != SCALE_DEFAULT)
            {
                int iPasteOffsetX = (m_cDatamapClipboard.Width - iWidthScale) / 2;
                int iPasteOffsetZ = (m_cDatamapClipboard.Length - iLengthScale) / 2;
                iPasteTranslationX = iPasteTranslationX + iPasteOffsetX;
                iPasteTranslationZ = iPasteTranslationZ + iPasteOffsetZ;
            }

            // Paste the transformed clipboard to the terrain.
            SplashScreenManagerx.ShowWaitForm(m_cFormMain, Resources.zFormWait_UndoSaving);
            // The undo snapshot of the whole topology is taken before PasteWithBlendMask writes
            // into it, so the paste can be undone as one step. It reuses the label of the cut
            // step.
            m_cFormMain.dlgUndoManager.PushUndo(UndoManager.EUndoActionType.Datamap, "Topology Copy Cut", Stack.Items[0].Datamap);
            m_cFormMain.SetInterfaceUndo();
            SplashScreenManagerx.CloseWaitForm();

            SplashScreenManagerx.ShowWaitForm(m_cFormMain, Resources.zFormWait_TopologyPerform);
            // Writes the clone into the topology at the computed X and Z, adds translate Y as a
            // vertical offset, and applies the mask built above.
            m_cDatamapClipboardTransform.PasteWithBlendMask(iPasteTranslationX,
                                                            iPasteTranslationZ,
                                                            fTranslateY,
                                                            Stack.Items[0].Datamap,
                                                            m_cDatampMask);
            // After the samples change, the topology's properties are recomputed, then the mesh
            // and the status bar are refreshed from them.
            Stack.Items[0].Datamap.CalculateProperties();
            SplashScreenManagerx.CloseWaitForm();

            // Recreate terrain.
            SplashScreenManagerx.ShowWaitForm(m_cFormMain, Resources.zFormWait_CreatingMesh);
            m_cFormMain.dlgViewportControl.CreateTerrainMesh();
            SplashScreenManagerx.CloseWaitForm();
            m_cFormMain.StatusbarMainShowDatamapInformation();

            // Release the allocations
            m_cDatamapClipboardTransform.Release();
            // The clone was released just above and the mask is released here. m_cDatamapClipboard
            // stays allocated for further pastes or for Save.
            m_cDatampMask.Release();
        }

        /// <summary>
        /// Builds a 64 by 64 preview of the mask that PasteClipboard would make for the current
        /// settings and shows it in thumbnailPanelMask. It uses the same shape formulas with
        /// MASK_THUMBNAIL_SIZE for both sides, so the preview is always square. There are two
        /// differences from the paste: the border mode passes 0 where the paste passes width / 4
        /// and is not blurred, and the Gaussian spans the whole preview.
        /// </summary>
        private void RenderMaskThumbnail()
        {
            float fBlendPercent = (float)(float)spinEditBlendPercent.Value * 0.01f;
            float fPasteLevel = 1.0f - fBlendPercent;
            int iBlendSmooth = (int)spinEditBlendSmooth.Value;
            float fSizeRatioTo64;

            // Apply clipboard scaling to the blend smooth size so its percentage-accurate to the as-pasted.
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard) == true)
            {
                // With no clipboard, the blur size is divided by a fixed 32, so the default of 64
                // becomes 2.
                iBlendSmooth = iBlendSmooth / 32;
            }
            else
            {
                // Otherwise the blur shrinks by how much larger the clipboard's shorter side is
                // than the preview. For a shorter side of 256 the ratio is 256 / 64 = 4, so a
                // smooth of 64 becomes 16. A clipboard shorter than 64 enlarges the blur instead,
                // so 32 / 64 = 0.5 turns 64 into 128.
                fSizeRatioTo64 = (float)m_cDatamapClipboard.SmallerDimension / MASK_THUMBNAIL_SIZE;
                iBlendSmooth = (int)(iBlendSmooth / fSizeRatioTo64);
            }

            // The preview is allocated fresh for each render. The mask file case may load over it
            // at another size and then resample it back to 64.
            m_cDatampMaskThumbnail.Allocate(MASK_THUMBNAIL_SIZE, MASK_THUMBNAIL_SIZE);

            switch ((EPasteMode)comboBoxEditPasteMode.SelectedIndex)
            {
                default:
                case EPasteMode.NoBlend:
                    m_cDatampMaskThumbnail.Fill(SCALE_DEFAULT);
                    break;

                case EPasteMode.BorderBlend:
                    // Calculate blend border width and depth
                    int iBorderGradientSmaller = (int)(MASK_THUMBNAIL_SIZE * (fBlendPercent / 2.0f));
                    // At 20 percent the border width is 64 × 0.1 = 6.4, truncated to 6.
                    m_cBorderGradient.Execute(m_cDatampMaskThumbnail, iBorderGradientSmaller, 0, 0, SCALE_DEFAULT);
                    break;

                case EPasteMode.CircleBlend:
                    // Calculate blend filled radius
                    int iCircleRadius = (int)(MASK_THUMBNAIL_SIZE * fPasteLevel / 2.0f);
                    int iCircleLeft = MASK_THUMBNAIL_SIZE / 2;
                    int iCircleTop = MASK_THUMBNAIL_SIZE / 2;
                    m_cCircleFill.Execute(m_cDatampMaskThumbnail, iCircleLeft, iCircleTop, iCircleRadius, SCALE_DEFAULT, true, 0);
                    m_cBlur.Execute(m_cDatampMaskThumbnail, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 2, null);
                    break;

                case EPasteMode.GaussianBlend:
                    // Calculate blend sigma
                    int iGaussianLeft = 0;
                    int iGaussianTop = 0;
                    // Uses the same sigma formula as the paste, so the preview follows the blend
                    // percent in the same way.
                    float fSigma = 3.0f + fBlendPercent * 2.0f;
                    m_cGaussianGradient.Execute(m_cDatampMaskThumbnail, iGaussianLeft, iGaussianTop, MASK_THUMBNAIL_SIZE, fSigma, SCALE_DEFAULT, 0, true, 0);
                    break;

                case EPasteMode.RectangleBlend:
                    // Calculate blend filled region
                    int iRectangleWidthFill = (int)(MASK_THUMBNAIL_SIZE * fPasteLevel);
                    int iRectangleLengthFill = (int)(MASK_THUMBNAIL_SIZE * fPasteLevel);
                    int iRectangleLeftFill = (MASK_THUMBNAIL_SIZE - iRectangleWidthFill) / 2;
                    int iRectangleTopFill = (MASK_THUMBNAIL_SIZE - iRectangleLengthFill) / 2;
                    m_cRectangleFill.Execute(m_cDatampMaskThumbnail, iRectangleLeftFill, iRectangleTopFill, iRectangleWidthFill, iRectangleLengthFill, SCALE_DEFAULT, true, 0);
                    m_cBlur.Execute(m_cDatampMaskThumbnail, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlendSmooth, 100, 2, null);
                    break;

                case EPasteMode.MaskFile:
                    // Load the mask thumbnail
                    string strFilename = ((Control)buttonEditMaskFile).Text;
                    // A missing or unreadable file clears the preview, so it does not keep showing
                    // an earlier mask. A loaded file is resampled to 64 at fast quality.
                    if (string.IsNullOrEmpty(strFilename) == false)
                    {
                        if (Common.HeightmapLoad(strFilename, m_cDatampMaskThumbnail) == true)
                        {
                            m_cResample.Execute(m_cDatampMaskThumbnail, MASK_THUMBNAIL_SIZE, MASK_THUMBNAIL_SIZE, Resample.EQuality.Fast, null);
                        }
                        else
                        {
                            m_cDatampMaskThumbnail.Clear();
                        }
                    }
                    else
                    {
                        // Make the mask blank so we don't keep an outdated one displayed
                        m_cDatampMaskThumbnail.Clear();
                    }
                    break;
            }

            // The panel is pointed at the preview datamap on every render, then drawn and
            // refreshed so the new content shows.
            thumbnailPanelMask.DatamapSource = m_cDatampMaskThumbnail;
            thumbnailPanelMask.Draw();
            thumbnailPanelMask.Refresh();
        }

        /// <summary>
        /// Passes the spin edit angle in degrees to the gizmo, including any decimals the track bar
        /// drops.
        /// </summary>
        private void RotateTerrainGizmo()
        {
            Topology.GizmoTerrain.Rotate((float)(float)spinEditRotate.Value);
        }

        /// <summary>
        /// Converts the three percentages to factors, so 150 percent scales the gizmo by 1.5 on
        /// that axis. All three axes are set together on each call.
        /// </summary>
        private void ScaleTerrainGizmo()
        {
            Topology.GizmoTerrain.Scale((float)(float)spinEditScaleX.Value * 0.01f,
                                        (float)(float)spinEditScaleY.Value * 0.01f,
                                        (float)(float)spinEditScaleZ.Value * 0.01f);
        }

        /// <summary>
        /// Returns the tool to its empty copy-mode state. It drops the gizmo and all four datamaps,
        /// resets translate and rotate to 0 and scale to 100 percent, blanks the mask file name,
        /// rebuilds the copy ranges, places the selection cube and redraws the preview. Callers
        /// raise the block flag first so these resets do not run the sync handlers. Blend settings
        /// and the paste mode keep their values.
        /// </summary>
        private void SetClearState()
        {
            // Clear visual items
            Topology.GizmoTerrain.Release();

            // Clear datamaps
            m_cDatamapClipboard.Release();
            m_cDatamapClipboardTransform.Release();
            m_cDatampMask.Release();
            m_cDatampMaskThumbnail.Release();

            // Clear controls
            trackBarControlTranslateX.Value = 0;
            spinEditTranslateX.Value = 0.0m;
            trackBarControlTranslateY.Value = 0;
            spinEditTranslateY.Value = 0.0m;
            trackBarControlTranslateZ.Value = 0;
            spinEditTranslateZ.Value = 0.0m;
            trackBarControlRotate.Value = 0;
            spinEditRotate.Value = 0.0m;
            trackBarControlScaleX.Value = (int)SCALE_DEFAULT;
            spinEditScaleX.Value = (decimal)SCALE_DEFAULT;
            trackBarControlScaleY.Value = (int)SCALE_DEFAULT;
            spinEditScaleY.Value = (decimal)SCALE_DEFAULT;
            trackBarControlScaleZ.Value = (int)SCALE_DEFAULT;
            spinEditScaleZ.Value = (decimal)SCALE_DEFAULT;
            ((Control)buttonEditMaskFile).Text = null;

            // Set to Copy Mode
            m_eToolMode = EToolMode.IsInCopyMode;
            EnableControlsForToolMode();
            // The copy ranges also reset Left and Top to 0 and Width and Length to 2, so the
            // selection starts as a 2 by 2 area at the corner.
            SetLTWLControlsToCopyModeSize();
            // Gizmo placement uses the copy values just reset. The preview is drawn after the
            // clipboard release, so its blur takes the no-clipboard path.
            SetTopologyGizmos();

            // Render the mask thumbnail
            RenderMaskThumbnail();
        }

        /// <summary>
        /// Sets Left and Top to run over each sample index, from 0 to size - 1, and Width and
        /// Length to run from 2 to the full size. For a 513 by 257 topology that gives Left 0 to
        /// 512, Top 0 to 256, Width 2 to 513 and Length 2 to 257. Nothing changes when the topology
        /// datamap is empty.
        /// </summary>
        private void SetLTWLControlsToCopyModeSize()
        {
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap) == true) return;

            int iTopologySizeX = Stack.Items[0].Datamap.Width;
            int iTopologySizeZ = Stack.Items[0].Datamap.Length;
            float fTopologyMaximumX = iTopologySizeX - 1;
            float fTopologyMaximumZ = iTopologySizeZ - 1;
            float fTopologyDimensionX = iTopologySizeX;
            float fTopologyDimensionZ = iTopologySizeZ;

            // Each value is set to the new minimum before its range changes, so it already lies
            // inside the new range.
            trackBarControlLeft.Value = 0;
            spinEditLeft.Value = 0.0m;
            TrackBarControlx.MinimumMaximum(trackBarControlLeft, 0, (int)fTopologyMaximumX);
            TrackBarControlx.TickFrequency(trackBarControlLeft);
            SpinEditx.MinimumMaximum(spinEditLeft, 0.0m, (decimal)fTopologyMaximumX);
            SpinEditx.MaskNumericDecimal(spinEditLeft);

            trackBarControlTop.Value = 0;
            spinEditTop.Value = 0.0m;
            TrackBarControlx.MinimumMaximum(trackBarControlTop, 0, (int)fTopologyMaximumZ);
            TrackBarControlx.TickFrequency(trackBarControlTop);
            SpinEditx.MinimumMaximum(spinEditTop, 0.0m, (decimal)fTopologyMaximumZ);
            SpinEditx.MaskNumericDecimal(spinEditTop);

            trackBarControlWidth.Value = 2;
            spinEditWidth.Value = 2.0m;
            TrackBarControlx.MinimumMaximum(trackBarControlWidth, 2, (int)fTopologyDimensionX);
            TrackBarControlx.TickFrequency(trackBarControlWidth);
            SpinEditx.MinimumMaximum(spinEditWidth, 2.0m, (decimal)fTopologyDimensionX);
            SpinEditx.MaskNumericDecimal(spinEditWidth);

            trackBarControlLength.Value = 2;
            spinEditLength.Value = 2.0m;
            TrackBarControlx.MinimumMaximum(trackBarControlLength, 2, (int)fTopologyDimensionZ);
            TrackBarControlx.TickFrequency(trackBarControlLength);
            SpinEditx.MinimumMaximum(spinEditLength, 2.0m, (decimal)fTopologyDimensionZ);
            SpinEditx.MaskNumericDecimal(spinEditLength);
        }

        /// <summary>
        /// Lets Translate X and Z start as far as the clipboard's own size before the topology edge
        /// and go up to the last index on the far side, so a paste can hang partly off the map.
        /// Nothing changes without both a topology and a clipboard.
        /// </summary>
        private void SetTXZControlsToPasteModeSize()
        {
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap) == true) return;
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard) == true) return;

            int iTopologySizeX = Stack.Items[0].Datamap.Width;
            int iTopologySizeZ = Stack.Items[0].Datamap.Length;
            int iClipboardSizeX = m_cDatamapClipboard.Width;
            int iClipboardSizeZ = m_cDatamapClipboard.Length;
            float fTopologyMaximumX = iTopologySizeX - 1;
            float fTopologyMaximumZ = iTopologySizeZ - 1;

            TrackBarControlx.MinimumMaximum(trackBarControlTranslateX, -iClipboardSizeX, (int)fTopologyMaximumX);
            TrackBarControlx.TickFrequency(trackBarControlTranslateX);
            SpinEditx.MinimumMaximum(spinEditTranslateX, (decimal)(-iClipboardSizeX), (decimal)fTopologyMaximumX);
            SpinEditx.MaskNumericDecimal(spinEditTranslateX);

            TrackBarControlx.MinimumMaximum(trackBarControlTranslateZ, -iClipboardSizeZ, (int)fTopologyMaximumZ);
            TrackBarControlx.TickFrequency(trackBarControlTranslateZ);
            SpinEditx.MinimumMaximum(spinEditTranslateZ, (decimal)(-iClipboardSizeZ), (decimal)fTopologyMaximumZ);
            SpinEditx.MaskNumericDecimal(spinEditTranslateZ);
        }

        /// <summary>
        /// The vertical offset range is fixed at -100 to 100, whatever the clipboard's height
        /// values. Both datamaps must still be present before the controls change.
        /// </summary>
        private void SetTYControlToPasteModeSize()
        {
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap) == true) return;
            if (Datamap.IsNullOrEmpty(m_cDatamapClipboard) == true) return;

            float fClipboardMimumY = -100;
            float fClipboardMaximumY = SCALE_DEFAULT;

            TrackBarControlx.MinimumMaximum(trackBarControlTranslateY, (int)fClipboardMimumY, (int)fClipboardMaximumY);
            TrackBarControlx.TickFrequency(trackBarControlTranslateY);
            SpinEditx.MinimumMaximum(spinEditTranslateY, (decimal)fClipboardMimumY, (decimal)fClipboardMaximumY);
            SpinEditx.MaskNumericDecimal(spinEditTranslateY);
        }

        /// <summary>
        /// Positions the selection cube and the clipboard gizmo from the current mode's origin:
        /// Left and Top in copy mode, or the translate values in paste mode. Coordinates are moved
        /// from sample indexes into a space centred on the topology. In both modes the Width and
        /// Length spin values give the cube size.
        /// </summary>
        private void SetTopologyGizmos()
        {
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap) == true) return;

            float fOriginX;
            float fOriginY;
            float fOriginZ;
            switch (m_eToolMode)
            {
                default:
                case EToolMode.IsInCopyMode:
                    fOriginX = (float)(float)spinEditLeft.Value;
                    fOriginY = 0;
                    fOriginZ = (float)(float)spinEditTop.Value;
                    break;
                case EToolMode.IsInPasteMode:
                    fOriginX = (float)(float)spinEditTranslateX.Value;
                    fOriginY = (float)(float)spinEditTranslateY.Value;
                    fOriginZ = (float)(float)spinEditTranslateZ.Value;
                    break;
            }

            float fHalfTopologyWidth = Stack.Items[0].Datamap.Width / 2.0f;
            float fHalfTopologyLength = Stack.Items[0].Datamap.Length / 2.0f;
            float fCubeWidth = (float)(float)spinEditWidth.Value;
            float fCubeLength = (float)(float)spinEditLength.Value;
            float fHalfCubeWidth = fCubeWidth / 2.0f;
            float fHalfCubeLength = fCubeLength / 2.0f;

            // Set the terrain gizmo transforms
            Topology.SelectionCubeX = fOriginX - fHalfCubeWidth - (fHalfTopologyWidth - fCubeWidth);
            Topology.SelectionCubeY = 0;
            Topology.SelectionCubeZ = fOriginZ - fHalfCubeLength - (fHalfTopologyLength - fCubeLength);
            Topology.SelectionCubeWidth = (float)(float)spinEditWidth.Value;
            Topology.SelectionCubeLength = (float)(float)spinEditLength.Value;
            // The cube height is a fixed 512 and its Y stays 0 whatever the paste Y offset. Only
            // the gizmo follows translate Y.
            Topology.SelectionCubeHeight = 512.0f;
            Topology.GizmoTerrain.Translate(fOriginX + fHalfCubeWidth - fHalfTopologyWidth, fOriginY, fOriginZ + fHalfCubeLength - fHalfTopologyLength);
        }

        /// <summary>
        /// Shrinks the Left and Top limits as the rectangle grows, so the copy region stays on the
        /// map. Each limit is the last index minus the size, never below 0. With 513 columns and
        /// Width 100, Left may go up to 512 - 100 = 412. A Width of 513 gives -1, which is clamped
        /// to 0.
        /// </summary>
        private void TrackSizeChangeToLocation()
        {
            if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap) == true) return;

            int iTopologyMaximumX = Stack.Items[0].Datamap.Width - 1;
            int iTopologyMaximumZ = Stack.Items[0].Datamap.Length - 1;
            int iSizeX = (int)spinEditWidth.Value;
            int iSizeZ = (int)spinEditLength.Value;
            int iSizeSubtractedX = iTopologyMaximumX - iSizeX;
            int iSizeSubtractedZ = iTopologyMaximumZ - iSizeZ;
            if (iSizeSubtractedX < 0) iSizeSubtractedX = 0;
            if (iSizeSubtractedZ < 0) iSizeSubtractedZ = 0;

            // Left/Top
            if (trackBarControlLeft.Value > iSizeSubtractedX) trackBarControlLeft.Value = iSizeSubtractedX;
            // Values are lowered before the new limits are set, so neither control is left above
            // its maximum. The two controls are clamped separately because the callers' block flag
            // keeps their handlers from syncing them.
            if (spinEditLeft.Value > iSizeSubtractedX) spinEditLeft.Value = iSizeSubtractedX;
            TrackBarControlx.MinimumMaximum(trackBarControlLeft, 0, iSizeSubtractedX);
            TrackBarControlx.TickFrequency(trackBarControlLeft);
            SpinEditx.MinimumMaximum(spinEditLeft, 0.0m, iSizeSubtractedX);
            if (trackBarControlTop.Value > iSizeSubtractedZ) trackBarControlTop.Value = iSizeSubtractedZ;
            if (spinEditTop.Value > iSizeSubtractedZ) spinEditTop.Value = iSizeSubtractedZ;
            TrackBarControlx.MinimumMaximum(trackBarControlTop, 0, iSizeSubtractedZ);
            TrackBarControlx.TickFrequency(trackBarControlTop);
            SpinEditx.MinimumMaximum(spinEditTop, 0.0m, iSizeSubtractedZ);
        }

        #endregion
    }
}
