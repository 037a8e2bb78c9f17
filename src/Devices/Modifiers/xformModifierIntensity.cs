/*
 * Edits the intensity value of an IntensityDevice on a working copy and previews the result on a
 * datamap. The caller sets dlgIntensityDevice before showing the form. Load checks that device,
 * copies it into the local device and fills the track bar and spin edit from it. Each value change
 * updates the local device and, when real-time preview is on, starts a background build; F5 and
 * the Preview button force one. Requests that arrive during a build fold into one pending rerun,
 * and OK copies the local device back onto the source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierIntensity : XtraForm
	{
		/// <summary>
		/// Working copy that every control edits and the preview executes; the source gets its
		/// values only on OK.
		/// </summary>
		private IntensityDevice m_cIntensityDeviceLocal = new IntensityDevice();
		/// <summary>
		/// Device supplied by the caller; Load closes the form when it, its Colorset or its Datamap
		/// is missing.
		/// </summary>
		private IntensityDevice m_cIntensityDeviceSource;
		private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// Re-entrancy guard, set while the code itself writes control values so the ValueChanged
		/// handlers return at once instead of echoing back and starting extra previews.
		/// </summary>
		private bool m_nDoBlockEvents;
		/// <summary>
		/// Set when a build starts and cleared in the completion handler; FormClosing refuses to
		/// close while it is set.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Records that at least one preview was requested during a build, so several quick changes
		/// cause only one extra build.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl labelControlIntensity;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlIntensity;
		private DevExpress.XtraEditors.SpinEdit spinEditIntensity;
		private xUCPreviewDatamap xucPreviewBitmapMain;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
		private WinForms.Controls.AltitudePanel altitudePanelMain;

		public xformModifierIntensity()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;

			XtraFormx.SetFixedDialogHelpProperties(this);
			XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			XtraFormx.SetKeyPreview(this);
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// The track bar and the spin edit share the range -100 to 500, so the value each
			// handler copies into the other stays valid.
			TrackBarControlx.MinimumMaximum(trackBarControlIntensity, -100, 500);
			TrackBarControlx.LargeChange(trackBarControlIntensity);
			TrackBarControlx.TickFrequency(trackBarControlIntensity);

			SpinEditx.MinimumMaximum(spinEditIntensity, -100, 500);
			SpinEditx.FiringModeDefault(spinEditIntensity);
			SpinEditx.MaskNumericDecimal(spinEditIntensity);

			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			// No progress or cancellation is enabled, so a started build always runs to
			// completion.
			m_backgroundWorker.DoWork += backgroundWorker_DoWork;
			m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
			m_backgroundWorker.WorkerReportsProgress = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Write-only; it must be set before the form loads, because Load reads it.
		/// </summary>
		public IntensityDevice dlgIntensityDevice { set { m_cIntensityDeviceSource = value; } }

		// form events

		private void xformModifierIntensity_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;

			// Any of these three checks closes the form before the preview panel is initialized.
			if (m_cIntensityDeviceSource == null)
			{
				Close();
				return;
			}
			if (m_cIntensityDeviceSource.Colorset == null)
			{
				Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cIntensityDeviceSource.Datamap))
			{
				Close();
				return;
			}

			xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cIntensityDeviceSource.Datamap);
			xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);
			xucPreviewBitmapMain.SetPopsCaption(m_cIntensityDeviceSource.SIMDCount, m_cIntensityDeviceSource.ThreadCount);

			// ResetForm must run before SetControlsToProperties, because the controls are filled
			// from the local copy it loads. Events are blocked here, so filling the controls
			// starts no preview.
			ResetForm();
			SetControlsToProperties();
			m_nDoBlockEvents = false;
		}

		private void xformModifierIntensity_Shown(object sender, EventArgs e)
		{
			// The first preview waits for Shown so the form is on screen before a build starts,
			// and it runs only when real-time preview is on.
			RealtimePreview();
			xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
			Cursor.Current = Cursors.Default;
		}

		private void xformModifierIntensity_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
				e.Cancel = true;
		}

		private void xformModifierIntensity_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_backgroundWorker != null)
				m_backgroundWorker.Dispose();
		}

		private void xformModifierIntensity_KeyDown(object sender, KeyEventArgs e)
		{
			// F5 calls DrawPreview directly, so it builds even when real-time preview is off.
			if (e.KeyCode == Keys.F5)
			{
				DrawPreview();
				e.Handled = true;
			}
		}

		// buttons

		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Pulls the spin edit value into the local copy, then hands it to the source through
			// the same Copy call ResetForm makes the other way round.
			GetPropertiesFromControls();
			m_cIntensityDeviceSource.Copy(m_cIntensityDeviceLocal);

			DialogResult = DialogResult.OK;
			Close();
		}

		private void simpleButtonPreview_Click(object sender, EventArgs e)
		{
			DrawPreview();
		}

		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cIntensityDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			// Paste, Reset and Default share one order: change the local device, refill the
			// controls with events blocked, then preview once explicitly.
			m_cIntensityDeviceLocal.FromClipboard();
			SetControlsToProperties();
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			ResetForm();
			SetControlsToProperties();
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;
			m_cIntensityDeviceLocal.Default();
			SetControlsToProperties();
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		// track bars

		private void trackBarControlIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;
			m_nDoBlockEvents = true;
			// Example: dragging to 120 stores 120 in the local device and sets the spin edit to
			// 120. The spin edit handler then returns because the flag is set, so only one preview
			// runs.
			m_cIntensityDeviceLocal.IntensityValue = trackBarControlIntensity.Value;
			spinEditIntensity.Value = trackBarControlIntensity.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		// spin edits

		private void spinEditIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;
			m_nDoBlockEvents = true;
			// The spin edit holds a decimal, and the cast truncates it, so 12.7 is stored as 12
			// and also shown as 12 on the track bar.
			m_cIntensityDeviceLocal.IntensityValue = (int)spinEditIntensity.Value;
			trackBarControlIntensity.Value = (int)spinEditIntensity.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}

		// controle F1 help events

		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}

		private void simpleButtonPreview_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPreview, Properties.Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position);
		}

		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}

		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}

		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}

		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}

		private void trackBarControlIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlIntensity, Properties.Resources.zFormModifier_ContextHelp_Intensity, Cursor.Position);
		}

		private void spinEditIntensity_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditIntensity, Properties.Resources.zFormModifier_ContextHelp_Intensity, Cursor.Position);
		}

		// functions

		private void ResetForm()
		{
			// Overwrites the working copy with the source's values, discarding the edits made in
			// this dialog.
			m_cIntensityDeviceLocal.Copy(m_cIntensityDeviceSource);
		}

		private void SetControlsToProperties()
		{
			trackBarControlIntensity.Value = m_cIntensityDeviceLocal.IntensityValue;
			spinEditIntensity.Value = m_cIntensityDeviceLocal.IntensityValue;
		}

		private void GetPropertiesFromControls()
		{
			// Only the spin edit is read; the ValueChanged handlers keep the track bar equal to
			// it.
			m_cIntensityDeviceLocal.IntensityValue = (int)spinEditIntensity.Value;
		}

		private void RealtimePreview()
		{
			if (xucPreviewBitmapMain.IsRealTimePreview)
				DrawPreview();
		}

		private void DrawPreview()
		{
			// While a build runs, any number of requests collapse into the single pending flag.
			if (m_nIsBackgroundWorkerBusy)
				m_nIsBackgroundWorkerRunPending = true;
			else
			{
				// Disabling OK, Cancel and the close box keeps the dialog open until the
				// completion handler turns them back on.
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				WinForms.FormCloseButton.Enable(this, false);

				xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);

				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
		}

		private void backgroundWorker_DoWork(System.Object sender, DoWorkEventArgs e)
		{
			// The intensity is applied only when copying the source datamap into the modified one
			// succeeds. Draw runs either way, and Result is always true.
			if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified())
				m_cIntensityDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null);
			xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
			e.Result = true;
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Refresh happens only when DoWork finished without an exception.
			if (e.Error == null && (bool)e.Result)
				xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
			int nExecuteTime = m_cIntensityDeviceLocal.ExecuteTime;
			xucPreviewBitmapMain.SetTimeToBuildCaption(nExecuteTime);
			// The altitude panel takes the low and high values of the modified datamap after the
			// build.
			altitudePanelMain.AltitudeLow = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.Low;
			altitudePanelMain.AltitudeHigh = xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified.High;

			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			WinForms.FormCloseButton.Enable(this, true);
			// Busy is cleared before the pending check so the rerun's DrawPreview starts a new
			// build instead of just setting the flag again.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		// generated

		protected override void Dispose(bool disposing)
		{
			// The background worker is not held in components; FormClosed disposes it separately.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this wires the Load, Shown, closing and key handlers that the rest of
		/// the form depends on.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlIntensity = new DevExpress.XtraEditors.LabelControl();
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			trackBarControlIntensity = new DevExpress.XtraEditors.TrackBarControl();
			spinEditIntensity = new DevExpress.XtraEditors.SpinEdit();
			xucPreviewBitmapMain = new xUCPreviewDatamap();
			simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			altitudePanelMain = new WinForms.Controls.AltitudePanel();
			((System.ComponentModel.ISupportInitialize)trackBarControlIntensity).BeginInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlIntensity.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)spinEditIntensity.Properties).BeginInit();
			SuspendLayout();
			// 
			// labelControlIntensity
			// 
			labelControlIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControlIntensity.Location = new System.Drawing.Point(820, 22);
			labelControlIntensity.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			labelControlIntensity.Name = "labelControlIntensity";
			labelControlIntensity.Size = new System.Drawing.Size(65, 15);
			labelControlIntensity.TabIndex = 9;
			labelControlIntensity.Text = "Intensity:";
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(1283, 47);
			simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new System.Drawing.Point(1283, 18);
			simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += simpleButtonOK_Click;
			simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
			// 
			// simpleButtonDefault
			// 
			simpleButtonDefault.Location = new System.Drawing.Point(1283, 246);
			simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			simpleButtonDefault.Name = "simpleButtonDefault";
			simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			simpleButtonDefault.TabIndex = 6;
			simpleButtonDefault.Text = "Default";
			simpleButtonDefault.Click += simpleButtonDefault_Click;
			simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
			// 
			// simpleButtonReset
			// 
			simpleButtonReset.Location = new System.Drawing.Point(1283, 217);
			simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			simpleButtonReset.Name = "simpleButtonReset";
			simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			simpleButtonReset.TabIndex = 5;
			simpleButtonReset.Text = "Reset";
			simpleButtonReset.Click += simpleButtonReset_Click;
			simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
			// 
			// simpleButtonPaste
			// 
			simpleButtonPaste.Location = new System.Drawing.Point(1283, 176);
			simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			simpleButtonPaste.Name = "simpleButtonPaste";
			simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			simpleButtonPaste.TabIndex = 4;
			simpleButtonPaste.Text = "Paste";
			simpleButtonPaste.Click += simpleButtonPaste_Click;
			simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
			// 
			// simpleButtonCopy
			// 
			simpleButtonCopy.Location = new System.Drawing.Point(1283, 147);
			simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			simpleButtonCopy.Name = "simpleButtonCopy";
			simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			simpleButtonCopy.TabIndex = 3;
			simpleButtonCopy.Text = "Copy";
			simpleButtonCopy.Click += simpleButtonCopy_Click;
			simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
			// 
			// trackBarControlIntensity
			// 
			trackBarControlIntensity.EditValue = null;
			trackBarControlIntensity.Location = new System.Drawing.Point(893, 19);
			trackBarControlIntensity.Name = "trackBarControlIntensity";
			trackBarControlIntensity.Properties.AutoSize = false;
			trackBarControlIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			trackBarControlIntensity.Size = new System.Drawing.Size(272, 31);
			trackBarControlIntensity.TabIndex = 10;
			trackBarControlIntensity.ValueChanged += trackBarControlIntensity_ValueChanged;
			trackBarControlIntensity.HelpRequested += trackBarControlIntensity_HelpRequested;
			// 
			// spinEditIntensity
			// 
			spinEditIntensity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditIntensity.Location = new System.Drawing.Point(1171, 20);
			spinEditIntensity.Name = "spinEditIntensity";
			spinEditIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			spinEditIntensity.Size = new System.Drawing.Size(79, 20);
			spinEditIntensity.TabIndex = 11;
			spinEditIntensity.ValueChanged += spinEditIntensity_ValueChanged;
			spinEditIntensity.HelpRequested += spinEditIntensity_HelpRequested;
			// 
			// xucPreviewBitmapMain
			// 
			xucPreviewBitmapMain.Location = new System.Drawing.Point(10, 12);
			xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
			xucPreviewBitmapMain.Size = new System.Drawing.Size(770, 846);
			xucPreviewBitmapMain.TabIndex = 7;
			// 
			// simpleButtonPreview
			// 
			simpleButtonPreview.Location = new System.Drawing.Point(1283, 91);
			simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			simpleButtonPreview.Name = "simpleButtonPreview";
			simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			simpleButtonPreview.TabIndex = 2;
			simpleButtonPreview.Text = "Preview";
			simpleButtonPreview.Click += simpleButtonPreview_Click;
			simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
			// 
			// altitudePanelMain
			// 
			altitudePanelMain.Location = new System.Drawing.Point(788, 12);
			altitudePanelMain.Name = "altitudePanelMain";
			altitudePanelMain.Size = new System.Drawing.Size(16, 846);
			altitudePanelMain.TabIndex = 8;
			// 
			// xformModifierIntensity
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(1376, 868);
			Controls.Add(altitudePanelMain);
			Controls.Add(simpleButtonPreview);
			Controls.Add(xucPreviewBitmapMain);
			Controls.Add(spinEditIntensity);
			Controls.Add(trackBarControlIntensity);
			Controls.Add(simpleButtonDefault);
			Controls.Add(simpleButtonReset);
			Controls.Add(simpleButtonPaste);
			Controls.Add(simpleButtonCopy);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(labelControlIntensity);
			Name = "xformModifierIntensity";
			Text = "Intensity";
			FormClosing += xformModifierIntensity_FormClosing;
			FormClosed += xformModifierIntensity_FormClosed;
			Load += xformModifierIntensity_Load;
			Shown += xformModifierIntensity_Shown;
			KeyDown += xformModifierIntensity_KeyDown;
			((System.ComponentModel.ISupportInitialize)trackBarControlIntensity.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)trackBarControlIntensity).EndInit();
			((System.ComponentModel.ISupportInitialize)spinEditIntensity.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
