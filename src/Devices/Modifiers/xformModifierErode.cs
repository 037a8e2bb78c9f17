/*
 * A modal dialog that edits an erode device's cell size and loop count and previews the result on
 * the device's datamap. The caller hands in a source device, and a local copy takes every edit, so
 * the source is written back only on OK. Paired track bars and spin edits stay in step under the
 * m_nDoBlockEvents guard. Previews run on a BackgroundWorker that copies the original datamap to
 * the modified one and runs the local device on it. A request made while a build is running is
 * queued and started when that build completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers;
using Control = System.Windows.Forms.Control;

internal class xformModifierErode : XtraForm
{
	/// <summary>
	/// Device supplied by the caller; it is read on load and Reset and is written only when OK is
	/// pressed.
	/// </summary>
	private ErodeDevice m_cErodeDeviceSource;

	/// <summary>
	/// Working copy that the controls edit, that Copy and Paste use, and that each preview
	/// executes.
	/// </summary>
	private ErodeDevice m_cErodeDeviceLocal = new ErodeDevice();

	/// <summary>
	/// Reentrancy guard: while true, the ValueChanged handlers return early, so setting one control
	/// from code does not feed back into the other or into the device.
	/// </summary>
	private bool m_nDoBlockEvents;

	private BackgroundWorker m_backgroundWorker = new BackgroundWorker();

	/// <summary>
	/// Set by DrawPreview and cleared in RunWorkerCompared on the UI thread; while true, previews
	/// queue and closing is refused.
	/// </summary>
	private volatile bool m_nIsBackgroundWorkerBusy;

	/// <summary>
	/// Holds at most one queued preview, so several requests made during a build collapse into a
	/// single rerun.
	/// </summary>
	private volatile bool m_nIsBackgroundWorkerRunPending;

	private IContainer components;

	private LabelControl labelControlCellSize;

	private SimpleButton simpleButtonCancel;

	private SimpleButton simpleButtonOK;

	private SimpleButton simpleButtonDefault;

	private SimpleButton simpleButtonReset;

	private SimpleButton simpleButtonPaste;

	private SimpleButton simpleButtonCopy;

	private TrackBarControl trackBarControlCellSize;

	private SpinEdit spinEditCellSize;

	private xUCPreviewDatamap xucPreviewBitmapMain;

	private SpinEdit spinEditLoopCount;

	private TrackBarControl trackBarControlLoopCount;

	private LabelControl labelControlLoopCount;

	private SimpleButton simpleButtonPreview;

	private ProgressBarControl progressBarControlBuild;

	/// <summary>
	/// Write-only and must be set before Load runs, since Load closes the form when no usable
	/// source is given.
	/// </summary>
	public ErodeDevice dlgErodeDevice
	{
		set
		{
			m_cErodeDeviceSource = value;
		}
	}

	public xformModifierErode()
	{
		InitializeComponent();
		// Must follow InitializeComponent because it configures the controls created there.
		InitializeFormContent();
	}

	private void xformModifierErode_Load(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.AppStarting;
		m_nDoBlockEvents = true;
		// A missing device, colorset or datamap closes the dialog at once without showing any
		// content.
		if (m_cErodeDeviceSource == null || m_cErodeDeviceSource.Colorset == null || Datamap.IsNullOrEmpty(m_cErodeDeviceSource.Datamap))
		{
			Close();
		}
		else
		{
			// The preview panel shows the source datamap beside a modified copy that each build
			// overwrites.
			xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cErodeDeviceSource.Datamap);
			xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
			xucPreviewBitmapMain.DoShowToolStripRealTimeButton(false);
			xucPreviewBitmapMain.SetPopsCaption(m_cErodeDeviceSource.SIMDCount, m_cErodeDeviceSource.ThreadCount);
			ResetForm();
			// Runs after ResetForm so the controls show the values just loaded from the source.
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}
	}

	private void xformModifierErode_Shown(object sender, EventArgs e)
	{
		((Control)(object)xucPreviewBitmapMain.PreviewDatamapPanel).Focus();
		Cursor.Current = Cursors.Default;
	}

	private void xformModifierErode_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (m_nIsBackgroundWorkerBusy)
		{
			// Keeps the form open while a build runs, because DoWork still uses the preview panel
			// and the local device.
			e.Cancel = true;
		}
	}

	private void xformModifierErode_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (m_backgroundWorker != null)
		{
			m_backgroundWorker.Dispose();
		}
	}

	private void xformModifierErode_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F5)
		{
			// F5 reaches this handler because InitializeFormContent turns on key preview for the
			// form.
			DrawPreview();
			e.Handled = true;
		}
	}

	private void simpleButtonOK_Click(object sender, EventArgs e)
	{
		m_nDoBlockEvents = true;
		// Reads the spin edits, which each handler keeps equal to their track bars.
		GetPropertiesFromControls();
		// Only this path writes into the source device; Cancel has no click handler here and
		// leaves it unchanged.
		m_cErodeDeviceSource.Copy(m_cErodeDeviceLocal);
		base.DialogResult = DialogResult.OK;
		Close();
	}

	private void simpleButtonPreview_Click(object sender, EventArgs e)
	{
		DrawPreview();
	}

	private void simpleButtonCopy_Click(object sender, EventArgs e)
	{
		m_nDoBlockEvents = true;
		m_cErodeDeviceLocal.ToClipboard();
		m_nDoBlockEvents = false;
	}

	private void simpleButtonPaste_Click(object sender, EventArgs e)
	{
		m_nDoBlockEvents = true;
		m_cErodeDeviceLocal.FromClipboard();
		// With the guard set, the ValueChanged events raised by SetControlsToProperties return
		// early, so the pasted values are not written back.
		SetControlsToProperties();
		m_nDoBlockEvents = false;
	}

	private void simpleButtonReset_Click(object sender, EventArgs e)
	{
		m_nDoBlockEvents = true;
		ResetForm();
		SetControlsToProperties();
		m_nDoBlockEvents = false;
	}

	private void simpleButtonDefault_Click(object sender, EventArgs e)
	{
		m_nDoBlockEvents = true;
		m_cErodeDeviceLocal.Default();
		SetControlsToProperties();
		m_nDoBlockEvents = false;
	}

	private void trackBarControlCellSize_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			// Example: dragging to 7 sets CellSize to 7, then sets the spin edit to 7, whose
			// handler sees the guard and returns.
			m_cErodeDeviceLocal.CellSize = trackBarControlCellSize.Value;
			spinEditCellSize.Value = trackBarControlCellSize.Value;
			m_nDoBlockEvents = false;
		}
	}

	private void spinEditCellSize_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			// The spin edit holds a decimal; the cast keeps the integer part, and the masked 1 to
			// 20 range keeps it whole in practice.
			m_cErodeDeviceLocal.CellSize = (int)spinEditCellSize.Value;
			trackBarControlCellSize.Value = (int)spinEditCellSize.Value;
			m_nDoBlockEvents = false;
		}
	}

	private void trackBarControlLoopCount_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			m_cErodeDeviceLocal.LoopCount = trackBarControlLoopCount.Value;
			spinEditLoopCount.Value = trackBarControlLoopCount.Value;
			m_nDoBlockEvents = false;
		}
	}

	private void spinEditLoopCount_ValueChanged(object sender, EventArgs e)
	{
		if (!m_nDoBlockEvents)
		{
			m_nDoBlockEvents = true;
			// The loop count range starts at 0, unlike the cell size range.
			m_cErodeDeviceLocal.LoopCount = (int)spinEditLoopCount.Value;
			trackBarControlLoopCount.Value = (int)spinEditLoopCount.Value;
			m_nDoBlockEvents = false;
		}
	}

	private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
	}

	private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
	}

	private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
	}

	private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
	}

	private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
	}

	private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
	}

	private void trackBarControlCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)trackBarControlCellSize, Resources.zFormModifierErode_ContextHelp_CellSize, Cursor.Position);
	}

	private void spinEditCellSize_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)spinEditCellSize, Resources.zFormModifierErode_ContextHelp_CellSize, Cursor.Position);
	}

	private void trackBarControlLoopCount_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)trackBarControlLoopCount, Resources.zFormModifierErode_ContextHelp_LoopCount, Cursor.Position);
	}

	private void spinEditLoopCount_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup((Control)(object)spinEditLoopCount, Resources.zFormModifierErode_ContextHelp_LoopCount, Cursor.Position);
	}

	private void InitializeFormContent()
	{
		Cursor.Current = Cursors.AppStarting;
		m_nDoBlockEvents = true;
		XtraFormx.SetFixedDialogHelpProperties(this);
		XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
		XtraFormx.SetKeyPreview(this);
		SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
		// Cell size is limited to 1 to 20 on both controls, and loop count to 0 to 20, so paired
		// controls accept the same values.
		TrackBarControlx.MinimumMaximum(trackBarControlCellSize, 1, 20);
		TrackBarControlx.LargeChange(trackBarControlCellSize);
		TrackBarControlx.TickFrequency(trackBarControlCellSize);
		SpinEditx.MinimumMaximum(spinEditCellSize, 1m, 20m);
		SpinEditx.FiringModeDefault(spinEditCellSize);
		SpinEditx.MaskNumericDecimal(spinEditCellSize);
		TrackBarControlx.MinimumMaximum(trackBarControlLoopCount, 0, 20);
		TrackBarControlx.LargeChange(trackBarControlLoopCount);
		TrackBarControlx.TickFrequency(trackBarControlLoopCount);
		SpinEditx.MinimumMaximum(spinEditLoopCount, 0m, 20m);
		SpinEditx.FiringModeDefault(spinEditLoopCount);
		SpinEditx.MaskNumericDecimal(spinEditLoopCount);
		m_nIsBackgroundWorkerBusy = false;
		m_nIsBackgroundWorkerRunPending = false;
		m_backgroundWorker.DoWork += backgroundWorker_DoWork;
		m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
		m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
		m_backgroundWorker.WorkerReportsProgress = true;
		// Without cancellation a running build cannot be stopped, so closing has to wait for it to
		// finish.
		m_backgroundWorker.WorkerSupportsCancellation = false;
		m_nDoBlockEvents = false;
	}

	private void ResetForm()
	{
		// Reloads the working copy from the source, discarding any edits made in the dialog.
		m_cErodeDeviceLocal.Copy(m_cErodeDeviceSource);
	}

	private void SetControlsToProperties()
	{
		// Sets both controls of each pair, so callers must set the guard first or each setter
		// would trigger its partner's handler.
		trackBarControlCellSize.Value = m_cErodeDeviceLocal.CellSize;
		spinEditCellSize.Value = m_cErodeDeviceLocal.CellSize;
		trackBarControlLoopCount.Value = m_cErodeDeviceLocal.LoopCount;
		spinEditLoopCount.Value = m_cErodeDeviceLocal.LoopCount;
	}

	private void GetPropertiesFromControls()
	{
		m_cErodeDeviceLocal.CellSize = (int)spinEditCellSize.Value;
		m_cErodeDeviceLocal.LoopCount = (int)spinEditLoopCount.Value;
	}

	private void DrawPreview()
	{
		// OK, Cancel and the title close button are disabled until RunWorkerCompleted turns them
		// back on.
		if (!m_nIsBackgroundWorkerBusy)
		{
			((Control)(object)simpleButtonOK).Enabled = false;
			((Control)(object)simpleButtonCancel).Enabled = false;
			FormCloseButton.Enable(this, false);
			xucPreviewBitmapMain.SetTimeToBuildCaption(Resources.z_building);
			m_nIsBackgroundWorkerBusy = true;
			m_backgroundWorker.RunWorkerAsync();
		}
		else
		{
			m_nIsBackgroundWorkerRunPending = true;
		}
	}

	private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
	{
		// If the copy fails, Execute is skipped but the panel is still drawn.
		if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
		{
			// The worker is passed so Execute can report progress, which arrives in
			// backgroundWorker_ProgressChanged.
			m_cErodeDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
		}
		xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
		e.Result = true;
	}

	private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		// Runs on the thread that started the worker, so the progress bar can be set directly.
		progressBarControlBuild.Position = e.ProgressPercentage;
	}

	private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// DoWork always sets Result to true, so the refresh runs unless DoWork threw, in which
		// case Result is not read.
		if (e.Error == null && (bool)e.Result)
		{
			((Control)(object)xucPreviewBitmapMain.PreviewDatamapPanel).Refresh();
		}
		// Reads the time stored on the local device by the last Execute, even when this run
		// skipped it.
		int executeTime = m_cErodeDeviceLocal.ExecuteTime;
		xucPreviewBitmapMain.SetTimeToBuildCaption(executeTime);
		((Control)(object)simpleButtonOK).Enabled = true;
		((Control)(object)simpleButtonCancel).Enabled = true;
		FormCloseButton.Enable(this, true);
		progressBarControlBuild.Position = 0;
		// Must be cleared before the pending check: DrawPreview would otherwise see a busy worker
		// and queue again. Example: F5 pressed twice during a build sets pending once, and this
		// line lets the rerun start.
		m_nIsBackgroundWorkerBusy = false;
		if (m_nIsBackgroundWorkerRunPending)
		{
			m_nIsBackgroundWorkerRunPending = false;
			DrawPreview();
		}
	}

	/// <summary>
	/// The BackgroundWorker is not part of components and is disposed in FormClosed instead.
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
	/// Designer layout: creates and places the controls and connects their Click, ValueChanged,
	/// HelpRequested and form events to the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		labelControlCellSize = new DevExpress.XtraEditors.LabelControl();
		simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
		simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
		simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
		simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
		simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
		simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
		trackBarControlCellSize = new DevExpress.XtraEditors.TrackBarControl();
		spinEditCellSize = new DevExpress.XtraEditors.SpinEdit();
		xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
		spinEditLoopCount = new DevExpress.XtraEditors.SpinEdit();
		trackBarControlLoopCount = new DevExpress.XtraEditors.TrackBarControl();
		labelControlLoopCount = new DevExpress.XtraEditors.LabelControl();
		simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
		progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
		((System.ComponentModel.ISupportInitialize)trackBarControlCellSize).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlCellSize.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditCellSize.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)spinEditLoopCount.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlLoopCount).BeginInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlLoopCount.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).BeginInit();
		SuspendLayout();
		// 
		// labelControlCellSize
		// 
		labelControlCellSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		labelControlCellSize.Location = new System.Drawing.Point(802, 22);
		labelControlCellSize.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
		labelControlCellSize.Name = "labelControlCellSize";
		labelControlCellSize.Size = new System.Drawing.Size(65, 15);
		labelControlCellSize.TabIndex = 9;
		labelControlCellSize.Text = "Cell size:";
		// 
		// simpleButtonCancel
		// 
		simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
		simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
		simpleButtonCancel.Name = "simpleButtonCancel";
		simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
		simpleButtonCancel.TabIndex = 1;
		simpleButtonCancel.Text = "Cancel";
		simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
		// 
		// simpleButtonOK
		// 
		simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
		simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
		simpleButtonOK.Name = "simpleButtonOK";
		simpleButtonOK.Size = new System.Drawing.Size(75, 23);
		simpleButtonOK.TabIndex = 0;
		simpleButtonOK.Text = "OK";
		simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
		simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
		// 
		// simpleButtonDefault
		// 
		simpleButtonDefault.Location = new System.Drawing.Point(1285, 265);
		simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
		simpleButtonDefault.Name = "simpleButtonDefault";
		simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
		simpleButtonDefault.TabIndex = 7;
		simpleButtonDefault.Text = "Default";
		simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
		simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
		// 
		// simpleButtonReset
		// 
		simpleButtonReset.Location = new System.Drawing.Point(1285, 236);
		simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
		simpleButtonReset.Name = "simpleButtonReset";
		simpleButtonReset.Size = new System.Drawing.Size(75, 23);
		simpleButtonReset.TabIndex = 6;
		simpleButtonReset.Text = "Reset";
		simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
		simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
		// 
		// simpleButtonPaste
		// 
		simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
		simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
		simpleButtonPaste.Name = "simpleButtonPaste";
		simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
		simpleButtonPaste.TabIndex = 5;
		simpleButtonPaste.Text = "Paste";
		simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
		simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
		// 
		// simpleButtonCopy
		// 
		simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
		simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
		simpleButtonCopy.Name = "simpleButtonCopy";
		simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
		simpleButtonCopy.TabIndex = 4;
		simpleButtonCopy.Text = "Copy";
		simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
		simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
		// 
		// trackBarControlCellSize
		// 
		trackBarControlCellSize.EditValue = null;
		trackBarControlCellSize.Location = new System.Drawing.Point(873, 17);
		trackBarControlCellSize.Name = "trackBarControlCellSize";
		trackBarControlCellSize.Properties.AutoSize = false;
		trackBarControlCellSize.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlCellSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		trackBarControlCellSize.Size = new System.Drawing.Size(294, 31);
		trackBarControlCellSize.TabIndex = 10;
		trackBarControlCellSize.ValueChanged += new System.EventHandler(trackBarControlCellSize_ValueChanged);
		trackBarControlCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlCellSize_HelpRequested);
		// 
		// spinEditCellSize
		// 
		spinEditCellSize.EditValue = new decimal(new int[4]);
		spinEditCellSize.Location = new System.Drawing.Point(1173, 20);
		spinEditCellSize.Name = "spinEditCellSize";
		spinEditCellSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
		spinEditCellSize.Size = new System.Drawing.Size(79, 20);
		spinEditCellSize.TabIndex = 11;
		spinEditCellSize.ValueChanged += new System.EventHandler(spinEditCellSize_ValueChanged);
		spinEditCellSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditCellSize_HelpRequested);
		// 
		// xucPreviewBitmapMain
		// 
		xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
		xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
		xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
		xucPreviewBitmapMain.TabIndex = 8;
		// 
		// spinEditLoopCount
		// 
		spinEditLoopCount.EditValue = new decimal(new int[4]);
		spinEditLoopCount.Location = new System.Drawing.Point(1173, 57);
		spinEditLoopCount.Name = "spinEditLoopCount";
		spinEditLoopCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
		spinEditLoopCount.Size = new System.Drawing.Size(79, 20);
		spinEditLoopCount.TabIndex = 14;
		spinEditLoopCount.ValueChanged += new System.EventHandler(spinEditLoopCount_ValueChanged);
		spinEditLoopCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditLoopCount_HelpRequested);
		// 
		// trackBarControlLoopCount
		// 
		trackBarControlLoopCount.EditValue = null;
		trackBarControlLoopCount.Location = new System.Drawing.Point(873, 54);
		trackBarControlLoopCount.Name = "trackBarControlLoopCount";
		trackBarControlLoopCount.Properties.AutoSize = false;
		trackBarControlLoopCount.Properties.LabelAppearance.Options.UseTextOptions = true;
		trackBarControlLoopCount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		trackBarControlLoopCount.Size = new System.Drawing.Size(294, 31);
		trackBarControlLoopCount.TabIndex = 13;
		trackBarControlLoopCount.ValueChanged += new System.EventHandler(trackBarControlLoopCount_ValueChanged);
		trackBarControlLoopCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlLoopCount_HelpRequested);
		// 
		// labelControlLoopCount
		// 
		labelControlLoopCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		labelControlLoopCount.Location = new System.Drawing.Point(802, 59);
		labelControlLoopCount.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
		labelControlLoopCount.Name = "labelControlLoopCount";
		labelControlLoopCount.Size = new System.Drawing.Size(65, 15);
		labelControlLoopCount.TabIndex = 12;
		labelControlLoopCount.Text = "Loop count:";
		// 
		// simpleButtonPreview
		// 
		simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
		simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
		simpleButtonPreview.Name = "simpleButtonPreview";
		simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
		simpleButtonPreview.TabIndex = 2;
		simpleButtonPreview.Text = "Preview";
		simpleButtonPreview.Click += new System.EventHandler(simpleButtonPreview_Click);
		// 
		// progressBarControlBuild
		// 
		progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
		progressBarControlBuild.Name = "progressBarControlBuild";
		progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
		progressBarControlBuild.TabIndex = 3;
		// 
		// xformModifierErode
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(1378, 868);
		Controls.Add(progressBarControlBuild);
		Controls.Add(simpleButtonPreview);
		Controls.Add(spinEditLoopCount);
		Controls.Add(trackBarControlLoopCount);
		Controls.Add(labelControlLoopCount);
		Controls.Add(xucPreviewBitmapMain);
		Controls.Add(spinEditCellSize);
		Controls.Add(trackBarControlCellSize);
		Controls.Add(simpleButtonDefault);
		Controls.Add(simpleButtonReset);
		Controls.Add(simpleButtonPaste);
		Controls.Add(simpleButtonCopy);
		Controls.Add(simpleButtonCancel);
		Controls.Add(simpleButtonOK);
		Controls.Add(labelControlCellSize);
		Name = "xformModifierErode";
		Text = "Erode";
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformModifierErode_FormClosing);
		FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformModifierErode_FormClosed);
		Load += new System.EventHandler(xformModifierErode_Load);
		Shown += new System.EventHandler(xformModifierErode_Shown);
		KeyDown += new System.Windows.Forms.KeyEventHandler(xformModifierErode_KeyDown);
		((System.ComponentModel.ISupportInitialize)trackBarControlCellSize.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlCellSize).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditCellSize.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)spinEditLoopCount.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlLoopCount.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)trackBarControlLoopCount).EndInit();
		((System.ComponentModel.ISupportInitialize)progressBarControlBuild.Properties).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
