/*
 * Edits a PatherDevice in a modal dialog without touching the caller's object until the user
 * confirms. The caller assigns dlgPatherDevice before showing the form. On Load, the slider and
 * spin ranges are sized from the device's Datamap, the source is copied into a local working
 * object, and that copy is shown in the controls. Each setting has a track bar and a spin edit
 * that mirror each other and write into the local copy, with m_nDoBlockEvents stopping the pair
 * from re-triggering each other. Copy, Paste, Reset and Default act only on the local copy, and
 * only the OK click writes it back into the source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;

using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers;

/// <summary>
/// Pather device modifier dialog
/// </summary>
//++
internal class xformModifierPather : XtraForm
{
    /// <summary>
    /// Reference to the device being edited
    /// </summary>
    private PatherDevice m_cPatherDeviceSource;

    /// <summary>
    /// Control usage flag
    /// </summary>
    private bool m_nDoBlockEvents;

    /// <summary>
    /// Local deep-copy of external object for dialog
    /// </summary>
    //=
    private PatherDevice m_cPatherDeviceLocal = new PatherDevice();

    /// <summary>
    /// Components on the form
    /// </summary>
    //=
    private IContainer components;

    /// <summary>
    /// Buttons: OK commits the local copy to the source, Copy and Paste exchange the local copy
    /// with the clipboard, Reset reloads it from the source, and Default restores the device
    /// defaults.
    /// </summary>
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private SimpleButton simpleButtonDefault;
    private SimpleButton simpleButtonReset;
    private SimpleButton simpleButtonPaste;
    private SimpleButton simpleButtonCopy;
    /// <summary>
    /// Each numeric setting has a label, a track bar and a spin edit, and the two editors are kept
    /// equal by the ValueChanged handlers below.
    /// </summary>
    private LabelControl labelControlTopOffset;
    private TrackBarControl trackBarControlTopOffset;
    private SpinEdit spinEditTopOffset;
    private LabelControl labelControlLeftOffset;
    private TrackBarControl trackBarControlLeftOffset;
    private SpinEdit spinEditLeftOffset;
    private SpinEdit spinEditWidth;
    private TrackBarControl trackBarControlWidth;
    private LabelControl labelControlWidth;
    private SpinEdit spinEditLength;
    private TrackBarControl trackBarControlLength;
    private LabelControl labelControlLength;
    /// <summary>
    /// The selected index of this list is cast straight to Pather.EPathType, so the item order is
    /// the enum order.
    /// </summary>
    private ComboBoxEdit comboBoxEditType;
    private LabelControl labelControlType;


    /// <summary>
    /// Default constructor
    /// </summary>
    //++
    public xformModifierPather()
    {
        // The designer must create the controls first, because InitializeFormContent configures
        // them.
        InitializeComponent();
        // Value ranges are not set here because the source device, and so its Datamap size, is
        // only known once dlgPatherDevice has been assigned and Load runs.
        InitializeFormContent();
    }


    /// <summary>
    /// Initialize the form content
    /// </summary>
    //++
    private void InitializeFormContent()
    {
        // The busy cursor set here stays until the Shown handler restores the default.
        Cursor.Current = Cursors.AppStarting;
        // Raised so that any ValueChanged events fired while the controls are configured return
        // early. The combo box handler does not check this flag, so a selection made here still
        // writes PathType into the local copy; Load later replaces that copy through ResetForm.
        m_nDoBlockEvents = true;

        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

        SpinEditx.FiringModeDelay(spinEditTopOffset);
        SpinEditx.MaskNumericDecimal(spinEditTopOffset);

        SpinEditx.FiringModeDelay(spinEditLeftOffset);
        SpinEditx.MaskNumericDecimal(spinEditLeftOffset);

        SpinEditx.FiringModeDelay(spinEditWidth);
        SpinEditx.MaskNumericDecimal(spinEditWidth);

        SpinEditx.FiringModeDelay(spinEditLength);
        SpinEditx.MaskNumericDecimal(spinEditLength);

        // Items are added in the order of Pather.PathTypeList, and that order must match the
        // EPathType values because the handlers convert between index and enum by casting.
        ComboBoxEditx.AddRange(comboBoxEditType,
                               Pather.PathTypeList);
        ComboBoxEditx.DisableTextEditor(comboBoxEditType);
        ComboBoxEditx.SelectIndexZero(comboBoxEditType);

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// pulled for the source data
    /// </summary>
    //++
    public PatherDevice dlgPatherDevice
    {
        // Write-only, and it keeps the reference itself: Load reads from this object and the OK
        // click writes into it. It must be set before the form is shown, or Load closes the
        // dialog.
        set
        {
            m_cPatherDeviceSource = value;
        }
    }


    /// <summary>
    /// When the form loads
    /// </summary>
    //++
    private void xformModifierPather_Load(object sender,
                                          EventArgs e)
    {
        Cursor.Current = Cursors.AppStarting;
        m_nDoBlockEvents = true;

        // With no source there is nothing to edit, so the form closes during Load. DialogResult is
        // never set to OK on this path, and the rest of Load is skipped.
        if(m_cPatherDeviceSource == null)
        {
            Close();
            return;
        }
        else if(Datamap.IsNullOrEmpty(m_cPatherDeviceSource.Datamap))
        {
            // An empty Datamap also closes the dialog, because every range below is derived from
            // its Width and Length.
            Close();
            return;
        }

        // Offsets are zero-based positions inside the Datamap. For a Length of 100, the top offset
        // runs from 0 to 99.
        TrackBarControlx.MinimumMaximum(trackBarControlTopOffset,
                                        0,
                                        m_cPatherDeviceSource.Datamap.Length - 1);
        TrackBarControlx.TickFrequency(trackBarControlTopOffset);

        // The spin edit gets the same bounds as its track bar, computed in decimal, so both
        // controls accept exactly the same values.
        SpinEditx.MinimumMaximum(spinEditTopOffset,
                                 decimal.Zero,
                                 m_cPatherDeviceSource.Datamap.Length - decimal.One);

        // The left offset spans the Datamap width the same way. For a Width of 640, it runs from 0
        // to 639.
        TrackBarControlx.MinimumMaximum(trackBarControlLeftOffset,
                                        0,
                                        m_cPatherDeviceSource.Datamap.Width - 1);
        TrackBarControlx.TickFrequency(trackBarControlLeftOffset);

        SpinEditx.MinimumMaximum(spinEditLeftOffset,
                                 decimal.Zero,
                                 m_cPatherDeviceSource.Datamap.Width - decimal.One);

        // Sizes are counts, not positions, so they start at 1 and may reach the full dimension.
        // For a Width of 640, the path width runs from 1 to 640.
        TrackBarControlx.MinimumMaximum(trackBarControlWidth,
                                        1,
                                        m_cPatherDeviceSource.Datamap.Width);
        TrackBarControlx.TickFrequency(trackBarControlWidth);

        SpinEditx.MinimumMaximum(spinEditWidth,
                                 decimal.One,
                                 m_cPatherDeviceSource.Datamap.Width);

        // Path length runs from 1 to the Datamap Length, mirroring how path width is bounded by
        // Width.
        TrackBarControlx.MinimumMaximum(trackBarControlLength,
                                        1,
                                        m_cPatherDeviceSource.Datamap.Length);
        TrackBarControlx.TickFrequency(trackBarControlLength);

        SpinEditx.MinimumMaximum(spinEditLength,
                                 decimal.One,
                                 m_cPatherDeviceSource.Datamap.Length);

        // The ranges are set before the values so that the values loaded from the source fall
        // inside bounds that already fit this Datamap.
        ResetForm();

        // The flag is still raised, so the numeric handlers return early and the controls are
        // filled without writing back into the local copy.
        SetControlsToProperties();

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the form is displayed
    /// </summary>
    //++
    private void xformModifierPather_Shown(object sender,
                                           EventArgs e)
    {
        // Ends the busy cursor shown from the constructor and Load once the dialog is actually
        // visible.
        Cursor.Current = Cursors.Default;
    }


    /// <summary>
    /// When the form is closed
    /// </summary>
    //++
    private void xformModifierPather_FormClosed(object sender,
                                                FormClosedEventArgs e)
    {
    }


    ////
    //  Message Handlers
    ////


    #region EventHandling

    /// <summary>
    /// When the OK button is clicked
    /// </summary>
    //++
    private void simpleButtonOK_Click(object sender,
                                      EventArgs e)
    {
        // Copy takes its argument as the origin, so this pushes the edited local values into the
        // caller's device. It is the only place the source is changed.
        m_cPatherDeviceSource.Copy(m_cPatherDeviceLocal);

        // The result is set before closing so that the caller of ShowDialog sees OK.
        DialogResult = DialogResult.OK;
        Close();
    }


    /// <summary>
    /// When the user clicks Copy
    /// </summary>
    //++
    private void simpleButtonCopy_Click(object sender,
                                        EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Serializes only the local working copy, including unconfirmed edits, not the source.
        m_cPatherDeviceLocal.ToClipboard();

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the user clicks Paste
    /// </summary>
    //++
    private void simpleButtonPaste_Click(object sender,
                                         EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Replaces the local values with clipboard content. The controls are then refreshed while
        // the flag is up, so they follow the pasted values without re-firing the handlers.
        m_cPatherDeviceLocal.FromClipboard();

        SetControlsToProperties();

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the user clicks Reset
    /// </summary>
    //++
    private void simpleButtonReset_Click(object sender,
                                         EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Discards every edit by copying the source into the local copy again. It is the same step
        // Load uses.
        ResetForm();

        SetControlsToProperties();

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the user clicks Default
    /// </summary>
    //++
    private void simpleButtonDefault_Click(object sender,
                                           EventArgs e)
    {
        m_nDoBlockEvents = true;

        // Only the local copy takes the defaults. The source keeps its values unless OK is clicked
        // afterwards.
        m_cPatherDeviceLocal.Default();
    
        SetControlsToProperties();

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the trackbarcontrol changes value
    /// </summary>
    //++
    private void trackBarControlTopOffset_ValueChanged(object sender,
                                                       EventArgs e)
    {
        // Every numeric handler follows this pattern. It returns when the flag is up, raises the
        // flag before updating its partner control so the partner's ValueChanged returns at once
        // instead of echoing back, then stores the value in the local copy and lowers the flag.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        // The track bar's int converts to the spin edit's decimal implicitly, so no rounding
        // happens in this direction.
        spinEditTopOffset.Value = trackBarControlTopOffset.Value;

        m_cPatherDeviceLocal.TopOffset = trackBarControlTopOffset.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the spinediter changes value
    /// </summary>
    //++
    private void spinEditTopOffset_ValueChanged(object sender,
                                                EventArgs e)
    {
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        // Going from spin edit to track bar needs an explicit cast, which truncates any fraction
        // toward zero. For example, 12.7 becomes 12 in both the track bar and TopOffset.
        trackBarControlTopOffset.Value = (int)spinEditTopOffset.Value;

        m_cPatherDeviceLocal.TopOffset = (int)spinEditTopOffset.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the trackbarcontrol changes value
    /// </summary>
    //++
    private void trackBarControlLeftOffset_ValueChanged(object sender,
                                                        EventArgs e)
    {
        // Same guard and mirroring as the top offset pair, here bound to LeftOffset.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        spinEditLeftOffset.Value = trackBarControlLeftOffset.Value;

        m_cPatherDeviceLocal.LeftOffset = trackBarControlLeftOffset.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the spinediter changes value
    /// </summary>
    //++
    private void spinEditLeftOffset_ValueChanged(object sender,
                                                 EventArgs e)
    {
        // Truncating cast as in the top offset spin handler, applied to LeftOffset.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        trackBarControlLeftOffset.Value = (int)spinEditLeftOffset.Value;

        m_cPatherDeviceLocal.LeftOffset = (int)spinEditLeftOffset.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the trackbarcontrol changes value
    /// </summary>
    //++
    private void trackBarControlWidth_ValueChanged(object sender,
                                                   EventArgs e)
    {
        // Writes PathWidth, whose bounds were set in Load to 1 through the Datamap Width.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        spinEditWidth.Value = trackBarControlWidth.Value;

        m_cPatherDeviceLocal.PathWidth = trackBarControlWidth.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the spinediter changes value
    /// </summary>
    //++
    private void spinEditWidth_ValueChanged(object sender,
                                            EventArgs e)
    {
        // The spin value is cast to int before it reaches both the track bar and PathWidth, so the
        // two always agree.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        trackBarControlWidth.Value = (int)spinEditWidth.Value;

        m_cPatherDeviceLocal.PathWidth = (int)spinEditWidth.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the trackbarcontrol changes value
    /// </summary>
    //++
    private void trackBarControlLength_ValueChanged(object sender,
                                                    EventArgs e)
    {
        // Writes PathLength, whose bounds were set in Load to 1 through the Datamap Length.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        spinEditLength.Value = trackBarControlLength.Value;

        m_cPatherDeviceLocal.PathLength = trackBarControlLength.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the spinediter changes value
    /// </summary>
    //++
    private void spinEditLength_ValueChanged(object sender,
                                             EventArgs e)
    {
        // Mirrors the length spin edit into its track bar and PathLength, truncating any fraction.
        if(m_nDoBlockEvents)
        {
            return;
        }

        m_nDoBlockEvents = true;

        trackBarControlLength.Value = (int)spinEditLength.Value;

        m_cPatherDeviceLocal.PathLength = (int)spinEditLength.Value;

        m_nDoBlockEvents = false;
    }


    /// <summary>
    /// When the combo box selection changes
    /// </summary>
    //++
    private void comboBoxEditType_SelectedIndexChanged(object sender,
                                                       EventArgs e)
    {
        // No blocking check here, so every selection change, including the ones made by
        // SetControlsToProperties, stores the index cast to EPathType into the local copy.
        m_cPatherDeviceLocal.PathType = (Pather.EPathType)comboBoxEditType.SelectedIndex;
    }


    /// <summary>
    /// When OK help is requested
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender,
                                              HelpEventArgs hlpevent)
    {
        // Each help handler shows a resource string as a popup at the current cursor position,
        // anchored to the control that asked.
        Help.ShowPopup(simpleButtonOK,
                       Resources.zForm_ContextHelp_ButtonOK,
                       Cursor.Position);
    }


    /// <summary>
    /// When Cancel help is requested
    /// </summary>
    private void simpleButtonCancel_HelpRequested(object sender,
                                                  HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel,
                       Resources.zForm_ContextHelp_ButtonCancel,
                       Cursor.Position);
    }


    /// <summary>
    /// When Copy help is requested
    /// </summary>
    private void simpleButtonCopy_HelpRequested(object sender,
                                                HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCopy,
                       Resources.zForm_ContextHelp_ButtonCopy,
                       Cursor.Position);
    }


    /// <summary>
    /// When Paste help is requested
    /// </summary>
    private void simpleButtonPaste_HelpRequested(object sender,
                                                 HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonPaste,
                       Resources.zForm_ContextHelp_ButtonPaste,
                       Cursor.Position);
    }


    /// <summary>
    /// When Reset help is requested
    /// </summary>
    private void simpleButtonReset_HelpRequested(object sender,
                                                 HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonReset,
                       Resources.zForm_ContextHelp_ButtonReset,
                       Cursor.Position);
    }


    /// <summary>
    /// When Default help is requested
    /// </summary>
    private void simpleButtonDefault_HelpRequested(object sender,
                                                   HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonDefault,
                       Resources.zForm_ContextHelp_ButtonDefault,
                       Cursor.Position);
    }


    /// <summary>
    /// When TrackBar TopOffset help is requested
    /// </summary>
    private void trackBarControlTopOffset_HelpRequested(object sender,
                                                        HelpEventArgs hlpevent)
    {
        // The track bar and the spin edit of one setting share the same help text, so both editors
        // explain the same value.
        Help.ShowPopup(trackBarControlTopOffset,
                       Resources.zFormModifierPather_ContextHelp_TopOffset,
                       Cursor.Position);
    }


    /// <summary>
    /// When SpinEdit TopOffset help is requested
    /// </summary>
    private void spinEditTopOffset_HelpRequested(object sender,
                                                 HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditTopOffset,
                       Resources.zFormModifierPather_ContextHelp_TopOffset,
                       Cursor.Position);
    }


    /// <summary>
    /// When TrackBar LeftOffset help is requested
    /// </summary>
    private void trackBarControlLeftOffset_HelpRequested(object sender,
                                                         HelpEventArgs hlpevent)
    {
        // Left offset help, shared with its spin edit.
        Help.ShowPopup(trackBarControlLeftOffset,
                       Resources.zFormModifierPather_ContextHelp_LeftOffset,
                       Cursor.Position);
    }


    /// <summary>
    /// When SpinEdit LeftOffset help is requested
    /// </summary>
    private void spinEditLeftOffset_HelpRequested(object sender,
                                                  HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditLeftOffset,
                       Resources.zFormModifierPather_ContextHelp_LeftOffset,
                       Cursor.Position);
    }


    /// <summary>
    /// When TrackBar Width help is requested
    /// </summary>
    private void trackBarControlWidth_HelpRequested(object sender,
                                                    HelpEventArgs hlpevent)
    {
        // Width help, shared by the width track bar and spin edit.
        Help.ShowPopup(trackBarControlWidth,
                       Resources.zFormModifierPather_ContextHelp_Width,
                       Cursor.Position);
    }


    /// <summary>
    /// When SpinEdit Width help is requested
    /// </summary>
    private void spinEditWidth_HelpRequested(object sender,
                                             HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditWidth,
                       Resources.zFormModifierPather_ContextHelp_Width,
                       Cursor.Position);
    }


    /// <summary>
    /// When TrackBar Length help is requested
    /// </summary>
    private void trackBarControlLength_HelpRequested(object sender,
                                                     HelpEventArgs hlpevent)
    {
        // Length help, shared by the length track bar and spin edit.
        Help.ShowPopup(trackBarControlLength,
                       Resources.zFormModifierPather_ContextHelp_Length,
                       Cursor.Position);
    }


    /// <summary>
    /// When SpinEdit Length help is requested
    /// </summary>
    private void spinEditLength_HelpRequested(object sender,
                                              HelpEventArgs hlpevent)
    {
        Help.ShowPopup(spinEditLength,
                       Resources.zFormModifierPather_ContextHelp_Length,
                       Cursor.Position);
    }


    /// <summary>
    /// When ComboBoxEdit Type help is requested
    /// </summary>
    private void comboBoxEditType_HelpRequested(object sender,
                                                HelpEventArgs hlpevent)
    {
        // Help for the path type list.
        Help.ShowPopup(comboBoxEditType,
                       Resources.zFormModifierPather_ContextHelp_Type,
                       Cursor.Position);
    }

    #endregion //EventHandling


    /// <summary>
    /// Reset the form to its source data
    /// </summary>
    //++
    private void ResetForm()
    {
        // The local object receives the source's values, so later edits change only the local copy
        // until OK copies back the other way.
        m_cPatherDeviceLocal.Copy(m_cPatherDeviceSource);
    }


    /// <summary>
    /// Set the form to what are in the properties
    /// </summary>
    //++
    private void SetControlsToProperties()
    {
        // Callers raise m_nDoBlockEvents first, so these assignments do not run the numeric
        // handlers. Each track bar is set before its spin edit, and both receive the same local
        // value.
        trackBarControlTopOffset.Value = m_cPatherDeviceLocal.TopOffset;
        spinEditTopOffset.Value = m_cPatherDeviceLocal.TopOffset;

        trackBarControlLeftOffset.Value = m_cPatherDeviceLocal.LeftOffset;
        spinEditLeftOffset.Value = m_cPatherDeviceLocal.LeftOffset;

        trackBarControlWidth.Value = m_cPatherDeviceLocal.PathWidth;
        spinEditWidth.Value = m_cPatherDeviceLocal.PathWidth;

        trackBarControlLength.Value = m_cPatherDeviceLocal.PathLength;
        spinEditLength.Value = m_cPatherDeviceLocal.PathLength;

        // The enum value is cast back to a list index, relying on the same item order used when
        // the list was filled.
        comboBoxEditType.SelectedIndex = (int)m_cPatherDeviceLocal.PathType;
    }


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    //++
    protected override void Dispose(bool disposing)
    {
        // Contained components are released only on an explicit dispose, not during finalization.
        if(disposing && (components != null))
        {
            components.Dispose();
        }
        // The base form then releases its own controls and window handle.
        base.Dispose(disposing);
    }


    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    //++
    private void InitializeComponent()
    {
        simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
        simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
        labelControlTopOffset = new DevExpress.XtraEditors.LabelControl();
        trackBarControlTopOffset = new DevExpress.XtraEditors.TrackBarControl();
        spinEditTopOffset = new DevExpress.XtraEditors.SpinEdit();
        labelControlLeftOffset = new DevExpress.XtraEditors.LabelControl();
        trackBarControlLeftOffset = new DevExpress.XtraEditors.TrackBarControl();
        spinEditLeftOffset = new DevExpress.XtraEditors.SpinEdit();
        spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
        trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
        labelControlWidth = new DevExpress.XtraEditors.LabelControl();
        spinEditLength = new DevExpress.XtraEditors.SpinEdit();
        trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
        labelControlLength = new DevExpress.XtraEditors.LabelControl();
        comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
        labelControlType = new DevExpress.XtraEditors.LabelControl();
        ((System.ComponentModel.ISupportInitialize)trackBarControlTopOffset).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlTopOffset.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditTopOffset.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLeftOffset).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLeftOffset.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditLeftOffset.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlWidth.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)spinEditLength.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLength).BeginInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLength.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditType.Properties).BeginInit();
        SuspendLayout();
        // 
        // simpleButtonCancel
        // 
        simpleButtonCancel.Location = new System.Drawing.Point(473, 47);
        simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        simpleButtonCancel.Name = "simpleButtonCancel";
        simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        simpleButtonCancel.TabIndex = 1;
        simpleButtonCancel.Text = "Cancel";
        simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
        // 
        // simpleButtonOK
        // 
        simpleButtonOK.Location = new System.Drawing.Point(473, 18);
        simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
        simpleButtonOK.Name = "simpleButtonOK";
        simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        simpleButtonOK.TabIndex = 0;
        simpleButtonOK.Text = "OK";
        simpleButtonOK.Click += new EventHandler(simpleButtonOK_Click);
        simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
        // 
        // simpleButtonDefault
        // 
        simpleButtonDefault.Location = new System.Drawing.Point(473, 187);
        simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        simpleButtonDefault.Name = "simpleButtonDefault";
        simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        simpleButtonDefault.TabIndex = 5;
        simpleButtonDefault.Text = "Default";
        simpleButtonDefault.Click += new EventHandler(simpleButtonDefault_Click);
        simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
        // 
        // simpleButtonReset
        // 
        simpleButtonReset.Location = new System.Drawing.Point(473, 158);
        simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        simpleButtonReset.Name = "simpleButtonReset";
        simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        simpleButtonReset.TabIndex = 4;
        simpleButtonReset.Text = "Reset";
        simpleButtonReset.Click += new EventHandler(simpleButtonReset_Click);
        simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
        // 
        // simpleButtonPaste
        // 
        simpleButtonPaste.Location = new System.Drawing.Point(473, 117);
        simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        simpleButtonPaste.Name = "simpleButtonPaste";
        simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        simpleButtonPaste.TabIndex = 3;
        simpleButtonPaste.Text = "Paste";
        simpleButtonPaste.Click += new EventHandler(simpleButtonPaste_Click);
        simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
        // 
        // simpleButtonCopy
        // 
        simpleButtonCopy.Location = new System.Drawing.Point(473, 88);
        simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
        simpleButtonCopy.Name = "simpleButtonCopy";
        simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        simpleButtonCopy.TabIndex = 2;
        simpleButtonCopy.Text = "Copy";
        simpleButtonCopy.Click += new EventHandler(simpleButtonCopy_Click);
        simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
        // 
        // labelControlTopOffset
        // 
        labelControlTopOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlTopOffset.Location = new System.Drawing.Point(18, 22);
        labelControlTopOffset.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
        labelControlTopOffset.Name = "labelControlTopOffset";
        labelControlTopOffset.Size = new System.Drawing.Size(69, 15);
        labelControlTopOffset.TabIndex = 6;
        labelControlTopOffset.Text = "Top offset:";
        // 
        // trackBarControlTopOffset
        // 
        trackBarControlTopOffset.EditValue = null;
        trackBarControlTopOffset.Location = new System.Drawing.Point(93, 20);
        trackBarControlTopOffset.Name = "trackBarControlTopOffset";
        trackBarControlTopOffset.Properties.AutoSize = false;
        trackBarControlTopOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlTopOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlTopOffset.Size = new System.Drawing.Size(256, 23);
        trackBarControlTopOffset.TabIndex = 7;
        trackBarControlTopOffset.ValueChanged += new EventHandler(trackBarControlTopOffset_ValueChanged);
        trackBarControlTopOffset.HelpRequested += new HelpEventHandler(trackBarControlTopOffset_HelpRequested);
        // 
        // spinEditTopOffset
        // 
        spinEditTopOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditTopOffset.Location = new System.Drawing.Point(355, 20);
        spinEditTopOffset.Name = "spinEditTopOffset";
        spinEditTopOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        spinEditTopOffset.Size = new System.Drawing.Size(100, 20);
        spinEditTopOffset.TabIndex = 8;
        spinEditTopOffset.ValueChanged += new EventHandler(spinEditTopOffset_ValueChanged);
        spinEditTopOffset.HelpRequested += new HelpEventHandler(spinEditTopOffset_HelpRequested);
        // 
        // labelControlLeftOffset
        // 
        labelControlLeftOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlLeftOffset.Location = new System.Drawing.Point(18, 48);
        labelControlLeftOffset.Name = "labelControlLeftOffset";
        labelControlLeftOffset.Size = new System.Drawing.Size(69, 15);
        labelControlLeftOffset.TabIndex = 9;
        labelControlLeftOffset.Text = "Left offset:";
        // 
        // trackBarControlLeftOffset
        // 
        trackBarControlLeftOffset.EditValue = null;
        trackBarControlLeftOffset.Location = new System.Drawing.Point(93, 46);
        trackBarControlLeftOffset.Name = "trackBarControlLeftOffset";
        trackBarControlLeftOffset.Properties.AutoSize = false;
        trackBarControlLeftOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlLeftOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlLeftOffset.Size = new System.Drawing.Size(256, 23);
        trackBarControlLeftOffset.TabIndex = 10;
        trackBarControlLeftOffset.ValueChanged += new EventHandler(trackBarControlLeftOffset_ValueChanged);
        trackBarControlLeftOffset.HelpRequested += new HelpEventHandler(trackBarControlLeftOffset_HelpRequested);
        // 
        // spinEditLeftOffset
        // 
        spinEditLeftOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditLeftOffset.Location = new System.Drawing.Point(355, 46);
        spinEditLeftOffset.Name = "spinEditLeftOffset";
        spinEditLeftOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        spinEditLeftOffset.Size = new System.Drawing.Size(100, 20);
        spinEditLeftOffset.TabIndex = 11;
        spinEditLeftOffset.ValueChanged += new EventHandler(spinEditLeftOffset_ValueChanged);
        spinEditLeftOffset.HelpRequested += new HelpEventHandler(spinEditLeftOffset_HelpRequested);
        // 
        // spinEditWidth
        // 
        spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditWidth.Location = new System.Drawing.Point(355, 72);
        spinEditWidth.Name = "spinEditWidth";
        spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        spinEditWidth.Size = new System.Drawing.Size(100, 20);
        spinEditWidth.TabIndex = 14;
        spinEditWidth.ValueChanged += new EventHandler(spinEditWidth_ValueChanged);
        spinEditWidth.HelpRequested += new HelpEventHandler(spinEditWidth_HelpRequested);
        // 
        // trackBarControlWidth
        // 
        trackBarControlWidth.EditValue = null;
        trackBarControlWidth.Location = new System.Drawing.Point(93, 72);
        trackBarControlWidth.Name = "trackBarControlWidth";
        trackBarControlWidth.Properties.AutoSize = false;
        trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlWidth.Size = new System.Drawing.Size(256, 23);
        trackBarControlWidth.TabIndex = 13;
        trackBarControlWidth.ValueChanged += new EventHandler(trackBarControlWidth_ValueChanged);
        trackBarControlWidth.HelpRequested += new HelpEventHandler(trackBarControlWidth_HelpRequested);
        // 
        // labelControlWidth
        // 
        labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlWidth.Location = new System.Drawing.Point(18, 74);
        labelControlWidth.Name = "labelControlWidth";
        labelControlWidth.Size = new System.Drawing.Size(69, 15);
        labelControlWidth.TabIndex = 12;
        labelControlWidth.Text = "Width:";
        // 
        // spinEditLength
        // 
        spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        spinEditLength.Location = new System.Drawing.Point(355, 98);
        spinEditLength.Name = "spinEditLength";
        spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        spinEditLength.Size = new System.Drawing.Size(100, 20);
        spinEditLength.TabIndex = 17;
        spinEditLength.ValueChanged += new EventHandler(spinEditLength_ValueChanged);
        spinEditLength.HelpRequested += new HelpEventHandler(spinEditLength_HelpRequested);
        // 
        // trackBarControlLength
        // 
        trackBarControlLength.EditValue = null;
        trackBarControlLength.Location = new System.Drawing.Point(93, 98);
        trackBarControlLength.Name = "trackBarControlLength";
        trackBarControlLength.Properties.AutoSize = false;
        trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
        trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        trackBarControlLength.Size = new System.Drawing.Size(256, 23);
        trackBarControlLength.TabIndex = 16;
        trackBarControlLength.ValueChanged += new EventHandler(trackBarControlLength_ValueChanged);
        trackBarControlLength.HelpRequested += new HelpEventHandler(trackBarControlLength_HelpRequested);
        // 
        // labelControlLength
        // 
        labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlLength.Location = new System.Drawing.Point(18, 100);
        labelControlLength.Name = "labelControlLength";
        labelControlLength.Size = new System.Drawing.Size(69, 15);
        labelControlLength.TabIndex = 15;
        labelControlLength.Text = "Length:";
        // 
        // comboBoxEditType
        // 
        comboBoxEditType.Location = new System.Drawing.Point(93, 127);
        comboBoxEditType.Name = "comboBoxEditType";
        comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        comboBoxEditType.Size = new System.Drawing.Size(164, 20);
        comboBoxEditType.TabIndex = 19;
        comboBoxEditType.SelectedIndexChanged += new EventHandler(comboBoxEditType_SelectedIndexChanged);
        comboBoxEditType.HelpRequested += new HelpEventHandler(comboBoxEditType_HelpRequested);
        // 
        // labelControlType
        // 
        labelControlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControlType.Location = new System.Drawing.Point(18, 129);
        labelControlType.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
        labelControlType.Name = "labelControlType";
        labelControlType.Size = new System.Drawing.Size(69, 15);
        labelControlType.TabIndex = 18;
        labelControlType.Text = "Type:";
        // 
        // xformModifierPather
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(566, 228);
        Controls.Add(comboBoxEditType);
        Controls.Add(labelControlType);
        Controls.Add(spinEditLength);
        Controls.Add(trackBarControlLength);
        Controls.Add(labelControlLength);
        Controls.Add(spinEditWidth);
        Controls.Add(trackBarControlWidth);
        Controls.Add(labelControlWidth);
        Controls.Add(spinEditLeftOffset);
        Controls.Add(trackBarControlLeftOffset);
        Controls.Add(labelControlLeftOffset);
        Controls.Add(spinEditTopOffset);
        Controls.Add(trackBarControlTopOffset);
        Controls.Add(labelControlTopOffset);
        Controls.Add(simpleButtonDefault);
        Controls.Add(simpleButtonReset);
        Controls.Add(simpleButtonPaste);
        Controls.Add(simpleButtonCopy);
        Controls.Add(simpleButtonCancel);
        Controls.Add(simpleButtonOK);
        Name = "xformModifierPather";
        Text = "Pather";
        FormClosed += new FormClosedEventHandler(xformModifierPather_FormClosed);
        Load += new EventHandler(xformModifierPather_Load);
        Shown += new EventHandler(xformModifierPather_Shown);
        ((System.ComponentModel.ISupportInitialize)trackBarControlTopOffset.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlTopOffset).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditTopOffset.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLeftOffset.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLeftOffset).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditLeftOffset.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditWidth.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlWidth.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)spinEditLength.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLength.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)trackBarControlLength).EndInit();
        ((System.ComponentModel.ISupportInitialize)comboBoxEditType.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion //Windows Form Designer generated code
}
