/*
 * Lets the user edit a backdrop's cube gradient settings: size, height, top, middle and bottom
 * colors, and the midpoint percentage. SheetInitialize has to run first, because it stores the
 * Backdrop taken from the main form's viewport control, sets ranges and palettes, and loads the
 * controls from the model. Size, height and midpoint each have a spin edit and a track bar kept in
 * step. Each user change writes the model, calls UpdateDisplayList, then raises
 * SheetPropertyChanged. The shared flag m_nDoBlockEvents silences the handlers during programmatic
 * updates, and the Cube check box ties height to size.
 */
using System;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.OpenGL.Scene;

namespace QUAMERA.HMES.Editor.Function;
// ##########################################################################################################################

internal partial class xUCSceneBackdropCubeGradient : DevExpress.XtraEditors.XtraUserControl
{
    /// <summary>
    /// Model edited by this sheet. It is assigned only in SheetInitialize, and every handler and
    /// SetControlsToClassValues dereference it, so user edits must not arrive before that call.
    /// </summary>
    private Backdrop m_cBackdrop;

    /// <summary>
    /// Re-entrancy guard. While it is true, every ValueChanged, CheckedChanged and ColorChanged
    /// handler returns at once. This lets model values be pushed into the controls, and a spin edit
    /// and its track bar be mirrored into each other, without echoing back into the model or
    /// raising SheetPropertyChanged.
    /// </summary>
    private bool m_nDoBlockEvents;
// ##########################################################################################################################
    public xUCSceneBackdropCubeGradient()
    {
        InitializeComponent();
    }
// ##########################################################################################################################
    public delegate void SheetPropertyChangedHandler(object sender, EventArgs e);
// ##########################################################################################################################
    public void SheetInitialize(xformMain formMain)
    {
        // Raise the guard before any control is touched, so that the range, check state and value
        // assignments below run no handler.
        m_nDoBlockEvents = true;
        m_cBackdrop = formMain.dlgViewportControl.Backdrop;
        // spinEditSize
        SpinEditx.FiringModeDefault(spinEditSize);
        SpinEditx.MaskNumericDecimal(spinEditSize);
        // The size spin edit and its track bar get the same bounds, 327680 to 20971520, so a value
        // copied from one to the other stays inside the partner's range.
        SpinEditx.MinimumMaximum(spinEditSize, 327680.0M, 20971520.0M);
        // trackBarControlSize
        TrackBarControlx.MinimumMaximum(trackBarControlSize, 327680, 20971520);
        // These settings must come before SetControlsToClassValues at the end of this method, so
        // the stored values are assigned to controls that already have their final bounds.
        TrackBarControlx.TickFrequency(trackBarControlSize);
        // checkEditCube
        checkEditCube.Checked = true;
        // spinEditHeight
        SpinEditx.FiringModeDefault(spinEditHeight);
        SpinEditx.MaskNumericDecimal(spinEditHeight);
        SpinEditx.MinimumMaximum(spinEditHeight, 327680.0M, 20971520.0M);
        // The check box is ticked while the guard is up, so checkEditCube_CheckedChanged does not
        // run. The height pair is therefore disabled directly here instead.
        spinEditHeight.Enabled = false;
        // trackBarControlHeight
        TrackBarControlx.MinimumMaximum(trackBarControlHeight, 327680, 20971520);
        TrackBarControlx.TickFrequency(trackBarControlHeight);
        trackBarControlHeight.Enabled = false;
        // colorPickEditColorTop
        colorPickEditColorTop.Properties.ShowAutomaticButton = false;
        // The three color pickers get identical palette setup, so all gradient stops offer the
        // same choices.
        colorPickEditColorTop.Properties.ShowWebSafeColors = true;
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorTop, 0, 2, 192, 192, 192, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorTop, 2, 2, 192, 224, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorTop, 4, 2, 176, 208, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorTop, 6, 2, 176, 192, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorTop, 8, 2, 255, 208, 176, 16);
        ColorPickEditx.AddStandardColors(colorPickEditColorTop, 144, 180, 216, 0, 0, 0);
        // colorPickEditColorMiddle
        colorPickEditColorMiddle.Properties.ShowAutomaticButton = false;
        colorPickEditColorMiddle.Properties.ShowWebSafeColors = true;
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorMiddle, 0, 2, 192, 192, 192, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorMiddle, 2, 2, 192, 224, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorMiddle, 4, 2, 176, 208, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorMiddle, 6, 2, 176, 192, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorMiddle, 8, 2, 255, 208, 176, 16);
        ColorPickEditx.AddStandardColors(colorPickEditColorMiddle, 144, 180, 216, 0, 0, 0);
        // colorPickEditColorBottom
        colorPickEditColorBottom.Properties.ShowAutomaticButton = false;
        colorPickEditColorBottom.Properties.ShowWebSafeColors = true;
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorBottom, 0, 2, 192, 192, 192, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorBottom, 2, 2, 192, 224, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorBottom, 4, 2, 176, 208, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorBottom, 6, 2, 176, 192, 255, 16);
        ColorPickEditx.AddThemeColorsMultiColumn(colorPickEditColorBottom, 8, 2, 255, 208, 176, 16);
        ColorPickEditx.AddStandardColors(colorPickEditColorBottom, 144, 180, 216, 0, 0, 0);
        // spinEditCenter
        SpinEditx.FiringModeDefault(spinEditCenter);
        SpinEditx.MaskNumericDecimal(spinEditCenter);
        // Midpoint is limited to 1 through 99 on both the spin edit and the track bar, matching
        // the percent label beside them.
        SpinEditx.MinimumMaximum(spinEditCenter, 1.0M, 99.0M);
        // trackBarControlCenter
        TrackBarControlx.MinimumMaximum(trackBarControlCenter, 1, 99);
        TrackBarControlx.TickFrequency(trackBarControlCenter);
        // Loads the stored values into the controls while the guard is still up. Lowering the
        // guard afterwards enables user edits.
        SetControlsToClassValues();
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    public void GetClassProperties()
    {
        // Refreshes the controls from the model, for example after the backdrop has been changed
        // elsewhere, without writing back to it or raising SheetPropertyChanged.
        m_nDoBlockEvents = true;
        SetControlsToClassValues();
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void spinEditSize_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        // The decimal spin value is cast to int, which truncates it. For example, 400000.7 puts
        // 400000 into both the track bar and CubeSize.
        trackBarControlSize.Value = (int)spinEditSize.Value;
        // In cube mode height follows size. Both height controls and CubeHeight are set from the
        // new size, while the guard keeps their own handlers from running.
        if (checkEditCube.Checked)
        {
            spinEditHeight.Value = spinEditSize.Value;
            trackBarControlHeight.Value = trackBarControlSize.Value;
            m_cBackdrop.BackdropCubeGradient.CubeHeight = trackBarControlHeight.Value;
        }

        m_cBackdrop.BackdropCubeGradient.CubeSize = (int)spinEditSize.Value;
        // Every handler writes the model property first, then calls UpdateDisplayList, then
        // notifies listeners. Listeners therefore see the updated model.
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void trackBarControlSize_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        // The int track value is converted to decimal for the spin edit. The guard set just above
        // stops spinEditSize_ValueChanged from running again in response.
        spinEditSize.Value = trackBarControlSize.Value;
        if (checkEditCube.Checked)
        {
            spinEditHeight.Value = spinEditSize.Value;
            trackBarControlHeight.Value = trackBarControlSize.Value;
            m_cBackdrop.BackdropCubeGradient.CubeHeight = trackBarControlHeight.Value;
        }

        m_cBackdrop.BackdropCubeGradient.CubeSize = trackBarControlSize.Value;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void checkEditCube_CheckedChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        // Unticking only enables the height pair. The model keeps its current height, and no event
        // is raised until the user changes the height.
        if (checkEditCube.Checked == false)
        {
            spinEditHeight.Enabled = true;
            trackBarControlHeight.Enabled = true;
        }
        else
        {
            spinEditHeight.Enabled = false;
            trackBarControlHeight.Enabled = false;
            // Re-ticking snaps height to size. If size is 500000 and height is 800000, both the
            // controls and CubeHeight become 500000, and CubeSize is written again as well.
            spinEditHeight.Value = spinEditSize.Value;
            trackBarControlHeight.Value = trackBarControlSize.Value;
            m_cBackdrop.BackdropCubeGradient.CubeSize = (int)spinEditSize.Value;
            m_cBackdrop.BackdropCubeGradient.CubeHeight = (int)spinEditHeight.Value;
            m_cBackdrop.UpdateDisplayList();
            OnSheetPropertyChanged(new EventArgs());
        }

        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void spinEditHeight_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        // Only the height pair and CubeHeight change here. Size is not touched, because these
        // controls are enabled only when Cube is unticked.
        trackBarControlHeight.Value = (int)spinEditHeight.Value;
        m_cBackdrop.BackdropCubeGradient.CubeHeight = (int)spinEditHeight.Value;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void trackBarControlHeight_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        spinEditHeight.Value = trackBarControlHeight.Value;
        m_cBackdrop.BackdropCubeGradient.CubeHeight = trackBarControlHeight.Value;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void colorPickEditColorTop_ColorChanged(object sender, EventArgs e)
    {
        // The color handlers never raise the guard, because they update no partner control. They
        // only check it, so colors assigned in SetControlsToClassValues are not written back.
        if (m_nDoBlockEvents)
            return;

        // The picker's Color is copied straight into the model, with no conversion.
        m_cBackdrop.BackdropCubeGradient.CubeTopColor = colorPickEditColorTop.Color;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
    }
// ##########################################################################################################################
    private void colorPickEditColorMiddle_ColorChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_cBackdrop.BackdropCubeGradient.CubeMiddleColor = colorPickEditColorMiddle.Color;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
    }
// ##########################################################################################################################
    private void colorPickEditColorBottom_ColorChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_cBackdrop.BackdropCubeGradient.CubeBottomColor = colorPickEditColorBottom.Color;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
    }
// ##########################################################################################################################
    private void spinEditCenter_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        // The midpoint is truncated to an int in the same way as size. The partner track bar is
        // updated under the guard.
        trackBarControlCenter.Value = (int)spinEditCenter.Value;
        m_cBackdrop.BackdropCubeGradient.CubeGradientCenter = (int)spinEditCenter.Value;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################
    private void trackBarControlCenter_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
            return;

        m_nDoBlockEvents = true;
        // The track bar and spin edit share the 1 to 99 range, so copying the value needs no
        // clamping.
        spinEditCenter.Value = trackBarControlCenter.Value;
        m_cBackdrop.BackdropCubeGradient.CubeGradientCenter = trackBarControlCenter.Value;
        m_cBackdrop.UpdateDisplayList();
        OnSheetPropertyChanged(new EventArgs());
        m_nDoBlockEvents = false;
    }
// ##########################################################################################################################

    public event SheetPropertyChangedHandler SheetPropertyChanged;
    /// <summary>
    /// Raised after each user-driven model change, with this control as the sender. Nothing is
    /// raised when there are no subscribers.
    /// </summary>
    protected virtual void OnSheetPropertyChanged(EventArgs e)
    {
        if (SheetPropertyChanged != null)
            SheetPropertyChanged(this, e);
    }
// ##########################################################################################################################
    private void SetControlsToClassValues()
    {
        // Copies every model value into both controls of each pair. Callers must raise
        // m_nDoBlockEvents first, as SheetInitialize and GetClassProperties do, or these
        // assignments would fire the handlers and write back to the model.
        spinEditSize.Value = m_cBackdrop.BackdropCubeGradient.CubeSize;
        trackBarControlSize.Value = m_cBackdrop.BackdropCubeGradient.CubeSize;
        spinEditHeight.Value = m_cBackdrop.BackdropCubeGradient.CubeHeight;
        trackBarControlHeight.Value = m_cBackdrop.BackdropCubeGradient.CubeHeight;
        // Colors are assigned as stored. The pickers' automatic button is hidden in
        // SheetInitialize.
        colorPickEditColorTop.Color = m_cBackdrop.BackdropCubeGradient.CubeTopColor;
        colorPickEditColorMiddle.Color = m_cBackdrop.BackdropCubeGradient.CubeMiddleColor;
        colorPickEditColorBottom.Color = m_cBackdrop.BackdropCubeGradient.CubeBottomColor;
        spinEditCenter.Value = m_cBackdrop.BackdropCubeGradient.CubeGradientCenter;
        trackBarControlCenter.Value = m_cBackdrop.BackdropCubeGradient.CubeGradientCenter;
    }
// ##########################################################################################################################
// ##########################################################################################################################
}
