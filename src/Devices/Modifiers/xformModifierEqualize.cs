/*
 * A modal dialog edits an equalize curve. The curve is a spline of control points that maps input
 * values 0–100 to output values 0–100; it is drawn on a 2D panel and can also be applied to a 3D
 * OpenGL preview of a datamap. The caller sets dlgEqualizeDevice before showing the form, and Load
 * copies that device into a working copy. Every edit changes only the working copy, mirrors it
 * into panel pixel points, repaints and asks for a preview. Edits come from presets, node count,
 * spline options, spin edits, mouse drags, paste and file open. Preview runs go through one
 * BackgroundWorker on a snapshot of the working copy, and requests made during a run fold into one
 * pending re-run. OK copies the working copy back into the caller's device; closing any other way
 * leaves that device untouched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Devices.Modifiers;

/// <summary>
/// The form is built with no arguments, and dlgEqualizeDevice has to be set between construction
/// and showing. The constructor only builds and configures controls, while Load reads the device
/// and closes at once without it.
/// </summary>
internal class xformModifierEqualize : DevExpress.XtraEditors.XtraForm
{

#region Constants

    // Client panel sizes
    const double DOUBLEBUFFERPANELEQ_CLIENTSIZE = 500.0f;

    // Coordinate system scaling
    const double CONVERSION_FACTOR = (100.0f / DOUBLEBUFFERPANELEQ_CLIENTSIZE);

    // Control graphics
    const int PANEL_BACKGROUND_COLOR = 191;

    // Preset enumerator list
    private enum EPreset : int
    {
        /// <summary>
        /// The member order must match PresetList, because comboBoxEditPresets_SelectedIndexChanged
        /// casts the combo's SelectedIndex straight to EPreset. Linear is index 0, which the
        /// Default button also selects.
        /// </summary>
        Linear,
        EnhancedMountains,
        FlatMids,
        Flood,
        FourTerraces,
        Glaciate,
        Ridged,
        TwoTerraces
    }

    // Preset names
    public static string[] PresetList =
        { Properties.Resources.zFormModifierEqualize_Preset_Linear,
          Properties.Resources.zFormModifierEqualize_Preset_EnhancedMountains,
          Properties.Resources.zFormModifierEqualize_Preset_FlatMids,
          Properties.Resources.zFormModifierEqualize_Preset_Flood,
          Properties.Resources.zFormModifierEqualize_Preset_FourTerraces,
          Properties.Resources.zFormModifierEqualize_Preset_Glaciate,
          Properties.Resources.zFormModifierEqualize_Preset_Ridged,
          Properties.Resources.zFormModifierEqualize_Preset_TwoTerraces };

#endregion

#region Fields

    /// <summary>
    /// This is the caller's device, kept by reference. ResetForm copies from it, only the OK button
    /// writes into it, and its datamap size also feeds the build-time estimate after each preview
    /// run.
    /// </summary>
    private EqualizeDevice m_cEqualizeDeviceSource = null;
    /// <summary>
    /// Working copy edited by the dialog. The preview worker executes a snapshot of it.
    /// </summary>
    private EqualizeDevice m_cEqualizeDeviceLocal = new EqualizeDevice();
    /// <summary>
    /// Snapshot of the working copy taken when a preview run starts and executed by the worker.
    /// </summary>
    private EqualizeDevice m_cEqualizeDevicePreview = null;
    /// <summary>
    /// This is the number of control points in use, refreshed from GetNodeCount or set directly by
    /// presets. It bounds every loop over m_ptaSplinePoints and over the control point arrays, so
    /// it must change together with both.
    /// </summary>
    private int m_iNodeCount;
    /// <summary>
    /// These are the panel pixel positions of the control points, index for index with
    /// ControlPointsInputArray and ControlPointsOutputArray. The array is reallocated whenever the
    /// node count changes and refilled by SetSplinePointsToDatamapPoints, while drags and spin
    /// edits update single entries in place.
    /// </summary>
    private Point[] m_ptaSplinePoints;

    // Node rectangle size
    private const int NODE_HALF = 3;
    /// <summary>
    /// Nodes are drawn and hit-tested as a box reaching NODE_HALF pixels each side of the point.
    /// For example, a node at (100, 200) is hit for X 97 to 103 and Y 197 to 203.
    /// </summary>
    private const int NODE_SIZE = 2 * NODE_HALF;

    // Selected node indicator
    private int m_iSelectedNode;
    /// <summary>
    /// While the selection holds this sentinel, both node spin edit handlers return early and
    /// SetInOutControlsToNodeLocation shows 0 in both spin edits.
    /// </summary>
    private const int NO_SELECTED_NODE = -1;

    // Editing in progress indicator
    private bool m_nIsMouseDragNodeMode;
    /// <summary>
    /// Code that sets control values itself raises this flag, and every change handler tests it
    /// first. Otherwise programmatic updates would re-run the edit logic; for example, setting the
    /// node count combo would reset the curve to linear.
    /// </summary>
    private bool m_nDoBlockEvents;

    // Preview editor
    private bool m_nDoShowPreview;
    private Editor.Viewport.xUCViewportControl m_cViewportControl = null;
    /// <summary>
    /// One worker is reused for every preview run, with its handlers attached once in
    /// InitializeFormContent. RunWorkerAsync is only called while m_nIsBackgroundWorkerBusy is
    /// false, since a BackgroundWorker cannot start again while a run is active.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
    /// <summary>
    /// Busy is true from the start of a preview run until RunWorkerCompleted. Pending records that
    /// another DrawPreview request arrived meanwhile, so several edits during one run lead to a
    /// single re-run on the latest working copy.
    /// </summary>
    private volatile bool m_nIsBackgroundWorkerBusy = false;
    private volatile bool m_nIsBackgroundWorkerRunPending = false;

#endregion

#region Designer fields

    /// <summary>
    /// This is the designer's component container; Dispose releases it when it is not null.
    /// </summary>
    private IContainer components = null;
    private WinForms.Controls.DoublebufferPanel doublebufferPanelEQ;
    private DevExpress.XtraEditors.LabelControl labelControlPresets;
    private WinForms.Controls.GradientPanel panelGradientVertical;
    private WinForms.Controls.GradientPanel panelGradientHorizontal;
    private DevExpress.XtraEditors.LabelControl labelControlNodeInput;
    private DevExpress.XtraEditors.LabelControl labelControlNodeOutput;
    private DevExpress.XtraEditors.LabelControl labelControlMouseOutput;
    private DevExpress.XtraEditors.LabelControl labelControlMouseInput;
    private DevExpress.XtraEditors.LabelControl labelControlMouseOutputValue;
    private DevExpress.XtraEditors.LabelControl labelControlMouseInputValue;
    private DevExpress.XtraEditors.LabelControl labelControlAltitudeHigh;
    private DevExpress.XtraEditors.LabelControl labelControlAltitudeLow;
    private DevExpress.XtraEditors.LabelControl labelControlAltitudeMiddle;
    private DevExpress.XtraEditors.LabelControl labelControlSplineType;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.GroupControl groupControlOptions;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSplineType;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
    private DevExpress.XtraEditors.GroupControl groupControlNodeCoordinates;
    private DevExpress.XtraEditors.SpinEdit spinEditNodeOutput;
    private DevExpress.XtraEditors.SpinEdit spinEditNodeInput;
    private DevExpress.XtraEditors.GroupControl groupControlMouseCoordinates;
    private DevExpress.XtraEditors.SpinEdit spinEditSplineTension;
    private DevExpress.XtraEditors.LabelControl labelControlSplineTension;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditNodeCount;
    private DevExpress.XtraEditors.LabelControl labelControlNodeCount;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
    private System.Windows.Forms.Panel panelContainer;
    private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private DevExpress.XtraEditors.CheckEdit checkEditPreview;

#endregion

#region Constructors

    public xformModifierEqualize()
    {
        // Setup default form initialization
        InitializeComponent();

        // InitializeComponent must run first, because this step fills and configures the controls
        // it creates.
        InitializeFormContent();
    }

#endregion

#region xformModifierEqualize - Properties

    /// <summary>
    /// The property is write-only and must be set before the form loads. Load closes the dialog
    /// when it is null or its datamap is empty.
    /// </summary>
    public EqualizeDevice dlgEqualizeDevice
    {
        set
        {
            m_cEqualizeDeviceSource = value;
        }
    }

    public Editor.Viewport.xUCViewportControl dlgEditorViewportControl
    {
        set
        {
            m_cViewportControl = value;
        }
    }

    /// <summary>
    /// Returning false turns off XtraForm's advanced title painting for this dialog.
    /// </summary>
    protected override bool SupportAdvancedTitlePainting
    {
        get
        {
            return false;
        }
    }

#endregion

#region Form

    /// <summary>
    /// This is one-time setup after InitializeComponent: it fixes the dialog size, fills the three
    /// combo lists, sets ranges and masks on the spin edits, wires the preview worker and applies
    /// the first layout. Events are blocked throughout, because filling the controls can fire
    /// change handlers before any curve data exists. The AppStarting cursor set here is put back to
    /// Default by the Shown handler.
    /// </summary>
    private void InitializeFormContent()
    {
        // Busy
        Cursor.Current = Cursors.AppStarting;

        m_nDoBlockEvents = true;

        //--------------------------------------------------------

        // This window does not need to be resizable
        DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

        // Setup accept/cancel buttons
        DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);

        // Close dialog
        DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

        // The axis captions show the fixed 0–100 range of both curve axes with two decimals (0.00,
        // 50.00, 100.00), replacing the designer's one-decimal text.
        this.labelControlAltitudeLow.Text = String.Format("{0:0.00}", 0.0f);
        this.labelControlAltitudeMiddle.Text = String.Format("{0:0.00}", 50.0f);
        this.labelControlAltitudeHigh.Text = String.Format("{0:0.00}", 100.0f);

        // Preset list 
        this.comboBoxEditPresets.AddRange(PresetList);
        // The three combos allow picking from their lists only. Their indices are cast to EPreset,
        // EqualizeDevice.ENodeCount and ESplineTypes elsewhere, so the list orders must match
        // those enums.
        this.comboBoxEditPresets.DisableTextEditor();

        // Node count list
        this.comboBoxEditNodeCount.AddRange(EqualizeDevice.NodeCountList);
        // The presets rely on this index mapping: 0 is four nodes, 1 five, 2 seven and 4 eleven.
        this.comboBoxEditNodeCount.DisableTextEditor();

        // Spline types list
        this.comboBoxEditSplineType.AddRange(MathCurve.SplineCurve.SplineTypesList);
        this.comboBoxEditSplineType.DisableTextEditor();

        // Node input
        this.spinEditNodeInput.MaskNumericFixedSettingsAccuracyDecimalPlaces();
        // Node coordinates use the curve's 0–100 range. Both node handlers cast the spin value to
        // int, so fractional digits entered here are dropped when applied.
        this.spinEditNodeInput.MinimumMaximum(0, 100);
        this.spinEditNodeInput.FiringModeDefault();

        // Node output
        this.spinEditNodeOutput.MaskNumericFixedSettingsAccuracyDecimalPlaces();
        this.spinEditNodeOutput.MinimumMaximum(0, 100);
        this.spinEditNodeOutput.FiringModeDefault();

        // Spline tension
        this.spinEditSplineTension.Increment(0.1M);
        this.spinEditSplineTension.MaskNumericFixedDecimalPlaces(1);
        // Tension is limited to 0–1 in steps of 0.1. It goes to SplineCurve.SplineTension, which
        // is also the tension argument of Graphics.DrawCurve in the panel paint handler.
        this.spinEditSplineTension.MinimumMaximum(0.0M, 1.0M);
        this.spinEditSplineTension.FiringModeDefault();

        // Set EQ panel backcolor
        this.doublebufferPanelEQ.BackColor = System.Drawing.Color.FromArgb(PANEL_BACKGROUND_COLOR, PANEL_BACKGROUND_COLOR, PANEL_BACKGROUND_COLOR);

        //--------------------------------------------------------

        m_nIsBackgroundWorkerBusy = false;
        // Both flags start cleared, so the first DrawPreview starts a run instead of only marking
        // one as pending.
        m_nIsBackgroundWorkerRunPending = false;

        // The worker has no progress or cancellation support. Once started, a run always reaches
        // RunWorkerCompleted, which re-enables the buttons that DrawPreview disabled.
        m_backgroundWorker.DoWork += backgroundWorker_DoWork;
        m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        m_backgroundWorker.WorkerReportsProgress = false;
        m_backgroundWorker.WorkerSupportsCancellation = false;

        // m_nDoShowPreview is still false here, so the form starts in the narrow layout with the
        // 3D preview hidden.
        SetFormForPreview();

        //--------------------------------------------------------

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Load runs after the caller has set the properties. It refuses to open without a source
    /// device or with an empty datamap, and it gives the source datamap to the OpenGL preview in
    /// original-and-modified mode. It then loads the source into the working copy through
    /// ResetForm. Events stay blocked so the control values set by ResetForm do not trigger the
    /// edit handlers.
    /// </summary>
    private void xformModifierEqualize_Load(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;

        if (m_cEqualizeDeviceSource == null)
        {
            Close();
            return;
        }

        if (Datamap.IsNullOrEmpty(m_cEqualizeDeviceSource.Datamap))
        {
            Close();
            return;
        }

        //--------------------------------------------------------

        this.xucPreviewOpenGLMain.Initialize(m_cEqualizeDeviceSource.Datamap);
        this.xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
        this.xucPreviewOpenGLMain.DoShowAltitudePanel(false);
        this.xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);

        // This shows the source device's SIMD and thread counts in the preview control's caption.
        this.xucPreviewOpenGLMain.SetThreadsCaption(
            m_cEqualizeDeviceSource.SIMDCount,
            m_cEqualizeDeviceSource.ThreadCount);

        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified, WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective, m_cEqualizeDeviceSource.Datamap);
        this.xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cEqualizeDeviceSource.Colorset.Name, m_cEqualizeDeviceSource.Colorset.IsAutoRange);

        //--------------------------------------------------------

        ResetForm();
        // m_nDoShowPreview is false until the Preview checkbox is ticked, so on first load this
        // call returns at once.
        DrawPreview();

        m_nDoBlockEvents = false;
    }

    private void xformModifierEqualize_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

#endregion

#region Button events

    /// <summary>
    /// This is the only place the caller's device changes: the working copy, not the preview
    /// snapshot, is copied into it before the dialog closes with DialogResult.OK.
    /// </summary>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        m_cEqualizeDeviceSource.Copy(m_cEqualizeDeviceLocal);

        DialogResult = DialogResult.OK;
        Close();
    }

    private void simpleButtonCopy_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;

        // The working copy, with its unsaved edits, goes to the clipboard; the caller's device is
        // not involved.
        m_cEqualizeDeviceLocal.ToClipboard();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// The clipboard content replaces the working copy. SetControlsToProperties then rebuilds the
    /// node count, screen points and every control from it, and clears the preset combo because the
    /// pasted curve need not match a preset.
    /// </summary>
    private void simpleButtonPaste_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;

        m_cEqualizeDeviceLocal.FromClipboard();
        SetControlsToProperties();

        DrawDisplay();
        DrawPreview();

        m_nDoBlockEvents = false;
    }

    private void simpleButtonOpen_Click(object sender, EventArgs e)
    {
        // Only a true result from LoadFile refreshes the form; on false, the controls and panel
        // stay as they were.
        if (m_cEqualizeDeviceLocal.LoadFile())
        {
            m_nDoBlockEvents = true;

            SetControlsToProperties();

            DrawDisplay();
            DrawPreview();

            m_nDoBlockEvents = false;
        }
    }

    private void simpleButtonSave_Click(object sender, EventArgs e)
    {
        // This saves the working copy as edited so far, whether or not OK is pressed later.
        m_cEqualizeDeviceLocal.SaveFile();
    }

    /// <summary>
    /// ResetForm first restores the caller's settings. SetNodeCount then replaces the restored
    /// control points with an even linear layout for the same node count. The result keeps the
    /// source's node count, spline type and tension, but with a straight diagonal curve.
    /// </summary>
    private void simpleButtonReset_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;

        ResetForm();

        SetNodeCount();

        DrawDisplay();
        DrawPreview();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// This restores built-in defaults on the working copy: seven nodes on the diagonal, the spline
    /// type paired with combo index 0, tension 0.5 and the Linear preset shown. Each value is
    /// written both to the device and to its control, because the blocked change handlers will not
    /// copy control values to the device.
    /// </summary>
    private void simpleButtonDefault_Click(object sender, EventArgs e)
    {
        m_nDoBlockEvents = true;

        m_iSelectedNode = NO_SELECTED_NODE;

        // This lays out the current node count linearly. SetNodeCount below then rebuilds seven
        // points and lays them out again.
        SetPointsLinear();
        SetSplinePointsToDatamapPoints();

        this.comboBoxEditPresets.SelectedIndex = 0;

        m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Seven;
        // Index 2 is the seven-node entry, matching ENodeCount.Seven.
        this.comboBoxEditNodeCount.SelectedIndex = 2;
        SetNodeCount();

        m_cEqualizeDeviceLocal.SplineCurve.SplineType = MathCurve.SplineCurve.ESplineTypes.Cubic;
        this.comboBoxEditSplineType.SelectedIndex = 0;

        m_cEqualizeDeviceLocal.SplineCurve.SplineTension = 0.5f;
        this.spinEditSplineTension.Value = 0.5M;

        // No node is selected at this point, so both node spin edits show 0.
        SetInOutControlsToNodeLocation();

        DrawDisplay();
        DrawPreview();

        m_nDoBlockEvents = false;
    }

#endregion

#region Preview frame

    /// <summary>
    /// The checkbox only switches the layout; no preview run starts here. The 3D view updates on
    /// the next edit that calls DrawPreview.
    /// </summary>
    private void checkEditPreview_CheckedChanged(object sender, EventArgs e)
    {
        if (!this.checkEditPreview.Checked)
        {
            m_nDoShowPreview = false;
        }
        else
        {
            m_nDoShowPreview = true;
        }

        SetFormForPreview();
    }

#endregion

#region Options controls events

    /// <summary>
    /// This replaces the working copy's control points with the chosen preset; spline type and
    /// tension are kept. Each preset other than Linear sets its own node count and rebuilds the
    /// control point list with placeholders. It then reallocates m_ptaSplinePoints and writes every
    /// input/output pair. The node count combo change it makes is ignored by its handler because
    /// events are blocked here.
    /// </summary>
    private void comboBoxEditPresets_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        m_nDoBlockEvents = true;

        var ePresetSelected = (EPreset)this.comboBoxEditPresets.SelectedIndex;

        switch (ePresetSelected)
        {
            case EPreset.Linear:
                // Linear keeps the current node count and rewrites the existing points evenly
                // along the diagonal, reusing the control point list as it is.
                SetPointsLinear();
                break;

            case EPreset.EnhancedMountains:

                // Seven nodes at even input steps of 100/6. Inputs above 50 get higher outputs,
                // for example 66.67 maps to 80 and 83.33 to 95.83, while the lower half stays on
                // the diagonal.
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Seven;
                this.comboBoxEditNodeCount.SelectedIndex = 2;

                m_iNodeCount = 7;
                // The control point list is emptied and refilled with m_iNodeCount placeholder
                // points so that indices 0 to m_iNodeCount - 1 exist before they are assigned
                // below. The screen point array gets the same length.
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 83.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 95.83333333333329;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 66.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 79.99999999999991;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 50.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 50.000000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 33.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 33.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 16.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 16.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            // Same seven inputs as Linear, but outputs at 33.33 and 66.67 are pulled toward 50
            // (45.83 and 54.17), so the curve is flatter around the middle.
            case EPreset.FlatMids:
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Seven;
                this.comboBoxEditNodeCount.SelectedIndex = 2;

                m_iNodeCount = 7;
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 83.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 83.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 66.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 54.1666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 50.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 50.000000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 33.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 45.8333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 16.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 16.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            // Four nodes: every input up to 50 maps to 0, then the curve rises to 50 at input 75
            // and to 100 at the top.
            case EPreset.Flood:
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Four;
                this.comboBoxEditNodeCount.SelectedIndex = 0;

                m_iNodeCount = 4;
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 75.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 50.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 50.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 0.000000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            // Eleven nodes alternate flat runs and vertical steps. Outputs stay at 15, 35, 55 and
            // 75 across the input spans 5–25, 25–45, 45–65 and 65–85. Node pairs sharing an input
            // (25, 45, 65, 85) jump the output by 20 at that input.
            case EPreset.FourTerraces:
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Eleven;
                this.comboBoxEditNodeCount.SelectedIndex = 4;

                m_iNodeCount = 11;
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[10] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[10] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[9] = 85.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[9] = 95.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[8] = 85.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[8] = 75.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[7] = 65.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[7] = 75.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 65.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 55.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 45.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 55.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 45.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 35.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 25.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 35.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 25.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 15.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 5.00000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 15.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            // Seven nodes on the diagonal from input 50 upward. Below 50 the outputs are lowered:
            // 4.17 at 16.67 and 16.67 at 33.33.
            case EPreset.Glaciate:
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Seven;
                this.comboBoxEditNodeCount.SelectedIndex = 2;

                m_iNodeCount = 7;
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 83.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 83.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 66.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 66.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 50.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 50.000000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 33.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 16.66666666666665;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 16.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 4.16666666666665;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            // Five nodes with outputs below the diagonal between the ends: 10 at input 40, 30 at
            // 70 and 60 at 90, then 100 at the top.
            case EPreset.Ridged:
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Five;
                this.comboBoxEditNodeCount.SelectedIndex = 1;

                m_iNodeCount = 5;
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 90.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 60.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 70.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 30.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 40.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 10.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            // Like FlatMids but with output 20.83 at input 33.33. The curve therefore rises only
            // from 16.67 to 20.83 between inputs 16.67 and 33.33, and from 50 to 54.17 between 50
            // and 66.67.
            case EPreset.TwoTerraces:
                m_cEqualizeDeviceLocal.NodeCount = EqualizeDevice.ENodeCount.Seven;
                this.comboBoxEditNodeCount.SelectedIndex = 2;

                m_iNodeCount = 7;
                m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
                for (var i = 0; i < m_iNodeCount; i++)
                {
                    m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
                }
                m_ptaSplinePoints = new Point[m_iNodeCount];

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 83.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 83.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 66.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 54.1666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 50.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 50.000000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 33.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 20.8333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 16.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 16.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;
        }

        // For every preset, the selection is cleared and the screen points and node spin edits are
        // rebuilt from the new control points before repainting.
        m_iSelectedNode = NO_SELECTED_NODE;
        SetSplinePointsToDatamapPoints();
        SetInOutControlsToNodeLocation();

        DrawDisplay();
        DrawPreview();

        m_nDoBlockEvents = false;
    }

    private void comboBoxEditNodeCount_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents) { return; }

        // The combo index is cast to ENodeCount, and the current curve is discarded. SetNodeCount
        // lays out the new count evenly on the diagonal.
        m_cEqualizeDeviceLocal.NodeCount = (EqualizeDevice.ENodeCount)this.comboBoxEditNodeCount.SelectedIndex;
        SetNodeCount();

        DrawDisplay();
        DrawPreview();
    }

    private void comboBoxEditSplineType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents) { return; }

        // Only the preview is refreshed. The panel always draws a GDI+ cardinal curve using the
        // tension value, so the spline type does not change the panel drawing.
        m_cEqualizeDeviceLocal.SplineCurve.SplineType = (MathCurve.SplineCurve.ESplineTypes)this.comboBoxEditSplineType.SelectedIndex;

        DrawPreview();
    }

    private void spinEditSplineTension_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents) { return; }

        // Tension feeds both the panel curve, through DrawCurve, and the preview, so both are
        // redrawn.
        m_cEqualizeDeviceLocal.SplineCurve.SplineTension = (float)this.spinEditSplineTension.Value;

        DrawDisplay();
        DrawPreview();
    }

#endregion

#region Coordinates spin edit events

    /// <summary>
    /// This applies a typed input value to the selected node while keeping inputs strictly
    /// increasing. The first and last nodes keep their input. Other nodes are clamped to one above
    /// the previous node's truncated input and one below the next node's. Example with seven linear
    /// nodes and node 2 selected: the neighbours truncate to 16 and 50, so typing 10 gives 17 and
    /// typing 60 gives 49.
    /// </summary>
    private void spinEditNodeInput_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents) { return; }

        if (m_iSelectedNode == NO_SELECTED_NODE) { return; }

        m_nDoBlockEvents = true;

        // Clamp new X input to previous and next input X values
        var iNewInput = (int)this.spinEditNodeInput.Value;
        if ((m_iSelectedNode == 0) || (m_iSelectedNode == (m_iNodeCount - 1)))
        {
            // If at control node 0 or last node, X needs to be fixed

            iNewInput = (int)m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode];
        }
        else
        {
            if (iNewInput <= (int)m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode - 1])
            {
                iNewInput = (int)m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode - 1] + 1;
            }
            if (iNewInput >= (int)m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode + 1])
            {
                iNewInput = (int)m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode + 1] - 1;
            }
        }

        // The clamped value is written back to the spin edit while events are blocked, so the user
        // sees the value actually applied.
        this.spinEditNodeInput.Value = iNewInput;

        m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode] = iNewInput;
        // Only this node's X moves on screen. The other points stay valid, so no full rebuild is
        // needed.
        m_ptaSplinePoints[m_iSelectedNode].X = TranslateXDatamapToScreen(iNewInput);

        DrawDisplay();
        DrawPreview();

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// This applies a typed output value, truncated to an integer, to the selected node, end nodes
    /// included. Unlike the input, it is not checked against neighbours, only limited by the spin
    /// edit's 0–100 range.
    /// </summary>
    private void spinEditNodeOutput_ValueChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents) { return; }

        if (m_iSelectedNode == NO_SELECTED_NODE) { return; }

        m_nDoBlockEvents = true;

        m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[m_iSelectedNode] = (int)this.spinEditNodeOutput.Value;
        m_ptaSplinePoints[m_iSelectedNode].Y = TranslateYDatamapToScreen((int)this.spinEditNodeOutput.Value);

        DrawDisplay();
        DrawPreview();

        m_nDoBlockEvents = false;
    }

#endregion

#region Display events

    /// <summary>
    /// This selects the node under the pointer, or clears the selection when none is hit, then
    /// shows its values and repaints to highlight it. Drag mode is set on every press, but
    /// MouseMove moves a node only when one is selected.
    /// </summary>
    private void doublebufferPanelEQ_MouseDown(object sender, MouseEventArgs e)
    {
        m_iSelectedNode = NO_SELECTED_NODE;

        m_iSelectedNode = NodeHitTest(e.X, e.Y);

        SetInOutControlsToNodeLocation();

        DrawDisplay();

        m_nIsMouseDragNodeMode = true;
    }

    /// <summary>
    /// On every move this updates the cursor and the mouse readout. While a node is held, it moves
    /// that node within the panel and writes the new position back into the control point arrays.
    /// End nodes keep their input, and inner nodes stay strictly between their neighbours on
    /// screen.
    /// </summary>
    private void doublebufferPanelEQ_MouseMove(object sender, MouseEventArgs e)
    {
        // Directional mouse cursor on node
        if (NodeHitTest(e.X, e.Y) != NO_SELECTED_NODE)
        {
            this.doublebufferPanelEQ.Cursor = Cursors.Cross;
        }
        else
        {
            this.doublebufferPanelEQ.Cursor = Cursors.Default;
        }

        // Projected mouse position on panel
        this.labelControlMouseInputValue.Text = Settings.Preferences.AccuracyDecimalPlacesFormatValue((float)TranslateXScreenToDatamap(e.X));
        // Example with a client height of 500: the pointer at Y 0 reads (500 - 1 - 0) * 0.2 =
        // 99.8, and at Y 499 it reads 0.
        this.labelControlMouseOutputValue.Text = Settings.Preferences.AccuracyDecimalPlacesFormatValue((float)TranslateYScreenToDatamap(e.Y));

        // Mouse drag node
        if ((m_iSelectedNode != NO_SELECTED_NODE) && (m_nIsMouseDragNodeMode))
        {
            // Screen coordinates to move node
            var iMoveX = e.X;
            var iMoveY = e.Y;

            // Clamp move points to panel
            if (iMoveX < 0)
            {
                iMoveX = 0;
            }
            if (iMoveX > this.doublebufferPanelEQ.ClientSize.Width)
            {
                iMoveX = this.doublebufferPanelEQ.ClientSize.Width;
            }
            if (iMoveY < 0)
            {
                iMoveY = 0;
            }
            if (iMoveY > this.doublebufferPanelEQ.ClientSize.Height)
            {
                iMoveY = this.doublebufferPanelEQ.ClientSize.Height;
            }

            var iNodeMax = (m_iNodeCount - 1);

            // Can edit a fixed node (0 and Max) only on the Y-axis
            if ((m_iSelectedNode == 0) || (m_iSelectedNode == iNodeMax))
            {
                // End nodes keep their screen X and their datamap input; only their output follows
                // the pointer.
                m_ptaSplinePoints[m_iSelectedNode].Y = iMoveY;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[m_iSelectedNode] = TranslateYScreenToDatamap(iMoveY);
            }
            else
            {
                // Clamp new X input to previous and next input X values
                if (iMoveX <= m_ptaSplinePoints[m_iSelectedNode - 1].X)
                {
                    // The clamp works in pixels against the neighbours' screen points. Example:
                    // with neighbours at X 166 and 250 this node may take X 167 to 249, so
                    // dragging to 300 stops at 249.
                    iMoveX = m_ptaSplinePoints[m_iSelectedNode - 1].X + 1;
                }

                if (iMoveX >= m_ptaSplinePoints[m_iSelectedNode + 1].X)
                {
                    iMoveX = m_ptaSplinePoints[m_iSelectedNode + 1].X - 1;
                }

                m_ptaSplinePoints[m_iSelectedNode].X = iMoveX;
                m_ptaSplinePoints[m_iSelectedNode].Y = iMoveY;

                // Datamap values come from pixels, so dragging sets inputs and outputs in steps of
                // CONVERSION_FACTOR (0.2). For example, X 167 becomes 33.4.
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode] = TranslateXScreenToDatamap(iMoveX);
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[m_iSelectedNode] = TranslateYScreenToDatamap(iMoveY);
            }

            DrawDisplay();
            DrawPreview();

            // The spin edits are refreshed last. SetInOutControlsToNodeLocation blocks events, so
            // their handlers do not re-apply the values just set.
            SetInOutControlsToNodeLocation();
        }
    }

    private void doublebufferPanelEQ_MouseLeave(object sender, EventArgs e)
    {
        // A dash replaces the coordinates once the pointer leaves the panel.
        this.labelControlMouseInputValue.Text = "-";
        this.labelControlMouseOutputValue.Text = "-";
    }

    private void doublebufferPanelEQ_MouseUp(object sender, MouseEventArgs e)
    {
        // Dragging ends here, but the selection is kept, so the node spin edits still act on this
        // node.
        m_nIsMouseDragNodeMode = false;
    }

    /// <summary>
    /// This draws, in order, a 10-pixel grid, the axis captions, the curve through
    /// m_ptaSplinePoints and the node boxes, so the nodes appear on top of the curve.
    /// </summary>
    private void doublebufferPanelEQ_Paint(object sender, PaintEventArgs e)
    {
        // Grid
        int iX, iY, iW, iH;
        iW = (this.doublebufferPanelEQ.ClientSize.Width - 1);
        iH = (this.doublebufferPanelEQ.ClientSize.Height - 1);

        for (iY = 10; iY <= iH; iY += 10)
        {
            e.Graphics.DrawLine(Pens.DarkGray, 0, iY, iW, iY);
        }
        for (iX = 10; iX <= iW; iX += 10)
        {
            e.Graphics.DrawLine(Pens.DarkGray, iX, 0, iX, iH);
        }

        // "Input" label
        var sz = e.Graphics.MeasureString("Input", this.doublebufferPanelEQ.Font);
        // Input is centred horizontally and raised from the bottom edge by the font height plus 2
        // pixels.
        e.Graphics.DrawString("Input", this.doublebufferPanelEQ.Font, Brushes.Black, ((this.doublebufferPanelEQ.ClientSize.Width - (int)sz.Width) / 2), (this.doublebufferPanelEQ.ClientSize.Height - this.doublebufferPanelEQ.Font.Height - 2));

        // "Output" label
        sz = e.Graphics.MeasureString("Output", this.doublebufferPanelEQ.Font);
        // The rotation makes Output read upward along the left edge. The shift by half of (panel
        // width + text width) then centres it vertically, which works because the panel is square
        // (502 by 502 in the designer).
        e.Graphics.RotateTransform(-90);
        e.Graphics.TranslateTransform((-((this.doublebufferPanelEQ.ClientSize.Width + sz.Width) / 2)), 0);
        e.Graphics.DrawString("Output", this.doublebufferPanelEQ.Font, Brushes.Black, 0, 0);
        // The transform is reset before the curve and nodes, which use untransformed panel
        // coordinates.
        e.Graphics.ResetTransform();

        // Spline
        e.Graphics.DrawCurve(Pens.Black, m_ptaSplinePoints, (float)m_cEqualizeDeviceLocal.SplineCurve.SplineTension);

        // Nodes
        for (iX = 0; iX < m_iNodeCount; iX++)
        {
            // Each node is drawn with the selected index passed along, so DrawNode can highlight
            // the selected one.
            DrawNode(iX, m_iSelectedNode, e);
        }
    }

#endregion

#region Context help strings

    /// <summary>
    /// Each handler in this region shows a resource text in a popup at the mouse cursor when help
    /// is requested on its control, as with F1.
    /// </summary>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
    }

    private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
    }

    private void simpleButtonOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonOpen, Properties.Resources.zForm_ContextHelp_ButtonOpen, Cursor.Position);
    }

    private void simpleButtonSave_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonSave, Properties.Resources.zForm_ContextHelp_ButtonSave, Cursor.Position);
    }

    private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
    }

    private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
    }

    private void comboBoxEditPresets_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.comboBoxEditPresets, Properties.Resources.zFormModifierEqualize_ContextHelp_Presets, Cursor.Position);
    }

    private void comboBoxEditNodeCount_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.comboBoxEditNodeCount, Properties.Resources.zFormModifierEqualize_ContextHelp_NodeCount, Cursor.Position);
    }

    private void comboBoxEditSplineType_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.comboBoxEditSplineType, Properties.Resources.zFormModifierEqualize_ContextHelp_SplineType, Cursor.Position);
    }

    private void spinEditSplineTension_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditSplineTension, Properties.Resources.zFormModifierEqualize_ContextHelp_SplineTension, Cursor.Position);
    }

    private void spinEditNodeInput_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditNodeInput, Properties.Resources.zFormModifierEqualize_ContextHelp_NodeInput, Cursor.Position);
    }

    private void spinEditNodeOutput_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(this.spinEditNodeOutput, Properties.Resources.zFormModifierEqualize_ContextHelp_NodeOutput, Cursor.Position);
    }

#endregion

#region Private methods - Properties

    /// <summary>
    /// This discards all edits by copying the caller's device into the working copy, then rebuilds
    /// the screen points and controls from it.
    /// </summary>
    private void ResetForm()
    {
        m_cEqualizeDeviceLocal.Copy(m_cEqualizeDeviceSource);

        SetControlsToProperties();
    }

    /// <summary>
    /// This brings the whole form in line with the working copy. It clears the selection, sizes
    /// m_ptaSplinePoints to the device's node count before filling it, sets the preset combo to -1,
    /// and sets the node count, spline type and tension controls. Every caller in this class raises
    /// m_nDoBlockEvents first; otherwise setting the node count combo would run its handler and
    /// reset the curve to linear.
    /// </summary>
    private void SetControlsToProperties()
    {
        m_iSelectedNode = NO_SELECTED_NODE;

        m_iNodeCount = m_cEqualizeDeviceLocal.GetNodeCount();

        m_ptaSplinePoints = new Point[m_iNodeCount];

        SetSplinePointsToDatamapPoints();

        this.comboBoxEditPresets.SelectedIndex = -1;

        this.comboBoxEditNodeCount.SelectedIndex = (int)m_cEqualizeDeviceLocal.NodeCount;

        this.comboBoxEditSplineType.SelectedIndex = (int)m_cEqualizeDeviceLocal.SplineCurve.SplineType;

        this.spinEditSplineTension.Value = (decimal)m_cEqualizeDeviceLocal.SplineCurve.SplineTension;

        SetInOutControlsToNodeLocation();
    }

#endregion

#region Private methods - GUI

    /// <summary>
    /// This switches between two layouts. The narrow one puts the editing panel at the left edge
    /// with the preview hidden. The wide one moves the editing panel to the right of the 3D preview
    /// control, which spans X 12 to 808 in the designer.
    /// </summary>
    private void SetFormForPreview()
    {
        if (!m_nDoShowPreview)
        {
            this.xucPreviewOpenGLMain.Visible = false;
            this.Width = 967;
            this.panelContainer.Left = 8;
        }
        else
        {
            this.xucPreviewOpenGLMain.Visible = true;
            this.Width = 1761;
            this.panelContainer.Left = 819;
        }
    }

#endregion

#region Private methods - Draw

    /// <summary>
    /// Forces control redraw. This method calls doublebufferPanelEQ_Paint.
    /// </summary>
    private void DrawDisplay()
    {
        this.doublebufferPanelEQ.Invalidate();
    }

    /// <summary>
    /// A node is drawn as a black 6-by-6 outline centred on its screen point, then the inside is
    /// filled. DrawRectangle covers one pixel more than its size, so the outline runs from -3 to +3
    /// and the 5-by-5 fill from -2 to +2 sits inside it. The selected node is filled dark orange
    /// and the others light gray.
    /// </summary>
    public void DrawNode(int iNodeNumber, int iSelectedNode, PaintEventArgs e)
    {
        var rect = new Rectangle
        {
            X = (m_ptaSplinePoints[iNodeNumber].X - NODE_HALF),
            Y = (m_ptaSplinePoints[iNodeNumber].Y - NODE_HALF),
            Width = NODE_SIZE,
            Height = NODE_SIZE
        };

        e.Graphics.DrawRectangle(Pens.Black, rect);
        rect.X = (m_ptaSplinePoints[iNodeNumber].X - (NODE_HALF - 1));
        rect.Y = (m_ptaSplinePoints[iNodeNumber].Y - (NODE_HALF - 1));
        rect.Width -= 1; 
        rect.Height -= 1;

        if (iNodeNumber == iSelectedNode)
        {
            e.Graphics.FillRectangle(Brushes.DarkOrange, rect);
        }
        else
        {
            e.Graphics.FillRectangle(Brushes.LightGray, rect);
        }
    }

#endregion

#region Private methods - Mouse support

    /// <summary>
    /// HitTest a mouse click on the node list
    /// </summary>
    /// <param name="iMouseX">Mouse click screen position</param>
    /// <param name="iMouseY">Mouse click screen position</param>
    /// <returns>If successful, the selected node</returns>
    private int NodeHitTest(int iMouseX, int iMouseY)
    {
        // Nodes are tested in index order and the first hit wins, so where boxes overlap the lower
        // index is selected. The test is inclusive, giving a box 7 pixels wide.
        for (var i = 0; i < m_iNodeCount; i++)
        {
            var iMinX = m_ptaSplinePoints[i].X - NODE_HALF;
            var iMaxX = m_ptaSplinePoints[i].X + NODE_HALF;
            var iMinY = m_ptaSplinePoints[i].Y - NODE_HALF;
            var iMaxY = m_ptaSplinePoints[i].Y + NODE_HALF;
            if ((iMouseX >= iMinX) && (iMouseX <= iMaxX) && (iMouseY >= iMinY) && (iMouseY <= iMaxY))
            {
                return i;
            }
        }

        // No node found
        return NO_SELECTED_NODE;
    }

#endregion

#region Private methods - Properties

    /// <summary>
    /// This rebuilds the curve for the device's current NodeCount: placeholder control points are
    /// laid out by SetPointsLinear and mirrored to fresh screen points. The selection is cleared
    /// before the spin edits are zeroed. The node count handler calls this without blocking events,
    /// so the spin handlers then return at their no-selection check.
    /// </summary>
    private void SetNodeCount()
    {
        m_iNodeCount = m_cEqualizeDeviceLocal.GetNodeCount();

        m_ptaSplinePoints = new Point[m_iNodeCount];

        m_cEqualizeDeviceLocal.SplineCurve.ClearControlPoints();
        for (var i = 0; i < m_iNodeCount; i++)
        {
            m_cEqualizeDeviceLocal.SplineCurve.AddControlPoint(i, 0, 0);
        }

        SetPointsLinear();
        SetSplinePointsToDatamapPoints();

        m_iSelectedNode = NO_SELECTED_NODE;

        this.spinEditNodeInput.Value = 0;
        this.spinEditNodeOutput.Value = 0;
    }

    /// <summary>
    /// This places the existing control points evenly on the diagonal, with output equal to input,
    /// in steps of 33.33, 25, 16.67, 12.5 or 10 depending on the count. It only writes values, so
    /// the control point list must already hold NodeCount points.
    /// </summary>
    private void SetPointsLinear()
    {
        switch (m_cEqualizeDeviceLocal.NodeCount)
        {
            case EqualizeDevice.ENodeCount.Four:

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 66.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 66.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 33.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 33.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            case EqualizeDevice.ENodeCount.Five:

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 75.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 75.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 50.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 50.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 25.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 25.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            case EqualizeDevice.ENodeCount.Seven:

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 83.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 83.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 66.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 66.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 50.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 50.000000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 33.3333333333333;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 33.3333333333333;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 16.6666666666666;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 16.6666666666666;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            case EqualizeDevice.ENodeCount.Nine:

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[8] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[8] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[7] = 87.5000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[7] = 87.5000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 75.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 75.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 62.5000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 62.5000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 50.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 50.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 37.5000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 37.5000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 25.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 25.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 12.5000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 12.5000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;

            case EqualizeDevice.ENodeCount.Eleven:

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[10] = 100.000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[10] = 100.000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[9] = 90.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[9] = 90.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[8] = 80.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[8] = 80.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[7] = 70.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[7] = 70.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[6] = 60.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[6] = 60.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[5] = 50.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[5] = 50.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[4] = 40.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[4] = 40.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[3] = 30.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[3] = 30.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[2] = 20.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[2] = 20.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[1] = 10.0000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[1] = 10.0000000000000;

                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[0] = 0.000000000000000;
                m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[0] = 0.000000000000000;
                break;
        }
    }

    /// <summary>
    /// This shows the selected node's input and output in the two spin edits, or 0 for both with no
    /// selection. Events are blocked so the value changes do not feed back into the device, and
    /// m_nDoBlockEvents is always false when this returns.
    /// </summary>
    private void SetInOutControlsToNodeLocation()
    {
        m_nDoBlockEvents = true;

        if (m_iSelectedNode == NO_SELECTED_NODE)
        {
            this.spinEditNodeInput.Value = 0;
            this.spinEditNodeOutput.Value = 0;
        }
        else
        {
            var dValue = m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[m_iSelectedNode];
            this.spinEditNodeInput.Value = (decimal)dValue;

            dValue = m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[m_iSelectedNode];
            this.spinEditNodeOutput.Value = (decimal)dValue;
        }

        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// This converts every control point from datamap units to panel pixels, so m_ptaSplinePoints
    /// must already hold m_iNodeCount entries. Example: input 33.33 gives X (int)(33.33 / 0.2) =
    /// 166, and output 100 gives Y 0 at the top.
    /// </summary>
    private void SetSplinePointsToDatamapPoints()
    {
        for (var i = 0; i < m_iNodeCount; i++)
        {
            // X axis, Datamap to screen
            m_ptaSplinePoints[i].X = TranslateXDatamapToScreen(m_cEqualizeDeviceLocal.SplineCurve.ControlPointsInputArray[i]);

            // Y axis, Datamap to screen
            m_ptaSplinePoints[i].Y = TranslateYDatamapToScreen(m_cEqualizeDeviceLocal.SplineCurve.ControlPointsOutputArray[i]);
        }
    }

#endregion

#region Private methods - Coordinate systems

    /// <summary>
    /// Pixel to datamap: X times CONVERSION_FACTOR (100 / 500 = 0.2), limited to 0–100. For
    /// example, X 250 gives 50.
    /// </summary>
    private double TranslateXScreenToDatamap(int iCoordinate)
    {
        return Numberx.Clamp(iCoordinate * CONVERSION_FACTOR, 0.0, 100.0);
    }

    /// <summary>
    /// Y is flipped so the bottom pixel row is 0: (client height - 1 - Y) * 0.2, limited to 0–100.
    /// </summary>
    private double TranslateYScreenToDatamap(int iCoordinate)
    {
        return Numberx.Clamp((this.doublebufferPanelEQ.ClientSize.Height - 1 - iCoordinate) * CONVERSION_FACTOR, 0.0, 100.0);
    }

    /// <summary>
    /// Datamap to pixel: the value divided by 0.2 and truncated, limited to 0 and the client width
    /// minus one. For example, 100 gives 500, which is limited to the last column.
    /// </summary>
    private int TranslateXDatamapToScreen(double dCoordinate)
    {
        return Numberx.Clamp((int)(dCoordinate / CONVERSION_FACTOR), 0, (this.doublebufferPanelEQ.ClientSize.Width - 1));
    }

    /// <summary>
    /// This is flipped like TranslateYScreenToDatamap, so 100 maps to row 0. Truncation makes a
    /// round trip lose up to 0.2: with a client height of 500, output 33.33 becomes row 333 and
    /// reads back as (499 - 333) * 0.2 = 33.2.
    /// </summary>
    private int TranslateYDatamapToScreen(double dCoordinate)
    {
        return Numberx.Clamp((int)((100.0 - dCoordinate) / CONVERSION_FACTOR), 0, (this.doublebufferPanelEQ.ClientSize.Height - 1));
    }

#endregion

#region Private methods - Preview

    /// <summary>
    /// When the worker is idle, this starts a preview run on a fresh snapshot; otherwise it only
    /// records that a run is pending. While preview is hidden, or the preview panel is not valid,
    /// requests are dropped rather than queued.
    /// </summary>
    private void DrawPreview()
    {
        if (!m_nDoShowPreview)
        {
            return;
        }

        // Edit panel content must be valid
        if (!this.xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
        {
            return;
        }

        if (!m_nIsBackgroundWorkerBusy)
        {
            // OK, Cancel and the close button stay disabled until RunWorkerCompleted. This keeps
            // the dialog from copying back or closing while DoWork is executing
            // the preview snapshot.
            this.simpleButtonOK.Enabled = false;
            this.simpleButtonCancel.Enabled = false;
            WinForms.FormCloseButton.Enable(this, false);

            this.xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
            this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

            // A new object per run means later edits to the working copy on the UI thread cannot
            // change the device being executed. RunWorkerCompleted reads ExecuteTime from this
            // same object.
            m_cEqualizeDevicePreview = new EqualizeDevice();
            m_cEqualizeDevicePreview.Copy(m_cEqualizeDeviceLocal);

            // Busy is set before RunWorkerAsync, so any DrawPreview call from this point marks a
            // pending run instead of starting a second one.
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }
        else
        {
            m_nIsBackgroundWorkerRunPending = true;
        }
    }

    /// <summary>
    /// This runs on a worker thread. Under the preview panel's access lock, the original datamap is
    /// copied into the modified one and the snapshot is executed on it; the lock is released before
    /// RenderPreviewData. If that copy fails, the lock is still released and the result is still
    /// true. If the lock cannot be taken, the result is false and the panel is not touched.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Generate the 3D preview
        if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
        {
            if (this.xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
            {
                m_cEqualizeDevicePreview.Execute(this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
            }
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();

            e.Result = true;
        }
        else
        {
            e.Result = false;
        }
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // This runs on the UI thread after DoWork ends, also when DoWork threw. e.Error is tested
        // first, because reading e.Result after a failed DoWork throws. The 3D view is refreshed
        // only after a run that took the lock.
        if (e.Error == null && (bool)e.Result)
        {
            this.xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
        }

        var iExecuteTimeMilliseconds = m_cEqualizeDevicePreview.ExecuteTime;
        // Timing is always updated: the snapshot's measured time, plus an estimate that
        // DateTimex.EstimatedMilliseconds derives from the source and preview datamap sizes and
        // that time.
        var iExecuteTimeMillisecondsEstimated = DateTimex.EstimatedMilliseconds(m_cEqualizeDeviceSource.Datamap.Size, this.xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, iExecuteTimeMilliseconds);

        this.xucPreviewOpenGLMain.SetTimeToBuild(iExecuteTimeMilliseconds);
        this.xucPreviewOpenGLMain.SetEstimatedTimeToBuild(iExecuteTimeMillisecondsEstimated);

        // The controls that DrawPreview disabled are enabled again here; a pending run that starts
        // below disables them again.
        this.simpleButtonOK.Enabled = true;
        this.simpleButtonCancel.Enabled = true;
        WinForms.FormCloseButton.Enable(this, true);

        // Busy must be cleared before the pending check, so the DrawPreview call below can start a
        // run instead of only marking it pending again.
        m_nIsBackgroundWorkerBusy = false;

        // Pending re-run
        if (m_nIsBackgroundWorkerRunPending)
        {
            m_nIsBackgroundWorkerRunPending = false;

            DrawPreview();
        }
    }

#endregion

#region Designer

    /// <summary>
    /// This is the designer layout. The EQ panel is 502 by 502 with a single border, with 16-pixel
    /// gradient bars to its left and below it, and the form width is later set by
    /// SetFormForPreview. All click, change, mouse, paint, load and help handlers are wired here;
    /// the worker events are attached in InitializeFormContent.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelControlPresets = new DevExpress.XtraEditors.LabelControl();
        this.labelControlNodeInput = new DevExpress.XtraEditors.LabelControl();
        this.labelControlNodeOutput = new DevExpress.XtraEditors.LabelControl();
        this.labelControlMouseOutput = new DevExpress.XtraEditors.LabelControl();
        this.labelControlMouseInput = new DevExpress.XtraEditors.LabelControl();
        this.labelControlMouseOutputValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlMouseInputValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeHigh = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeLow = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeMiddle = new DevExpress.XtraEditors.LabelControl();
        this.labelControlSplineType = new DevExpress.XtraEditors.LabelControl();
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
        this.groupControlOptions = new DevExpress.XtraEditors.GroupControl();
        this.comboBoxEditNodeCount = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlNodeCount = new DevExpress.XtraEditors.LabelControl();
        this.spinEditSplineTension = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlSplineTension = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditSplineType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
        this.groupControlNodeCoordinates = new DevExpress.XtraEditors.GroupControl();
        this.spinEditNodeOutput = new DevExpress.XtraEditors.SpinEdit();
        this.spinEditNodeInput = new DevExpress.XtraEditors.SpinEdit();
        this.groupControlMouseCoordinates = new DevExpress.XtraEditors.GroupControl();
        this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
        this.panelContainer = new System.Windows.Forms.Panel();
        this.checkEditPreview = new DevExpress.XtraEditors.CheckEdit();
        this.panelGradientVertical = new WinForms.Controls.GradientPanel();
        this.panelGradientHorizontal = new WinForms.Controls.GradientPanel();
        this.doublebufferPanelEQ = new WinForms.Controls.DoublebufferPanel();
        this.xucPreviewOpenGLMain = new WinForms.Preview.xUCPreviewOpenGL();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlOptions)).BeginInit();
        this.groupControlOptions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNodeCount.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditSplineTension.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplineType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlNodeCoordinates)).BeginInit();
        this.groupControlNodeCoordinates.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeOutput.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeInput.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlMouseCoordinates)).BeginInit();
        this.groupControlMouseCoordinates.SuspendLayout();
        this.panelContainer.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditPreview.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // labelControlPresets
        // 
        this.labelControlPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlPresets.Location = new System.Drawing.Point(11, 32);
        this.labelControlPresets.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.labelControlPresets.Name = "labelControlPresets";
        this.labelControlPresets.Size = new System.Drawing.Size(49, 15);
        this.labelControlPresets.TabIndex = 0;
        this.labelControlPresets.Text = "Presets:";
        // 
        // labelControlNodeInput
        // 
        this.labelControlNodeInput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlNodeInput.Location = new System.Drawing.Point(11, 32);
        this.labelControlNodeInput.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.labelControlNodeInput.Name = "labelControlNodeInput";
        this.labelControlNodeInput.Size = new System.Drawing.Size(49, 15);
        this.labelControlNodeInput.TabIndex = 0;
        this.labelControlNodeInput.Text = "Input:";
        // 
        // labelControlNodeOutput
        // 
        this.labelControlNodeOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlNodeOutput.Location = new System.Drawing.Point(11, 58);
        this.labelControlNodeOutput.Name = "labelControlNodeOutput";
        this.labelControlNodeOutput.Size = new System.Drawing.Size(49, 15);
        this.labelControlNodeOutput.TabIndex = 2;
        this.labelControlNodeOutput.Text = "Output:";
        // 
        // labelControlMouseOutput
        // 
        this.labelControlMouseOutput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlMouseOutput.Location = new System.Drawing.Point(11, 58);
        this.labelControlMouseOutput.Name = "labelControlMouseOutput";
        this.labelControlMouseOutput.Size = new System.Drawing.Size(49, 15);
        this.labelControlMouseOutput.TabIndex = 2;
        this.labelControlMouseOutput.Text = "Output:";
        // 
        // labelControlMouseInput
        // 
        this.labelControlMouseInput.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlMouseInput.Location = new System.Drawing.Point(11, 32);
        this.labelControlMouseInput.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
        this.labelControlMouseInput.Name = "labelControlMouseInput";
        this.labelControlMouseInput.Size = new System.Drawing.Size(49, 15);
        this.labelControlMouseInput.TabIndex = 0;
        this.labelControlMouseInput.Text = "Input:";
        // 
        // labelControlMouseOutputValue
        // 
        this.labelControlMouseOutputValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlMouseOutputValue.Location = new System.Drawing.Point(66, 55);
        this.labelControlMouseOutputValue.Name = "labelControlMouseOutputValue";
        this.labelControlMouseOutputValue.Size = new System.Drawing.Size(79, 20);
        this.labelControlMouseOutputValue.TabIndex = 3;
        this.labelControlMouseOutputValue.Text = "-";
        // 
        // labelControlMouseInputValue
        // 
        this.labelControlMouseInputValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlMouseInputValue.Location = new System.Drawing.Point(66, 29);
        this.labelControlMouseInputValue.Name = "labelControlMouseInputValue";
        this.labelControlMouseInputValue.Size = new System.Drawing.Size(79, 20);
        this.labelControlMouseInputValue.TabIndex = 1;
        this.labelControlMouseInputValue.Text = "-";
        // 
        // labelControlAltitudeHigh
        // 
        this.labelControlAltitudeHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeHigh.Location = new System.Drawing.Point(534, 37);
        this.labelControlAltitudeHigh.Name = "labelControlAltitudeHigh";
        this.labelControlAltitudeHigh.Size = new System.Drawing.Size(49, 15);
        this.labelControlAltitudeHigh.TabIndex = 11;
        this.labelControlAltitudeHigh.Text = "100.0";
        // 
        // labelControlAltitudeLow
        // 
        this.labelControlAltitudeLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeLow.Location = new System.Drawing.Point(534, 524);
        this.labelControlAltitudeLow.Name = "labelControlAltitudeLow";
        this.labelControlAltitudeLow.Size = new System.Drawing.Size(49, 15);
        this.labelControlAltitudeLow.TabIndex = 13;
        this.labelControlAltitudeLow.Text = "0.0";
        // 
        // labelControlAltitudeMiddle
        // 
        this.labelControlAltitudeMiddle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeMiddle.Location = new System.Drawing.Point(534, 280);
        this.labelControlAltitudeMiddle.Name = "labelControlAltitudeMiddle";
        this.labelControlAltitudeMiddle.Size = new System.Drawing.Size(49, 15);
        this.labelControlAltitudeMiddle.TabIndex = 12;
        this.labelControlAltitudeMiddle.Text = "50.0";
        // 
        // labelControlSplineType
        // 
        this.labelControlSplineType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlSplineType.Location = new System.Drawing.Point(11, 84);
        this.labelControlSplineType.Name = "labelControlSplineType";
        this.labelControlSplineType.Size = new System.Drawing.Size(49, 15);
        this.labelControlSplineType.TabIndex = 4;
        this.labelControlSplineType.Text = "Spline:";
        // 
        // simpleButtonCancel
        // 
        this.simpleButtonCancel.Location = new System.Drawing.Point(850, 37);
        this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCancel.TabIndex = 1;
        this.simpleButtonCancel.Text = "Cancel";
        this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
        // 
        // simpleButtonOK
        // 
        this.simpleButtonOK.Location = new System.Drawing.Point(851, 8);
        this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOK.TabIndex = 0;
        this.simpleButtonOK.Text = "OK";
        this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
        this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
        // 
        // simpleButtonDefault
        // 
        this.simpleButtonDefault.Location = new System.Drawing.Point(850, 262);
        this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        this.simpleButtonDefault.Name = "simpleButtonDefault";
        this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonDefault.TabIndex = 7;
        this.simpleButtonDefault.Text = "Default";
        this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
        this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
        // 
        // simpleButtonReset
        // 
        this.simpleButtonReset.Location = new System.Drawing.Point(850, 233);
        this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonReset.Name = "simpleButtonReset";
        this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonReset.TabIndex = 6;
        this.simpleButtonReset.Text = "Reset";
        this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
        this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
        // 
        // simpleButtonPaste
        // 
        this.simpleButtonPaste.Location = new System.Drawing.Point(850, 122);
        this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.simpleButtonPaste.Name = "simpleButtonPaste";
        this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonPaste.TabIndex = 3;
        this.simpleButtonPaste.Text = "Paste";
        this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
        this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
        // 
        // simpleButtonCopy
        // 
        this.simpleButtonCopy.Location = new System.Drawing.Point(850, 93);
        this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.simpleButtonCopy.Name = "simpleButtonCopy";
        this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCopy.TabIndex = 2;
        this.simpleButtonCopy.Text = "Copy";
        this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
        this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
        // 
        // groupControlOptions
        // 
        this.groupControlOptions.Controls.Add(this.comboBoxEditNodeCount);
        this.groupControlOptions.Controls.Add(this.labelControlNodeCount);
        this.groupControlOptions.Controls.Add(this.spinEditSplineTension);
        this.groupControlOptions.Controls.Add(this.labelControlSplineTension);
        this.groupControlOptions.Controls.Add(this.comboBoxEditSplineType);
        this.groupControlOptions.Controls.Add(this.comboBoxEditPresets);
        this.groupControlOptions.Controls.Add(this.labelControlSplineType);
        this.groupControlOptions.Controls.Add(this.labelControlPresets);
        this.groupControlOptions.Location = new System.Drawing.Point(608, 37);
        this.groupControlOptions.Name = "groupControlOptions";
        this.groupControlOptions.Size = new System.Drawing.Size(210, 135);
        this.groupControlOptions.TabIndex = 14;
        this.groupControlOptions.Text = "Options";
        // 
        // comboBoxEditNodeCount
        // 
        this.comboBoxEditNodeCount.Location = new System.Drawing.Point(66, 55);
        this.comboBoxEditNodeCount.Name = "comboBoxEditNodeCount";
        this.comboBoxEditNodeCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditNodeCount.Size = new System.Drawing.Size(131, 20);
        this.comboBoxEditNodeCount.TabIndex = 3;
        this.comboBoxEditNodeCount.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditNodeCount_SelectedIndexChanged);
        this.comboBoxEditNodeCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditNodeCount_HelpRequested);
        // 
        // labelControlNodeCount
        // 
        this.labelControlNodeCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlNodeCount.Location = new System.Drawing.Point(11, 58);
        this.labelControlNodeCount.Name = "labelControlNodeCount";
        this.labelControlNodeCount.Size = new System.Drawing.Size(49, 15);
        this.labelControlNodeCount.TabIndex = 2;
        this.labelControlNodeCount.Text = "Nodes:";
        // 
        // spinEditSplineTension
        // 
        this.spinEditSplineTension.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditSplineTension.Location = new System.Drawing.Point(66, 107);
        this.spinEditSplineTension.Name = "spinEditSplineTension";
        this.spinEditSplineTension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditSplineTension.Size = new System.Drawing.Size(79, 20);
        this.spinEditSplineTension.TabIndex = 7;
        this.spinEditSplineTension.ValueChanged += new System.EventHandler(this.spinEditSplineTension_ValueChanged);
        this.spinEditSplineTension.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSplineTension_HelpRequested);
        // 
        // labelControlSplineTension
        // 
        this.labelControlSplineTension.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlSplineTension.Location = new System.Drawing.Point(11, 110);
        this.labelControlSplineTension.Name = "labelControlSplineTension";
        this.labelControlSplineTension.Size = new System.Drawing.Size(49, 15);
        this.labelControlSplineTension.TabIndex = 6;
        this.labelControlSplineTension.Text = "Tension:";
        // 
        // comboBoxEditSplineType
        // 
        this.comboBoxEditSplineType.Location = new System.Drawing.Point(66, 81);
        this.comboBoxEditSplineType.Name = "comboBoxEditSplineType";
        this.comboBoxEditSplineType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditSplineType.Size = new System.Drawing.Size(131, 20);
        this.comboBoxEditSplineType.TabIndex = 5;
        this.comboBoxEditSplineType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSplineType_SelectedIndexChanged);
        this.comboBoxEditSplineType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSplineType_HelpRequested);
        // 
        // comboBoxEditPresets
        // 
        this.comboBoxEditPresets.Location = new System.Drawing.Point(66, 29);
        this.comboBoxEditPresets.Name = "comboBoxEditPresets";
        this.comboBoxEditPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditPresets.Size = new System.Drawing.Size(131, 20);
        this.comboBoxEditPresets.TabIndex = 1;
        this.comboBoxEditPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPresets_SelectedIndexChanged);
        this.comboBoxEditPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditPresets_HelpRequested);
        // 
        // groupControlNodeCoordinates
        // 
        this.groupControlNodeCoordinates.Controls.Add(this.spinEditNodeOutput);
        this.groupControlNodeCoordinates.Controls.Add(this.spinEditNodeInput);
        this.groupControlNodeCoordinates.Controls.Add(this.labelControlNodeInput);
        this.groupControlNodeCoordinates.Controls.Add(this.labelControlNodeOutput);
        this.groupControlNodeCoordinates.Location = new System.Drawing.Point(608, 178);
        this.groupControlNodeCoordinates.Name = "groupControlNodeCoordinates";
        this.groupControlNodeCoordinates.Size = new System.Drawing.Size(210, 83);
        this.groupControlNodeCoordinates.TabIndex = 15;
        this.groupControlNodeCoordinates.Text = "Node coordinates";
        // 
        // spinEditNodeOutput
        // 
        this.spinEditNodeOutput.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditNodeOutput.Location = new System.Drawing.Point(66, 55);
        this.spinEditNodeOutput.Name = "spinEditNodeOutput";
        this.spinEditNodeOutput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditNodeOutput.Size = new System.Drawing.Size(79, 20);
        this.spinEditNodeOutput.TabIndex = 3;
        this.spinEditNodeOutput.ValueChanged += new System.EventHandler(this.spinEditNodeOutput_ValueChanged);
        this.spinEditNodeOutput.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeOutput_HelpRequested);
        // 
        // spinEditNodeInput
        // 
        this.spinEditNodeInput.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        this.spinEditNodeInput.Location = new System.Drawing.Point(66, 29);
        this.spinEditNodeInput.Name = "spinEditNodeInput";
        this.spinEditNodeInput.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditNodeInput.Size = new System.Drawing.Size(79, 20);
        this.spinEditNodeInput.TabIndex = 1;
        this.spinEditNodeInput.ValueChanged += new System.EventHandler(this.spinEditNodeInput_ValueChanged);
        this.spinEditNodeInput.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditNodeInput_HelpRequested);
        // 
        // groupControlMouseCoordinates
        // 
        this.groupControlMouseCoordinates.Controls.Add(this.labelControlMouseInput);
        this.groupControlMouseCoordinates.Controls.Add(this.labelControlMouseOutput);
        this.groupControlMouseCoordinates.Controls.Add(this.labelControlMouseOutputValue);
        this.groupControlMouseCoordinates.Controls.Add(this.labelControlMouseInputValue);
        this.groupControlMouseCoordinates.Location = new System.Drawing.Point(608, 267);
        this.groupControlMouseCoordinates.Name = "groupControlMouseCoordinates";
        this.groupControlMouseCoordinates.Size = new System.Drawing.Size(210, 83);
        this.groupControlMouseCoordinates.TabIndex = 16;
        this.groupControlMouseCoordinates.Text = "Mouse coordinates";
        // 
        // simpleButtonSave
        // 
        this.simpleButtonSave.Location = new System.Drawing.Point(850, 192);
        this.simpleButtonSave.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
        this.simpleButtonSave.Name = "simpleButtonSave";
        this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonSave.TabIndex = 5;
        this.simpleButtonSave.Text = "Save...";
        this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
        this.simpleButtonSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSave_HelpRequested);
        // 
        // simpleButtonOpen
        // 
        this.simpleButtonOpen.Location = new System.Drawing.Point(850, 163);
        this.simpleButtonOpen.Name = "simpleButtonOpen";
        this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOpen.TabIndex = 4;
        this.simpleButtonOpen.Text = "Open...";
        this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
        this.simpleButtonOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOpen_HelpRequested);
        // 
        // panelContainer
        // 
        this.panelContainer.Controls.Add(this.checkEditPreview);
        this.panelContainer.Controls.Add(this.panelGradientVertical);
        this.panelContainer.Controls.Add(this.panelGradientHorizontal);
        this.panelContainer.Controls.Add(this.labelControlAltitudeLow);
        this.panelContainer.Controls.Add(this.labelControlAltitudeMiddle);
        this.panelContainer.Controls.Add(this.doublebufferPanelEQ);
        this.panelContainer.Controls.Add(this.groupControlMouseCoordinates);
        this.panelContainer.Controls.Add(this.simpleButtonSave);
        this.panelContainer.Controls.Add(this.labelControlAltitudeHigh);
        this.panelContainer.Controls.Add(this.groupControlNodeCoordinates);
        this.panelContainer.Controls.Add(this.simpleButtonOK);
        this.panelContainer.Controls.Add(this.groupControlOptions);
        this.panelContainer.Controls.Add(this.simpleButtonOpen);
        this.panelContainer.Controls.Add(this.simpleButtonDefault);
        this.panelContainer.Controls.Add(this.simpleButtonCancel);
        this.panelContainer.Controls.Add(this.simpleButtonReset);
        this.panelContainer.Controls.Add(this.simpleButtonCopy);
        this.panelContainer.Controls.Add(this.simpleButtonPaste);
        this.panelContainer.Location = new System.Drawing.Point(819, 12);
        this.panelContainer.Name = "panelContainer";
        this.panelContainer.Size = new System.Drawing.Size(930, 590);
        this.panelContainer.TabIndex = 0;
        // 
        // checkEditPreview
        // 
        this.checkEditPreview.Location = new System.Drawing.Point(6, 5);
        this.checkEditPreview.Name = "checkEditPreview";
        this.checkEditPreview.Properties.Caption = "Preview";
        this.checkEditPreview.Size = new System.Drawing.Size(75, 20);
        this.checkEditPreview.TabIndex = 17;
        this.checkEditPreview.CheckedChanged += new System.EventHandler(this.checkEditPreview_CheckedChanged);
        // 
        // panelGradientVertical
        // 
        this.panelGradientVertical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelGradientVertical.Location = new System.Drawing.Point(6, 37);
        this.panelGradientVertical.Margin = new System.Windows.Forms.Padding(9, 9, 2, 3);
        this.panelGradientVertical.Name = "panelGradientVertical";
        this.panelGradientVertical.Orientation = WinForms.Controls.GradientPanel.EGradientPanelOrientation.VerticalWhiteToBlack;
        this.panelGradientVertical.Size = new System.Drawing.Size(16, 502);
        this.panelGradientVertical.TabIndex = 9;
        // 
        // panelGradientHorizontal
        // 
        this.panelGradientHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelGradientHorizontal.Location = new System.Drawing.Point(26, 543);
        this.panelGradientHorizontal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 3);
        this.panelGradientHorizontal.Name = "panelGradientHorizontal";
        this.panelGradientHorizontal.Size = new System.Drawing.Size(502, 16);
        this.panelGradientHorizontal.TabIndex = 10;
        // 
        // doublebufferPanelEQ
        // 
        this.doublebufferPanelEQ.BackColor = System.Drawing.Color.White;
        this.doublebufferPanelEQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.doublebufferPanelEQ.Location = new System.Drawing.Point(26, 37);
        this.doublebufferPanelEQ.Margin = new System.Windows.Forms.Padding(2, 9, 3, 2);
        this.doublebufferPanelEQ.Name = "doublebufferPanelEQ";
        this.doublebufferPanelEQ.Size = new System.Drawing.Size(502, 502);
        this.doublebufferPanelEQ.TabIndex = 8;
        this.doublebufferPanelEQ.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelEQ_Paint);
        this.doublebufferPanelEQ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelEQ_MouseDown);
        this.doublebufferPanelEQ.MouseLeave += new System.EventHandler(this.doublebufferPanelEQ_MouseLeave);
        this.doublebufferPanelEQ.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelEQ_MouseMove);
        this.doublebufferPanelEQ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.doublebufferPanelEQ_MouseUp);
        // 
        // xucPreviewOpenGLMain
        // 
        this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
        this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
        this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
        this.xucPreviewOpenGLMain.TabIndex = 1;
        // 
        // xformModifierEqualize
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1759, 868);
        this.Controls.Add(this.xucPreviewOpenGLMain);
        this.Controls.Add(this.panelContainer);
        this.Name = "xformModifierEqualize";
        this.Text = "Equalize";
        this.Load += new System.EventHandler(this.xformModifierEqualize_Load);
        this.Shown += new System.EventHandler(this.xformModifierEqualize_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.groupControlOptions)).EndInit();
        this.groupControlOptions.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditNodeCount.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditSplineTension.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSplineType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlNodeCoordinates)).EndInit();
        this.groupControlNodeCoordinates.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeOutput.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditNodeInput.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControlMouseCoordinates)).EndInit();
        this.groupControlMouseCoordinates.ResumeLayout(false);
        this.panelContainer.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.checkEditPreview.Properties)).EndInit();
        this.ResumeLayout(false);
    }

#endregion

}
