/*
 * Dialog that edits a size change for a SizeDevice: it works on a private copy loaded from the
 * device handed in through dlgSizeDevice, and writes that copy back only when OK is pressed. Load
 * checks the source device, sets the offset ranges from its datamap and pushes the copy into the
 * controls. Each change handler writes its control's value into the copy, applies the lock rules,
 * clamps the offsets and refreshes the offset, memory and fill readouts plus a scaled preview. The
 * shared flag m_nDoBlockEvents is raised around every programmatic control update so the
 * value-changed handlers don't fire back into each other. Copy, Paste, Reset, Default and the
 * Unreal size picker each replace the copy's values and then rebuild the controls from it.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.Unreal;
using QUAMERA.HMES.WinForms.Controls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers;

internal class xformModifierSize : XtraForm
{
    /// <summary>
    /// Tags which spin edit the user changed last; only Width, Length, CustomXOffset and
    /// CustomYOffset are assigned in this form, and the lock check boxes read the tag to decide
    /// which value wins.
    /// </summary>
    private enum EControlIndex
    {
        None,
        CustomXOffset,
        CustomYOffset,
        Width,
        Length
    }

    /// <summary>
    /// Working copy that every control edit goes into; the caller's device only receives it in the
    /// OK handler.
    /// </summary>
    private SizeDevice m_cSizeDeviceLocal = new SizeDevice();

    /// <summary>
    /// Device supplied by the caller; its Datamap provides the source width, length and memory
    /// size, and it is read throughout, so Load closes the form when it is missing.
    /// </summary>
    private SizeDevice m_cSizeDeviceSource;

    /// <summary>
    /// Helper instance used only to compute the displayed X/Y offsets and the fill value; it holds
    /// no settings of its own here.
    /// </summary>
    private QUAMERA.HMES.Modifier.Size m_cSize = new QUAMERA.HMES.Modifier.Size();

    /// <summary>
    /// Starts at Width, so ticking the dimension lock before any edit copies the width into the
    /// length.
    /// </summary>
    private EControlIndex m_eLastChangedDimensionControl = EControlIndex.Width;

    /// <summary>
    /// Starts at CustomXOffset, so ticking the offset lock before any edit copies X into Y.
    /// </summary>
    private EControlIndex m_eLastChangedOffsetControl = EControlIndex.CustomXOffset;

    /// <summary>
    /// Guard set while the form changes control values itself; every change handler returns at once
    /// while it is true, which stops each mirrored or clamped value from re-entering the handlers.
    /// </summary>
    private bool m_nDoBlockEvents;

    private IContainer components;

    private LabelControl labelControlPlacement;

    private LabelControl labelControlWidth;

    private LabelControl labelControlWidthSource;

    private LabelControl labelControlLength;

    private LabelControl labelControlLengthSource;

    private LabelControl labelControlDataSize;

    private LabelControl labelControlDataSizeSource;

    private LabelControl labelControlDataSizeNew;

    private LabelControl labelControlFillStyle;

    private LabelControl labelControlCustomYOffset;

    private LabelControl labelControlCustomXOffset;

    private LabelControl labelControlCustomFillValue;

    private BorderPanel borderPanelLockLines1;

    private BorderPanel borderPanelLockLines2;

    private ToolTip toolTipMain;

    private LabelControl labelControlYOffsetLabel;

    private LabelControl labelControlXOffsetLabel;

    private LabelControl labelControlXOffset;

    private LabelControl labelControlYOffset;

    private LabelControl labelControlFillValue;

    private LabelControl labelControlFillValueLabel;

    private SimpleButton simpleButtonCancel;

    private SimpleButton simpleButtonOK;

    private SimpleButton simpleButtonDefault;

    private SimpleButton simpleButtonReset;

    private SimpleButton simpleButtonPaste;

    private SimpleButton simpleButtonCopy;

    private SpinEdit spinEditWidth;

    private SpinEdit spinEditLength;

    private CheckEdit checkEditLockDimensions;

    private ComboBoxEdit comboBoxEditPlacement;

    private SpinEdit spinEditCustomXOffset;

    private SpinEdit spinEditCustomYOffset;

    private CheckEdit checkEditLockCustomOffsets;

    private ComboBoxEdit comboBoxEditFillStyle;

    private SpinEdit spinEditCustomFillValue;

    private SeparatorControl separatorControl1;

    private SeparatorControl separatorControl2;

    private SimpleButton simpleButtonUnreal;

    private DoublebufferPanel doublebufferPanelPreview;

    /// <summary>
    /// Write-only; it must be set before the form is shown, because Load reads it and closes the
    /// dialog when it is null.
    /// </summary>
    public SizeDevice dlgSizeDevice
    {
        set
        {
            m_cSizeDeviceSource = value;
        }
    }

    /// <summary>
    /// InitializeComponent must run first, because InitializeFormContent configures the controls it
    /// creates.
    /// </summary>
    public xformModifierSize()
    {
        InitializeComponent();
        InitializeFormContent();
    }

    /// <summary>
    /// Sets the device-independent parts of the form: dialog buttons, the visibility of the Unreal
    /// button, fixed spin ranges, the combo item lists and tooltips. The guard flag stays raised
    /// throughout so that the range and list setup can't trigger handlers before any device is
    /// loaded.
    /// </summary>
    private void InitializeFormContent()
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        if (Settings.Dimensions.ShowUnrealEngine)
        {
            simpleButtonUnreal.Visible = true;
        }
        else
        {
            simpleButtonUnreal.Visible = false;
        }
        // Width and length are kept between 2 and 1,000,000, so any value entered through these
        // spins is non-zero; the preview divides by NewWidth and NewLength.
        SpinEditx.MinimumMaximum(spinEditWidth, 2m, 1000000m);
        SpinEditx.FiringModeDefault(spinEditWidth);
        SpinEditx.MaskNumericDecimal(spinEditWidth);
        SpinEditx.MinimumMaximum(spinEditLength, 2m, 1000000m);
        SpinEditx.FiringModeDefault(spinEditLength);
        SpinEditx.MaskNumericDecimal(spinEditLength);
        // Combo items come from the lists on Size; the change handlers cast SelectedIndex straight
        // to the enum, so list order must match enum order.
        ComboBoxEditx.AddRange(comboBoxEditPlacement, QUAMERA.HMES.Modifier.Size.PlacementList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditPlacement);
        ComboBoxEditx.AddRange(comboBoxEditFillStyle, QUAMERA.HMES.Modifier.Size.FillStyleList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditFillStyle);
        // The custom fill value is bounded from 0 to 100.
        SpinEditx.MinimumMaximum(spinEditCustomFillValue, 0m, 100m);
        SpinEditx.FiringModeDefault(spinEditCustomFillValue);
        SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCustomFillValue);
        toolTipMain.SetToolTip(labelControlWidthSource, Resources.zFormModifierSize_ToolTip_SourceWidth);
        toolTipMain.SetToolTip(labelControlLengthSource, Resources.zFormModifierSize_ToolTip_SourceLength);
        toolTipMain.SetToolTip(labelControlDataSizeSource, Resources.zFormModifierSize_ToolTip_SourceSize);
        toolTipMain.SetToolTip(labelControlDataSizeNew, Resources.zFormModifierSize_ToolTip_NewSize);
        toolTipMain.SetToolTip(labelControlXOffset, Resources.zFormModifierSize_ToolTip_OffsetLeft);
        toolTipMain.SetToolTip(labelControlYOffset, Resources.zFormModifierSize_ToolTip_OffsetTop);
        doublebufferPanelPreview.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Validates the source device, closing the form if the device, its Colorset or its Datamap is
    /// missing or empty. It then sizes the offset ranges and fills the source readouts before
    /// copying the source into the local device and showing it.
    /// </summary>
    private void xformModifierSize_Load(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;
        if (m_cSizeDeviceSource == null)
        {
            Close();
            return;
        }
        if (m_cSizeDeviceSource.Colorset == null)
        {
            Close();
            return;
        }
        if (Datamap.IsNullOrEmpty(m_cSizeDeviceSource.Datamap))
        {
            Close();
            return;
        }
        // The offset ranges run symmetrically around zero: a source width of 1024 gives -1024 to
        // 1024. ValidateCustomOffsetsToDimensions later replaces the maximum with the new width.
        SpinEditx.MinimumMaximum(spinEditCustomXOffset, -m_cSizeDeviceSource.Datamap.Width, m_cSizeDeviceSource.Datamap.Width);
        SpinEditx.FiringModeDefault(spinEditCustomXOffset);
        SpinEditx.MaskNumericDecimal(spinEditCustomXOffset);
        SpinEditx.MinimumMaximum(spinEditCustomYOffset, -m_cSizeDeviceSource.Datamap.Length, m_cSizeDeviceSource.Datamap.Length);
        SpinEditx.FiringModeDefault(spinEditCustomYOffset);
        SpinEditx.MaskNumericDecimal(spinEditCustomYOffset);
        labelControlWidthSource.Text = Convert.ToString(m_cSizeDeviceSource.Datamap.Width);
        labelControlLengthSource.Text = Convert.ToString(m_cSizeDeviceSource.Datamap.Length);
        labelControlDataSizeSource.Text = Stringx.FormatMemorySize(m_cSizeDeviceSource.Datamap.MemoryUsage, 2);
        // Order matters: ResetForm fills the local copy from the source, and only then can
        // SetControlsToProperties display it.
        ResetForm();
        SetControlsToProperties();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The preview is drawn once the form is visible, because Load runs before the panel is on
    /// screen.
    /// </summary>
    private void xformModifierSize_Shown(object sender, EventArgs e)
    {
        DrawPreview();
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Reads every control into the local copy and calls Copy on the source with the local copy as
    /// the argument, the reverse of ResetForm. This is the only place in the form that writes to
    /// the caller's device.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        GetPropertiesFromControls();
        m_cSizeDeviceSource.Copy(m_cSizeDeviceLocal);
        base.DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Opens the Unreal landscape size picker and, on OK, adopts its width and length.
    /// SetControlsToProperties then redisplays everything, and in doing so clears both lock check
    /// boxes.
    /// </summary>
    private void simpleButtonUnreal_Click(object sender, EventArgs e)
    {
        using (xformUnrealLandscapeSizes xformUnrealLandscapeSizes = new xformUnrealLandscapeSizes())
        {
            if (xformUnrealLandscapeSizes.ShowDialog() == DialogResult.OK)
            {
                m_nDoBlockEvents = true;
                m_cSizeDeviceLocal.NewWidth = xformUnrealLandscapeSizes.dlgSelectedWidth;
                m_cSizeDeviceLocal.NewLength = xformUnrealLandscapeSizes.dlgSelectedLength;
                SetControlsToProperties();
                ValidateCustomOffsetsToDimensions();
                ShowNewDimensionsMemoryUsage();
                ShowPlacementOffsets();
                DrawPreview();
                m_nDoBlockEvents = false;
            }
        }
    }

    /// <summary>
    /// Puts the local copy's settings on the clipboard; the controls are not touched.
    /// </summary>
    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSizeDeviceLocal.ToClipboard();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Replaces the local copy with clipboard contents and rebuilds the controls and preview from
    /// it.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSizeDeviceLocal.FromClipboard();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Discards all edits by re-copying the source device into the local copy, then redisplays.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        ResetForm();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Restores the local copy to the values set by SizeDevice.Default and redisplays.
    /// </summary>
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;
        m_cSizeDeviceLocal.Default();
        SetControlsToProperties();
        DrawPreview();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The (int) cast drops any fraction of the decimal spin value. With the lock ticked, the
    /// length is mirrored before the offsets are clamped, because the clamp checks both dimensions.
    /// </summary>
    private void spinEditWidth_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_eLastChangedDimensionControl = EControlIndex.Width;
            m_cSizeDeviceLocal.NewWidth = (int)spinEditWidth.Value;
            if (checkEditLockDimensions.Checked)
            {
                spinEditLength.Value = spinEditWidth.Value;
                m_cSizeDeviceLocal.NewLength = (int)spinEditWidth.Value;
            }
            ValidateCustomOffsetsToDimensions();
            ShowNewDimensionsMemoryUsage();
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Mirror image of the width handler: the length becomes the last-changed dimension and, when
    /// locked, is copied into the width.
    /// </summary>
    private void spinEditLengthValue_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_eLastChangedDimensionControl = EControlIndex.Length;
            m_cSizeDeviceLocal.NewLength = (int)spinEditLength.Value;
            if (checkEditLockDimensions.Checked)
            {
                spinEditWidth.Value = spinEditLength.Value;
                m_cSizeDeviceLocal.NewWidth = (int)spinEditLength.Value;
            }
            ValidateCustomOffsetsToDimensions();
            ShowNewDimensionsMemoryUsage();
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Runs on both ticking and unticking, and in either case makes the two dimensions equal by
    /// copying the last-edited one into the other. For example, with width 2048 edited last and
    /// length 1024, both become 2048.
    /// </summary>
    private void checkEditLockDimensions_CheckedChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            if (m_eLastChangedDimensionControl == EControlIndex.Width)
            {
                spinEditLength.Value = m_cSizeDeviceLocal.NewWidth;
                m_cSizeDeviceLocal.NewLength = m_cSizeDeviceLocal.NewWidth;
            }
            else
            {
                spinEditWidth.Value = m_cSizeDeviceLocal.NewLength;
                m_cSizeDeviceLocal.NewWidth = m_cSizeDeviceLocal.NewLength;
            }
            ValidateCustomOffsetsToDimensions();
            ShowNewDimensionsMemoryUsage();
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Stores the new placement and switches the custom offset controls on or off, since they only
    /// apply to one index.
    /// </summary>
    private void comboBoxEditPlacement_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSizeDeviceLocal.Placement = (QUAMERA.HMES.Modifier.Size.EPlacement)comboBoxEditPlacement.SelectedIndex;
            SetCustomOffsetControlsState();
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Records X as last changed; with the offset lock ticked, Y follows X when it fits the range
    /// rules in SyncCustomYOffsetToCustomXOffset.
    /// </summary>
    private void spinEditCustomXOffset_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_eLastChangedOffsetControl = EControlIndex.CustomXOffset;
            m_cSizeDeviceLocal.CustomXOffset = (int)spinEditCustomXOffset.Value;
            if (checkEditLockCustomOffsets.Checked)
            {
                SyncCustomYOffsetToCustomXOffset();
            }
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Records Y as last changed; with the offset lock ticked, X follows Y under the rules in
    /// SyncCustomXOffsetToCustomYOffset.
    /// </summary>
    private void spinEditCustomYOffset_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_eLastChangedOffsetControl = EControlIndex.CustomYOffset;
            m_cSizeDeviceLocal.CustomYOffset = (int)spinEditCustomYOffset.Value;
            if (checkEditLockCustomOffsets.Checked)
            {
                SyncCustomXOffsetToCustomYOffset();
            }
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Only ticking the box acts; unticking changes nothing. On ticking, the offset edited last is
    /// copied onto the other one.
    /// </summary>
    private void checkEditLockCustomOffsets_CheckedChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents && checkEditLockCustomOffsets.Checked)
        {
            m_nDoBlockEvents = true;
            if (m_eLastChangedOffsetControl == EControlIndex.CustomYOffset)
            {
                SyncCustomXOffsetToCustomYOffset();
            }
            else
            {
                SyncCustomYOffsetToCustomXOffset();
            }
            ShowPlacementOffsets();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Stores the fill style, enables the custom value spin only for the Custom style and refreshes
    /// the computed fill value readout.
    /// </summary>
    private void comboBoxEditFillStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSizeDeviceLocal.FillStyle = (QUAMERA.HMES.Modifier.Size.EFillStyle)comboBoxEditFillStyle.SelectedIndex;
            SetFillControlsState();
            ShowFillValue();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// The (int) cast drops any fraction of the spin value before it is stored in CustomFillValue.
    /// </summary>
    private void spinEditCustomFillValue_ValueChanged(object sender, EventArgs e)
    {
        if (!m_nDoBlockEvents)
        {
            m_nDoBlockEvents = true;
            m_cSizeDeviceLocal.CustomFillValue = (int)spinEditCustomFillValue.Value;
            ShowFillValue();
            DrawPreview();
            m_nDoBlockEvents = false;
        }
    }

    /// <summary>
    /// Draws the source data as a grey rectangle inside the panel, which stands for the new canvas.
    /// For example, with a source 1000 wide, a new width of 2000 and a 200-pixel panel, scaleX is
    /// 0.5, so the rectangle is 100 pixels wide, and Centered puts its left edge at (200-100)/2 =
    /// 50.
    /// </summary>
    private void doublebufferPanelPreview_Paint(object sender, PaintEventArgs e)
    {
        int width = doublebufferPanelPreview.ClientSize.Width;
        int height = doublebufferPanelPreview.ClientSize.Height;
        int left;
        int top;
        double scaleX = (double)m_cSizeDeviceSource.Datamap.Width / (double)m_cSizeDeviceLocal.NewWidth;
        double scaleY = (double)m_cSizeDeviceSource.Datamap.Length / (double)m_cSizeDeviceLocal.NewLength;
        int rectWidth = (int)(width * scaleX);
        int rectHeight = (int)(height * scaleY);
        // The clamps keep the rectangle at least 1 pixel and at most the panel size. When the new
        // size is smaller than the source, the scale exceeds 1 and the rectangle fills that whole
        // axis.
        if (rectWidth < 1)
        {
            rectWidth = 1;
        }
        if (rectWidth > width)
        {
            rectWidth = width;
        }
        if (rectHeight < 1)
        {
            rectHeight = 1;
        }
        if (rectHeight > height)
        {
            rectHeight = height;
        }
        // Each named placement pins the rectangle to an edge or centers it. Integer division
        // rounds centered positions down, so a 101-pixel gap gives an offset of 50.
        switch (m_cSizeDeviceLocal.Placement)
        {
            case QUAMERA.HMES.Modifier.Size.EPlacement.TopLeft:
                left = 0;
                top = 0;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.TopCenter:
                left = (width - rectWidth) / 2;
                top = 0;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.TopRight:
                left = width - rectWidth;
                top = 0;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.CenterLeft:
                left = 0;
                top = (height - rectHeight) / 2;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.Centered:
                left = (width - rectWidth) / 2;
                top = (height - rectHeight) / 2;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.CenterRight:
                left = width - rectWidth;
                top = (height - rectHeight) / 2;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.BottomLeft:
                left = 0;
                top = height - rectHeight;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.BottomCenter:
                left = (width - rectWidth) / 2;
                top = height - rectHeight;
                break;
            case QUAMERA.HMES.Modifier.Size.EPlacement.BottomRight:
                left = width - rectWidth;
                top = height - rectHeight;
                break;
            // Custom offsets are in data cells and are scaled by panel pixels per new cell. For
            // example, 200/2000 = 0.1, so a CustomXOffset of 300 draws at 30 pixels; negative
            // offsets draw partly outside the panel.
            case QUAMERA.HMES.Modifier.Size.EPlacement.Custom:
                {
                    double offsetScaleX = (double)width / (double)m_cSizeDeviceLocal.NewWidth;
                    double offsetScaleY = (double)height / (double)m_cSizeDeviceLocal.NewLength;
                    left = (int)(m_cSizeDeviceLocal.CustomXOffset * offsetScaleX);
                    top = (int)(m_cSizeDeviceLocal.CustomYOffset * offsetScaleY);
                    break;
                }
            default:
                left = 0;
                top = 0;
                break;
        }
        e.Graphics.FillRectangle(System.Drawing.Brushes.DarkGray, left, top, rectWidth, rectHeight);
    }

    /// <summary>
    /// Each HelpRequested handler shows its own context help text at the cursor; the two custom
    /// offset handlers reuse the tooltip texts.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonUnreal_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonUnreal, Resources.zForm_ContextHelp_UEDialog, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void spinEditWidth_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditWidth, Resources.zFormModifierSize_ContextHelp_Width, Cursor.Position);
    }

    private void spinEditLength_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditLength, Resources.zFormModifierSize_ContextHelp_Length, Cursor.Position);
    }

    private void checkEditLockDimensions_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditLockDimensions, Resources.zFormModifierSize_ContextHelp_LockDimensions, Cursor.Position);
    }

    private void comboBoxEditPlacement_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditPlacement, Resources.zFormModifierSize_ContextHelp_Placement, Cursor.Position);
    }

    private void spinEditCustomXOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditCustomXOffset, Resources.zFormModifierSize_ToolTip_OffsetLeft, Cursor.Position);
    }

    private void spinEditCustomYOffset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditCustomYOffset, Resources.zFormModifierSize_ToolTip_OffsetTop, Cursor.Position);
    }

    private void checkBoxLockCustomOffsets_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(checkEditLockCustomOffsets, Resources.zFormModifierSize_ContextHelp_LockOffsets, Cursor.Position);
    }

    private void comboBoxEditFillStyle_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditFillStyle, Resources.zFormModifierSize_ContextHelp_FillStyle, Cursor.Position);
    }

    private void spinEditCustomFillValue_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditCustomFillValue, Resources.zFormModifierSize_ContextHelp_CustomFillValue, Cursor.Position);
    }

    /// <summary>
    /// Overwrites every edit in the local copy with the caller's device.
    /// </summary>
    private void ResetForm()
    {
        m_cSizeDeviceLocal.Copy(m_cSizeDeviceSource);
    }

    /// <summary>
    /// Pushes the local copy into every control; callers raise the guard flag first, so none of
    /// these assignments run the change handlers. It also unticks both locks and resets the
    /// last-changed markers, then clamps the offsets, sets the enabled states and refreshes every
    /// readout.
    /// </summary>
    private void SetControlsToProperties()
    {
        comboBoxEditPlacement.SelectedIndex = (int)m_cSizeDeviceLocal.Placement;
        spinEditCustomXOffset.Value = m_cSizeDeviceLocal.CustomXOffset;
        spinEditCustomYOffset.Value = m_cSizeDeviceLocal.CustomYOffset;
        checkEditLockCustomOffsets.Checked = false;
        m_eLastChangedOffsetControl = EControlIndex.CustomXOffset;
        spinEditWidth.Value = m_cSizeDeviceLocal.NewWidth;
        spinEditLength.Value = m_cSizeDeviceLocal.NewLength;
        checkEditLockDimensions.Checked = false;
        m_eLastChangedDimensionControl = EControlIndex.Width;
        comboBoxEditFillStyle.SelectedIndex = (int)m_cSizeDeviceLocal.FillStyle;
        spinEditCustomFillValue.Value = (decimal)m_cSizeDeviceLocal.CustomFillValue;
        ValidateCustomOffsetsToDimensions();
        SetCustomOffsetControlsState();
        SetFillControlsState();
        ShowNewDimensionsMemoryUsage();
        ShowPlacementOffsets();
        ShowFillValue();
    }

    /// <summary>
    /// The reverse of SetControlsToProperties: reads every control back into the local copy,
    /// truncating decimals to int.
    /// </summary>
    private void GetPropertiesFromControls()
    {
        m_cSizeDeviceLocal.Placement = (QUAMERA.HMES.Modifier.Size.EPlacement)comboBoxEditPlacement.SelectedIndex;
        m_cSizeDeviceLocal.CustomXOffset = (int)spinEditCustomXOffset.Value;
        m_cSizeDeviceLocal.CustomYOffset = (int)spinEditCustomYOffset.Value;
        m_cSizeDeviceLocal.NewWidth = (int)spinEditWidth.Value;
        m_cSizeDeviceLocal.NewLength = (int)spinEditLength.Value;
        m_cSizeDeviceLocal.FillStyle = (QUAMERA.HMES.Modifier.Size.EFillStyle)comboBoxEditFillStyle.SelectedIndex;
        m_cSizeDeviceLocal.CustomFillValue = (int)spinEditCustomFillValue.Value;
    }

    /// <summary>
    /// The custom offset controls are enabled only when the placement combo's selected index is 9;
    /// any other index disables all three.
    /// </summary>
    private void SetCustomOffsetControlsState()
    {
        if (comboBoxEditPlacement.SelectedIndex == 9)
        {
            spinEditCustomXOffset.Enabled = true;
            spinEditCustomYOffset.Enabled = true;
            checkEditLockCustomOffsets.Enabled = true;
        }
        else
        {
            spinEditCustomXOffset.Enabled = false;
            spinEditCustomYOffset.Enabled = false;
            checkEditLockCustomOffsets.Enabled = false;
        }
    }

    /// <summary>
    /// The custom fill value spin is enabled only for the Custom fill style.
    /// </summary>
    private void SetFillControlsState()
    {
        if (m_cSizeDeviceLocal.FillStyle == QUAMERA.HMES.Modifier.Size.EFillStyle.Custom)
        {
            spinEditCustomFillValue.Enabled = true;
        }
        else
        {
            spinEditCustomFillValue.Enabled = false;
        }
    }

    /// <summary>
    /// Copies Y into X only if it fits. A negative Y must have a magnitude no larger than the
    /// source width; a zero or positive Y must be no larger than the new width. Otherwise X keeps
    /// its value, but it is still written back to the model and the spin. For example, with Y = -50
    /// and source width 40, X stays unchanged.
    /// </summary>
    private void SyncCustomXOffsetToCustomYOffset()
    {
        int customXOffset = m_cSizeDeviceLocal.CustomXOffset;
        int customYOffset = m_cSizeDeviceLocal.CustomYOffset;
        int width = m_cSizeDeviceSource.Datamap.Width;
        if (customYOffset < 0)
        {
            if (Math.Abs(customYOffset) <= width)
            {
                customXOffset = customYOffset;
            }
        }
        else if (customYOffset <= m_cSizeDeviceLocal.NewWidth)
        {
            customXOffset = customYOffset;
        }
        m_cSizeDeviceLocal.CustomXOffset = customXOffset;
        spinEditCustomXOffset.Value = customXOffset;
    }

    /// <summary>
    /// Mirror of the method above. A negative X is copied only if its magnitude is within the
    /// source length; a non-negative X is copied only if it is within the new length.
    /// </summary>
    private void SyncCustomYOffsetToCustomXOffset()
    {
        int customXOffset = m_cSizeDeviceLocal.CustomXOffset;
        int customYOffset = m_cSizeDeviceLocal.CustomYOffset;
        int length = m_cSizeDeviceSource.Datamap.Length;
        if (customXOffset < 0)
        {
            if (Math.Abs(customXOffset) <= length)
            {
                customYOffset = customXOffset;
            }
        }
        else if (customXOffset <= m_cSizeDeviceLocal.NewLength)
        {
            customYOffset = customXOffset;
        }
        m_cSizeDeviceLocal.CustomYOffset = customYOffset;
        spinEditCustomYOffset.Value = customYOffset;
    }

    /// <summary>
    /// Clamps only the upper bound: a new width of 1024 with an X offset of 1500 sets the offset to
    /// 1024. It then moves the spins' MaxValue to the new dimensions, while their minimums stay at
    /// the negative source size set in Load.
    /// </summary>
    private void ValidateCustomOffsetsToDimensions()
    {
        if (m_cSizeDeviceLocal.CustomXOffset > m_cSizeDeviceLocal.NewWidth)
        {
            m_cSizeDeviceLocal.CustomXOffset = m_cSizeDeviceLocal.NewWidth;
            spinEditCustomXOffset.Value = m_cSizeDeviceLocal.NewWidth;
        }
        if (m_cSizeDeviceLocal.CustomYOffset > m_cSizeDeviceLocal.NewLength)
        {
            m_cSizeDeviceLocal.CustomYOffset = m_cSizeDeviceLocal.NewLength;
            spinEditCustomYOffset.Value = m_cSizeDeviceLocal.NewLength;
        }
        spinEditCustomXOffset.Properties.MaxValue = m_cSizeDeviceLocal.NewWidth;
        spinEditCustomYOffset.Properties.MaxValue = m_cSizeDeviceLocal.NewLength;
    }

    /// <summary>
    /// Four bytes per cell. The long casts keep the product from overflowing int: 1,000,000 ×
    /// 1,000,000 × 4 is 4,000,000,000,000. For 1024 × 1024 the result is 4,194,304 bytes.
    /// </summary>
    private void ShowNewDimensionsMemoryUsage()
    {
        long memorySize = (long)m_cSizeDeviceLocal.NewWidth * (long)m_cSizeDeviceLocal.NewLength * 4;
        labelControlDataSizeNew.Text = Stringx.FormatMemorySize(memorySize, 2);
    }

    /// <summary>
    /// The displayed offsets come from Size.GetXYOffsetsFromPlacement, using the source and new
    /// dimensions, the placement and the custom offsets, so the labels show the result of any
    /// placement rather than just the custom values.
    /// </summary>
    private void ShowPlacementOffsets()
    {
        m_cSize.GetXYOffsetsFromPlacement(m_cSizeDeviceSource.Datamap.Width, m_cSizeDeviceSource.Datamap.Length, m_cSizeDeviceLocal.NewWidth, m_cSizeDeviceLocal.NewLength, m_cSizeDeviceLocal.Placement, m_cSizeDeviceLocal.CustomXOffset, m_cSizeDeviceLocal.CustomYOffset, out var nX, out var nY);
        labelControlXOffset.Text = nX.ToString();
        labelControlYOffset.Text = nY.ToString();
    }

    /// <summary>
    /// The displayed value is computed by Size.GetFillStyleFillValue from the source datamap, the
    /// fill style and the custom value.
    /// </summary>
    private void ShowFillValue()
    {
        labelControlFillValue.Text = Convert.ToString(m_cSize.GetFillStyleFillValue(m_cSizeDeviceSource.Datamap, m_cSizeDeviceLocal.FillStyle, m_cSizeDeviceLocal.CustomFillValue));
    }

    /// <summary>
    /// Refresh repaints the panel at once, which runs doublebufferPanelPreview_Paint with the
    /// current local settings.
    /// </summary>
    private void DrawPreview()
    {
        doublebufferPanelPreview.Refresh();
    }

    /// <summary>
    /// Disposes the designer container, which owns the tooltip, before the base form cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and positions all controls and subscribes every change, click and help handler,
    /// along with the form's Load and Shown events. The BeginInit/EndInit pairs keep the editor
    /// properties from applying piecemeal while they are being set.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        labelControlPlacement = new LabelControl();
        labelControlWidth = new LabelControl();
        labelControlWidthSource = new LabelControl();
        labelControlLength = new LabelControl();
        labelControlLengthSource = new LabelControl();
        labelControlDataSize = new LabelControl();
        labelControlDataSizeSource = new LabelControl();
        labelControlDataSizeNew = new LabelControl();
        labelControlFillStyle = new LabelControl();
        labelControlCustomYOffset = new LabelControl();
        labelControlCustomXOffset = new LabelControl();
        labelControlCustomFillValue = new LabelControl();
        toolTipMain = new ToolTip(components);
        labelControlYOffsetLabel = new LabelControl();
        labelControlXOffsetLabel = new LabelControl();
        labelControlXOffset = new LabelControl();
        labelControlYOffset = new LabelControl();
        labelControlFillValue = new LabelControl();
        labelControlFillValueLabel = new LabelControl();
        simpleButtonCancel = new SimpleButton();
        simpleButtonOK = new SimpleButton();
        simpleButtonDefault = new SimpleButton();
        simpleButtonReset = new SimpleButton();
        simpleButtonPaste = new SimpleButton();
        simpleButtonCopy = new SimpleButton();
        spinEditWidth = new SpinEdit();
        spinEditLength = new SpinEdit();
        checkEditLockDimensions = new CheckEdit();
        comboBoxEditPlacement = new ComboBoxEdit();
        spinEditCustomXOffset = new SpinEdit();
        spinEditCustomYOffset = new SpinEdit();
        checkEditLockCustomOffsets = new CheckEdit();
        comboBoxEditFillStyle = new ComboBoxEdit();
        spinEditCustomFillValue = new SpinEdit();
        separatorControl1 = new SeparatorControl();
        separatorControl2 = new SeparatorControl();
        simpleButtonUnreal = new SimpleButton();
        doublebufferPanelPreview = new DoublebufferPanel();
        borderPanelLockLines1 = new BorderPanel();
        borderPanelLockLines2 = new BorderPanel();
        ((ISupportInitialize)spinEditWidth.Properties).BeginInit();
        ((ISupportInitialize)spinEditLength.Properties).BeginInit();
        ((ISupportInitialize)checkEditLockDimensions.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEditPlacement.Properties).BeginInit();
        ((ISupportInitialize)spinEditCustomXOffset.Properties).BeginInit();
        ((ISupportInitialize)spinEditCustomYOffset.Properties).BeginInit();
        ((ISupportInitialize)checkEditLockCustomOffsets.Properties).BeginInit();
        ((ISupportInitialize)comboBoxEditFillStyle.Properties).BeginInit();
        ((ISupportInitialize)spinEditCustomFillValue.Properties).BeginInit();
        ((ISupportInitialize)separatorControl1).BeginInit();
        ((ISupportInitialize)separatorControl2).BeginInit();
        SuspendLayout();
        labelControlPlacement.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlPlacement.Location = new System.Drawing.Point(238, 125);
        labelControlPlacement.Name = "labelControlPlacement";
        labelControlPlacement.Size = new System.Drawing.Size(130, 15);
        labelControlPlacement.TabIndex = 19;
        labelControlPlacement.Text = "Placement:";
        labelControlWidth.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlWidth.Location = new System.Drawing.Point(238, 23);
        labelControlWidth.Margin = new Padding(15, 0, 3, 0);
        labelControlWidth.Name = "labelControlWidth";
        labelControlWidth.Size = new System.Drawing.Size(63, 15);
        labelControlWidth.TabIndex = 7;
        labelControlWidth.Text = "Width:";
        labelControlWidthSource.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlWidthSource.Location = new System.Drawing.Point(307, 23);
        labelControlWidthSource.Name = "labelControlWidthSource";
        labelControlWidthSource.Size = new System.Drawing.Size(61, 15);
        labelControlWidthSource.TabIndex = 8;
        labelControlWidthSource.Text = "65535";
        labelControlLength.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlLength.Location = new System.Drawing.Point(238, 49);
        labelControlLength.Name = "labelControlLength";
        labelControlLength.Size = new System.Drawing.Size(63, 15);
        labelControlLength.TabIndex = 10;
        labelControlLength.Text = "Length:";
        labelControlLengthSource.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlLengthSource.Location = new System.Drawing.Point(307, 49);
        labelControlLengthSource.Name = "labelControlLengthSource";
        labelControlLengthSource.Size = new System.Drawing.Size(61, 15);
        labelControlLengthSource.TabIndex = 11;
        labelControlLengthSource.Text = "65535";
        labelControlDataSize.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlDataSize.Location = new System.Drawing.Point(238, 75);
        labelControlDataSize.Name = "labelControlDataSize";
        labelControlDataSize.Size = new System.Drawing.Size(63, 15);
        labelControlDataSize.TabIndex = 15;
        labelControlDataSize.Text = "Size:";
        labelControlDataSizeSource.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlDataSizeSource.Location = new System.Drawing.Point(307, 75);
        labelControlDataSizeSource.Name = "labelControlDataSizeSource";
        labelControlDataSizeSource.Size = new System.Drawing.Size(61, 15);
        labelControlDataSizeSource.TabIndex = 16;
        labelControlDataSizeSource.Text = "512MB";
        labelControlDataSizeNew.Appearance.Options.UseTextOptions = true;
        labelControlDataSizeNew.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControlDataSizeNew.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlDataSizeNew.Location = new System.Drawing.Point(374, 75);
        labelControlDataSizeNew.Margin = new Padding(3, 5, 3, 8);
        labelControlDataSizeNew.Name = "labelControlDataSizeNew";
        labelControlDataSizeNew.Size = new System.Drawing.Size(79, 15);
        labelControlDataSizeNew.TabIndex = 17;
        labelControlDataSizeNew.Text = "512MB";
        labelControlFillStyle.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFillStyle.Location = new System.Drawing.Point(238, 277);
        labelControlFillStyle.Name = "labelControlFillStyle";
        labelControlFillStyle.Size = new System.Drawing.Size(130, 15);
        labelControlFillStyle.TabIndex = 32;
        labelControlFillStyle.Text = "Edge fill:";
        labelControlCustomYOffset.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlCustomYOffset.Location = new System.Drawing.Point(238, 229);
        labelControlCustomYOffset.Name = "labelControlCustomYOffset";
        labelControlCustomYOffset.Size = new System.Drawing.Size(130, 15);
        labelControlCustomYOffset.TabIndex = 27;
        labelControlCustomYOffset.Text = "Custom top offset (Y):";
        labelControlCustomXOffset.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlCustomXOffset.Location = new System.Drawing.Point(238, 203);
        labelControlCustomXOffset.Name = "labelControlCustomXOffset";
        labelControlCustomXOffset.Size = new System.Drawing.Size(130, 15);
        labelControlCustomXOffset.TabIndex = 25;
        labelControlCustomXOffset.Text = "Custom left offset (X):";
        labelControlCustomFillValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlCustomFillValue.Location = new System.Drawing.Point(238, 329);
        labelControlCustomFillValue.Name = "labelControlCustomFillValue";
        labelControlCustomFillValue.Size = new System.Drawing.Size(130, 15);
        labelControlCustomFillValue.TabIndex = 36;
        labelControlCustomFillValue.Text = "Custom fill value:";
        labelControlYOffsetLabel.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlYOffsetLabel.Location = new System.Drawing.Point(238, 177);
        labelControlYOffsetLabel.Name = "labelControlYOffsetLabel";
        labelControlYOffsetLabel.Size = new System.Drawing.Size(130, 15);
        labelControlYOffsetLabel.TabIndex = 23;
        labelControlYOffsetLabel.Text = "Top offset (Y):";
        labelControlXOffsetLabel.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlXOffsetLabel.Location = new System.Drawing.Point(238, 151);
        labelControlXOffsetLabel.Name = "labelControlXOffsetLabel";
        labelControlXOffsetLabel.Size = new System.Drawing.Size(130, 15);
        labelControlXOffsetLabel.TabIndex = 21;
        labelControlXOffsetLabel.Text = "Left offset (X):";
        labelControlXOffset.Appearance.Options.UseTextOptions = true;
        labelControlXOffset.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControlXOffset.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlXOffset.Location = new System.Drawing.Point(374, 151);
        labelControlXOffset.Margin = new Padding(3, 5, 3, 6);
        labelControlXOffset.Name = "labelControlXOffset";
        labelControlXOffset.Size = new System.Drawing.Size(61, 15);
        labelControlXOffset.TabIndex = 22;
        labelControlXOffset.Text = "0";
        labelControlYOffset.Appearance.Options.UseTextOptions = true;
        labelControlYOffset.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControlYOffset.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlYOffset.Location = new System.Drawing.Point(374, 177);
        labelControlYOffset.Margin = new Padding(3, 5, 3, 6);
        labelControlYOffset.Name = "labelControlYOffset";
        labelControlYOffset.Size = new System.Drawing.Size(61, 15);
        labelControlYOffset.TabIndex = 24;
        labelControlYOffset.Text = "0";
        labelControlFillValue.Appearance.Options.UseTextOptions = true;
        labelControlFillValue.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        labelControlFillValue.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFillValue.Location = new System.Drawing.Point(374, 303);
        labelControlFillValue.Margin = new Padding(3, 5, 3, 6);
        labelControlFillValue.Name = "labelControlFillValue";
        labelControlFillValue.Size = new System.Drawing.Size(61, 15);
        labelControlFillValue.TabIndex = 35;
        labelControlFillValue.Text = "0.0";
        labelControlFillValueLabel.AutoSizeMode = LabelAutoSizeMode.None;
        labelControlFillValueLabel.Location = new System.Drawing.Point(238, 303);
        labelControlFillValueLabel.Name = "labelControlFillValueLabel";
        labelControlFillValueLabel.Size = new System.Drawing.Size(130, 15);
        labelControlFillValueLabel.TabIndex = 34;
        labelControlFillValueLabel.Text = "Fill value:";
        simpleButtonCancel.Location = new System.Drawing.Point(545, 47);
        simpleButtonCancel.Margin = new Padding(3, 3, 9, 3);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
        simpleButtonOK.Location = new System.Drawing.Point(545, 18);
        simpleButtonOK.Margin = new Padding(30, 9, 9, 3);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += simpleButtonOK_Click;
        simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
        simpleButtonDefault.Location = new System.Drawing.Point(545, 331);
        simpleButtonDefault.Margin = new Padding(3, 3, 9, 9);
        simpleButtonDefault.Name = "simpleButtonDefault";
        simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        simpleButtonDefault.TabIndex = 6;
        simpleButtonDefault.Text = "Default";
        simpleButtonDefault.Click += simpleButtonDefault_Click;
        simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
        simpleButtonReset.Location = new System.Drawing.Point(545, 302);
        simpleButtonReset.Margin = new Padding(3, 3, 9, 3);
        simpleButtonReset.Name = "simpleButtonReset";
        simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        simpleButtonReset.TabIndex = 5;
        simpleButtonReset.Text = "Reset";
        simpleButtonReset.Click += simpleButtonReset_Click;
        simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
        simpleButtonPaste.Location = new System.Drawing.Point(545, 261);
        simpleButtonPaste.Margin = new Padding(3, 3, 3, 15);
        simpleButtonPaste.Name = "simpleButtonPaste";
        simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        simpleButtonPaste.TabIndex = 4;
        simpleButtonPaste.Text = "Paste";
        simpleButtonPaste.Click += simpleButtonPaste_Click;
        simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
        simpleButtonCopy.Location = new System.Drawing.Point(545, 232);
        simpleButtonCopy.Name = "simpleButtonCopy";
        simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        simpleButtonCopy.TabIndex = 3;
        simpleButtonCopy.Text = "Copy";
        simpleButtonCopy.Click += simpleButtonCopy_Click;
        simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
        spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditWidth.Location = new System.Drawing.Point(374, 20);
        spinEditWidth.Name = "spinEditWidth";
        spinEditWidth.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditWidth.Size = new System.Drawing.Size(79, 20);
        spinEditWidth.TabIndex = 9;
        spinEditWidth.ValueChanged += spinEditWidth_ValueChanged;
        spinEditWidth.HelpRequested += spinEditWidth_HelpRequested;
        spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditLength.Location = new System.Drawing.Point(374, 46);
        spinEditLength.Name = "spinEditLength";
        spinEditLength.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditLength.Size = new System.Drawing.Size(79, 20);
        spinEditLength.TabIndex = 12;
        spinEditLength.ValueChanged += spinEditLengthValue_ValueChanged;
        spinEditLength.HelpRequested += spinEditLength_HelpRequested;
        checkEditLockDimensions.Location = new System.Drawing.Point(458, 33);
        checkEditLockDimensions.Name = "checkEditLockDimensions";
        checkEditLockDimensions.Properties.Caption = "lock";
        checkEditLockDimensions.Size = new System.Drawing.Size(45, 20);
        checkEditLockDimensions.TabIndex = 14;
        checkEditLockDimensions.CheckedChanged += checkEditLockDimensions_CheckedChanged;
        checkEditLockDimensions.HelpRequested += checkEditLockDimensions_HelpRequested;
        comboBoxEditPlacement.Location = new System.Drawing.Point(374, 122);
        comboBoxEditPlacement.Name = "comboBoxEditPlacement";
        comboBoxEditPlacement.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxEditPlacement.Size = new System.Drawing.Size(127, 20);
        comboBoxEditPlacement.TabIndex = 20;
        comboBoxEditPlacement.SelectedIndexChanged += comboBoxEditPlacement_SelectedIndexChanged;
        comboBoxEditPlacement.HelpRequested += comboBoxEditPlacement_HelpRequested;
        spinEditCustomXOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditCustomXOffset.Location = new System.Drawing.Point(374, 200);
        spinEditCustomXOffset.Name = "spinEditCustomXOffset";
        spinEditCustomXOffset.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditCustomXOffset.Size = new System.Drawing.Size(79, 20);
        spinEditCustomXOffset.TabIndex = 26;
        spinEditCustomXOffset.ValueChanged += spinEditCustomXOffset_ValueChanged;
        spinEditCustomXOffset.HelpRequested += spinEditCustomXOffset_HelpRequested;
        spinEditCustomYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditCustomYOffset.Location = new System.Drawing.Point(374, 226);
        spinEditCustomYOffset.Name = "spinEditCustomYOffset";
        spinEditCustomYOffset.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditCustomYOffset.Size = new System.Drawing.Size(79, 20);
        spinEditCustomYOffset.TabIndex = 28;
        spinEditCustomYOffset.ValueChanged += spinEditCustomYOffset_ValueChanged;
        spinEditCustomYOffset.HelpRequested += spinEditCustomYOffset_HelpRequested;
        checkEditLockCustomOffsets.Location = new System.Drawing.Point(458, 213);
        checkEditLockCustomOffsets.Name = "checkEditLockCustomOffsets";
        checkEditLockCustomOffsets.Properties.Caption = "lock";
        checkEditLockCustomOffsets.Size = new System.Drawing.Size(45, 20);
        checkEditLockCustomOffsets.TabIndex = 30;
        checkEditLockCustomOffsets.CheckedChanged += checkEditLockCustomOffsets_CheckedChanged;
        checkEditLockCustomOffsets.HelpRequested += checkBoxLockCustomOffsets_HelpRequested;
        comboBoxEditFillStyle.Location = new System.Drawing.Point(374, 274);
        comboBoxEditFillStyle.Name = "comboBoxEditFillStyle";
        comboBoxEditFillStyle.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        comboBoxEditFillStyle.Size = new System.Drawing.Size(127, 20);
        comboBoxEditFillStyle.TabIndex = 33;
        comboBoxEditFillStyle.SelectedIndexChanged += comboBoxEditFillStyle_SelectedIndexChanged;
        comboBoxEditFillStyle.HelpRequested += comboBoxEditFillStyle_HelpRequested;
        spinEditCustomFillValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditCustomFillValue.Location = new System.Drawing.Point(374, 326);
        spinEditCustomFillValue.Name = "spinEditCustomFillValue";
        spinEditCustomFillValue.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        spinEditCustomFillValue.Size = new System.Drawing.Size(79, 20);
        spinEditCustomFillValue.TabIndex = 37;
        spinEditCustomFillValue.ValueChanged += spinEditCustomFillValue_ValueChanged;
        spinEditCustomFillValue.HelpRequested += spinEditCustomFillValue_HelpRequested;
        separatorControl1.Location = new System.Drawing.Point(241, 97);
        separatorControl1.Name = "separatorControl1";
        separatorControl1.Padding = new Padding(1);
        separatorControl1.Size = new System.Drawing.Size(260, 21);
        separatorControl1.TabIndex = 18;
        separatorControl2.Location = new System.Drawing.Point(241, 249);
        separatorControl2.Name = "separatorControl2";
        separatorControl2.Padding = new Padding(1);
        separatorControl2.Size = new System.Drawing.Size(260, 21);
        separatorControl2.TabIndex = 31;
        simpleButtonUnreal.ImageOptions.Image = Resources.imgLogoUnreal;
        simpleButtonUnreal.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
        simpleButtonUnreal.Location = new System.Drawing.Point(545, 95);
        simpleButtonUnreal.Margin = new Padding(30, 9, 9, 3);
        simpleButtonUnreal.Name = "simpleButtonUnreal";
        simpleButtonUnreal.Size = new System.Drawing.Size(75, 23);
        simpleButtonUnreal.TabIndex = 2;
        simpleButtonUnreal.Text = "UE";
        simpleButtonUnreal.Click += simpleButtonUnreal_Click;
        simpleButtonUnreal.HelpRequested += simpleButtonUnreal_HelpRequested;
        doublebufferPanelPreview.BorderStyle = BorderStyle.FixedSingle;
        doublebufferPanelPreview.Location = new System.Drawing.Point(12, 18);
        doublebufferPanelPreview.Name = "doublebufferPanelPreview";
        doublebufferPanelPreview.Size = new System.Drawing.Size(200, 200);
        doublebufferPanelPreview.TabIndex = 40;
        doublebufferPanelPreview.Paint += doublebufferPanelPreview_Paint;
        borderPanelLockLines1.BorderStyleII = BorderPanel.EBorderPanelBorderStyle.LockLines;
        borderPanelLockLines1.Location = new System.Drawing.Point(456, 209);
        borderPanelLockLines1.Name = "borderPanelLockLines1";
        borderPanelLockLines1.Size = new System.Drawing.Size(11, 27);
        borderPanelLockLines1.TabIndex = 29;
        borderPanelLockLines2.BorderStyleII = BorderPanel.EBorderPanelBorderStyle.LockLines;
        borderPanelLockLines2.Location = new System.Drawing.Point(456, 29);
        borderPanelLockLines2.Name = "borderPanelLockLines2";
        borderPanelLockLines2.Size = new System.Drawing.Size(11, 27);
        borderPanelLockLines2.TabIndex = 13;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(638, 372);
        Controls.Add(doublebufferPanelPreview);
        Controls.Add(simpleButtonUnreal);
        Controls.Add(separatorControl2);
        Controls.Add(separatorControl1);
        Controls.Add(spinEditCustomFillValue);
        Controls.Add(comboBoxEditFillStyle);
        Controls.Add(checkEditLockCustomOffsets);
        Controls.Add(spinEditCustomYOffset);
        Controls.Add(spinEditCustomXOffset);
        Controls.Add(comboBoxEditPlacement);
        Controls.Add(checkEditLockDimensions);
        Controls.Add(spinEditLength);
        Controls.Add(spinEditWidth);
        Controls.Add(simpleButtonDefault);
        Controls.Add(simpleButtonReset);
        Controls.Add(simpleButtonPaste);
        Controls.Add(simpleButtonCopy);
        Controls.Add(simpleButtonCancel);
        Controls.Add(simpleButtonOK);
        Controls.Add(labelControlFillValue);
        Controls.Add(labelControlFillValueLabel);
        Controls.Add(labelControlYOffset);
        Controls.Add(labelControlXOffset);
        Controls.Add(labelControlYOffsetLabel);
        Controls.Add(labelControlXOffsetLabel);
        Controls.Add(labelControlCustomFillValue);
        Controls.Add(labelControlCustomYOffset);
        Controls.Add(labelControlCustomXOffset);
        Controls.Add(labelControlFillStyle);
        Controls.Add(labelControlDataSizeNew);
        Controls.Add(labelControlDataSizeSource);
        Controls.Add(labelControlDataSize);
        Controls.Add(labelControlLengthSource);
        Controls.Add(labelControlLength);
        Controls.Add(labelControlWidthSource);
        Controls.Add(labelControlWidth);
        Controls.Add(labelControlPlacement);
        Controls.Add(borderPanelLockLines1);
        Controls.Add(borderPanelLockLines2);
        Name = "xformModifierSize";
        Text = "Size";
        Load += xformModifierSize_Load;
        Shown += xformModifierSize_Shown;
        ((ISupportInitialize)spinEditWidth.Properties).EndInit();
        ((ISupportInitialize)spinEditLength.Properties).EndInit();
        ((ISupportInitialize)checkEditLockDimensions.Properties).EndInit();
        ((ISupportInitialize)comboBoxEditPlacement.Properties).EndInit();
        ((ISupportInitialize)spinEditCustomXOffset.Properties).EndInit();
        ((ISupportInitialize)spinEditCustomYOffset.Properties).EndInit();
        ((ISupportInitialize)checkEditLockCustomOffsets.Properties).EndInit();
        ((ISupportInitialize)comboBoxEditFillStyle.Properties).EndInit();
        ((ISupportInitialize)spinEditCustomFillValue.Properties).EndInit();
        ((ISupportInitialize)separatorControl1).EndInit();
        ((ISupportInitialize)separatorControl2).EndInit();
        ResumeLayout(false);
    }
}
