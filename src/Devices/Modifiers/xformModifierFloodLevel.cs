/*
 * Edits a flood-level device's settings on a working copy. A small shape graph and a 3D preview
 * show each change, and the preview is rebuilt on a background worker. The caller sets
 * dlgFloodLevelDevice before showing the form; Load closes the form if that device, its colorset
 * or its datamap is missing. Control handlers write into the working copy and keep each trackbar
 * and spin pair in step, using m_nDoBlockEvents to stop them from firing each other. DrawPreview
 * either starts the worker or marks a run as pending, and the completion handler reruns it once.
 * OK copies the working copy onto the source device.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.WindowTheme;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierFloodLevel : XtraForm
	{
		/// <summary>
		/// Working copy that every control edits and the preview worker executes; the source device
		/// is only written by the OK button.
		/// </summary>
		private FloodLevelDevice m_cFloodLevelDevice = new FloodLevelDevice();

		/// <summary>
		/// Device supplied by the caller. Its Datamap and Colorset drive the ranges, labels and
		/// preview, and Reset reloads from it.
		/// </summary>
		private FloodLevelDevice m_cFloodLevelDeviceSource;

		/// <summary>
		/// Set while code assigns control values, so that the ValueChanged handlers ignore those
		/// assignments instead of writing back, redrawing and starting a preview for each one.
		/// </summary>
		private bool m_nDoBlockEvents;

		private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;

		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

		/// <summary>
		/// Volatile because the worker's start and completion change these flags. Busy is true from
		/// RunWorkerAsync until the completion handler ends.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;

		/// <summary>
		/// Records that a preview was asked for while busy. Many requests during one build collapse
		/// into a single rerun.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;

		private IContainer components;

		private LabelControl labelControlAltitudeLowValue;

		private LabelControl labelControlAltitudeHighValue;

		private LabelControl labelControlAltitudeLow;

		private LabelControl labelControlAltitudeHigh;

		private LabelControl labelControlFloodLevel;

		private LabelControl labelControlFloodLevelAltitude;

		private LabelControl labelControlFloodLevelType;

		private LabelControl labelLevelScroll;

		private LabelControl labelShapeScroll;

		private LabelControl labelControlShape;

		private LabelControl labelControlGraph;

		private QUAMERA.HMES.WinForms.Controls.BorderPanel borderPanelShapeGraph;

		private QUAMERA.HMES.WinForms.Controls.AltitudePanel altitudePanelFloodLevel;

		private LabelControl labelControlAltitudeLowAbsValue;

		private LabelControl labelControlAltitudeHighAbsValue;

		private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;

		private ToolTip toolTipMain;

		private SimpleButton simpleButtonCancel;

		private SimpleButton simpleButtonOK;

		private SimpleButton simpleButtonPaste;

		private SimpleButton simpleButtonCopy;

		private SimpleButton simpleButtonDefault;

		private SimpleButton simpleButtonReset;

		private ComboBoxEdit comboBoxEditFloodLevelType;

		private SpinEdit spinEditFloodLevel;

		private SpinEdit spinEditShape;

		private CheckEdit checkEditSmoothEdge;

		private TrackBarControl trackBarControlFloodLevel;

		private TrackBarControl trackBarControlShape;

		private PanelControl panelControlFloodLevel;

		protected override bool SupportAdvancedTitlePainting => false;

		/// <summary>
		/// Write-only. It must be set before the form loads, or Load closes the form at once.
		/// </summary>
		public FloodLevelDevice dlgFloodLevelDevice
		{
			set
			{
				m_cFloodLevelDeviceSource = value;
			}
		}

		public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
		{
			set
			{
				m_cViewportControl = value;
			}
		}

		/// <summary>
		/// Only control setup that does not depend on the device happens here, because the source
		/// device is not known until the property is set; datamap-based ranges wait for Load.
		/// </summary>
		public xformModifierFloodLevel()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			// The busy cursor stays until Shown restores it after the first draw.
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			borderPanelShapeGraph.BackColor = ThemeColors.FormBackColor;
			borderPanelShapeGraph.BorderStyleII = QUAMERA.HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.Single;
			borderPanelShapeGraph.BorderColorFlat = ThemeColors.Border;
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFloodLevelType, FloodLevel.FloodLevelTypeList);
			QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditFloodLevelType);
			// Shape is a percentage, so the trackbar and spin edit share the range 0 to 100 and
			// can mirror each other's value without conversion.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlShape, 0, 100);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlShape);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlShape);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditShape, 0m, 100m);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditShape);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(spinEditShape);
			toolTipMain.SetToolTip(labelControlFloodLevelAltitude, Resources.zFormModifierFloodLevel_ToolTip_Altitude);
			toolTipMain.SetToolTip(labelControlAltitudeHighValue, Resources.zFormModifierFloodLevel_ToolTip_HighAltitude);
			toolTipMain.SetToolTip(labelControlAltitudeHighAbsValue, Resources.zFormModifierFloodLevel_ToolTip_HighAbsoluteAltitude);
			toolTipMain.SetToolTip(labelControlAltitudeLowValue, Resources.zFormModifierFloodLevel_ToolTip_LowAltitude);
			toolTipMain.SetToolTip(labelControlAltitudeLowAbsValue, Resources.zFormModifierFloodLevel_ToolTip_LowAbsoluteAltitude);
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			// The worker neither reports progress nor supports cancellation, so a running build
			// cannot be stopped; FormClosing refuses to close instead.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The three checks each close the form without any message. After them, the level controls
		/// are ranged from 0 to Datamap.Range, so the level is relative to Datamap.Low rather than
		/// an absolute altitude.
		/// </summary>
		private void formModifierFloodLevel_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			if (m_cFloodLevelDeviceSource == null)
			{
				Close();
				return;
			}
			if (m_cFloodLevelDeviceSource.Colorset == null)
			{
				Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cFloodLevelDeviceSource.Datamap))
			{
				Close();
				return;
			}
			// The trackbar works in integer steps converted by DatamapToTrackBar, while the spin
			// edit holds the raw value; the handlers convert between the two in the same way.
			QUAMERA.HMES.DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlFloodLevel, QUAMERA.HMES.WinForms.TrackBarx.DatamapToTrackBar(0f), QUAMERA.HMES.WinForms.TrackBarx.DatamapToTrackBar(m_cFloodLevelDeviceSource.Datamap.Range));
			QUAMERA.HMES.DevExpressx.TrackBarControlx.LargeChange(trackBarControlFloodLevel);
			QUAMERA.HMES.DevExpressx.TrackBarControlx.TickFrequency(trackBarControlFloodLevel);
			QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(spinEditFloodLevel, 0m, (decimal)m_cFloodLevelDeviceSource.Datamap.Range);
			QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(spinEditFloodLevel);
			QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditFloodLevel);
			labelControlAltitudeHighValue.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cFloodLevelDeviceSource.Datamap.Range);
			labelControlAltitudeLowValue.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(0f);
			labelControlAltitudeHighAbsValue.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cFloodLevelDeviceSource.Datamap.High);
			labelControlAltitudeLowAbsValue.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cFloodLevelDeviceSource.Datamap.Low);
			altitudePanelFloodLevel.DisplayMode = QUAMERA.HMES.WinForms.Controls.AltitudePanel.EAltitudePanelDisplayMode.HighlightAltitude;
			// The altitude panel gets absolute bounds, which is why ShowFloodLevelAltitudeValue
			// adds Datamap.Low to the relative level for its highlight.
			altitudePanelFloodLevel.Altitude(m_cFloodLevelDeviceSource.Datamap.Low, m_cFloodLevelDeviceSource.Datamap.High);
			xucPreviewOpenGLMain.Initialize(m_cFloodLevelDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(false);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cFloodLevelDeviceSource.SIMDCount, m_cFloodLevelDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cFloodLevelDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cFloodLevelDeviceSource.Colorset.Name, m_cFloodLevelDeviceSource.Colorset.IsAutoRange);
			// ResetForm must come before SetControlsToProperties so that the controls show the
			// source's values. Events are still blocked here, so no preview starts before Shown.
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The first graph and preview are drawn here rather than in Load. DrawPreview does nothing
		/// unless the preview panel reports IsValid.
		/// </summary>
		private void formModifierFloodLevel_Shown(object sender, EventArgs e)
		{
			DrawGraph();
			DrawPreview();
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// While a build runs, the worker still uses the preview panel and the working copy.
		/// Closing by any path is refused until the completion handler clears the busy flag.
		/// </summary>
		private void formModifierFloodLevel_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
			}
		}

		private void formModifierFloodLevel_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}

		/// <summary>
		/// OK is disabled during a build, so the working copy is not being executed while it is
		/// read back and copied. The guard is left set because the form is closing.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Rereads every value from the controls, which the handlers have already kept in step
			// with the working copy.
			GetPropertiesFromControls();
			m_cFloodLevelDeviceSource.Copy(m_cFloodLevelDevice);
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cFloodLevelDevice.ToClipboard();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Replaces the working copy from the clipboard, then pushes it into the controls with
		/// events blocked and redraws once.
		/// </summary>
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cFloodLevelDevice.FromClipboard();
			SetControlsToProperties();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Discards all edits by reloading the working copy from the source device.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cFloodLevelDevice.Default();
			SetControlsToProperties();
			DrawGraph();
			DrawPreview();
			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// The combo index and the enum value are treated as the same number here and in
		/// SetControlsToProperties, so the order of FloodLevelTypeList must match the enum.
		/// </summary>
		private void comboBoxEditFloodLevelType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cFloodLevelDevice.FloodLevelType = (FloodLevel.EFloodLevelType)comboBoxEditFloodLevelType.SelectedIndex;
				DrawGraph();
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Sets the spin edit while the guard is held, so its handler returns at once instead of
		/// converting the value back and redrawing a second time.
		/// </summary>
		private void trackBarControlFloodLevel_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				float fFloodLevel = QUAMERA.HMES.WinForms.TrackBarx.TrackBarToDatamap(trackBarControlFloodLevel.Value);
				m_cFloodLevelDevice.FloodLevelValue = fFloodLevel;
				spinEditFloodLevel.Value = (decimal)fFloodLevel;
				ShowFloodLevelAltitudeValue();
				DrawGraph();
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditFloodLevel_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				float floodLevelValue = (float)spinEditFloodLevel.Value;
				m_cFloodLevelDevice.FloodLevelValue = floodLevelValue;
				trackBarControlFloodLevel.Value = QUAMERA.HMES.WinForms.TrackBarx.DatamapToTrackBar(floodLevelValue);
				ShowFloodLevelAltitudeValue();
				DrawGraph();
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// The shape changes both the graph's second segment and the preview.
		/// </summary>
		private void trackBarControlShape_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cFloodLevelDevice.FloodLevelShape = trackBarControlShape.Value;
				spinEditShape.Value = trackBarControlShape.Value;
				DrawGraph();
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		private void spinEditShape_ValueChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cFloodLevelDevice.FloodLevelShape = (int)spinEditShape.Value;
				trackBarControlShape.Value = (int)spinEditShape.Value;
				DrawGraph();
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Only the preview is redrawn; the graph's paint code does not read the smooth-edge
		/// setting.
		/// </summary>
		private void checkEditSmoothEdge_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_nDoBlockEvents)
			{
				m_nDoBlockEvents = true;
				m_cFloodLevelDevice.FloodLevelSmoothEdge = checkEditSmoothEdge.Checked;
				DrawPreview();
				m_nDoBlockEvents = false;
			}
		}

		/// <summary>
		/// Draws the curve in a box inset by one pixel. The first segment runs from the top-left
		/// corner to a point on the diagonal set by the level. The second runs to the right edge:
		/// flat for Flat, otherwise dropping by the shape percentage toward the bottom.
		/// </summary>
		private void borderPanelGraph_Paint(object sender, PaintEventArgs e)
		{
			int iGraphWidth = borderPanelShapeGraph.ClientSize.Width - 2;
			double dGraphWidth = iGraphWidth;
			double dGraphHeight = borderPanelShapeGraph.ClientSize.Height - 2;
			double range = m_cFloodLevelDeviceSource.Datamap.Range;
			double floodLevelValue = m_cFloodLevelDevice.FloodLevelValue;
			int iStartX = 1;
			int iStartY = 1;
			// Position along the diagonal, measured from the top. For example, with a client width
			// of 75 (so iGraphWidth is 73), Range 100 and level 25, the point is at 73 × 75/100 = 54. A
			// full flood would give 0, so it is clamped to 1 to stay inside the border.
			int iKneeX = (int)(dGraphWidth * ((range - floodLevelValue) / range));
			if (iKneeX < 1)
			{
				iKneeX = 1;
			}
			// The knee sits on the diagonal, using the width for both axes; the graph panel is 75
			// by 75, so this stays inside the height.
			int iKneeY = iKneeX;
			int iSecondStartX = iKneeX;
			int iSecondStartY = iKneeY;
			int x;
			int y;
			// For Flat, the second segment stays level at the knee height.
			if (m_cFloodLevelDevice.FloodLevelType == FloodLevel.EFloodLevelType.Flat)
			{
				x = iGraphWidth;
				y = iSecondStartY;
			}
			else
			{
				x = iGraphWidth;
				// Worked example: with a client size of 75, the height is 73 and the knee is at
				// 54. A shape of 30 gives 70, and 54 + (int)(70 × 19/100) = 67. A shape of 100
				// keeps the line flat, and a shape of 0 takes it to the bottom.
				y = 100 - m_cFloodLevelDevice.FloodLevelShape;
				y = iKneeY + (int)(y * ((dGraphHeight - iKneeY) / 100.0));
			}
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			using (Pen pen = new Pen(ForeColor))
			{
				e.Graphics.DrawLine(pen, iStartX, iStartY, iKneeX, iKneeY);
				e.Graphics.DrawLine(pen, iSecondStartX, iSecondStartY, x, y);
			}
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
		}

		/// <summary>
		/// Each HelpRequested handler shows a popup text at the cursor. The level trackbar and spin
		/// edit share one text, and so do the two shape controls.
		/// </summary>
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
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

		private void comboBoxEditType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditFloodLevelType, Resources.zFormModifierFloodLevel_ContextHelp_Type, Cursor.Position);
		}

		private void spinEditLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditFloodLevel, Resources.zFormModifierFloodLevel_ContextHelp_Level, Cursor.Position);
		}

		private void trackBarControlLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlFloodLevel, Resources.zFormModifierFloodLevel_ContextHelp_Level, Cursor.Position);
		}

		private void spinEditShape_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditShape, Resources.zFormModifierFloodLevel_ContextHelp_Shape, Cursor.Position);
		}

		private void trackBarControlShape_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlShape, Resources.zFormModifierFloodLevel_ContextHelp_Shape, Cursor.Position);
		}

		private void checkEditSmoothEdge_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditSmoothEdge, Resources.zFormModifierFloodLevel_ContextHelp_SmoothEdge, Cursor.Position);
		}

		/// <summary>
		/// Called from Load and the Reset button, each time before SetControlsToProperties.
		/// </summary>
		private void ResetForm()
		{
			m_cFloodLevelDevice.Copy(m_cFloodLevelDeviceSource);
		}

		/// <summary>
		/// Callers must hold m_nDoBlockEvents. Otherwise each assignment below would run its
		/// handler, redraw and queue another preview.
		/// </summary>
		private void SetControlsToProperties()
		{
			comboBoxEditFloodLevelType.SelectedIndex = (int)m_cFloodLevelDevice.FloodLevelType;
			trackBarControlFloodLevel.Value = QUAMERA.HMES.WinForms.TrackBarx.DatamapToTrackBar(m_cFloodLevelDevice.FloodLevelValue);
			spinEditFloodLevel.Value = (decimal)m_cFloodLevelDevice.FloodLevelValue;
			trackBarControlShape.Value = m_cFloodLevelDevice.FloodLevelShape;
			spinEditShape.Value = m_cFloodLevelDevice.FloodLevelShape;
			checkEditSmoothEdge.Checked = m_cFloodLevelDevice.FloodLevelSmoothEdge;
			ShowFloodLevelAltitudeValue();
		}

		/// <summary>
		/// Used only by the OK button, to take the final values before they are copied onto the
		/// source.
		/// </summary>
		private void GetPropertiesFromControls()
		{
			m_cFloodLevelDevice.FloodLevelType = (FloodLevel.EFloodLevelType)comboBoxEditFloodLevelType.SelectedIndex;
			m_cFloodLevelDevice.FloodLevelValue = (float)spinEditFloodLevel.Value;
			m_cFloodLevelDevice.FloodLevelShape = (int)spinEditShape.Value;
			m_cFloodLevelDevice.FloodLevelSmoothEdge = checkEditSmoothEdge.Checked;
		}

		/// <summary>
		/// Shows the level as an absolute altitude. For example, with Low at −20 and a level of 25,
		/// the label and highlight show 5.
		/// </summary>
		private void ShowFloodLevelAltitudeValue()
		{
			labelControlFloodLevelAltitude.Text = QUAMERA.HMES.Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cFloodLevelDeviceSource.Datamap.Low + m_cFloodLevelDevice.FloodLevelValue);
			altitudePanelFloodLevel.HighlightAltitude = m_cFloodLevelDeviceSource.Datamap.Low + m_cFloodLevelDevice.FloodLevelValue;
		}

		/// <summary>
		/// Only invalidates the panel. The curve is drawn later in borderPanelGraph_Paint, which
		/// reads the working copy at paint time.
		/// </summary>
		private void DrawGraph()
		{
			borderPanelShapeGraph.Invalidate();
		}

		/// <summary>
		/// If the panel is not valid, nothing is started or queued. A request made while busy only
		/// sets the pending flag, and the completion handler picks it up.
		/// </summary>
		private void DrawPreview()
		{
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid)
			{
				if (!m_nIsBackgroundWorkerBusy)
				{
					// OK, Cancel and the title-bar close button stay disabled until the completion
					// handler re-enables them, so the dialog cannot end mid-build.
					simpleButtonOK.Enabled = false;
					simpleButtonCancel.Enabled = false;
					FormCloseButton.Enable(this, nEnable: false);
					xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
					xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
					m_nIsBackgroundWorkerBusy = true;
					// Busy is set before RunWorkerAsync so that any request raised while the
					// worker starts is queued rather than starting a second run.
					m_backgroundWorker.RunWorkerAsync();
				}
				else
				{
					m_nIsBackgroundWorkerRunPending = true;
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread. If the panel's lock cannot be taken, nothing is built and the
		/// result is false.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
			{
				// Restores the modified datamap from the original first, so that the effect is
				// applied to clean data and not on top of the previous preview. If the restore
				// fails, Execute is skipped, but the panel is still rendered and the result is
				// still true.
				if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
				{
					m_cFloodLevelDevice.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}
				// The lock is released before rendering, so the render itself runs outside the
				// lock.
				xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
				xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
				e.Result = true;
			}
			else
			{
				e.Result = false;
			}
		}

		/// <summary>
		/// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
		/// controls can be touched directly.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Result is read only when Error is null, because reading Result after a failed run
			// throws.
			if (e.Error == null && (bool)e.Result)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}
			int millisecondsTime = m_cFloodLevelDevice.ExecuteTime;
			// The measured execution time on the preview datamap is passed with both datamap sizes
			// to estimate the time for the full source datamap.
			int millisecondsTime2 = DateTimex.EstimatedMilliseconds(m_cFloodLevelDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, millisecondsTime);
			xucPreviewOpenGLMain.SetTimeToBuild(millisecondsTime);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(millisecondsTime2);
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			FormCloseButton.Enable(this, nEnable: true);
			// Busy must be cleared before the pending check, or the DrawPreview call below would
			// only set the pending flag again and never start a run.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				// The pending flag is cleared before the call, so a request made during the new
				// run sets it afresh.
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
        this.components = new System.ComponentModel.Container();
        this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
        this.comboBoxEditFloodLevelType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlAltitudeLowValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeHighValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeLow = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeHigh = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFloodLevel = new DevExpress.XtraEditors.LabelControl();
        this.spinEditFloodLevel = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlFloodLevelAltitude = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFloodLevelType = new DevExpress.XtraEditors.LabelControl();
        this.spinEditShape = new DevExpress.XtraEditors.SpinEdit();
        this.labelControlShape = new DevExpress.XtraEditors.LabelControl();
        this.checkEditSmoothEdge = new DevExpress.XtraEditors.CheckEdit();
        this.labelControlGraph = new DevExpress.XtraEditors.LabelControl();
        this.borderPanelShapeGraph = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
        this.labelControlAltitudeLowAbsValue = new DevExpress.XtraEditors.LabelControl();
        this.labelControlAltitudeHighAbsValue = new DevExpress.XtraEditors.LabelControl();
        this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
        this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
        this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
        this.trackBarControlShape = new DevExpress.XtraEditors.TrackBarControl();
        this.trackBarControlFloodLevel = new DevExpress.XtraEditors.TrackBarControl();
        this.altitudePanelFloodLevel = new QUAMERA.HMES.WinForms.Controls.AltitudePanel();
        this.labelLevelScroll = new DevExpress.XtraEditors.LabelControl();
        this.labelShapeScroll = new DevExpress.XtraEditors.LabelControl();
        this.panelControlFloodLevel = new DevExpress.XtraEditors.PanelControl();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloodLevelType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditFloodLevel.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditShape.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothEdge.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFloodLevel.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFloodLevel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlFloodLevel)).BeginInit();
        this.panelControlFloodLevel.SuspendLayout();
        this.SuspendLayout();
        // 
        // labelControlAltitudeLowValue
        // 
        this.labelControlAltitudeLowValue.Appearance.Options.UseTextOptions = true;
        this.labelControlAltitudeLowValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControlAltitudeLowValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeLowValue.Location = new System.Drawing.Point(907, 521);
        this.labelControlAltitudeLowValue.Name = "labelControlAltitudeLowValue";
        this.labelControlAltitudeLowValue.Size = new System.Drawing.Size(121, 15);
        this.labelControlAltitudeLowValue.TabIndex = 19;
        this.labelControlAltitudeLowValue.Text = "0.00000";
        // 
        // labelControlAltitudeHighValue
        // 
        this.labelControlAltitudeHighValue.Appearance.Options.UseTextOptions = true;
        this.labelControlAltitudeHighValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControlAltitudeHighValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeHighValue.Location = new System.Drawing.Point(907, 495);
        this.labelControlAltitudeHighValue.Name = "labelControlAltitudeHighValue";
        this.labelControlAltitudeHighValue.Size = new System.Drawing.Size(121, 15);
        this.labelControlAltitudeHighValue.TabIndex = 16;
        this.labelControlAltitudeHighValue.Text = "100.00000";
        // 
        // labelControlAltitudeLow
        // 
        this.labelControlAltitudeLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeLow.Location = new System.Drawing.Point(826, 521);
        this.labelControlAltitudeLow.Margin = new System.Windows.Forms.Padding(3, 11, 3, 0);
        this.labelControlAltitudeLow.Name = "labelControlAltitudeLow";
        this.labelControlAltitudeLow.Size = new System.Drawing.Size(75, 15);
        this.labelControlAltitudeLow.TabIndex = 18;
        this.labelControlAltitudeLow.Text = "Low Altitude:";
        // 
        // labelControlAltitudeHigh
        // 
        this.labelControlAltitudeHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeHigh.Location = new System.Drawing.Point(826, 495);
        this.labelControlAltitudeHigh.Margin = new System.Windows.Forms.Padding(9, 11, 3, 0);
        this.labelControlAltitudeHigh.Name = "labelControlAltitudeHigh";
        this.labelControlAltitudeHigh.Size = new System.Drawing.Size(75, 15);
        this.labelControlAltitudeHigh.TabIndex = 15;
        this.labelControlAltitudeHigh.Text = "High Altitude:";
        // 
        // labelControlFloodLevel
        // 
        this.labelControlFloodLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFloodLevel.Location = new System.Drawing.Point(826, 469);
        this.labelControlFloodLevel.Margin = new System.Windows.Forms.Padding(9, 11, 3, 0);
        this.labelControlFloodLevel.Name = "labelControlFloodLevel";
        this.labelControlFloodLevel.Size = new System.Drawing.Size(75, 15);
        this.labelControlFloodLevel.TabIndex = 12;
        this.labelControlFloodLevel.Text = "Flood Level:";
        // 
        // labelControlFloodLevelAltitude
        // 
        this.labelControlFloodLevelAltitude.Appearance.Options.UseTextOptions = true;
        this.labelControlFloodLevelAltitude.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControlFloodLevelAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFloodLevelAltitude.Location = new System.Drawing.Point(1034, 469);
        this.labelControlFloodLevelAltitude.Name = "labelControlFloodLevelAltitude";
        this.labelControlFloodLevelAltitude.Size = new System.Drawing.Size(69, 15);
        this.labelControlFloodLevelAltitude.TabIndex = 14;
        this.labelControlFloodLevelAltitude.Text = "0.00000";
        // 
        // labelControlFloodLevelType
        // 
        this.labelControlFloodLevelType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFloodLevelType.Location = new System.Drawing.Point(826, 443);
        this.labelControlFloodLevelType.Margin = new System.Windows.Forms.Padding(15, 12, 3, 0);
        this.labelControlFloodLevelType.Name = "labelControlFloodLevelType";
        this.labelControlFloodLevelType.Size = new System.Drawing.Size(75, 15);
        this.labelControlFloodLevelType.TabIndex = 10;
        this.labelControlFloodLevelType.Text = "Type:";
        // 
        // labelControlShape
        // 
        this.labelControlShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlShape.Location = new System.Drawing.Point(826, 547);
        this.labelControlShape.Margin = new System.Windows.Forms.Padding(9, 11, 3, 0);
        this.labelControlShape.Name = "labelControlShape";
        this.labelControlShape.Size = new System.Drawing.Size(75, 15);
        this.labelControlShape.TabIndex = 21;
        this.labelControlShape.Text = "Shape:";
        // 
        // labelControlGraph
        // 
        this.labelControlGraph.Appearance.Options.UseTextOptions = true;
        this.labelControlGraph.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.labelControlGraph.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlGraph.Location = new System.Drawing.Point(975, 99);
        this.labelControlGraph.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.labelControlGraph.Name = "labelControlGraph";
        this.labelControlGraph.Size = new System.Drawing.Size(75, 15);
        this.labelControlGraph.TabIndex = 9;
        this.labelControlGraph.Text = "Shape";
        // 
        // borderPanelShapeGraph
        // 
        this.borderPanelShapeGraph.BorderStyleII = QUAMERA.HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.Single;
        this.borderPanelShapeGraph.Location = new System.Drawing.Point(975, 18);
        this.borderPanelShapeGraph.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
        this.borderPanelShapeGraph.Name = "borderPanelShapeGraph";
        this.borderPanelShapeGraph.Size = new System.Drawing.Size(75, 75);
        this.borderPanelShapeGraph.TabIndex = 8;
        this.borderPanelShapeGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.borderPanelGraph_Paint);
        // 
        // labelControlAltitudeLowAbsValue
        // 
        this.labelControlAltitudeLowAbsValue.Appearance.Options.UseTextOptions = true;
        this.labelControlAltitudeLowAbsValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControlAltitudeLowAbsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeLowAbsValue.Location = new System.Drawing.Point(1034, 521);
        this.labelControlAltitudeLowAbsValue.Name = "labelControlAltitudeLowAbsValue";
        this.labelControlAltitudeLowAbsValue.Size = new System.Drawing.Size(69, 15);
        this.labelControlAltitudeLowAbsValue.TabIndex = 20;
        this.labelControlAltitudeLowAbsValue.Text = "0.00000";
        // 
        // labelControlAltitudeHighAbsValue
        // 
        this.labelControlAltitudeHighAbsValue.Appearance.Options.UseTextOptions = true;
        this.labelControlAltitudeHighAbsValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControlAltitudeHighAbsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlAltitudeHighAbsValue.Location = new System.Drawing.Point(1034, 495);
        this.labelControlAltitudeHighAbsValue.Name = "labelControlAltitudeHighAbsValue";
        this.labelControlAltitudeHighAbsValue.Size = new System.Drawing.Size(69, 15);
        this.labelControlAltitudeHighAbsValue.TabIndex = 17;
        this.labelControlAltitudeHighAbsValue.Text = "100.00000";
        // 
        // simpleButtonCancel
        // 
        this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
        this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonCancel.Name = "simpleButtonCancel";
        this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCancel.TabIndex = 1;
        this.simpleButtonCancel.Text = "Cancel";
        this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
        // 
        // simpleButtonOK
        // 
        this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
        this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
        this.simpleButtonOK.Name = "simpleButtonOK";
        this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonOK.TabIndex = 0;
        this.simpleButtonOK.Text = "OK";
        this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
        this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
        // 
        // simpleButtonPaste
        // 
        this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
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
        this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
        this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
        this.simpleButtonCopy.Name = "simpleButtonCopy";
        this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonCopy.TabIndex = 2;
        this.simpleButtonCopy.Text = "Copy";
        this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
        this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
        // 
        // simpleButtonDefault
        // 
        this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
        this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
        this.simpleButtonDefault.Name = "simpleButtonDefault";
        this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonDefault.TabIndex = 5;
        this.simpleButtonDefault.Text = "Default";
        this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
        this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
        // 
        // simpleButtonReset
        // 
        this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
        this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
        this.simpleButtonReset.Name = "simpleButtonReset";
        this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
        this.simpleButtonReset.TabIndex = 4;
        this.simpleButtonReset.Text = "Reset";
        this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
        this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
        // 
        // comboBoxEditFloodLevelType
        // 
        this.comboBoxEditFloodLevelType.Location = new System.Drawing.Point(907, 440);
        this.comboBoxEditFloodLevelType.Name = "comboBoxEditFloodLevelType";
        this.comboBoxEditFloodLevelType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEditFloodLevelType.Size = new System.Drawing.Size(121, 20);
        this.comboBoxEditFloodLevelType.TabIndex = 11;
        this.comboBoxEditFloodLevelType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFloodLevelType_SelectedIndexChanged);
        this.comboBoxEditFloodLevelType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditType_HelpRequested);
        // 
        // spinEditFloodLevel
        // 
        this.spinEditFloodLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.spinEditFloodLevel.Location = new System.Drawing.Point(907, 466);
        this.spinEditFloodLevel.Name = "spinEditFloodLevel";
        this.spinEditFloodLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditFloodLevel.Size = new System.Drawing.Size(121, 20);
        this.spinEditFloodLevel.TabIndex = 13;
        this.spinEditFloodLevel.ValueChanged += new System.EventHandler(this.spinEditFloodLevel_ValueChanged);
        this.spinEditFloodLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLevel_HelpRequested);
        // 
        // spinEditShape
        // 
        this.spinEditShape.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
        this.spinEditShape.Location = new System.Drawing.Point(907, 544);
        this.spinEditShape.Name = "spinEditShape";
        this.spinEditShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.spinEditShape.Size = new System.Drawing.Size(121, 20);
        this.spinEditShape.TabIndex = 22;
        this.spinEditShape.ValueChanged += new System.EventHandler(this.spinEditShape_ValueChanged);
        this.spinEditShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditShape_HelpRequested);
        // 
        // checkEditSmoothEdge
        // 
        this.checkEditSmoothEdge.Location = new System.Drawing.Point(826, 570);
        this.checkEditSmoothEdge.Name = "checkEditSmoothEdge";
        this.checkEditSmoothEdge.Properties.Caption = "Smooth Edge";
        this.checkEditSmoothEdge.Size = new System.Drawing.Size(95, 20);
        this.checkEditSmoothEdge.TabIndex = 23;
        this.checkEditSmoothEdge.CheckedChanged += new System.EventHandler(this.checkEditSmoothEdge_CheckedChanged);
        this.checkEditSmoothEdge.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSmoothEdge_HelpRequested);
        // 
        // xucPreviewOpenGLMain
        // 
        this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
        this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
        this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
        this.xucPreviewOpenGLMain.TabIndex = 6;
        // 
        // trackBarControlShape
        // 
        this.trackBarControlShape.EditValue = null;
        this.trackBarControlShape.Location = new System.Drawing.Point(85, 5);
        this.trackBarControlShape.Margin = new System.Windows.Forms.Padding(6, 3, 9, 3);
        this.trackBarControlShape.Name = "trackBarControlShape";
        this.trackBarControlShape.Properties.AutoSize = false;
        this.trackBarControlShape.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.trackBarControlShape.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.trackBarControlShape.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
        this.trackBarControlShape.Size = new System.Drawing.Size(35, 377);
        this.trackBarControlShape.TabIndex = 4;
        this.trackBarControlShape.ValueChanged += new System.EventHandler(this.trackBarControlShape_ValueChanged);
        this.trackBarControlShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlShape_HelpRequested);
        // 
        // trackBarControlFloodLevel
        // 
        this.trackBarControlFloodLevel.EditValue = null;
        this.trackBarControlFloodLevel.Location = new System.Drawing.Point(11, 5);
        this.trackBarControlFloodLevel.Margin = new System.Windows.Forms.Padding(9, 3, 6, 3);
        this.trackBarControlFloodLevel.Name = "trackBarControlFloodLevel";
        this.trackBarControlFloodLevel.Properties.AutoSize = false;
        this.trackBarControlFloodLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
        this.trackBarControlFloodLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.trackBarControlFloodLevel.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.trackBarControlFloodLevel.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
        this.trackBarControlFloodLevel.Size = new System.Drawing.Size(35, 377);
        this.trackBarControlFloodLevel.TabIndex = 1;
        this.trackBarControlFloodLevel.ValueChanged += new System.EventHandler(this.trackBarControlFloodLevel_ValueChanged);
        this.trackBarControlFloodLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLevel_HelpRequested);
        // 
        // altitudePanelFloodLevel
        // 
        this.altitudePanelFloodLevel.Location = new System.Drawing.Point(55, 15);
        this.altitudePanelFloodLevel.Margin = new System.Windows.Forms.Padding(3, 13, 3, 3);
        this.altitudePanelFloodLevel.Name = "altitudePanelFloodLevel";
        this.altitudePanelFloodLevel.Size = new System.Drawing.Size(21, 359);
        this.altitudePanelFloodLevel.TabIndex = 2;
        // 
        // labelLevelScroll
        // 
        this.labelLevelScroll.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelLevelScroll.Location = new System.Drawing.Point(11, 385);
        this.labelLevelScroll.Name = "labelLevelScroll";
        this.labelLevelScroll.Size = new System.Drawing.Size(35, 15);
        this.labelLevelScroll.TabIndex = 0;
        this.labelLevelScroll.Text = "Level";
        // 
        // labelShapeScroll
        // 
        this.labelShapeScroll.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelShapeScroll.Location = new System.Drawing.Point(85, 385);
        this.labelShapeScroll.Name = "labelShapeScroll";
        this.labelShapeScroll.Size = new System.Drawing.Size(41, 15);
        this.labelShapeScroll.TabIndex = 3;
        this.labelShapeScroll.Text = "Shape";
        // 
        // panelControlFloodLevel
        // 
        this.panelControlFloodLevel.Controls.Add(this.labelShapeScroll);
        this.panelControlFloodLevel.Controls.Add(this.trackBarControlShape);
        this.panelControlFloodLevel.Controls.Add(this.labelLevelScroll);
        this.panelControlFloodLevel.Controls.Add(this.trackBarControlFloodLevel);
        this.panelControlFloodLevel.Controls.Add(this.altitudePanelFloodLevel);
        this.panelControlFloodLevel.Location = new System.Drawing.Point(826, 18);
        this.panelControlFloodLevel.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
        this.panelControlFloodLevel.Name = "panelControlFloodLevel";
        this.panelControlFloodLevel.Size = new System.Drawing.Size(131, 410);
        this.panelControlFloodLevel.TabIndex = 7;
        // 
        // xformModifierFloodLevel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(1378, 868);
        this.Controls.Add(this.panelControlFloodLevel);
        this.Controls.Add(this.checkEditSmoothEdge);
        this.Controls.Add(this.spinEditShape);
        this.Controls.Add(this.spinEditFloodLevel);
        this.Controls.Add(this.comboBoxEditFloodLevelType);
        this.Controls.Add(this.simpleButtonDefault);
        this.Controls.Add(this.simpleButtonReset);
        this.Controls.Add(this.simpleButtonPaste);
        this.Controls.Add(this.simpleButtonCopy);
        this.Controls.Add(this.simpleButtonCancel);
        this.Controls.Add(this.simpleButtonOK);
        this.Controls.Add(this.xucPreviewOpenGLMain);
        this.Controls.Add(this.labelControlAltitudeLowAbsValue);
        this.Controls.Add(this.labelControlAltitudeHighAbsValue);
        this.Controls.Add(this.borderPanelShapeGraph);
        this.Controls.Add(this.labelControlGraph);
        this.Controls.Add(this.labelControlShape);
        this.Controls.Add(this.labelControlFloodLevelType);
        this.Controls.Add(this.labelControlFloodLevelAltitude);
        this.Controls.Add(this.labelControlFloodLevel);
        this.Controls.Add(this.labelControlAltitudeLowValue);
        this.Controls.Add(this.labelControlAltitudeHighValue);
        this.Controls.Add(this.labelControlAltitudeLow);
        this.Controls.Add(this.labelControlAltitudeHigh);
        this.Name = "xformModifierFloodLevel";
        this.Text = "Flood Level";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formModifierFloodLevel_FormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formModifierFloodLevel_FormClosed);
        this.Load += new System.EventHandler(this.formModifierFloodLevel_Load);
        this.Shown += new System.EventHandler(this.formModifierFloodLevel_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFloodLevelType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditFloodLevel.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spinEditShape.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothEdge.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFloodLevel.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFloodLevel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.panelControlFloodLevel)).EndInit();
        this.panelControlFloodLevel.ResumeLayout(false);
        this.panelControlFloodLevel.PerformLayout();
        this.ResumeLayout(false);
    }
	}
}
