/*
 * Hosts a modal editor for a combine modifier. The editor works on a private copy of the device
 * and previews the result live. The caller sets dlgCombineDevice before showing the form. Load
 * copies that device into m_cCombineDeviceLocal, pushes it into the controls and builds the
 * combine source. Each control handler then writes into the local copy, reloads any external or
 * terrain-stack input and calls DrawPreview. DrawPreview runs Execute on a BackgroundWorker
 * against a fresh copy of the original datamap, and requests made while a build runs collapse into
 * one follow-up build. Only the OK button copies the local settings back into the caller's device.
 */
#nullable disable
using System;
using System.Windows.Forms;
using System.ComponentModel;
using QUAMERA.HMES;

namespace QUAMERA.HMES.Devices.Modifiers
{
	/// <summary>
	/// Dialog form whose handlers share the local device copy, the preview control and the worker
	/// flags. m_nDoBlockEvents must be raised around any code that sets control values, or the
	/// change handlers would reload data and rebuild for each assignment.
	/// </summary>
	internal class xformModifierCombine : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Index of the browse button. It is the one button the designer adds to each ButtonEdit.
		/// </summary>
		private const int	BUTTONEDIT_BUTTONINDEX_BROWSE	= 0;
		/// <summary>
		/// Index of the clear button, which AddButtonDelete appends after the designer's button in
		/// InitializeFormContent.
		/// </summary>
		private const int	BUTTONEDIT_BUTTONINDEX_CLEAR	= 1;

		/// <summary>
		/// Device handed in by the caller. It is read on Load, Reset and for size estimates, and
		/// written only by simpleButtonOK_Click.
		/// </summary>
		private CombineDevice								m_cCombineDeviceSource;
		/// <summary>
		/// Working copy that every edit, preview build, copy, paste and default goes through, so
		/// Cancel leaves the caller's device untouched.
		/// </summary>
		private CombineDevice								m_cCombineDeviceLocal = new CombineDevice();
		/// <summary>
		/// Runs preview builds off the UI thread. It is disposed in FormClosed.
		/// </summary>
		private BackgroundWorker							m_backgroundWorker = new BackgroundWorker();
		/// <summary>
		/// True from RunWorkerAsync until the end of RunWorkerCompleted. While set, it blocks
		/// closing and turns new preview requests into a pending flag.
		/// </summary>
		private volatile bool								m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Set when a preview is requested during a build. RunWorkerCompleted clears it and starts
		/// one more build, so five quick edits during one build cost a single extra build that uses
		/// the latest settings.
		/// </summary>
		private volatile bool								m_nIsBackgroundWorkerRunPending;
		/// <summary>
		/// When true, the value-changed handlers return at once. It stops programmatic control
		/// updates from triggering loads and previews, and stops the mirrored amount controls from
		/// feeding each other.
		/// </summary>
		private bool										m_nDoBlockEvents;

		private QUAMERA.HMES.Editor.Viewport.xUCViewportControl	m_cViewportControl;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Preview control whose panel owns the original and modified datamaps. Its sizes drive
		/// every input load.
		/// </summary>
		private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.GroupControl groupControlSource;
		private DevExpress.XtraEditors.LabelControl labelControlCombineSource;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCombineSource;
		private DevExpress.XtraEditors.GroupControl groupControlSourceB;
		private DevExpress.XtraEditors.LabelControl labelControlSourceBFilespec;
		private DevExpress.XtraEditors.ButtonEdit buttonEditSourceBFilespec;
		private DevExpress.XtraEditors.GroupControl groupControlMask;
		private DevExpress.XtraEditors.LabelControl labelControlMaskTerrainStackItem;
		/// <summary>
		/// Shows build progress. RunWorkerCompleted resets it to zero.
		/// </summary>
		private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
		private DevExpress.XtraEditors.SpinEdit spinEditCombineAmount;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlCombineAmount;
		private DevExpress.XtraEditors.LabelControl labelControlCombineAmount;
		private DevExpress.XtraEditors.ButtonEdit buttonEditMaskFilespec;
		private DevExpress.XtraEditors.LabelControl labelControlMaskFilespec;
		private DevExpress.XtraEditors.SeparatorControl separatorControl1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCombineType;
		private DevExpress.XtraEditors.LabelControl labelControlCombineType;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaskTerrainStackItem;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSourceBTerrainStackItem;
		private DevExpress.XtraEditors.LabelControl labelControlSourceBTerrainStackItem;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaskSource;
		private DevExpress.XtraEditors.LabelControl labelControlMaskSource;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSourceBTerrainStackSource;
		private DevExpress.XtraEditors.LabelControl labelControlSourceBTerrainStackSource;
		private QUAMERA.HMES.WinForms.Controls.ThumbnailPanel thumbnailPanelSourceB;
		private QUAMERA.HMES.WinForms.Controls.ThumbnailPanel thumbnailPanelMask;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaskTerrainStackSource;
		private DevExpress.XtraEditors.LabelControl labelControlMaskTerrainStackSource;
		private DevExpress.XtraEditors.LabelControl labelControlSourceFileInfo;
		private DevExpress.XtraEditors.LabelControl labelControlMaskFileInfo;

		/// <summary>
		/// InitializeComponent must run first because InitializeFormContent configures the controls
		/// it creates.
		/// </summary>
		public						xformModifierCombine()
		{
			InitializeComponent();
			InitializeFormContent();
		}
		/// <summary>
		/// Fills the combo lists, sets ranges and tooltips, and wires the worker. Events stay
		/// blocked throughout because SelectIndexZero would otherwise fire handlers that read the
		/// preview panel's datamaps before Load has initialized them.
		/// </summary>
		private void			InitializeFormContent()
		{
			// Busy cursor until the first preview is requested in Shown, which restores the
			// default.
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;

			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			// Registers OK and Cancel as the form's accept and cancel buttons. The Cancel button
			// has no Click handler of its own.
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			// The list order must match ECombineSource, because the handlers cast SelectedIndex
			// straight to that enum and SetControlsToProperties casts it back.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditCombineSource, Modifier.Combine.CombineSourceList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditCombineSource);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditCombineSource);

			// The list order must match ECombineType for the same direct index-to-enum casts.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditCombineType, Filter.Combine.CombineTypeList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditCombineType);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditCombineType);

			// The track bar holds whole numbers from 0 to 100 and the spin edit holds decimals
			// over the same range. The two mirror each other through their ValueChanged handlers.
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlCombineAmount, 0, 100);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlCombineAmount);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlCombineAmount);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditCombineAmount, 0.0M, 100.0M);
			DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditCombineAmount);

			// Appends the clear button, so the browse button is index 0 and the clear button is
			// index 1, as the tooltips below and the ButtonClick switch expect.
			DevExpressx.ButtonEditx.AddButtonDelete(buttonEditSourceBFilespec);
			DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditSourceBFilespec);
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditSourceBFilespec, 0, Properties.Resources.z_ToolTip_FileOpen);
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditSourceBFilespec, 1, Properties.Resources.z_ToolTip_FileClear);

			// The combo index is used directly as an index into TerrainStack.Stack.Items, so this
			// list must follow the Items order.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSourceBTerrainStackItem, TerrainStack.Stack.GetItemDatamapList());
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSourceBTerrainStackItem);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditSourceBTerrainStackItem);

			// The list order must match ESourceDatamap, which the handlers and
			// DrawSourceBThumbnail cast from SelectedIndex.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSourceBTerrainStackSource, TerrainStack.Stack.SourceDatamapList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSourceBTerrainStackSource);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditSourceBTerrainStackSource);

			// Starts with no datamap. DrawSourceBThumbnail assigns one once the local settings are
			// known.
			thumbnailPanelSourceB.Initialize(null);

			// The list order must match EMaskSource for the casts in
			// comboBoxEditMaskSource_SelectedIndexChanged and SetControlsToProperties.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditMaskSource, Modifier.Combine.MaskSourceList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditMaskSource);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditMaskSource);

			DevExpressx.ButtonEditx.AddButtonDelete(buttonEditMaskFilespec);
			DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditMaskFilespec);
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMaskFilespec, 0, Properties.Resources.z_ToolTip_FileOpen);
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditMaskFilespec, 1, Properties.Resources.z_ToolTip_FileClear);

			// Same item list and index contract as the source-B terrain stack combo.
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditMaskTerrainStackItem, TerrainStack.Stack.GetItemDatamapList());
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditMaskTerrainStackItem);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditMaskTerrainStackItem);

			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditMaskTerrainStackSource, TerrainStack.Stack.SourceDatamapList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditMaskTerrainStackSource);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditMaskTerrainStackSource);

			thumbnailPanelMask.Initialize(null);

			// Both flags start clear, so the first DrawPreview starts a build instead of queuing
			// one.
			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
			m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
			m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
			// Progress reports reach backgroundWorker_ProgressChanged on the UI thread.
			// Cancellation is off, so a running build always finishes and closing is refused
			// meanwhile.
			m_backgroundWorker.WorkerReportsProgress = true;
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Write-only input. It must be set before the form loads, or Load closes the dialog at
		/// once.
		/// </summary>
		public CombineDevice	dlgCombineDevice
		{
						set
						{
							m_cCombineDeviceSource = value;
						}
		}
		public QUAMERA.HMES.Editor.Viewport.xUCViewportControl	dlgEditorViewportControl
		{
							set
							{
								m_cViewportControl = value;
							}
		}
		/// <summary>
		/// Checks the input, sets up the preview with the caller's datamap, then copies, displays
		/// and prepares the settings. Events are blocked so that filling the controls does not
		/// start loads or builds before the preview panel is ready.
		/// </summary>
		private void			xformModifierCombine_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Without a device there is nothing to edit, so the dialog closes with no result.
			if(m_cCombineDeviceSource == null)
			{
				Close();
				return;
			}
			// An empty datamap cannot be previewed or sized, so the dialog closes.
			if(Datamap.IsNullOrEmpty(m_cCombineDeviceSource.Datamap))
			{
				Close();
				return;
			}

			// The caller's datamap becomes the preview's original. Its Width and Length size the
			// combine source and the external-file loads.
			xucPreviewOpenGLMain.Initialize(m_cCombineDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cCombineDeviceSource.SIMDCount, m_cCombineDeviceSource.ThreadCount);

			// OriginalAndModified mode supplies the two datamaps that backgroundWorker_DoWork
			// copies between before each Execute.
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(WinForms.Preview.PreviewOpenGLPanel.EPanelMode.OriginalAndModified,
												WinForms.Preview.PreviewOpenGLPanel.EViewMode.Perspective,
												m_cCombineDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cCombineDeviceSource.Colorset.Name,
												m_cCombineDeviceSource.Colorset.IsAutoRange);

			// Runs on the caller's device before ResetForm copies it, so the local copy and the
			// combo indexes pushed by SetControlsToProperties take whatever this adjusts.
			m_cCombineDeviceSource.FixupTerrainStackIndexes();

			// The order matters. ResetForm fills the local copy from the source, then
			// SetControlsToProperties shows it. Reversing the two would display stale defaults.
			ResetForm();
			SetControlsToProperties();

			// Built after the settings are final, using the original datamap's dimensions.
			CreateCombineSource();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// The first build is started only once the form is visible and the preview panel can
		/// report IsValid.
		/// </summary>
		private void			xformModifierCombine_Shown(object sender, EventArgs e)
		{
			DrawPreview();

			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Refuses to close while a build runs, because the worker uses the local copy and the
		/// preview's datamaps.
		/// </summary>
		private void			xformModifierCombine_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(m_nIsBackgroundWorkerBusy == true)
			{
				e.Cancel = true;
			}
		}
		/// <summary>
		/// The close has passed FormClosing's busy check, so the worker can be released here.
		/// </summary>
		private void xformModifierCombine_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_backgroundWorker.Dispose();
		}
		/// <summary>
		/// Pulls every control value into the local copy, then copies the local copy into the
		/// caller's device. This is the only point where the caller's device changes. Events stay
		/// blocked because the form is closing.
		/// </summary>
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			m_nDoBlockEvents = true;

			GetPropertiesFromControls();
			m_cCombineDeviceSource.Copy(m_cCombineDeviceLocal);

			Cursor.Current = Cursors.Default;
			DialogResult = DialogResult.OK;
			Close();
		}
		/// <summary>
		/// Puts the local copy on the clipboard. The handlers keep it in step with the controls, so
		/// no GetPropertiesFromControls call is needed.
		/// </summary>
		private void			simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.ToClipboard();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Replaces the local settings with the clipboard's, then refreshes the controls, the
		/// combine source and the preview. Events are blocked while the controls take the new
		/// values.
		/// </summary>
		private void			simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.FromClipboard();
			SetControlsToProperties();

			CreateCombineSource();
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Throws away all edits by copying the caller's device back into the local copy, then
		/// rebuilds as on Paste.
		/// </summary>
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			this.ResetForm();
			this.SetControlsToProperties();

			CreateCombineSource();
			DrawPreview();
			
			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Resets the local copy to the device defaults and rebuilds the controls, the combine
		/// source and the preview.
		/// </summary>
		private void			simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.Default();
			SetControlsToProperties();

			CreateCombineSource();
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// A new combine source needs a rebuilt source-B datamap sized to the original, then a new
		/// thumbnail and preview. The guard is raised while this runs so nested value changes
		/// cannot re-enter.
		/// </summary>
		private void comboBoxEditCombineSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.CombineSource = (Modifier.Combine.ECombineSource)comboBoxEditCombineSource.SelectedIndex;

			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			// Blocking build on the UI thread, bracketed by the wait form.
			m_cCombineDeviceLocal.CreateCombineSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width,
															xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
			DevExpressx.SplashScreenManagerx.CloseWaitForm();

			DrawSourceBThumbnail();
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// The type changes only how the inputs are blended, so a preview rebuild is enough. No
		/// input is reloaded.
		/// </summary>
		private void comboBoxEditCombineType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.CombineType = (Filter.Combine.ECombineType)comboBoxEditCombineType.SelectedIndex;

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Writes the whole-number slider value into the amount and mirrors it into the spin edit.
		/// The guard stops the spin edit's handler from echoing the value back. For example,
		/// dragging to 60 sets the amount to 60 and the spin edit to 60.00.
		/// </summary>
		private void trackBarControlCombineAmount_ValueChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.CombineAmount = trackBarControlCombineAmount.Value;
			spinEditCombineAmount.Value = trackBarControlCombineAmount.Value;

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Keeps the fractional amount but truncates it for the slider. Typing 42.7 sets
		/// CombineAmount to 42.7 and moves the slider to 42. The guard keeps the slider's handler
		/// from overwriting the amount with 42.
		/// </summary>
		private void spinEditCombineAmount_ValueChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}
			m_nDoBlockEvents = true;

			m_cCombineDeviceLocal.CombineAmount = (float)spinEditCombineAmount.Value;
			trackBarControlCombineAmount.Value = (int)spinEditCombineAmount.Value;

			DrawPreview();

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Browse stores the chosen path and loads it at the original datamap's size. Clear empties
		/// the path and calls LoadCombineFilespec with a 0 by 0 size. Both then redraw the
		/// thumbnail and the preview.
		/// </summary>
		private void buttonEditSourceBFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			switch(e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_BROWSE:
				{
					// A null or empty result leaves the handler with nothing changed and no
					// redraw.
					string		strFilespec = FileDialogx.GetHeightmapOpenFilespec();
					if(string.IsNullOrEmpty(strFilespec) == true)
					{
						return;
					}

					buttonEditSourceBFilespec.Text = strFilespec;
					m_cCombineDeviceLocal.CombineFilespec = strFilespec;

					m_cCombineDeviceLocal.LoadCombineFilespec(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width,
																xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
					break;
				}
				case BUTTONEDIT_BUTTONINDEX_CLEAR:
				{
					buttonEditSourceBFilespec.Text = null;
					m_cCombineDeviceLocal.CombineFilespec = null;

					m_cCombineDeviceLocal.LoadCombineFilespec(0, 0);
					break;
				}
			}

			DrawSourceBThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Stores the selected index together with that item's ItemGUID, then reloads the
		/// terrain-stack input at the modified datamap's size. SelectedIndex must be a valid Items
		/// index here.
		/// </summary>
		private void			comboBoxEditSourceBTerrainStackItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}

			m_cCombineDeviceLocal.CombineTerrainStackIndex = comboBoxEditSourceBTerrainStackItem.SelectedIndex;
			m_cCombineDeviceLocal.CombineTerrainStackGUID = TerrainStack.Stack.Items[m_cCombineDeviceLocal.CombineTerrainStackIndex].ItemGUID;

			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			m_cCombineDeviceLocal.LoadCombineTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			DevExpressx.SplashScreenManagerx.CloseWaitForm();

			DrawSourceBThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Changes which datamap of the chosen stack item is used, then reloads it and redraws.
		/// </summary>
		private void			comboBoxEditSourceBTerrainStackSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}

			m_cCombineDeviceLocal.CombineTerrainStackSource = (TerrainStack.Stack.ESourceDatamap)comboBoxEditSourceBTerrainStackSource.SelectedIndex;

			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			m_cCombineDeviceLocal.LoadCombineTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			DevExpressx.SplashScreenManagerx.CloseWaitForm();

			DrawSourceBThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Loads mask data only for ExternalFile or TerrainStack. Any other mask source just
		/// redraws the thumbnail and the preview. The file load uses the original datamap's size
		/// and the terrain-stack load uses the modified datamap's size.
		/// </summary>
		private void			comboBoxEditMaskSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}

			m_cCombineDeviceLocal.MaskSource = (Modifier.Combine.EMaskSource)comboBoxEditMaskSource.SelectedIndex;

			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			if(m_cCombineDeviceLocal.MaskSource == Modifier.Combine.EMaskSource.ExternalFile)
			{
				m_cCombineDeviceLocal.LoadMaskFilespec(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
			}
			else if(m_cCombineDeviceLocal.MaskSource == Modifier.Combine.EMaskSource.TerrainStack)
			{
				m_cCombineDeviceLocal.LoadMaskTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
															xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			}
			DevExpressx.SplashScreenManagerx.CloseWaitForm();

			DrawMaskThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Same browse and clear flow as the source-B file, applied to the mask path and mask
		/// datamap.
		/// </summary>
		private void buttonEditMaskFilespec_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			switch(e.Button.Index)
			{
				case BUTTONEDIT_BUTTONINDEX_BROWSE:
				{
					string		strFilespec = FileDialogx.GetHeightmapOpenFilespec();
					if(string.IsNullOrEmpty(strFilespec) == true)
					{
						return;
					}

					buttonEditMaskFilespec.Text = strFilespec;
					m_cCombineDeviceLocal.MaskFilespec = strFilespec;

					m_cCombineDeviceLocal.LoadMaskFilespec(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width,
															xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
					break;
				}
				case BUTTONEDIT_BUTTONINDEX_CLEAR:
				{
					buttonEditMaskFilespec.Text = null;
					m_cCombineDeviceLocal.MaskFilespec = null;

					m_cCombineDeviceLocal.LoadMaskFilespec(0, 0);
					break;
				}
			}

			DrawMaskThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Same index-plus-GUID update as the source-B stack item, followed by a mask reload.
		/// </summary>
		private void			comboBoxEditMaskTerrainStackItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}

			m_cCombineDeviceLocal.MaskTerrainStackIndex = comboBoxEditMaskTerrainStackItem.SelectedIndex;
			m_cCombineDeviceLocal.MaskTerrainStackGUID = TerrainStack.Stack.Items[m_cCombineDeviceLocal.MaskTerrainStackIndex].ItemGUID;

			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			m_cCombineDeviceLocal.LoadMaskTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			DevExpressx.SplashScreenManagerx.CloseWaitForm();

			DrawMaskThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Selects which layer of the mask stack item is used, then reloads and redraws.
		/// </summary>
		private void			comboBoxEditMaskTerrainStackSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(m_nDoBlockEvents == true)
			{
				return;
			}

			m_cCombineDeviceLocal.MaskTerrainStackSource = (TerrainStack.Stack.ESourceDatamap)comboBoxEditMaskTerrainStackSource.SelectedIndex;

			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			m_cCombineDeviceLocal.LoadMaskTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			DevExpressx.SplashScreenManagerx.CloseWaitForm();

			DrawMaskThumbnail();
			DrawPreview();
		}
		/// <summary>
		/// Each HelpRequested handler below shows its control's help text from the resources as a
		/// popup at the mouse position.
		/// </summary>
		private void		simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}
		private void		simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}
		private void		simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}
		private void		simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}
		private void		simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}
		private void		simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}
		private void comboBoxEditCombineSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditCombineSource, Properties.Resources.zFormModifierCombine_ContextHelp_CombineSource, Cursor.Position);
		}
		private void comboBoxEditCombineType_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditCombineType, Properties.Resources.zFormModifierCombine_ContextHelp_CombineType, Cursor.Position);
		}
		private void trackBarControlCombineAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlCombineAmount, Properties.Resources.zFormModifierCombine_ContextHelp_CombineAmount, Cursor.Position);
		}
		private void spinEditCombineAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditCombineAmount, Properties.Resources.zFormModifierCombine_ContextHelp_CombineAmount, Cursor.Position);
		}
		private void buttonEditSourceBFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditSourceBFilespec, Properties.Resources.zFormModifierCombine_ContextHelp_CombineFilespec, Cursor.Position);
		}
		private void comboBoxEditSourceBTerrainStackItem_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditSourceBTerrainStackItem, Properties.Resources.zFormModifierCombine_ContextHelp_CombineTerrainStack, Cursor.Position);
		}
		private void comboBoxEditSourceBTerrainStackSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}
		private void comboBoxEditMaskSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditMaskSource, Properties.Resources.zFormModifierCombine_ContextHelp_MaskSource, Cursor.Position);
		}
		private void buttonEditMaskFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditMaskFilespec, Properties.Resources.zFormModifierCombine_ContextHelp_MaskFilespec, Cursor.Position);
		}
		private void comboBoxEditMaskTerrainStackItem_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditMaskTerrainStackItem, Properties.Resources.zFormModifierCombine_ContextHelp_MaskTerrainStack, Cursor.Position);
		}
		private void comboBoxEditMaskTerrainStackSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}
		/// <summary>
		/// Copies the caller's device into the local copy. Callers then push the result into the
		/// controls.
		/// </summary>
		private void		ResetForm()
		{
			m_cCombineDeviceLocal.Copy(m_cCombineDeviceSource);
		}
		/// <summary>
		/// Shows the local copy in the controls. Every caller raises m_nDoBlockEvents first, so the
		/// handlers stay silent. That is why the thumbnails are redrawn here directly. The slider
		/// gets the truncated amount and the spin edit the exact one.
		/// </summary>
		private void		SetControlsToProperties()
		{
			comboBoxEditCombineSource.SelectedIndex = (int)m_cCombineDeviceLocal.CombineSource;
			comboBoxEditCombineType.SelectedIndex = (int)m_cCombineDeviceLocal.CombineType;

			trackBarControlCombineAmount.Value = (int)m_cCombineDeviceLocal.CombineAmount;
			spinEditCombineAmount.Value = (decimal)m_cCombineDeviceLocal.CombineAmount;

			buttonEditSourceBFilespec.Text = m_cCombineDeviceLocal.CombineFilespec;

			comboBoxEditSourceBTerrainStackItem.SelectedIndex = m_cCombineDeviceLocal.CombineTerrainStackIndex;
			comboBoxEditSourceBTerrainStackSource.SelectedIndex = (int)m_cCombineDeviceLocal.CombineTerrainStackSource;

			DrawSourceBThumbnail();

			comboBoxEditMaskSource.SelectedIndex = (int)m_cCombineDeviceLocal.MaskSource;

			buttonEditMaskFilespec.Text = m_cCombineDeviceLocal.MaskFilespec;

			comboBoxEditMaskTerrainStackItem.SelectedIndex = m_cCombineDeviceLocal.MaskTerrainStackIndex;
			comboBoxEditMaskTerrainStackSource.SelectedIndex = (int)m_cCombineDeviceLocal.MaskTerrainStackSource;

			DrawMaskThumbnail();
		}
		/// <summary>
		/// Reverse of SetControlsToProperties, run just before OK commits. The terrain-stack GUIDs
		/// are not touched here. Only the item handlers set them.
		/// </summary>
		private void		GetPropertiesFromControls()
		{
			m_cCombineDeviceLocal.CombineSource = (Modifier.Combine.ECombineSource)comboBoxEditCombineSource.SelectedIndex;
			m_cCombineDeviceLocal.CombineType = (Filter.Combine.ECombineType)comboBoxEditCombineType.SelectedIndex;

			m_cCombineDeviceLocal.CombineAmount = (float)spinEditCombineAmount.Value;
			m_cCombineDeviceLocal.CombineFilespec = buttonEditSourceBFilespec.Text;

			m_cCombineDeviceLocal.CombineTerrainStackIndex = comboBoxEditSourceBTerrainStackItem.SelectedIndex;
			m_cCombineDeviceLocal.CombineTerrainStackSource = (TerrainStack.Stack.ESourceDatamap)comboBoxEditSourceBTerrainStackSource.SelectedIndex;

			m_cCombineDeviceLocal.MaskSource = (Modifier.Combine.EMaskSource)comboBoxEditMaskSource.SelectedIndex;
			m_cCombineDeviceLocal.MaskFilespec = buttonEditMaskFilespec.Text;
			m_cCombineDeviceLocal.MaskTerrainStackIndex = comboBoxEditMaskTerrainStackItem.SelectedIndex;
			m_cCombineDeviceLocal.MaskTerrainStackSource = (TerrainStack.Stack.ESourceDatamap)comboBoxEditMaskTerrainStackSource.SelectedIndex;
		}
		/// <summary>
		/// Builds the combine source at the original datamap's size behind a wait form. It is used
		/// on Load, Paste, Reset and Default.
		/// </summary>
		private void		CreateCombineSource()
		{
			DevExpressx.SplashScreenManagerx.ShowWaitForm(this);
			m_cCombineDeviceLocal.CreateCombineSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Width,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapOriginal.Length);
			DevExpressx.SplashScreenManagerx.CloseWaitForm();
		}
		/// <summary>
		/// Picks the thumbnail for the current source-B choice. Feedback shows nothing.
		/// ExternalFile shows the loaded datamap and the text from FileInfo.GetFileInfo.
		/// TerrainStack shows the selected layer of Items at CombineTerrainStackIndex and has no
		/// file text.
		/// </summary>
		private void		DrawSourceBThumbnail()
		{
			switch(m_cCombineDeviceLocal.CombineSource)
			{
				case Modifier.Combine.ECombineSource.Feedback:
				{
					thumbnailPanelSourceB.DatamapSource = null;
					labelControlSourceFileInfo.Text = null;
					break;
				}
				case Modifier.Combine.ECombineSource.ExternalFile:
				{
					thumbnailPanelSourceB.DatamapSource = m_cCombineDeviceLocal.CombineDatamap;
					labelControlSourceFileInfo.Text = FileFormats.FileInfo.GetFileInfo();
					break;
				}
				case Modifier.Combine.ECombineSource.TerrainStack:
				{
					// Each ESourceDatamap value maps to the stack item property of the same name.
					switch(m_cCombineDeviceLocal.CombineTerrainStackSource)
					{
						case TerrainStack.Stack.ESourceDatamap.Datamap:
						{
							thumbnailPanelSourceB.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.CombineTerrainStackIndex].Datamap;
							break;
						}
						case TerrainStack.Stack.ESourceDatamap.Mask:
						{
							thumbnailPanelSourceB.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.CombineTerrainStackIndex].Mask;
							break;
						}
						case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
						{
							thumbnailPanelSourceB.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.CombineTerrainStackIndex].ResultMaskA;
							break;
						}
						case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
						{
							thumbnailPanelSourceB.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.CombineTerrainStackIndex].ResultMaskB;
							break;
						}
					}

					labelControlSourceFileInfo.Text = null;
					break;
				}
			}

			// Redraws the panel's content, then forces a repaint so the change shows immediately.
			thumbnailPanelSourceB.Draw();
			thumbnailPanelSourceB.Refresh();
		}
		/// <summary>
		/// Same selection as DrawSourceBThumbnail for the mask, except that None replaces Feedback
		/// as the empty case.
		/// </summary>
		private void		DrawMaskThumbnail()
		{
			switch(m_cCombineDeviceLocal.MaskSource)
			{
				case Modifier.Combine.EMaskSource.None:
				{
					thumbnailPanelMask.DatamapSource = null;
					labelControlMaskFileInfo.Text = null;
					break;
				}
				case Modifier.Combine.EMaskSource.ExternalFile:
				{
					thumbnailPanelMask.DatamapSource = m_cCombineDeviceLocal.MaskDatamap;
					labelControlMaskFileInfo.Text = FileFormats.FileInfo.GetFileInfo();
					break;
				}
				case Modifier.Combine.EMaskSource.TerrainStack:
				{
					switch(m_cCombineDeviceLocal.MaskTerrainStackSource)
					{
						case TerrainStack.Stack.ESourceDatamap.Datamap:
						{
							thumbnailPanelMask.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.MaskTerrainStackIndex].Datamap;
							break;
						}
						case TerrainStack.Stack.ESourceDatamap.Mask:
						{
							thumbnailPanelMask.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.MaskTerrainStackIndex].Mask;
							break;
						}
						case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
						{
							thumbnailPanelMask.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.MaskTerrainStackIndex].ResultMaskA;
							break;
						}
						case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
						{
							thumbnailPanelMask.DatamapSource = TerrainStack.Stack.Items[m_cCombineDeviceLocal.MaskTerrainStackIndex].ResultMaskB;
							break;
						}
					}

					labelControlMaskFileInfo.Text = null;
					break;
				}
			}

			thumbnailPanelMask.Draw();
			thumbnailPanelMask.Refresh();
		}
		/// <summary>
		/// Entry point for every preview rebuild. It returns while the preview panel is not valid.
		/// When idle, it locks the dialog and starts the worker. When busy, it only records that
		/// another build is wanted.
		/// </summary>
		private void		DrawPreview()
		{
			if(xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false)
			{
				return;
			}

			if(m_nIsBackgroundWorkerBusy == false)
			{
				// OK, Cancel and the window close button stay disabled until RunWorkerCompleted.
				// This keeps the dialog from committing or closing while the worker uses the local
				// copy.
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				WinForms.FormCloseButton.Enable(this, false);
				xucPreviewOpenGLMain.SetTimeToBuild(Properties.Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();
				// Set before RunWorkerAsync, so a handler firing right after already sees the busy
				// state and queues instead.
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_nIsBackgroundWorkerRunPending = true;
			}
		}
		/// <summary>
		/// Runs on a pool thread. Under the panel's access lock it resets the modified datamap from
		/// the original and applies the local settings in place, so the effect never stacks on
		/// earlier results. The lock is released before rendering. The result is true whenever the
		/// lock was taken, even if the copy failed, and false otherwise.
		/// </summary>
		private void		backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if(xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock())
			{
				if(xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified())
				{
					m_cCombineDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, null);
				}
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
		/// Raised on the UI thread. It sets the bar to the reported percentage.
		/// </summary>
		private void		backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			progressBarControlBuild.Position = e.ProgressPercentage;
		}
		/// <summary>
		/// Runs on the UI thread. It refreshes the 3D view, shows the timing and clipping state,
		/// unlocks the dialog and starts any queued build.
		/// </summary>
		private void		backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Error is tested first because reading Result after a failed DoWork throws. A false
			// result (lock not taken) skips the 3D refresh, but the rest still runs.
			if(e.Error == null && (bool)e.Result == true)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}

			int		tExecute = m_cCombineDeviceLocal.ExecuteTime;
			// Gives the size of the caller's datamap, the size of the preview's modified datamap
			// and the measured execute time to the estimator.
			int		msEstimated = DateTimex.EstimatedMilliseconds(m_cCombineDeviceSource.Datamap.Size,
														xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size,
														tExecute);
			xucPreviewOpenGLMain.SetTimeToBuild(tExecute);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(msEstimated);

			xucPreviewOpenGLMain.AltitudePanel.IsClipping = m_cCombineDeviceLocal.IsClipping;
			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();

			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			WinForms.FormCloseButton.Enable(this, true);
			progressBarControlBuild.Position = 0;
			// Busy is cleared before the pending check so that the DrawPreview call below starts a
			// new build instead of queuing again.
			m_nIsBackgroundWorkerBusy = false;

			// Runs at most one follow-up build. Any requests made during that build set the flag
			// again and chain further.
			if(m_nIsBackgroundWorkerRunPending == true)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}

		protected override bool		SupportAdvancedTitlePainting
		{
										get
										{
											return false;
										}
		}

		/// <summary>
		/// Releases the designer container when disposing. The worker is disposed separately in
		/// FormClosed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout. It creates the controls, groups them into the Combine, Source
		/// B and Mask panels, and wires the change, click, help and form lifecycle handlers that
		/// the code above relies on.
		/// </summary>
		private void InitializeComponent()
		{
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlSource = new DevExpress.XtraEditors.GroupControl();
			this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
			this.comboBoxEditCombineType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlCombineType = new DevExpress.XtraEditors.LabelControl();
			this.spinEditCombineAmount = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlCombineAmount = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlCombineAmount = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditCombineSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlCombineSource = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditMaskFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlMaskFilespec = new DevExpress.XtraEditors.LabelControl();
			this.groupControlSourceB = new DevExpress.XtraEditors.GroupControl();
			this.labelControlSourceFileInfo = new DevExpress.XtraEditors.LabelControl();
			this.thumbnailPanelSourceB = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
			this.comboBoxEditSourceBTerrainStackSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlSourceBTerrainStackSource = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditSourceBTerrainStackItem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlSourceBTerrainStackItem = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSourceBFilespec = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditSourceBFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.groupControlMask = new DevExpress.XtraEditors.GroupControl();
			this.labelControlMaskFileInfo = new DevExpress.XtraEditors.LabelControl();
			this.thumbnailPanelMask = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
			this.comboBoxEditMaskTerrainStackSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlMaskTerrainStackSource = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditMaskSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlMaskSource = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditMaskTerrainStackItem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlMaskTerrainStackItem = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).BeginInit();
			this.groupControlSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombineType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditCombineAmount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlCombineAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlCombineAmount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombineSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditMaskFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSourceB)).BeginInit();
			this.groupControlSourceB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSourceBTerrainStackSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSourceBTerrainStackItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceBFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMask)).BeginInit();
			this.groupControlMask.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaskTerrainStackSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaskSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaskTerrainStackItem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 131);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 3;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 160);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 4;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 195);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 5;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 224);
			this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 6;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			// 
			// groupControlSource
			// 
			this.groupControlSource.Controls.Add(this.separatorControl1);
			this.groupControlSource.Controls.Add(this.comboBoxEditCombineType);
			this.groupControlSource.Controls.Add(this.labelControlCombineType);
			this.groupControlSource.Controls.Add(this.spinEditCombineAmount);
			this.groupControlSource.Controls.Add(this.trackBarControlCombineAmount);
			this.groupControlSource.Controls.Add(this.labelControlCombineAmount);
			this.groupControlSource.Controls.Add(this.comboBoxEditCombineSource);
			this.groupControlSource.Controls.Add(this.labelControlCombineSource);
			this.groupControlSource.Location = new System.Drawing.Point(820, 18);
			this.groupControlSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.groupControlSource.Name = "groupControlSource";
			this.groupControlSource.Size = new System.Drawing.Size(443, 128);
			this.groupControlSource.TabIndex = 8;
			this.groupControlSource.Text = "Combine";
			// 
			// separatorControl1
			// 
			this.separatorControl1.Location = new System.Drawing.Point(11, 55);
			this.separatorControl1.Name = "separatorControl1";
			this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
			this.separatorControl1.Size = new System.Drawing.Size(421, 9);
			this.separatorControl1.TabIndex = 2;
			// 
			// comboBoxEditCombineType
			// 
			this.comboBoxEditCombineType.Location = new System.Drawing.Point(86, 70);
			this.comboBoxEditCombineType.Name = "comboBoxEditCombineType";
			this.comboBoxEditCombineType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditCombineType.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditCombineType.TabIndex = 4;
			this.comboBoxEditCombineType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCombineType_SelectedIndexChanged);
			this.comboBoxEditCombineType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditCombineType_HelpRequested);
			// 
			// labelControlCombineType
			// 
			this.labelControlCombineType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlCombineType.Location = new System.Drawing.Point(11, 72);
			this.labelControlCombineType.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlCombineType.Name = "labelControlCombineType";
			this.labelControlCombineType.Size = new System.Drawing.Size(69, 15);
			this.labelControlCombineType.TabIndex = 3;
			this.labelControlCombineType.Text = "Type:";
			// 
			// spinEditCombineAmount
			// 
			this.spinEditCombineAmount.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditCombineAmount.Location = new System.Drawing.Point(363, 97);
			this.spinEditCombineAmount.Name = "spinEditCombineAmount";
			this.spinEditCombineAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditCombineAmount.Size = new System.Drawing.Size(69, 20);
			this.spinEditCombineAmount.TabIndex = 7;
			this.spinEditCombineAmount.ValueChanged += new System.EventHandler(this.spinEditCombineAmount_ValueChanged);
			this.spinEditCombineAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCombineAmount_HelpRequested);
			// 
			// trackBarControlCombineAmount
			// 
			this.trackBarControlCombineAmount.EditValue = null;
			this.trackBarControlCombineAmount.Location = new System.Drawing.Point(86, 96);
			this.trackBarControlCombineAmount.Name = "trackBarControlCombineAmount";
			this.trackBarControlCombineAmount.Properties.AutoSize = false;
			this.trackBarControlCombineAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlCombineAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlCombineAmount.Size = new System.Drawing.Size(271, 23);
			this.trackBarControlCombineAmount.TabIndex = 6;
			this.trackBarControlCombineAmount.ValueChanged += new System.EventHandler(this.trackBarControlCombineAmount_ValueChanged);
			this.trackBarControlCombineAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCombineAmount_HelpRequested);
			// 
			// labelControlCombineAmount
			// 
			this.labelControlCombineAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlCombineAmount.Location = new System.Drawing.Point(11, 99);
			this.labelControlCombineAmount.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlCombineAmount.Name = "labelControlCombineAmount";
			this.labelControlCombineAmount.Size = new System.Drawing.Size(69, 15);
			this.labelControlCombineAmount.TabIndex = 5;
			this.labelControlCombineAmount.Text = "Amount:";
			// 
			// comboBoxEditCombineSource
			// 
			this.comboBoxEditCombineSource.Location = new System.Drawing.Point(86, 29);
			this.comboBoxEditCombineSource.Name = "comboBoxEditCombineSource";
			this.comboBoxEditCombineSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditCombineSource.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditCombineSource.TabIndex = 1;
			this.comboBoxEditCombineSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCombineSource_SelectedIndexChanged);
			this.comboBoxEditCombineSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditCombineSource_HelpRequested);
			// 
			// labelControlCombineSource
			// 
			this.labelControlCombineSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlCombineSource.Location = new System.Drawing.Point(11, 31);
			this.labelControlCombineSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlCombineSource.Name = "labelControlCombineSource";
			this.labelControlCombineSource.Size = new System.Drawing.Size(69, 15);
			this.labelControlCombineSource.TabIndex = 0;
			this.labelControlCombineSource.Text = "Source:";
			// 
			// buttonEditMaskFilespec
			// 
			this.buttonEditMaskFilespec.Location = new System.Drawing.Point(86, 56);
			this.buttonEditMaskFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.buttonEditMaskFilespec.Name = "buttonEditMaskFilespec";
			this.buttonEditMaskFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditMaskFilespec.Size = new System.Drawing.Size(346, 20);
			this.buttonEditMaskFilespec.TabIndex = 3;
			this.buttonEditMaskFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMaskFilespec_ButtonClick);
			this.buttonEditMaskFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMaskFilespec_HelpRequested);
			// 
			// labelControlMaskFilespec
			// 
			this.labelControlMaskFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlMaskFilespec.Location = new System.Drawing.Point(11, 58);
			this.labelControlMaskFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlMaskFilespec.Name = "labelControlMaskFilespec";
			this.labelControlMaskFilespec.Size = new System.Drawing.Size(69, 15);
			this.labelControlMaskFilespec.TabIndex = 2;
			this.labelControlMaskFilespec.Text = "Filespec:";
			// 
			// groupControlSourceB
			// 
			this.groupControlSourceB.Controls.Add(this.labelControlSourceFileInfo);
			this.groupControlSourceB.Controls.Add(this.thumbnailPanelSourceB);
			this.groupControlSourceB.Controls.Add(this.comboBoxEditSourceBTerrainStackSource);
			this.groupControlSourceB.Controls.Add(this.labelControlSourceBTerrainStackSource);
			this.groupControlSourceB.Controls.Add(this.comboBoxEditSourceBTerrainStackItem);
			this.groupControlSourceB.Controls.Add(this.labelControlSourceBTerrainStackItem);
			this.groupControlSourceB.Controls.Add(this.labelControlSourceBFilespec);
			this.groupControlSourceB.Controls.Add(this.buttonEditSourceBFilespec);
			this.groupControlSourceB.Location = new System.Drawing.Point(820, 152);
			this.groupControlSourceB.Name = "groupControlSourceB";
			this.groupControlSourceB.Size = new System.Drawing.Size(443, 186);
			this.groupControlSourceB.TabIndex = 9;
			this.groupControlSourceB.Text = "Source B";
			// 
			// labelControlSourceFileInfo
			// 
			this.labelControlSourceFileInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFileInfo.Location = new System.Drawing.Point(158, 107);
			this.labelControlSourceFileInfo.Name = "labelControlSourceFileInfo";
			this.labelControlSourceFileInfo.Size = new System.Drawing.Size(274, 15);
			this.labelControlSourceFileInfo.TabIndex = 7;
			this.labelControlSourceFileInfo.Text = "-";
			// 
			// thumbnailPanelSourceB
			// 
			this.thumbnailPanelSourceB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.thumbnailPanelSourceB.Location = new System.Drawing.Point(86, 107);
			this.thumbnailPanelSourceB.Name = "thumbnailPanelSourceB";
			this.thumbnailPanelSourceB.Size = new System.Drawing.Size(66, 66);
			this.thumbnailPanelSourceB.TabIndex = 6;
			// 
			// comboBoxEditSourceBTerrainStackSource
			// 
			this.comboBoxEditSourceBTerrainStackSource.Location = new System.Drawing.Point(86, 81);
			this.comboBoxEditSourceBTerrainStackSource.Name = "comboBoxEditSourceBTerrainStackSource";
			this.comboBoxEditSourceBTerrainStackSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditSourceBTerrainStackSource.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditSourceBTerrainStackSource.TabIndex = 5;
			this.comboBoxEditSourceBTerrainStackSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSourceBTerrainStackSource_SelectedIndexChanged);
			this.comboBoxEditSourceBTerrainStackSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSourceBTerrainStackSource_HelpRequested);
			// 
			// labelControlSourceBTerrainStackSource
			// 
			this.labelControlSourceBTerrainStackSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceBTerrainStackSource.Location = new System.Drawing.Point(11, 83);
			this.labelControlSourceBTerrainStackSource.Name = "labelControlSourceBTerrainStackSource";
			this.labelControlSourceBTerrainStackSource.Size = new System.Drawing.Size(69, 15);
			this.labelControlSourceBTerrainStackSource.TabIndex = 4;
			this.labelControlSourceBTerrainStackSource.Text = "Source:";
			// 
			// comboBoxEditSourceBTerrainStackItem
			// 
			this.comboBoxEditSourceBTerrainStackItem.Location = new System.Drawing.Point(86, 55);
			this.comboBoxEditSourceBTerrainStackItem.Name = "comboBoxEditSourceBTerrainStackItem";
			this.comboBoxEditSourceBTerrainStackItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditSourceBTerrainStackItem.Size = new System.Drawing.Size(346, 20);
			this.comboBoxEditSourceBTerrainStackItem.TabIndex = 3;
			this.comboBoxEditSourceBTerrainStackItem.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSourceBTerrainStackItem_SelectedIndexChanged);
			this.comboBoxEditSourceBTerrainStackItem.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSourceBTerrainStackItem_HelpRequested);
			// 
			// labelControlSourceBTerrainStackItem
			// 
			this.labelControlSourceBTerrainStackItem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceBTerrainStackItem.Location = new System.Drawing.Point(11, 57);
			this.labelControlSourceBTerrainStackItem.Name = "labelControlSourceBTerrainStackItem";
			this.labelControlSourceBTerrainStackItem.Size = new System.Drawing.Size(69, 15);
			this.labelControlSourceBTerrainStackItem.TabIndex = 2;
			this.labelControlSourceBTerrainStackItem.Text = "Terrain Stack:";
			// 
			// labelControlSourceBFilespec
			// 
			this.labelControlSourceBFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceBFilespec.Location = new System.Drawing.Point(11, 32);
			this.labelControlSourceBFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlSourceBFilespec.Name = "labelControlSourceBFilespec";
			this.labelControlSourceBFilespec.Size = new System.Drawing.Size(69, 15);
			this.labelControlSourceBFilespec.TabIndex = 0;
			this.labelControlSourceBFilespec.Text = "Filespec:";
			// 
			// buttonEditSourceBFilespec
			// 
			this.buttonEditSourceBFilespec.Location = new System.Drawing.Point(86, 29);
			this.buttonEditSourceBFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.buttonEditSourceBFilespec.Name = "buttonEditSourceBFilespec";
			this.buttonEditSourceBFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditSourceBFilespec.Size = new System.Drawing.Size(346, 20);
			this.buttonEditSourceBFilespec.TabIndex = 1;
			this.buttonEditSourceBFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSourceBFilespec_ButtonClick);
			this.buttonEditSourceBFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditSourceBFilespec_HelpRequested);
			// 
			// groupControlMask
			// 
			this.groupControlMask.Controls.Add(this.labelControlMaskFileInfo);
			this.groupControlMask.Controls.Add(this.thumbnailPanelMask);
			this.groupControlMask.Controls.Add(this.comboBoxEditMaskTerrainStackSource);
			this.groupControlMask.Controls.Add(this.labelControlMaskTerrainStackSource);
			this.groupControlMask.Controls.Add(this.comboBoxEditMaskSource);
			this.groupControlMask.Controls.Add(this.labelControlMaskSource);
			this.groupControlMask.Controls.Add(this.comboBoxEditMaskTerrainStackItem);
			this.groupControlMask.Controls.Add(this.labelControlMaskTerrainStackItem);
			this.groupControlMask.Controls.Add(this.buttonEditMaskFilespec);
			this.groupControlMask.Controls.Add(this.labelControlMaskFilespec);
			this.groupControlMask.Location = new System.Drawing.Point(820, 344);
			this.groupControlMask.Name = "groupControlMask";
			this.groupControlMask.Size = new System.Drawing.Size(443, 213);
			this.groupControlMask.TabIndex = 10;
			this.groupControlMask.Text = "Mask";
			// 
			// labelControlMaskFileInfo
			// 
			this.labelControlMaskFileInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlMaskFileInfo.Location = new System.Drawing.Point(158, 134);
			this.labelControlMaskFileInfo.Name = "labelControlMaskFileInfo";
			this.labelControlMaskFileInfo.Size = new System.Drawing.Size(274, 15);
			this.labelControlMaskFileInfo.TabIndex = 9;
			this.labelControlMaskFileInfo.Text = "-";
			// 
			// thumbnailPanelMask
			// 
			this.thumbnailPanelMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.thumbnailPanelMask.Location = new System.Drawing.Point(86, 134);
			this.thumbnailPanelMask.Name = "thumbnailPanelMask";
			this.thumbnailPanelMask.Size = new System.Drawing.Size(66, 66);
			this.thumbnailPanelMask.TabIndex = 8;
			// 
			// comboBoxEditMaskTerrainStackSource
			// 
			this.comboBoxEditMaskTerrainStackSource.Location = new System.Drawing.Point(86, 108);
			this.comboBoxEditMaskTerrainStackSource.Name = "comboBoxEditMaskTerrainStackSource";
			this.comboBoxEditMaskTerrainStackSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditMaskTerrainStackSource.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditMaskTerrainStackSource.TabIndex = 7;
			this.comboBoxEditMaskTerrainStackSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMaskTerrainStackSource_SelectedIndexChanged);
			this.comboBoxEditMaskTerrainStackSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditMaskTerrainStackSource_HelpRequested);
			// 
			// labelControlMaskTerrainStackSource
			// 
			this.labelControlMaskTerrainStackSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlMaskTerrainStackSource.Location = new System.Drawing.Point(11, 110);
			this.labelControlMaskTerrainStackSource.Name = "labelControlMaskTerrainStackSource";
			this.labelControlMaskTerrainStackSource.Size = new System.Drawing.Size(69, 15);
			this.labelControlMaskTerrainStackSource.TabIndex = 6;
			this.labelControlMaskTerrainStackSource.Text = "Source:";
			// 
			// comboBoxEditMaskSource
			// 
			this.comboBoxEditMaskSource.Location = new System.Drawing.Point(86, 30);
			this.comboBoxEditMaskSource.Name = "comboBoxEditMaskSource";
			this.comboBoxEditMaskSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditMaskSource.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditMaskSource.TabIndex = 1;
			this.comboBoxEditMaskSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMaskSource_SelectedIndexChanged);
			this.comboBoxEditMaskSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditMaskSource_HelpRequested);
			// 
			// labelControlMaskSource
			// 
			this.labelControlMaskSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlMaskSource.Location = new System.Drawing.Point(11, 32);
			this.labelControlMaskSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlMaskSource.Name = "labelControlMaskSource";
			this.labelControlMaskSource.Size = new System.Drawing.Size(69, 15);
			this.labelControlMaskSource.TabIndex = 0;
			this.labelControlMaskSource.Text = "Source:";
			// 
			// comboBoxEditMaskTerrainStackItem
			// 
			this.comboBoxEditMaskTerrainStackItem.Location = new System.Drawing.Point(86, 82);
			this.comboBoxEditMaskTerrainStackItem.Name = "comboBoxEditMaskTerrainStackItem";
			this.comboBoxEditMaskTerrainStackItem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditMaskTerrainStackItem.Size = new System.Drawing.Size(346, 20);
			this.comboBoxEditMaskTerrainStackItem.TabIndex = 5;
			this.comboBoxEditMaskTerrainStackItem.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMaskTerrainStackItem_SelectedIndexChanged);
			this.comboBoxEditMaskTerrainStackItem.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditMaskTerrainStackItem_HelpRequested);
			// 
			// labelControlMaskTerrainStackItem
			// 
			this.labelControlMaskTerrainStackItem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlMaskTerrainStackItem.Location = new System.Drawing.Point(11, 84);
			this.labelControlMaskTerrainStackItem.Name = "labelControlMaskTerrainStackItem";
			this.labelControlMaskTerrainStackItem.Size = new System.Drawing.Size(69, 15);
			this.labelControlMaskTerrainStackItem.TabIndex = 4;
			this.labelControlMaskTerrainStackItem.Text = "Terrain Stack:";
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 7;
			// 
			// progressBarControlBuild
			// 
			this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 85);
			this.progressBarControlBuild.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.progressBarControlBuild.Name = "progressBarControlBuild";
			this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.progressBarControlBuild.TabIndex = 2;
			// 
			// xformModifierCombine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.groupControlMask);
			this.Controls.Add(this.groupControlSourceB);
			this.Controls.Add(this.groupControlSource);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierCombine";
			this.Text = "Combine";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierCombine_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierCombine_FormClosed);
			this.Load += new System.EventHandler(this.xformModifierCombine_Load);
			this.Shown += new System.EventHandler(this.xformModifierCombine_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).EndInit();
			this.groupControlSource.ResumeLayout(false);
			this.groupControlSource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombineType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditCombineAmount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlCombineAmount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlCombineAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditCombineSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditMaskFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSourceB)).EndInit();
			this.groupControlSourceB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSourceBTerrainStackSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSourceBTerrainStackItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceBFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMask)).EndInit();
			this.groupControlMask.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaskTerrainStackSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaskSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaskTerrainStackItem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
