/*
 * Dialog for picking whole-number width and length multipliers and a variance for an
 * InterpolateDevice, with a live preview of the resulting size. The caller assigns the source
 * device through dlgInterpolateDevice before the form loads. Load copies that device into a local
 * working copy, which every control edits, and only OK hands the local copy back to the source.
 * The shared flag m_nDoBlockEvents is set whenever code changes controls, so their change handlers
 * return early instead of re-entering. Each combo list holds multiples of the original dimension,
 * so a selected index plus one equals the multiplier.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.World;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Modifiers
{



// Code start

internal class xformModifierInterpolate: XtraForm
{

  /// <summary>
  /// Device supplied by the caller; it is read at Load and Reset and is handed the local copy only
  /// on OK.
  /// </summary>
  private InterpolateDevice m_cInterpolateDeviceSource;
  /// <summary>
  /// Working copy that all controls and the clipboard buttons change, so Cancel leaves the source
  /// untouched.
  /// </summary>
  private InterpolateDevice m_cInterpolateDeviceLocal = new InterpolateDevice();

  /// <summary>
  /// Records which combo the user changed last, so SyncControlsIfAspectOn knows which side leads
  /// and which follows.
  /// </summary>
  private enum ControlIndex
  {
    Width = 0,
    Length = 1
  }

  private ControlIndex m_eLastChangedControl;
  /// <summary>
  /// True while code sets control values; every change handler returns at once when it is set, and
  /// every handler or button sets and clears it around its own work.
  /// </summary>
  private bool         m_nDoBlockEvents;


  private IContainer       components;
  private LabelControl     labelControlVariance;
  private LabelControl     labelControlLengthOriginal;
  private LabelControl     labelControlWidthOriginal;
  private LabelControl     labelControlLength;
  private LabelControl     labelControlWidth;
  private LabelControl     labelControlNewSizeArea;
  private LabelControl     labelControlOriginalSizeArea;
  private LabelControl     labelControlNewSizeMemory;
  private LabelControl     labelControlNewSize;
  private LabelControl     labelControlOriginalSizeMemory;
  private LabelControl     labelControlOriginalSize;
  private LabelControl     labelControlLengthNewPercent;
  private LabelControl     labelControlWidthNewPercent;
  private LabelControl     labelControlVariancePercent;
  private LabelControl     labelControlWidthPercent;
  private LabelControl     labelControlLengthPercent;
  private ToolTip          toolTipMain;
  private SimpleButton     simpleButtonCancel;
  private SimpleButton     simpleButtonOK;
  private SimpleButton     simpleButtonDefault;
  private SimpleButton     simpleButtonReset;
  private ComboBoxEdit     comboBoxEditWidth;
  private ComboBoxEdit     comboBoxEditLength;
  private CheckEdit        checkEditMaintainAspect;
  private SpinEdit         spinEditVariance;
  private SeparatorControl separatorControl1;
  private SimpleButton     simpleButtonPaste;
  private SimpleButton     simpleButtonCopy;




  //
  //  Constructors
  //

  public xformModifierInterpolate()
  {

    // Start
    //

    InitializeComponent();
    InitializeFormContent();
  }




  //
  //  Methods
  //

  private void InitializeFormContent()
  {

    // Start
    //

    Cursor.Current = Cursors.AppStarting;
    // Handlers are already wired by InitializeComponent, so the spin-edit setup below would
    // otherwise reach them.
    m_nDoBlockEvents = true;


    // Init form help
    //

    XtraFormx.SetFixedDialogHelpProperties(this);
    XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);


    // Init click buttons
    //

    SimpleButtonx.DialogResult(simpleButtonOK,simpleButtonCancel);


    // Init combo boxes
    //

    ComboBoxEditx.DisableTextEditor(comboBoxEditWidth);
    ComboBoxEditx.DisableTextEditor(comboBoxEditLength);


    // Init spin edits
    //

    SpinEditx.MinimumMaximum(spinEditVariance,0,200);
    SpinEditx.FiringModeDefault(spinEditVariance);
    SpinEditx.MaskNumericDecimal(spinEditVariance);


    // Init tooltips
    //
    toolTipMain.SetToolTip(labelControlWidthOriginal,            Resources.zFormModifierInterpolate_ToolTip_WidthOriginal);
    toolTipMain.SetToolTip(labelControlWidthNewPercent,          Resources.zFormModifierInterpolate_ToolTip_WidthPercent);
    toolTipMain.SetToolTip(labelControlLengthOriginal,           Resources.zFormModifierInterpolate_ToolTip_LengthOriginal);
    toolTipMain.SetToolTip(labelControlLengthNewPercent,         Resources.zFormModifierInterpolate_ToolTip_LengthPercent);
    toolTipMain.SetToolTip(labelControlOriginalSizeMemory,       Resources.zFormModifierInterpolate_ToolTip_SizeOriginal);
    toolTipMain.SetToolTip(labelControlNewSizeMemory,            Resources.zFormModifierInterpolate_ToolTip_SizeNew);
    toolTipMain.SetToolTip(labelControlOriginalSizeArea,         Resources.zFormModifierInterpolate_ToolTip_SizeOriginal);
    toolTipMain.SetToolTip(labelControlNewSizeArea,              Resources.zFormModifierInterpolate_ToolTip_SizeNew);


    // Done
    //

    m_nDoBlockEvents = false;
  }




  //
  //  Properties
  //

  public InterpolateDevice dlgInterpolateDevice
  {
    // Write-only, and it must be set before the form loads, because Load closes the form when it
    // is still null.
    set {

      // Start
      //

      m_cInterpolateDeviceSource = value;
    }
  }




  //
  //  Event methods
  //

  private void xformModifierInterpolate_Load(object ?sender,EventArgs ?e)
  {

    // Start
    //

    Cursor.Current = Cursors.AppStarting;
    // Blocks the combo and check handlers while the lists are filled and the controls are set
    // below.
    m_nDoBlockEvents = true;


    // Stop
    //

    if (m_cInterpolateDeviceSource == null)
    {

      // Abort
      //

      Close();

      // Without a source device the form closes before any control is filled.
      return;
    }

    // A datamap that Datamap.IsNullOrEmpty rejects also closes the form, because the loops below
    // step by its dimensions.
    if (Datamap.IsNullOrEmpty(m_cInterpolateDeviceSource.Datamap))
    {

      // Abort
      //

      Close();

      return;
    }


    // Fill combo boxes
    //

    labelControlWidthOriginal.Text  = Convert.ToString(m_cInterpolateDeviceSource.Datamap.Width);
    labelControlLengthOriginal.Text = Convert.ToString(m_cInterpolateDeviceSource.Datamap.Length);

    // Adds every multiple of the original width up to 1,000,000, so item k reads (k+1) times
    // Width; for example, a width of 300 gives 3333 items from 300 to 999900.
    for (int i = m_cInterpolateDeviceSource.Datamap.Width;i <= 1000000;i += m_cInterpolateDeviceSource.Datamap.Width)
    {
      comboBoxEditWidth.Properties.Items.Add(Convert.ToString(i));
    }

    for (int i = m_cInterpolateDeviceSource.Datamap.Length;i <= 1000000;i += m_cInterpolateDeviceSource.Datamap.Length)
    {
      comboBoxEditLength.Properties.Items.Add(Convert.ToString(i));
    }


    // Memory
    //

    labelControlOriginalSizeMemory.Text = Stringx.FormatMemorySize(m_cInterpolateDeviceSource.Datamap.MemoryUsage,2);


    // Area
    //

    labelControlOriginalSizeArea.Text = Stringx.JoinWithMultiply(Area.GetAreaXString(m_cInterpolateDeviceSource.Datamap.Width),Area.GetAreaYString(m_cInterpolateDeviceSource.Datamap.Length));


    // Source
    //

    ResetForm();
    // The order matters: copy the source into local, push local into the controls, then refresh
    // the preview. The flag is still set, so setting SelectedIndex does not run the combo
    // handlers.
    SetControlsToProperties();
    CalculateNewSize();

    m_nDoBlockEvents = false;
  }

  private void xformModifierInterpolate_Shown(object ?sender,EventArgs ?e) 
  {

    // Stop
    //

    Cursor.Current = Cursors.Default;
  }


  /// <summary>
  /// This is the only place the source device receives the edited local device. Cancel closes
  /// without it.
  /// </summary>
  private void simpleButtonOK_Click(object ?sender,EventArgs ?e)
  {

    // Start
    //

    m_cInterpolateDeviceSource.Copy(m_cInterpolateDeviceLocal);


    // Exit
    //

    DialogResult = DialogResult.OK;
    Close();
  }

  /// <summary>
  /// Writes the local device's current settings to the clipboard; no control changes here.
  /// </summary>
  private void simpleButtonCopy_Click(object ?sender,EventArgs ?e)
  {

    // Start
    //

    m_nDoBlockEvents = true;


    // Device
    //

    m_cInterpolateDeviceLocal.ToClipboard();

    m_nDoBlockEvents = false;
  }

  private void simpleButtonPaste_Click(object ?sender,EventArgs ?e)
  {

    // Start
    //

    m_nDoBlockEvents = true;


    // Source
    //

    m_cInterpolateDeviceLocal.FromClipboard();
    // After the clipboard replaces the local settings, the controls and preview are rebuilt from
    // them.
    SetControlsToProperties();
    CalculateNewSize();

    m_nDoBlockEvents = false;
  }

  /// <summary>
  /// Discards all edits by recopying the source into local, then refreshes the controls.
  /// </summary>
  private void simpleButtonReset_Click(object ?sender,EventArgs ?e)
  {

    // Start
    //

    m_nDoBlockEvents = true;


    // Source
    //

    ResetForm();
    SetControlsToProperties();
    CalculateNewSize();

    m_nDoBlockEvents = false;
  }

  /// <summary>
  /// Replaces the local settings with the device defaults rather than the source values.
  /// </summary>
  private void simpleButtonDefault_Click(object ?sender,EventArgs ?e)
  {

    // Start
    //

    m_nDoBlockEvents = true;


    // Device
    //

    m_cInterpolateDeviceLocal.Default();
    SetControlsToProperties();
    CalculateNewSize();

    m_nDoBlockEvents = false;
  }


  private void comboBoxEditWidth_SelectedIndexChanged(object ?sender,EventArgs ?e)
  {

    // Stop
    //

    if (m_nDoBlockEvents)
    {
      return;
    }

    m_nDoBlockEvents = true;


    // Device
    //

    m_eLastChangedControl           = ControlIndex.Width;
    // The list holds multiples starting at one, so index 2 means the text 3×Width and a multiplier
    // of 3.
    m_cInterpolateDeviceLocal.WidthMultiplier = comboBoxEditWidth.SelectedIndex + 1;


    // Syncing runs before the size calculation, so the preview uses both multipliers after the
    // aspect rule is applied.
    SyncControlsIfAspectOn();
    CalculateNewSize();

    m_nDoBlockEvents = false;
  }

  private void comboBoxEditLength_SelectedIndexChanged(object ?sender,EventArgs ?e)
  {

    // Stop
    //

    if (m_nDoBlockEvents)
    {
      return;
    }

    m_nDoBlockEvents = true;


    // Device
    //

    m_eLastChangedControl            = ControlIndex.Length;
    m_cInterpolateDeviceLocal.LengthMultiplier = comboBoxEditLength.SelectedIndex + 1;


    SyncControlsIfAspectOn();
    CalculateNewSize();

    m_nDoBlockEvents = false;
  }

  /// <summary>
  /// Turning the box on makes the other combo follow the last changed one. The field defaults to
  /// Width, so width leads if no combo has changed yet. Turning it off leaves the multipliers
  /// unchanged, so no recalculation is needed.
  /// </summary>
  private void checkEditMaintainAspect_CheckedChanged(object ?sender, EventArgs ?e)
  {

    // Stop
    //

    if (m_nDoBlockEvents)
    {
      return;
    }

    m_nDoBlockEvents = true;


    // Device
    //

    SyncControlsIfAspectOn();

    if (checkEditMaintainAspect.Checked == true)
    {
      CalculateNewSize();
    }

    m_nDoBlockEvents = false;
  }

  /// <summary>
  /// Variance only updates the device; the size preview does not depend on it.
  /// </summary>
  private void spinEditVariance_ValueChanged(object ?sender,EventArgs ?e)
  {

    // Stop
    //

    if (m_nDoBlockEvents)
    {
      return;
    }

    m_nDoBlockEvents = true;


    // Device
    //

    m_cInterpolateDeviceLocal.Variance = (int)spinEditVariance.Value;

    m_nDoBlockEvents = false;
  }




  //
  //  Context help event methods
  //

  private void simpleButtonOK_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(simpleButtonOK,Resources.zForm_ContextHelp_ButtonOK,Cursor.Position);
  }

  /// <summary>
  /// Each help handler shows its resource text as a popup at the mouse position;
  /// InitializeComponent ties each handler to its control.
  /// </summary>
  private void simpleButtonCancel_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(simpleButtonCancel,Resources.zForm_ContextHelp_ButtonCancel,Cursor.Position);
  }

  private void simpleButtonCopy_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(simpleButtonCopy,Resources.zForm_ContextHelp_ButtonCopy,Cursor.Position);
  }

  private void simpleButtonPaste_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(simpleButtonPaste,Resources.zForm_ContextHelp_ButtonPaste,Cursor.Position);
  }

  private void simpleButtonReset_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(simpleButtonReset,Resources.zForm_ContextHelp_ButtonReset,Cursor.Position);
  }

  private void simpleButtonDefault_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(simpleButtonDefault,Resources.zForm_ContextHelp_ButtonDefault,Cursor.Position);
  }


  private void comboBoxEditWidth_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(comboBoxEditWidth,Resources.zFormModifierInterpolate_ContextHelp_WidthNew,Cursor.Position);
  }

  private void comboBoxEditLength_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(comboBoxEditLength,Resources.zFormModifierInterpolate_ContextHelp_LengthNew,Cursor.Position);
  }

  private void checkEditMaintainAspect_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(checkEditMaintainAspect,Resources.zFormModifierInterpolate_ContextHelp_Aspect,Cursor.Position);
  }

  private void spinEditVariance_HelpRequested(object ?sender,HelpEventArgs ?hlpevent)
  {

    // Start
    //

    Help.ShowPopup(spinEditVariance,Resources.zFormModifierInterpolate_ContextHelp_Variance,Cursor.Position);
  }




  //
  //  Internal methods
  //

  private void ResetForm()
  {

    // Init
    //

    m_cInterpolateDeviceLocal.Copy(m_cInterpolateDeviceSource);
  }

  /// <summary>
  /// Converts multipliers back to list indexes (multiplier minus one). It always clears the aspect
  /// box, so after Load, Paste, Reset or Default the aspect lock is off. Callers keep the flag set,
  /// so these assignments fire no handlers.
  /// </summary>
  private void SetControlsToProperties()
  {

    // Init
    //

    comboBoxEditWidth.SelectedIndex  = m_cInterpolateDeviceLocal.WidthMultiplier - 1;
    comboBoxEditLength.SelectedIndex = m_cInterpolateDeviceLocal.LengthMultiplier - 1;
    spinEditVariance.Value           = m_cInterpolateDeviceLocal.Variance;
    checkEditMaintainAspect.Checked  = false;
  }

  /// <summary>
  /// Copies the leading combo's multiplier to the other combo only while the aspect box is checked.
  /// </summary>
  private void SyncControlsIfAspectOn()
  {

    // Stop
    //

    if (checkEditMaintainAspect.Checked == false)
    {

      // Abort
      //

      return;
    }


    // Sync
    //

    switch (m_eLastChangedControl)
    {

      case ControlIndex.Width:

        // Copies only when the other list has an item at the matching index. For example, with
        // width 300 and length 5000, the length list has 200 items, so a width multiplier of 250
        // is not copied and the aspect is not kept.
        if (comboBoxEditLength.Properties.Items.Count >= m_cInterpolateDeviceLocal.WidthMultiplier)
        {
          m_cInterpolateDeviceLocal.LengthMultiplier = m_cInterpolateDeviceLocal.WidthMultiplier;
          // Setting this index raises the length combo's event, but callers hold the flag, so its
          // handler returns at once.
          comboBoxEditLength.SelectedIndex = comboBoxEditWidth.SelectedIndex;
        }

        return;

      case ControlIndex.Length:

        if (comboBoxEditWidth.Properties.Items.Count >= m_cInterpolateDeviceLocal.LengthMultiplier)
        {
           m_cInterpolateDeviceLocal.WidthMultiplier = m_cInterpolateDeviceLocal.LengthMultiplier;
          comboBoxEditWidth.SelectedIndex = comboBoxEditLength.SelectedIndex;
        }

        return;
    }
  }

  /// <summary>
  /// Recomputes the preview labels from the original datamap and the local multipliers; the
  /// original labels stay as Load set them.
  /// </summary>
  private void CalculateNewSize()
  {

    // Init
    //

    int nWidthNew  = m_cInterpolateDeviceLocal.Datamap.Width  * m_cInterpolateDeviceLocal.WidthMultiplier;
    // For example, 300 by 200 with multipliers 2 and 3 gives 600 by 600, percent labels of 200 and
    // 300, and a memory figure of 600×600×4 = 1,440,000 bytes. That product is taken in long, so
    // large sizes do not overflow int.
    int nLengthNew = m_cInterpolateDeviceLocal.Datamap.Length * m_cInterpolateDeviceLocal.LengthMultiplier;


    // Width
    //

    labelControlWidthNewPercent.Text = Convert.ToString(m_cInterpolateDeviceLocal.WidthMultiplier * 100);


    // Length
    //

    labelControlLengthNewPercent.Text = Convert.ToString(m_cInterpolateDeviceLocal.LengthMultiplier * 100);


    // Memory
    //

    labelControlNewSizeMemory.Text = Stringx.FormatMemorySize((long)nWidthNew * (long)nLengthNew * 4L,2);


    // Area
    //

    labelControlNewSizeArea.Text = Stringx.JoinWithMultiply(Area.GetAreaXString(nWidthNew),Area.GetAreaYString(nLengthNew));
  }




  //
  //  Designer methods
  //

  protected override void Dispose(bool disposing)
  {

    // Start
    //

    if (disposing && components != null)
    {
      // components owns the tooltip created in InitializeComponent, so disposing it releases the
      // tooltip with the form.
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds and places every control and attaches the Click, change, HelpRequested, Load and Shown
  /// handlers. It runs before InitializeFormContent, which relies on these controls existing.
  /// </summary>
  private void InitializeComponent()
  {
    components                     = new Container();
    labelControlVariance           = new LabelControl();
    labelControlLengthOriginal     = new LabelControl();
    labelControlWidthOriginal      = new LabelControl();
    labelControlLength             = new LabelControl();
    labelControlWidth              = new LabelControl();
    labelControlNewSizeArea        = new LabelControl();
    labelControlOriginalSizeArea   = new LabelControl();
    labelControlNewSizeMemory      = new LabelControl();
    labelControlNewSize            = new LabelControl();
    labelControlOriginalSizeMemory = new LabelControl();
    labelControlOriginalSize       = new LabelControl();
    labelControlLengthNewPercent   = new LabelControl();
    labelControlWidthNewPercent    = new LabelControl();
    labelControlVariancePercent    = new LabelControl();
    labelControlWidthPercent       = new LabelControl();
    labelControlLengthPercent      = new LabelControl();
    toolTipMain                    = new ToolTip(components);
    simpleButtonCancel             = new SimpleButton();
    simpleButtonOK                 = new SimpleButton();
    simpleButtonDefault            = new SimpleButton();
    simpleButtonReset              = new SimpleButton();
    comboBoxEditWidth              = new ComboBoxEdit();
    comboBoxEditLength             = new ComboBoxEdit();
    checkEditMaintainAspect        = new CheckEdit();
    spinEditVariance               = new SpinEdit();
    separatorControl1              = new SeparatorControl();
    simpleButtonPaste              = new SimpleButton();
    simpleButtonCopy               = new SimpleButton();
    ((ISupportInitialize)comboBoxEditWidth.Properties).BeginInit();
    ((ISupportInitialize)comboBoxEditLength.Properties).BeginInit();
    ((ISupportInitialize)checkEditMaintainAspect.Properties).BeginInit();
    ((ISupportInitialize)spinEditVariance.Properties).BeginInit();
    ((ISupportInitialize)separatorControl1).BeginInit();
    SuspendLayout();

    // labelControlVariance
    labelControlVariance.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlVariance.Location     = new Point(17, 106);
    labelControlVariance.Name         = "labelControlVariance";
    labelControlVariance.Size         = new Size(69, 15);
    labelControlVariance.TabIndex     = 17;
    labelControlVariance.Text         = "Variance:";

    // labelControlLengthOriginal
    labelControlLengthOriginal.Appearance.Options.UseTextOptions    = true;
    labelControlLengthOriginal.Appearance.TextOptions.HAlignment    = DevExpress.Utils.HorzAlignment.Far;
    labelControlLengthOriginal.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlLengthOriginal.Location     = new Point(92, 50);
    labelControlLengthOriginal.Name         = "labelControlLengthOriginal";
    labelControlLengthOriginal.Size         = new Size(41, 15);
    labelControlLengthOriginal.TabIndex     = 12;
    labelControlLengthOriginal.Text         = "0";

    // labelControlWidthOriginal
    labelControlWidthOriginal.Appearance.Options.UseTextOptions    = true;
    labelControlWidthOriginal.Appearance.TextOptions.HAlignment    = DevExpress.Utils.HorzAlignment.Far;
    labelControlWidthOriginal.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlWidthOriginal.Location     = new Point(92, 23);
    labelControlWidthOriginal.Name         = "labelControlWidthOriginal";
    labelControlWidthOriginal.Size         = new Size(41, 15);
    labelControlWidthOriginal.TabIndex     = 7;
    labelControlWidthOriginal.Text         = "0";

    // labelControlLength
    labelControlLength.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlLength.Location     = new Point(17, 50);
    labelControlLength.Name         = "labelControlLength";
    labelControlLength.Size         = new Size(69, 15);
    labelControlLength.TabIndex     = 11;
    labelControlLength.Text         = "Length:";

    // labelControlWidth
    labelControlWidth.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlWidth.Location     = new Point(18, 23);
    labelControlWidth.Margin       = new Padding(9, 0, 3, 0);
    labelControlWidth.Name         = "labelControlWidth";
    labelControlWidth.Size         = new Size(69, 15);
    labelControlWidth.TabIndex     = 6;
    labelControlWidth.Text         = "Width:";

    // labelControlNewSizeArea
    labelControlNewSizeArea.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlNewSizeArea.Location     = new Point(175, 169);
    labelControlNewSizeArea.Name         = "labelControlNewSizeArea";
    labelControlNewSizeArea.Size         = new Size(115, 15);
    labelControlNewSizeArea.TabIndex     = 26;
    labelControlNewSizeArea.Text         = "0 u";

    // labelControlOriginalSizeArea
    labelControlOriginalSizeArea.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlOriginalSizeArea.Location     = new Point(175, 150);
    labelControlOriginalSizeArea.Margin       = new Padding(9, 0, 3, 0);
    labelControlOriginalSizeArea.Name         = "labelControlOriginalSizeArea";
    labelControlOriginalSizeArea.Size         = new Size(115, 15);
    labelControlOriginalSizeArea.TabIndex     = 23;
    labelControlOriginalSizeArea.Text         = "0 u";

    // labelControlNewSizeMemory
    labelControlNewSizeMemory.Appearance.Options.UseTextOptions    = true;
    labelControlNewSizeMemory.Appearance.TextOptions.HAlignment    = DevExpress.Utils.HorzAlignment.Far;
    labelControlNewSizeMemory.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlNewSizeMemory.Location     = new Point(92, 169);
    labelControlNewSizeMemory.Name         = "labelControlNewSizeMemory";
    labelControlNewSizeMemory.Size         = new Size(71, 15);
    labelControlNewSizeMemory.TabIndex     = 25;
    labelControlNewSizeMemory.Text         = "1MB";

    // labelControlNewSize
    labelControlNewSize.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlNewSize.Location     = new Point(17, 169);
    labelControlNewSize.Margin       = new Padding(3, 6, 3, 0);
    labelControlNewSize.Name         = "labelControlNewSize";
    labelControlNewSize.Size         = new Size(69, 15);
    labelControlNewSize.TabIndex     = 24;
    labelControlNewSize.Text         = "New size:";

    // labelControlOriginalSizeMemory
    labelControlOriginalSizeMemory.Appearance.Options.UseTextOptions    = true;
    labelControlOriginalSizeMemory.Appearance.TextOptions.HAlignment    = DevExpress.Utils.HorzAlignment.Far;
    labelControlOriginalSizeMemory.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlOriginalSizeMemory.Location     = new Point(92, 150);
    labelControlOriginalSizeMemory.Name         = "labelControlOriginalSizeMemory";
    labelControlOriginalSizeMemory.Size         = new Size(71, 15);
    labelControlOriginalSizeMemory.TabIndex     = 22;
    labelControlOriginalSizeMemory.Text         = "1MB";

    // labelControlOriginalSize
    labelControlOriginalSize.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlOriginalSize.Location     = new Point(17, 150);
    labelControlOriginalSize.Margin       = new Padding(3, 6, 3, 0);
    labelControlOriginalSize.Name         = "labelControlOriginalSize";
    labelControlOriginalSize.Size         = new Size(69, 15);
    labelControlOriginalSize.TabIndex     = 21;
    labelControlOriginalSize.Text         = "Original size:";

    // labelControlLengthNewPercent
    labelControlLengthNewPercent.Appearance.Options.UseTextOptions    = true;
    labelControlLengthNewPercent.Appearance.TextOptions.HAlignment    = DevExpress.Utils.HorzAlignment.Far;
    labelControlLengthNewPercent.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlLengthNewPercent.Location     = new Point(219, 50);
    labelControlLengthNewPercent.Name         = "labelControlLengthNewPercent";
    labelControlLengthNewPercent.Size         = new Size(41, 15);
    labelControlLengthNewPercent.TabIndex     = 14;
    labelControlLengthNewPercent.Text         = "0";

    // labelControlWidthNewPercent
    labelControlWidthNewPercent.Appearance.Options.UseTextOptions    = true;
    labelControlWidthNewPercent.Appearance.TextOptions.HAlignment    = DevExpress.Utils.HorzAlignment.Far;
    labelControlWidthNewPercent.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlWidthNewPercent.Location     = new Point(219, 23);
    labelControlWidthNewPercent.Name         = "labelControlWidthNewPercent";
    labelControlWidthNewPercent.Size         = new Size(41, 15);
    labelControlWidthNewPercent.TabIndex     = 9;
    labelControlWidthNewPercent.Text         = "0";

    // labelControlVariancePercent
    labelControlVariancePercent.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlVariancePercent.Location     = new Point(219, 106);
    labelControlVariancePercent.Name         = "labelControlVariancePercent";
    labelControlVariancePercent.Size         = new Size(19, 15);
    labelControlVariancePercent.TabIndex     = 19;
    labelControlVariancePercent.Text         = "%";

    // labelControlWidthPercent
    labelControlWidthPercent.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlWidthPercent.Location     = new Point(266, 23);
    labelControlWidthPercent.Name         = "labelControlWidthPercent";
    labelControlWidthPercent.Size         = new Size(19, 15);
    labelControlWidthPercent.TabIndex     = 10;
    labelControlWidthPercent.Text         = "%";

    // labelControlLengthPercent
    labelControlLengthPercent.AutoSizeMode = LabelAutoSizeMode.None;
    labelControlLengthPercent.Location     = new Point(266, 50);
    labelControlLengthPercent.Name         = "labelControlLengthPercent";
    labelControlLengthPercent.Size         = new Size(19, 15);
    labelControlLengthPercent.TabIndex     = 15;
    labelControlLengthPercent.Text         = "%";

    // simpleButtonCancel
    simpleButtonCancel.Location = new Point(310, 47);
    simpleButtonCancel.Margin   = new Padding(3, 3, 9, 3);
    simpleButtonCancel.Name     = "simpleButtonCancel";
    simpleButtonCancel.Size     = new Size(75, 23);
    simpleButtonCancel.TabIndex = 1;
    simpleButtonCancel.Text     = "Cancel";
    simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);

    // simpleButtonOK
    simpleButtonOK.Location = new Point(310, 18);
    simpleButtonOK.Margin   = new Padding(30, 9, 9, 3);
    simpleButtonOK.Name     = "simpleButtonOK";
    simpleButtonOK.Size     = new Size(75, 23);
    simpleButtonOK.TabIndex = 0;
    simpleButtonOK.Text     = "OK";
    simpleButtonOK.Click         += new EventHandler(simpleButtonOK_Click);
    simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);

    // simpleButtonDefault
    simpleButtonDefault.Location = new Point(310, 187);
    simpleButtonDefault.Margin   = new Padding(3, 3, 9, 9);
    simpleButtonDefault.Name     = "simpleButtonDefault";
    simpleButtonDefault.Size     = new Size(75, 23);
    simpleButtonDefault.TabIndex = 5;
    simpleButtonDefault.Text     = "Default";
    simpleButtonDefault.Click         += new EventHandler(simpleButtonDefault_Click);
    simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);

    // simpleButtonReset
    simpleButtonReset.Location = new Point(310, 158);
    simpleButtonReset.Margin   = new Padding(3, 3, 9, 3);
    simpleButtonReset.Name     = "simpleButtonReset";
    simpleButtonReset.Size     = new Size(75, 23);
    simpleButtonReset.TabIndex = 4;
    simpleButtonReset.Text     = "Reset";
    simpleButtonReset.Click         += new EventHandler(simpleButtonReset_Click);
    simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);

    // comboBoxEditWidth
    comboBoxEditWidth.Location = new Point(142, 20);
    comboBoxEditWidth.Name     = "comboBoxEditWidth";
    comboBoxEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    comboBoxEditWidth.Size     = new Size(71, 20);
    comboBoxEditWidth.TabIndex = 8;
    comboBoxEditWidth.SelectedIndexChanged += new EventHandler(comboBoxEditWidth_SelectedIndexChanged);
    comboBoxEditWidth.HelpRequested        += new HelpEventHandler(comboBoxEditWidth_HelpRequested);

    // comboBoxEditLength
    comboBoxEditLength.Location = new Point(142, 47);
    comboBoxEditLength.Name     = "comboBoxEditLength";
    comboBoxEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    comboBoxEditLength.Size     = new Size(71, 20);
    comboBoxEditLength.TabIndex = 13;
    comboBoxEditLength.SelectedIndexChanged += new EventHandler(comboBoxEditLength_SelectedIndexChanged);
    comboBoxEditLength.HelpRequested        += new HelpEventHandler(comboBoxEditLength_HelpRequested);

    // checkEditMaintainAspect
    checkEditMaintainAspect.Location           = new Point(142, 75);
    checkEditMaintainAspect.Name               = "checkEditMaintainAspect";
    checkEditMaintainAspect.Properties.Caption = "Maintain aspect ratio";
    checkEditMaintainAspect.Size               = new Size(129, 20);
    checkEditMaintainAspect.TabIndex           = 16;
    checkEditMaintainAspect.CheckedChanged += new EventHandler(checkEditMaintainAspect_CheckedChanged);
    checkEditMaintainAspect.HelpRequested  += new HelpEventHandler(checkEditMaintainAspect_HelpRequested);

    // spinEditVariance
    spinEditVariance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
    spinEditVariance.Location  = new Point(142, 103);
    spinEditVariance.Name      = "spinEditVariance";
    spinEditVariance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
    spinEditVariance.Size      = new Size(71, 20);
    spinEditVariance.TabIndex  = 18;
    spinEditVariance.ValueChanged  += new EventHandler(spinEditVariance_ValueChanged);
    spinEditVariance.HelpRequested += new HelpEventHandler(spinEditVariance_HelpRequested);

    // separatorControl1
    separatorControl1.Location = new Point(17, 127);
    separatorControl1.Name     = "separatorControl1";
    separatorControl1.Padding  = new Padding(0, 6, 1, 6);
    separatorControl1.Size     = new Size(270, 17);
    separatorControl1.TabIndex = 20;

    // simpleButtonPaste
    simpleButtonPaste.Location = new Point(310, 117);
    simpleButtonPaste.Margin   = new Padding(3, 3, 3, 15);
    simpleButtonPaste.Name     = "simpleButtonPaste";
    simpleButtonPaste.Size     = new Size(75, 23);
    simpleButtonPaste.TabIndex = 3;
    simpleButtonPaste.Text     = "Paste";
    simpleButtonPaste.Click         += new EventHandler(simpleButtonPaste_Click);
    simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);

    // simpleButtonCopy
    simpleButtonCopy.Location = new Point(310, 88);
    simpleButtonCopy.Margin   = new Padding(3, 15, 3, 3);
    simpleButtonCopy.Name     = "simpleButtonCopy";
    simpleButtonCopy.Size     = new Size(75, 23);
    simpleButtonCopy.TabIndex = 2;
    simpleButtonCopy.Text     = "Copy";
    simpleButtonCopy.Click         += new EventHandler(simpleButtonCopy_Click);
    simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);

    // xformModifierInterpolate
    AutoScaleDimensions = new SizeF(6F, 13F);
    AutoScaleMode       = AutoScaleMode.Font;
    ClientSize          = new Size(403, 227);
    Controls.Add(simpleButtonPaste);
    Controls.Add(simpleButtonCopy);
    Controls.Add(separatorControl1);
    Controls.Add(spinEditVariance);
    Controls.Add(checkEditMaintainAspect);
    Controls.Add(comboBoxEditLength);
    Controls.Add(comboBoxEditWidth);
    Controls.Add(simpleButtonDefault);
    Controls.Add(simpleButtonReset);
    Controls.Add(simpleButtonCancel);
    Controls.Add(simpleButtonOK);
    Controls.Add(labelControlLengthPercent);
    Controls.Add(labelControlWidthPercent);
    Controls.Add(labelControlVariancePercent);
    Controls.Add(labelControlLengthNewPercent);
    Controls.Add(labelControlWidthNewPercent);
    Controls.Add(labelControlNewSizeArea);
    Controls.Add(labelControlOriginalSizeArea);
    Controls.Add(labelControlNewSizeMemory);
    Controls.Add(labelControlNewSize);
    Controls.Add(labelControlOriginalSizeMemory);
    Controls.Add(labelControlOriginalSize);
    Controls.Add(labelControlVariance);
    Controls.Add(labelControlLengthOriginal);
    Controls.Add(labelControlWidthOriginal);
    Controls.Add(labelControlLength);
    Controls.Add(labelControlWidth);
    Name = "xformModifierInterpolate";
    Text = "Interpolate";
    Load  += new EventHandler(xformModifierInterpolate_Load);
    Shown += new EventHandler(xformModifierInterpolate_Shown);
    ((ISupportInitialize)comboBoxEditWidth.Properties).EndInit();
    ((ISupportInitialize)comboBoxEditLength.Properties).EndInit();
    ((ISupportInitialize)checkEditMaintainAspect.Properties).EndInit();
    ((ISupportInitialize)spinEditVariance.Properties).EndInit();
    ((ISupportInitialize)separatorControl1).EndInit();
    ResumeLayout(false);
  }
}



// Code end

}
