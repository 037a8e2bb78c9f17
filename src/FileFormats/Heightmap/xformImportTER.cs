/*
 * Shows the header values of a Terragen TER terrain and its source file in a fixed dialog before
 * import, and hands one setting back. The two-argument constructor builds the controls, stores the
 * terrain and the path, then fills the value labels. The parameterless one only builds the
 * controls, so the labels keep their designer text ("0" or "-") and no terrain is stored. A wait
 * cursor is set while the labels are filled and reset to the default when Shown fires. Only the OK
 * click handler writes back: it copies the checkbox state into the passed terrain before closing
 * with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;

namespace QUAMERA.HMES.FileFormats.Heightmap
{
  /// <summary>
  ///   Form for importing TER
  /// </summary>
  internal class xformImportTER : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Terrain passed in by the caller. InitializeFormContent reads its header properties, and the
    /// OK handler sets ManageDataAsAbsolute on this same instance, so the caller sees the result on
    /// its own object. It stays null when the parameterless constructor is used.
    /// </summary>
    private readonly TER m_cTER;

    /// <summary>
    /// Path of the source file, used twice: once compacted to fit the filespec label, and once to
    /// fetch file information for the statistics line, where it is joined with the width-by-length
    /// dimensions.
    /// </summary>
    private readonly string m_zFilespec;

    /// <summary>
    ///   The components of the form.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Caption labels such as this one hold fixed text set in InitializeComponent. Each matching
    /// ...Value label starts as "0" and is overwritten in InitializeFormContent.
    /// </summary>
    private DevExpress.XtraEditors.LabelControl labelControlWidth;

    private DevExpress.XtraEditors.LabelControl labelControlLengthValue;

    private DevExpress.XtraEditors.LabelControl labelControlLength;

    private DevExpress.XtraEditors.LabelControl labelControlWidthValue;

    private DevExpress.XtraEditors.LabelControl labelControlSize;

    private DevExpress.XtraEditors.LabelControl labelControlBaseHeightValue;

    private DevExpress.XtraEditors.LabelControl labelControlBaseHeight;

    private DevExpress.XtraEditors.LabelControl labelControlHeightScaleValue;

    private DevExpress.XtraEditors.LabelControl labelControlHeightScale;

    private DevExpress.XtraEditors.LabelControl labelControlCurveModeValue;

    private DevExpress.XtraEditors.LabelControl labelControlCurveMode;

    private DevExpress.XtraEditors.LabelControl labelControlCurveRadiusValue;

    private DevExpress.XtraEditors.LabelControl labelControlCurveRadius;

    private DevExpress.XtraEditors.LabelControl labelControlScaleXYZValue;

    private DevExpress.XtraEditors.LabelControl labelControlScaleXYZ;

    private DevExpress.XtraEditors.LabelControl labelControlYPointsValue;

    private DevExpress.XtraEditors.LabelControl labelControlYPoints;

    private DevExpress.XtraEditors.LabelControl labelControlXPointsValue;

    private DevExpress.XtraEditors.LabelControl labelControlXPoints;

    private DevExpress.XtraEditors.LabelControl labelControlSizeValue;

    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;

    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;

    private DevExpress.XtraEditors.GroupControl groupControlSettings;

    private DevExpress.XtraEditors.GroupControl groupControlStatus;

    private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;

    private DevExpress.XtraEditors.LabelControl labelControlFilespec;

    private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;

    private DevExpress.XtraEditors.LabelControl labelControlStatistics;

    /// <summary>
    /// The only input control on the form. It is filled from the terrain and then disabled, so as
    /// things stand OK writes back the value it was loaded with.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit checkEditManageDataAsAbsolute;

    /// <summary>
    ///   Constructor
    /// </summary>
    public xformImportTER()
    {
      // Initialize the components of the form
      InitializeComponent();
    }

    /// <summary>
    ///   Constructor
    /// </summary>
    public xformImportTER(
      TER cTER, string zFilespec)
    {
      // Initialize the components of the form
      InitializeComponent();

      // Save:
      m_cTER = cTER;
      // Both fields must be set before InitializeFormContent, which reads them.
      // InitializeComponent must run first because InitializeFormContent writes into the controls
      // it creates.
      m_zFilespec = zFilespec;

      // Initialize the content
      InitializeFormContent();
    }

    /// <summary>
    ///   Initialize the content
    /// </summary>
    private void InitializeFormContent()
    {
      // Set wait cursor:
      Cursor.Current = Cursors.AppStarting;

      // Set form
      XtraFormx.SetFixedDialogHelpProperties(this);

      // Set the accept and cancel buttons
      XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);

      // Set the dialog results of buttons
      SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

      // Set the datamap width
      labelControlWidthValue.Text = Convert.ToString(m_cTER.Width);

      // Set the datamap length
      labelControlLengthValue.Text = Convert.ToString(m_cTER.Length);

      // Set the datamap relative to absolute
      checkEditManageDataAsAbsolute.Checked = m_cTER.ManageDataAsAbsolute;

      // Disable manage relative and absolute for now
      checkEditManageDataAsAbsolute.Enabled = false;

      // Set the size value
      labelControlSizeValue.Text = Convert.ToString(m_cTER.Size);

      // Set the x points value
      labelControlXPointsValue.Text = Convert.ToString(m_cTER.XPoints);

      // Set the y points value
      labelControlYPointsValue.Text = Convert.ToString(m_cTER.YPoints);

      // Set the scale XYZ value
      labelControlScaleXYZValue.Text =
        $"{m_cTER.ScaleX:#0.0} {m_cTER.ScaleY:#0.0} {m_cTER.ScaleZ:#0.0}";

      // Set the curve radius value
      labelControlCurveRadiusValue.Text = $"{m_cTER.CurveRadius:#0.0###}";

      // Set the curve mode value
      labelControlCurveModeValue.Text =
        Stringx.ConcatWithParentheses(
          Convert.ToString(m_cTER.CurveMode), m_cTER.CurveModeString);

      // Set the height scale
      labelControlHeightScaleValue.Text = Convert.ToString(m_cTER.HeightScale);

      // Set the base height
      labelControlBaseHeightValue.Text = Convert.ToString(m_cTER.BaseHeight);

      // Set the compacted filespec:
      labelControlFilespecValue.Text =
        Filespec.Compact(m_zFilespec, labelControlFilespecValue);

      // Set the statistics:
      labelControlStatisticsValue.Text =
        Stringx.JoinWithDash(
          Filex.GetFileInformation(m_zFilespec),
          Stringx.FormatDimensions(m_cTER.Width, m_cTER.Length));
    }

    /// <summary>
    ///   Form shown: restores the cursor.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void xformImportTER_Shown(object sender, EventArgs e)
    {
      // Set the cursor back:
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    ///   Ok button clicked.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // Set the terrain
      m_cTER.ManageDataAsAbsolute = checkEditManageDataAsAbsolute.Checked;

      // Set the dialog result
      DialogResult = DialogResult.OK;

      // Close the form:
      Close();
    }

    /// <summary>
    ///   Ok button help request.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="hlpevent"></param>
    private void simpleButtonOK_HelpRequested(
      object sender, HelpEventArgs hlpevent)
    {
      // The popup is placed at the current mouse position rather than at the control. The handler
      // uses the button field directly and ignores the sender.
      Help.ShowPopup(
        simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK,
        Cursor.Position);
    }

    /// <summary>
    ///   Cancel button help request.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="hlpevent"></param>
    private void simpleButtonCancel_HelpRequested(
      object sender, HelpEventArgs hlpevent)
    {
      // Same pattern as the OK help: a shared form-level resource string shown at the cursor.
      Help.ShowPopup(
        simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel,
        Cursor.Position);
    }

    /// <summary>
    ///   Width value help request.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="hlpevent"></param>
    private void labelWidthValue_HelpRequested(
      object sender, HelpEventArgs hlpevent)
    {
      // Hooked up in InitializeComponent to the width value label only; the "Width:" caption label
      // has no help handler.
      Help.ShowPopup(
        labelControlWidthValue, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_DatamapWidth,
        Cursor.Position);
    }

    /// <summary>
    ///   Length value help request.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="hlpevent"></param>
    private void labelLengthValue_HelpRequested(
      object sender, HelpEventArgs hlpevent)
    {
      // Same as the width help, for the length value label; the "Length:" caption label has no
      // help handler either.
      Help.ShowPopup(
        labelControlLengthValue, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_DatamapLength,
        Cursor.Position);
    }

    /// <summary>
    ///   Checkbox relative/absolute help request.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="hlpevent"></param>
    private void checkEditManageDataAsAbsolute_HelpRequested(
      object sender, HelpEventArgs hlpevent)
    {
      // Unlike the other help handlers, this one reads a resource specific to this import form
      // rather than a shared form-level one.
      Help.ShowPopup(
        checkEditManageDataAsAbsolute,
        QUAMERA.HMES.Properties.Resources.zFormImportTER_ContextHelp_ManageDataAsAbsolute,
        Cursor.Position);
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      // components is never assigned in InitializeComponent, so it stays null here and this branch
      // is skipped. The child controls are released by base.Dispose instead.
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      // Runs whether or not disposing is true, so the form releases its window handle in both
      // cases and, when disposing, its child controls.
      base.Dispose(disposing);
    }

    /// <summary>
    ///   The initialize component.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelControlBaseHeightValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlBaseHeight = new DevExpress.XtraEditors.LabelControl();
      this.labelControlHeightScaleValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlHeightScale = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCurveModeValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCurveMode = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCurveRadiusValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlCurveRadius = new DevExpress.XtraEditors.LabelControl();
      this.labelControlScaleXYZValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlScaleXYZ = new DevExpress.XtraEditors.LabelControl();
      this.labelControlYPointsValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlYPoints = new DevExpress.XtraEditors.LabelControl();
      this.labelControlXPointsValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlXPoints = new DevExpress.XtraEditors.LabelControl();
      this.labelControlSizeValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
      this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLengthValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
      this.labelControlWidthValue = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
      this.checkEditManageDataAsAbsolute = new DevExpress.XtraEditors.CheckEdit();
      this.groupControlStatus = new DevExpress.XtraEditors.GroupControl();
      this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
      this.groupControlSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditManageDataAsAbsolute.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
      this.groupControlStatus.SuspendLayout();
      this.SuspendLayout();
      //
      // labelControlBaseHeightValue
      // 
      this.labelControlBaseHeightValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlBaseHeightValue.Location = new System.Drawing.Point(100, 279);
      this.labelControlBaseHeightValue.Name = "labelControlBaseHeightValue";
      this.labelControlBaseHeightValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlBaseHeightValue.TabIndex = 20;
      this.labelControlBaseHeightValue.Text = "0";
      //
      // labelControlBaseHeight
      // 
      this.labelControlBaseHeight.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlBaseHeight.Location = new System.Drawing.Point(14, 279);
      this.labelControlBaseHeight.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
      this.labelControlBaseHeight.Name = "labelControlBaseHeight";
      this.labelControlBaseHeight.Size = new System.Drawing.Size(80, 15);
      this.labelControlBaseHeight.TabIndex = 19;
      this.labelControlBaseHeight.Text = "Base height:";
      //
      // labelControlHeightScaleValue
      // 
      this.labelControlHeightScaleValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlHeightScaleValue.Location = new System.Drawing.Point(100, 258);
      this.labelControlHeightScaleValue.Name = "labelControlHeightScaleValue";
      this.labelControlHeightScaleValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlHeightScaleValue.TabIndex = 18;
      this.labelControlHeightScaleValue.Text = "0";
      //
      // labelControlHeightScale
      // 
      this.labelControlHeightScale.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlHeightScale.Location = new System.Drawing.Point(14, 258);
      this.labelControlHeightScale.Name = "labelControlHeightScale";
      this.labelControlHeightScale.Size = new System.Drawing.Size(80, 15);
      this.labelControlHeightScale.TabIndex = 17;
      this.labelControlHeightScale.Text = "Height scale:";
      //
      // labelControlCurveModeValue
      // 
      this.labelControlCurveModeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlCurveModeValue.Location = new System.Drawing.Point(100, 237);
      this.labelControlCurveModeValue.Name = "labelControlCurveModeValue";
      this.labelControlCurveModeValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlCurveModeValue.TabIndex = 16;
      this.labelControlCurveModeValue.Text = "0";
      //
      // labelControlCurveMode
      // 
      this.labelControlCurveMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlCurveMode.Location = new System.Drawing.Point(14, 237);
      this.labelControlCurveMode.Name = "labelControlCurveMode";
      this.labelControlCurveMode.Size = new System.Drawing.Size(80, 15);
      this.labelControlCurveMode.TabIndex = 15;
      this.labelControlCurveMode.Text = "Curve mode:";
      //
      // labelControlCurveRadiusValue
      // 
      this.labelControlCurveRadiusValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlCurveRadiusValue.Location = new System.Drawing.Point(100, 216);
      this.labelControlCurveRadiusValue.Name = "labelControlCurveRadiusValue";
      this.labelControlCurveRadiusValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlCurveRadiusValue.TabIndex = 14;
      this.labelControlCurveRadiusValue.Text = "0";
      //
      // labelControlCurveRadius
      // 
      this.labelControlCurveRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlCurveRadius.Location = new System.Drawing.Point(14, 216);
      this.labelControlCurveRadius.Name = "labelControlCurveRadius";
      this.labelControlCurveRadius.Size = new System.Drawing.Size(80, 15);
      this.labelControlCurveRadius.TabIndex = 13;
      this.labelControlCurveRadius.Text = "Curve radius:";
      //
      // labelControlScaleXYZValue
      // 
      this.labelControlScaleXYZValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlScaleXYZValue.Location = new System.Drawing.Point(100, 195);
      this.labelControlScaleXYZValue.Name = "labelControlScaleXYZValue";
      this.labelControlScaleXYZValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlScaleXYZValue.TabIndex = 12;
      this.labelControlScaleXYZValue.Text = "0";
      //
      // labelControlScaleXYZ
      // 
      this.labelControlScaleXYZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlScaleXYZ.Location = new System.Drawing.Point(14, 195);
      this.labelControlScaleXYZ.Name = "labelControlScaleXYZ";
      this.labelControlScaleXYZ.Size = new System.Drawing.Size(80, 15);
      this.labelControlScaleXYZ.TabIndex = 11;
      this.labelControlScaleXYZ.Text = "Scale X,Y,Z:";
      //
      // labelControlYPointsValue
      // 
      this.labelControlYPointsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlYPointsValue.Location = new System.Drawing.Point(100, 174);
      this.labelControlYPointsValue.Name = "labelControlYPointsValue";
      this.labelControlYPointsValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlYPointsValue.TabIndex = 10;
      this.labelControlYPointsValue.Text = "0";
      //
      // labelControlYPoints
      // 
      this.labelControlYPoints.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlYPoints.Location = new System.Drawing.Point(14, 174);
      this.labelControlYPoints.Name = "labelControlYPoints";
      this.labelControlYPoints.Size = new System.Drawing.Size(80, 15);
      this.labelControlYPoints.TabIndex = 9;
      this.labelControlYPoints.Text = "Y points:";
      //
      // labelControlXPointsValue
      // 
      this.labelControlXPointsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlXPointsValue.Location = new System.Drawing.Point(100, 153);
      this.labelControlXPointsValue.Name = "labelControlXPointsValue";
      this.labelControlXPointsValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlXPointsValue.TabIndex = 8;
      this.labelControlXPointsValue.Text = "0";
      //
      // labelControlXPoints
      // 
      this.labelControlXPoints.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlXPoints.Location = new System.Drawing.Point(14, 153);
      this.labelControlXPoints.Name = "labelControlXPoints";
      this.labelControlXPoints.Size = new System.Drawing.Size(80, 15);
      this.labelControlXPoints.TabIndex = 7;
      this.labelControlXPoints.Text = "X points:";
      //
      // labelControlSizeValue
      // 
      this.labelControlSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlSizeValue.Location = new System.Drawing.Point(100, 132);
      this.labelControlSizeValue.Name = "labelControlSizeValue";
      this.labelControlSizeValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlSizeValue.TabIndex = 6;
      this.labelControlSizeValue.Text = "0";
      //
      // labelControlSize
      // 
      this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlSize.Location = new System.Drawing.Point(14, 132);
      this.labelControlSize.Name = "labelControlSize";
      this.labelControlSize.Size = new System.Drawing.Size(80, 15);
      this.labelControlSize.TabIndex = 5;
      this.labelControlSize.Text = "Size:";
      //
      // labelControlWidth
      // 
      this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlWidth.Location = new System.Drawing.Point(14, 32);
      this.labelControlWidth.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
      this.labelControlWidth.Name = "labelControlWidth";
      this.labelControlWidth.Size = new System.Drawing.Size(80, 15);
      this.labelControlWidth.TabIndex = 0;
      this.labelControlWidth.Text = "Width:";
      //
      // labelControlLengthValue
      // 
      this.labelControlLengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlLengthValue.Location = new System.Drawing.Point(100, 53);
      this.labelControlLengthValue.Name = "labelControlLengthValue";
      this.labelControlLengthValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlLengthValue.TabIndex = 3;
      this.labelControlLengthValue.Text = "0";
      this.labelControlLengthValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelLengthValue_HelpRequested);
      //
      // labelControlLength
      // 
      this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlLength.Location = new System.Drawing.Point(14, 53);
      this.labelControlLength.Name = "labelControlLength";
      this.labelControlLength.Size = new System.Drawing.Size(80, 15);
      this.labelControlLength.TabIndex = 2;
      this.labelControlLength.Text = "Length:";
      //
      // labelControlWidthValue
      // 
      this.labelControlWidthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlWidthValue.Location = new System.Drawing.Point(100, 32);
      this.labelControlWidthValue.Name = "labelControlWidthValue";
      this.labelControlWidthValue.Size = new System.Drawing.Size(270, 15);
      this.labelControlWidthValue.TabIndex = 1;
      this.labelControlWidthValue.Text = "0";
      this.labelControlWidthValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.labelWidthValue_HelpRequested);
      //
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 1;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      //
      // simpleButtonOK
      // 
      this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonOK.TabIndex = 0;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
      this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
      //
      // groupControlSettings
      // 
      this.groupControlSettings.Controls.Add(this.checkEditManageDataAsAbsolute);
      this.groupControlSettings.Controls.Add(this.labelControlWidth);
      this.groupControlSettings.Controls.Add(this.labelControlBaseHeightValue);
      this.groupControlSettings.Controls.Add(this.labelControlWidthValue);
      this.groupControlSettings.Controls.Add(this.labelControlBaseHeight);
      this.groupControlSettings.Controls.Add(this.labelControlLength);
      this.groupControlSettings.Controls.Add(this.labelControlHeightScaleValue);
      this.groupControlSettings.Controls.Add(this.labelControlLengthValue);
      this.groupControlSettings.Controls.Add(this.labelControlHeightScale);
      this.groupControlSettings.Controls.Add(this.labelControlSize);
      this.groupControlSettings.Controls.Add(this.labelControlCurveModeValue);
      this.groupControlSettings.Controls.Add(this.labelControlSizeValue);
      this.groupControlSettings.Controls.Add(this.labelControlCurveMode);
      this.groupControlSettings.Controls.Add(this.labelControlXPoints);
      this.groupControlSettings.Controls.Add(this.labelControlCurveRadiusValue);
      this.groupControlSettings.Controls.Add(this.labelControlXPointsValue);
      this.groupControlSettings.Controls.Add(this.labelControlCurveRadius);
      this.groupControlSettings.Controls.Add(this.labelControlYPoints);
      this.groupControlSettings.Controls.Add(this.labelControlScaleXYZValue);
      this.groupControlSettings.Controls.Add(this.labelControlYPointsValue);
      this.groupControlSettings.Controls.Add(this.labelControlScaleXYZ);
      this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
      this.groupControlSettings.Name = "groupControlSettings";
      this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
      this.groupControlSettings.TabIndex = 2;
      this.groupControlSettings.Text = "Settings";
      //
      // checkEditManageDataAsAbsolute
      // 
      this.checkEditManageDataAsAbsolute.Location = new System.Drawing.Point(14, 74);
      this.checkEditManageDataAsAbsolute.Name = "checkEditManageDataAsAbsolute";
      this.checkEditManageDataAsAbsolute.Properties.Caption = "Manage data as absolute values";
      this.checkEditManageDataAsAbsolute.Size = new System.Drawing.Size(185, 20);
      this.checkEditManageDataAsAbsolute.TabIndex = 4;
      this.checkEditManageDataAsAbsolute.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditManageDataAsAbsolute_HelpRequested);
      //
      // groupControlStatus
      // 
      this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
      this.groupControlStatus.Controls.Add(this.labelControlFilespec);
      this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
      this.groupControlStatus.Controls.Add(this.labelControlStatistics);
      this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
      this.groupControlStatus.Name = "groupControlStatus";
      this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
      this.groupControlStatus.TabIndex = 3;
      this.groupControlStatus.Text = "Status";
      //
      // labelControlStatisticsValue
      // 
      this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
      this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
      this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
      this.labelControlStatisticsValue.TabIndex = 3;
      this.labelControlStatisticsValue.Text = "-";
      //
      // labelControlFilespec
      // 
      this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
      this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
      this.labelControlFilespec.Name = "labelControlFilespec";
      this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
      this.labelControlFilespec.TabIndex = 0;
      this.labelControlFilespec.Text = "Filespec:";
      //
      // labelControlFilespecValue
      // 
      this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
      this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
      this.labelControlFilespecValue.Name = "labelControlFilespecValue";
      this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
      this.labelControlFilespecValue.TabIndex = 1;
      this.labelControlFilespecValue.Text = "-";
      //
      // labelControlStatistics
      // 
      this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
      this.labelControlStatistics.Name = "labelControlStatistics";
      this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
      this.labelControlStatistics.TabIndex = 2;
      this.labelControlStatistics.Text = "Statistics:";
      //
      // xformImportTER
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(519, 417);
      this.Controls.Add(this.groupControlStatus);
      this.Controls.Add(this.groupControlSettings);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.simpleButtonOK);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "xformImportTER";
      this.Text = "Import Terragen TER";
      this.Shown += new System.EventHandler(this.xformImportTER_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
      this.groupControlSettings.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkEditManageDataAsAbsolute.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
      this.groupControlStatus.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
