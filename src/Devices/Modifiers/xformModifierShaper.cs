/*
 * Runs a modal dialog that edits a shaper device's shape settings on a private working copy and
 * previews the result on a heightmap. Before the form is shown the caller assigns dlgShaperDevice.
 * Load copies that device into m_cShaperDeviceLocal, fills the controls and builds the shape
 * source. After that, each control change writes into the local copy, reloads or rebuilds the
 * shape data on the UI thread behind a wait form, then calls DrawPreview. DrawPreview runs the
 * device on a BackgroundWorker against a fresh copy of the original datamap, and requests made
 * during a run collapse into one pending rerun. Only OK copies the local device back into the
 * caller's device; m_nDoBlockEvents silences the change handlers whenever code, not the user, sets
 * control values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.WinForms.Controls;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal class xformModifierShaper : XtraForm
	{
		/// <summary>
		/// Indexes into buttonEditShapeFilespec's buttons: 0 is the single button the designer
		/// adds, and 1 is the one InitializeFormContent labels as clear after AddButtonDelete.
		/// </summary>
		private const int BUTTONEDIT_BUTTONINDEX_BROWSE = 0;
		private const int BUTTONEDIT_BUTTONINDEX_CLEAR = 1;

		/// <summary>
		/// Working copy that every handler edits and the preview executes; it is copied from the
		/// source by ResetForm and back to the source only on OK.
		/// </summary>
		private ShaperDevice m_cShaperDeviceLocal = new ShaperDevice();
		/// <summary>
		/// Device handed in by the caller; it supplies the datamap and the initial settings, and it
		/// receives the edits when OK is pressed.
		/// </summary>
		private ShaperDevice m_cShaperDeviceSource;
		/// <summary>
		/// Re-entrancy guard: while true, the SelectedIndexChanged and ValueChanged handlers return
		/// at once, so setting controls from code does not trigger reloads or previews.
		/// </summary>
		private bool m_nDoBlockEvents;
		private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;
		/// <summary>
		/// Set on the UI thread when a preview run starts and cleared in RunWorkerCompleted;
		/// FormClosing and DrawPreview both test it.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// Records that a preview was requested while one was running, so the completion handler
		/// starts exactly one more run.
		/// </summary>
		private volatile bool m_nIsBackgroundWorkerRunPending;
		private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
		private System.ComponentModel.IContainer components = null;

		private xUCPreviewOpenGL xucPreviewOpenGLMain;
		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonCopy;
		private SimpleButton simpleButtonPaste;
		private SimpleButton simpleButtonReset;
		private SimpleButton simpleButtonDefault;
		private GroupControl groupControlShapeSource;
		private ProgressBarControl progressBarControlBuild;
		private SpinEdit spinEditShapeAmount;
		private TrackBarControl trackBarControlShapeAmount;
		private LabelControl labelControlShapeAmount;
		private ButtonEdit buttonEditShapeFilespec;
		private LabelControl labelControlShapeFilespec;
		private GroupControl groupControlShapeAmount;
		private ComboBoxEdit comboBoxEditShapeTerrainStackIndex;
		private LabelControl labelControlShapeTerrainStackIndex;
		private ComboBoxEdit comboBoxEditShapeSource;
		private LabelControl labelControlShapeSource;
		private ThumbnailPanel thumbnailPanelShape;
		private ComboBoxEdit comboBoxEditShapeTerrainStackSource;
		private LabelControl labelControlShapeTerrainStackSource;
		private LabelControl labelControlFileInfo;

		#region Constructor
		public xformModifierShaper()
		{
			InitializeComponent();
			// Must run after InitializeComponent because it configures the controls the designer
			// creates.
			InitializeFormContent();
		}
		private void InitializeFormContent()
		{
			// The AppStarting cursor stays until xformModifierShaper_Shown restores the default.
			Cursor.Current = Cursors.AppStarting;

			// Blocks handlers because SelectIndexZero changes SelectedIndex before any device is
			// assigned, which would otherwise reach the handlers.
			m_nDoBlockEvents = true;

			QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditShapeSource, Shaper.ShaperSourceList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditShapeSource);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditShapeSource);

			DevExpressx.ButtonEditx.AddButtonDelete(buttonEditShapeFilespec);
			DevExpressx.ButtonEditx.SetMaxLengthToPathMaximum(buttonEditShapeFilespec);
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditShapeFilespec, BUTTONEDIT_BUTTONINDEX_BROWSE, Resources.z_ToolTip_FileOpen);
			DevExpressx.ButtonEditx.ButtonToolTip(buttonEditShapeFilespec, BUTTONEDIT_BUTTONINDEX_CLEAR, Resources.z_ToolTip_FileClear);

			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditShapeTerrainStackIndex, QUAMERA.HMES.TerrainStack.Stack.GetItemDatamapList());
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditShapeTerrainStackIndex);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditShapeTerrainStackIndex);

			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditShapeTerrainStackSource, QUAMERA.HMES.TerrainStack.Stack.SourceDatamapList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditShapeTerrainStackSource);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditShapeTerrainStackSource);

			thumbnailPanelShape.Initialize(null);

			// Track bar and spin edit share the 0 to 200 range, so copying a value from one to the
			// other stays in range.
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlShapeAmount, 0, 200);
			DevExpressx.TrackBarControlx.LargeChange(trackBarControlShapeAmount);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlShapeAmount);

			DevExpressx.SpinEditx.MinimumMaximum(spinEditShapeAmount, 0, 200);
			DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(spinEditShapeAmount);

			m_nIsBackgroundWorkerBusy = false;
			m_nIsBackgroundWorkerRunPending = false;
			m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			m_backgroundWorker.WorkerReportsProgress = true;
			// Runs cannot be cancelled; instead, FormClosing refuses to close while a run is busy.
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}
		#endregion

		#region Public Members

		/// <summary>
		/// Write-only; it must be set before the form loads, or Load closes the form straight away.
		/// </summary>
		public ShaperDevice dlgShaperDevice
		{
			set { m_cShaperDeviceSource = value; }
		}
		public QUAMERA.HMES.Editor.Viewport.xUCViewportControl dlgEditorViewportControl
		{
			set { m_cViewportControl = value; }
		}

		#endregion

		#region Events: Form

		private void xformModifierShaper_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Without a device or a non-empty datamap there is nothing to edit or preview, so the
			// form closes before any of the code below dereferences them.
			if (m_cShaperDeviceSource == null)
			{
				Close();
				return;
			}
			if (Datamap.IsNullOrEmpty(m_cShaperDeviceSource.Datamap))
			{
				Close();
				return;
			}

			// The preview's modified datamap defines the width and length that every later
			// CreateShapeSource and Load* call builds the shape to.
			xucPreviewOpenGLMain.Initialize(m_cShaperDeviceSource.Datamap);
			xucPreviewOpenGLMain.SetSupportedViewModes(true, true, true);
			xucPreviewOpenGLMain.DoShowAltitudePanel(true);
			xucPreviewOpenGLMain.DoShowToolStripSourceButton(true);
			xucPreviewOpenGLMain.SetThreadsCaption(m_cShaperDeviceSource.SIMDCount, m_cShaperDeviceSource.ThreadCount);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Initialize(PreviewOpenGLPanel.EPanelMode.OriginalAndModified, PreviewOpenGLPanel.EViewMode.Perspective, m_cShaperDeviceSource.Datamap);
			xucPreviewOpenGLMain.PreviewOpenGLPanel.SelectColorset(m_cShaperDeviceSource.Colorset.Name, m_cShaperDeviceSource.Colorset.IsAutoRange);

			// Fixes the indexes on the source before ResetForm copies it, so the local copy starts
			// with the corrected indexes.
			m_cShaperDeviceSource.FixupTerrainStackIndexes();

			// Order matters: copy the source into the local device, push its values into the
			// controls while events are blocked, then build the shape source at preview size.
			ResetForm();
			SetControlsToProperties();
			CreateShapeSource();

			m_nDoBlockEvents = false;
		}
		private void xformModifierShaper_Shown(object sender, EventArgs e)
		{
			// The first preview starts only after the form is on screen, and the cursor set during
			// construction is restored here.
			DrawPreview();
			xucPreviewOpenGLMain.PreviewOpenGLPanel.Focus();
			Cursor.Current = Cursors.Default;
		}
		private void xformModifierShaper_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while the worker runs, because its completion handler still
			// updates this form's controls and device.
			if (m_nIsBackgroundWorkerBusy == true)
			{
				e.Cancel = true;
				return;
			}
		}
		private void xformModifierShaper_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The worker is not in components, so it is disposed here rather than in Dispose.
			m_backgroundWorker.Dispose();
		}

		#endregion

		#region Events: Buttons
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			m_nDoBlockEvents = true;

			// Pulls the final control values into the local copy; the amount is read from the spin
			// edit, which keeps decimals the track bar would drop.
			GetPropertiesFromControls();

			// Copies the local working device into the caller's device, which is the only place
			// the caller's device receives the edits.
			m_cShaperDeviceSource.Copy(m_cShaperDeviceLocal);
			Cursor.Current = Cursors.Default;
			DialogResult = DialogResult.OK;
			Close();
			return;

		}
		private void simpleButtonCopy_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Copies the local device rather than the controls; the handlers keep the two in sync.
			m_cShaperDeviceLocal.ToClipboard();

			m_nDoBlockEvents = false;
		}
		private void simpleButtonPaste_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// After pasting, the controls, the shape source and the preview are refreshed in that
			// order so they all reflect the pasted settings.
			m_cShaperDeviceLocal.FromClipboard();
			SetControlsToProperties();
			CreateShapeSource();
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		private void simpleButtonReset_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Discards all edits by copying the caller's device into the local one again.
			ResetForm();
			SetControlsToProperties();
			CreateShapeSource();
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		private void simpleButtonDefault_Click(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			m_cShaperDeviceLocal.Default();
			SetControlsToProperties();
			CreateShapeSource();
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		#endregion

		#region Events: Shape
		private void comboBoxEditShapeSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return;

			// Casting SelectedIndex to the enum requires ShaperSourceList to list its items in
			// EShaperSource order.
			m_cShaperDeviceLocal.ShapeSource = (Shaper.EShaperSource)comboBoxEditShapeSource.SelectedIndex;

			// The shape build runs synchronously on the UI thread, so a wait form covers it.
			SplashScreenManagerx.ShowWaitForm(this);
			m_cShaperDeviceLocal.CreateShapeSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			SplashScreenManagerx.CloseWaitForm();

			DrawThumbnail();
			DrawPreview();
		}
		private void buttonEditFilespecShapeFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			switch (e.Button.Index)
			{
				// A cancelled file dialog returns an empty value and leaves without reloading;
				// choosing a file or clearing it falls through to the reload below.
				case BUTTONEDIT_BUTTONINDEX_BROWSE:
					string strValue = FileDialogx.GetHeightmapOpenFilespec();
					if (string.IsNullOrEmpty(strValue)) return;
					buttonEditShapeFilespec.Text = strValue;
					m_cShaperDeviceLocal.ShapeFilespec = strValue;
					break;
				case BUTTONEDIT_BUTTONINDEX_CLEAR:
					// Clearing sets the filespec to null and still reloads, so the shape datamap
					// is rebuilt without a file.
					buttonEditShapeFilespec.Text = null;
					m_cShaperDeviceLocal.ShapeFilespec = null;
					break;
			}

			SplashScreenManagerx.ShowWaitForm(this);
			m_cShaperDeviceLocal.LoadShapeFilespec(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			SplashScreenManagerx.CloseWaitForm();

			DrawThumbnail();
			DrawPreview();
		}
		private void comboBoxEditShapeTerrainStackIndex_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return;
			// The combo index is also used as an index into Stack.Items, so the combo list must
			// keep the same order as Stack.Items; the GUID is stored alongside the index.
			m_cShaperDeviceLocal.ShapeTerrainStackIndex = comboBoxEditShapeTerrainStackIndex.SelectedIndex;
			m_cShaperDeviceLocal.ShapeTerrainStackGUID = QUAMERA.HMES.TerrainStack.Stack.Items[m_cShaperDeviceLocal.ShapeTerrainStackIndex].ItemGUID;

			SplashScreenManagerx.ShowWaitForm(this);
			m_cShaperDeviceLocal.LoadShapeTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			SplashScreenManagerx.CloseWaitForm();

			DrawThumbnail();
			DrawPreview();
		}
		private void comboBoxEditShapeTerrainStackSource_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return;

			// Changing the layer source reuses the stored stack index and only reloads the
			// terrain-stack shape.
			m_cShaperDeviceLocal.ShapeTerrainStackSource = (QUAMERA.HMES.TerrainStack.Stack.ESourceDatamap)comboBoxEditShapeTerrainStackSource.SelectedIndex;

			SplashScreenManagerx.ShowWaitForm(this);
			m_cShaperDeviceLocal.LoadShapeTerrainStack(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);
			SplashScreenManagerx.CloseWaitForm();

			DrawThumbnail();
			DrawPreview();
		}
		private void trackBarControlShapeAmount_ValueChanged(object sender, EventArgs e)
		{
			// The track bar and spin edit mirror each other; the guard stops each update from
			// bouncing back into the other handler.
			if (m_nDoBlockEvents == true) return;
			m_nDoBlockEvents = true;

			m_cShaperDeviceLocal.ShapeAmount = trackBarControlShapeAmount.Value;
			spinEditShapeAmount.Value = trackBarControlShapeAmount.Value;
			DrawPreview();

			m_nDoBlockEvents = false;
		}
		private void spinEditShapeAmount_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return;
			m_nDoBlockEvents = true;

			m_cShaperDeviceLocal.ShapeAmount = (float)spinEditShapeAmount.Value;
			// The track bar only holds integers: spin 37.5 sets ShapeAmount to 37.5 and the track
			// bar to 37, while moving the track bar to 40 sets both to 40.
			trackBarControlShapeAmount.Value = (int)spinEditShapeAmount.Value;
			DrawPreview();

			m_nDoBlockEvents = false;
		}

		#endregion

		#region Events: ContextHelp
		private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
		}
		private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
		}
		private void simpleButtonCopy_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonCopy, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position);
		}
		private void simpleButtonPaste_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonPaste, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position);
		}
		private void simpleButtonReset_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonReset, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonReset, Cursor.Position);
		}
		private void simpleButtonDefault_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonDefault, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position);
		}
		private void comboBoxEditShapeSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditShapeSource, QUAMERA.HMES.Properties.Resources.zFormModifierShaper_ContextHelp_ShapeSource, Cursor.Position);
		}
		private void buttonEditBlendFile_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditShapeFilespec, QUAMERA.HMES.Properties.Resources.zFormModifierShaper_ContextHelp_BlendFilespec, Cursor.Position);
		}
		private void comboBoxEditShapeTerrainStackIndex_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditShapeTerrainStackIndex, QUAMERA.HMES.Properties.Resources.zFormModifierShaper_ContextHelp_TerrainStack, Cursor.Position);
		}
		private void comboBoxEditShapeTerrainStackSource_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
		}
		private void trackBarControlBlendAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(trackBarControlShapeAmount, QUAMERA.HMES.Properties.Resources.zFormModifierShaper_ContextHelp_BlendAmount, Cursor.Position);
		}
		private void spinEditBlendAmount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditShapeAmount, QUAMERA.HMES.Properties.Resources.zFormModifierShaper_ContextHelp_BlendAmount, Cursor.Position);
		}

		#endregion

		#region Functions: Display
		private void ResetForm()
		{
			m_cShaperDeviceLocal.Copy(m_cShaperDeviceSource);
			// These loads pass 0 for width and length, unlike the handlers, which pass the preview
			// size; callers then run CreateShapeSource at preview size.
			m_cShaperDeviceLocal.LoadShapeFilespec(0, 0);
			m_cShaperDeviceLocal.LoadShapeTerrainStack(0, 0);
		}
		private void SetControlsToProperties()
		{
			// Every caller has m_nDoBlockEvents set, so these assignments do not trigger reloads
			// or previews.
			comboBoxEditShapeSource.SelectedIndex = (int)m_cShaperDeviceLocal.ShapeSource;
			buttonEditShapeFilespec.Text = m_cShaperDeviceLocal.ShapeFilespec;
			comboBoxEditShapeTerrainStackIndex.SelectedIndex = m_cShaperDeviceLocal.ShapeTerrainStackIndex;
			comboBoxEditShapeTerrainStackSource.SelectedIndex = (int)m_cShaperDeviceLocal.ShapeTerrainStackSource;
			DrawThumbnail();
			// The track bar gets the truncated amount and the spin edit gets the exact one.
			trackBarControlShapeAmount.Value = (int)m_cShaperDeviceLocal.ShapeAmount;
			spinEditShapeAmount.Value = (decimal)m_cShaperDeviceLocal.ShapeAmount;
		}
		private void GetPropertiesFromControls()
		{
			m_cShaperDeviceLocal.ShapeSource = (Shaper.EShaperSource)comboBoxEditShapeSource.SelectedIndex;
			m_cShaperDeviceLocal.ShapeFilespec = buttonEditShapeFilespec.Text;
			m_cShaperDeviceLocal.ShapeTerrainStackIndex = comboBoxEditShapeTerrainStackIndex.SelectedIndex;
			m_cShaperDeviceLocal.ShapeTerrainStackSource = (QUAMERA.HMES.TerrainStack.Stack.ESourceDatamap)comboBoxEditShapeTerrainStackSource.SelectedIndex;
			m_cShaperDeviceLocal.ShapeAmount = (float)spinEditShapeAmount.Value;
		}
		private void CreateShapeSource()
		{
			SplashScreenManagerx.ShowWaitForm(this);

			m_cShaperDeviceLocal.CreateShapeSource(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Width, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Length);

			SplashScreenManagerx.CloseWaitForm();
		}
		private void DrawThumbnail()
		{
			// For an external file the thumbnail shows the loaded shape datamap plus file
			// information. For the terrain stack it shows the chosen layer of the selected stack
			// item. Any other source value leaves the thumbnail source and the label unchanged,
			// but still redraws.
			switch (m_cShaperDeviceLocal.ShapeSource)
			{
				case Shaper.EShaperSource.ExternalFile:
					thumbnailPanelShape.DatamapSource = m_cShaperDeviceLocal.ShapeDatamap;
					labelControlFileInfo.Text = QUAMERA.HMES.FileFormats.FileInfo.GetFileInfo();
					break;
				case Shaper.EShaperSource.TerrainStack:
					switch (m_cShaperDeviceLocal.ShapeTerrainStackSource)
					{
						case QUAMERA.HMES.TerrainStack.Stack.ESourceDatamap.Datamap:
							thumbnailPanelShape.DatamapSource = QUAMERA.HMES.TerrainStack.Stack.Items[m_cShaperDeviceLocal.ShapeTerrainStackIndex].Datamap;
							break;
						case QUAMERA.HMES.TerrainStack.Stack.ESourceDatamap.Mask:
							thumbnailPanelShape.DatamapSource = QUAMERA.HMES.TerrainStack.Stack.Items[m_cShaperDeviceLocal.ShapeTerrainStackIndex].Mask;
							break;
						case QUAMERA.HMES.TerrainStack.Stack.ESourceDatamap.ResultMaskA:
							thumbnailPanelShape.DatamapSource = QUAMERA.HMES.TerrainStack.Stack.Items[m_cShaperDeviceLocal.ShapeTerrainStackIndex].ResultMaskA;
							break;
						case QUAMERA.HMES.TerrainStack.Stack.ESourceDatamap.ResultMaskB:
							thumbnailPanelShape.DatamapSource = QUAMERA.HMES.TerrainStack.Stack.Items[m_cShaperDeviceLocal.ShapeTerrainStackIndex].ResultMaskB;
							break;
					}
					labelControlFileInfo.Text = null;
					break;
			}

			thumbnailPanelShape.Draw();
			thumbnailPanelShape.Refresh();
		}
		private void DrawPreview()
		{
			// Nothing is drawn until the preview panel reports itself valid.
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.IsValid == false) return;

			if (m_nIsBackgroundWorkerBusy == false)
			{
				m_nIsBackgroundWorkerBusy = true;
				// Disables everything that could change the device or close the form during the
				// run; the amount group stays enabled, so dragging the amount during a run only
				// sets the pending flag.
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				groupControlShapeSource.Enabled = false;
				simpleButtonPaste.Enabled = false;
				simpleButtonReset.Enabled = false;
				simpleButtonDefault.Enabled = false;
				FormCloseButton.Enable(this, false);
				xucPreviewOpenGLMain.SetTimeToBuild(Resources.z_building);
				xucPreviewOpenGLMain.SetEstimatedTimeToBuild();

				m_backgroundWorker.RunWorkerAsync();
			}
			else m_nIsBackgroundWorkerRunPending = true;
		}
		#endregion

		#region Background Worker

		/// <summary>
		/// Runs on the worker thread: it locks the preview panel, resets the modified datamap from
		/// the original, and executes the device on it with progress reported through the worker.
		/// It then unlocks and renders. If the lock cannot be taken, Result is false.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			if (xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessLock() == true)
			{
				if (xucPreviewOpenGLMain.PreviewOpenGLPanel.CopyDatamapOriginalToModified() == true)
				{
					m_cShaperDeviceLocal.Execute(xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified, m_backgroundWorker);
				}
				xucPreviewOpenGLMain.PreviewOpenGLPanel.AccessUnlock();
				xucPreviewOpenGLMain.PreviewOpenGLPanel.RenderPreviewData();
				e.Result = true;
			}
			else e.Result = false;
		}
		private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			progressBarControlBuild.Position = e.ProgressPercentage;
		}
		/// <summary>
		/// Runs on the UI thread after each preview run; it refreshes the 3D view only on success,
		/// then reports timings and re-enables the controls.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender,
			System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Error is tested first because reading Result after a worker exception throws.
			if (e.Error == null && (bool)e.Result == true)
			{
				xucPreviewOpenGLMain.PreviewOpenGLPanel.Refresh3D();
			}

			int nProcessTime = m_cShaperDeviceLocal.ExecuteTime;
			// Passes the full source size, the preview size and the measured preview time to
			// estimate how long the full datamap would take.
			int nEstimatedTime = DateTimex.EstimatedMilliseconds(m_cShaperDeviceSource.Datamap.Size, xucPreviewOpenGLMain.PreviewOpenGLPanel.DatamapModified.Size, nProcessTime);
			xucPreviewOpenGLMain.SetTimeToBuild(nProcessTime);
			xucPreviewOpenGLMain.SetEstimatedTimeToBuild(nEstimatedTime);

			xucPreviewOpenGLMain.ShowModifiedAltitudeRange();
			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			groupControlShapeSource.Enabled = true;
			simpleButtonPaste.Enabled = true;
			simpleButtonReset.Enabled = true;
			simpleButtonDefault.Enabled = true;
			FormCloseButton.Enable(this, true);

			progressBarControlBuild.Position = 0;
			// Busy is cleared before the pending check so that DrawPreview starts a new run
			// instead of just setting the flag again.
			m_nIsBackgroundWorkerBusy = false;
			if (m_nIsBackgroundWorkerRunPending == true)
			{
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}
		#endregion

		protected override bool SupportAdvancedTitlePainting => false;

		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here; the background worker is disposed in
			// FormClosed.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires their events; Cancel gets no Click handler
		/// here and depends on the button setup done in InitializeFormContent.
		/// </summary>
		private void InitializeComponent()
		{
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlShapeSource = new DevExpress.XtraEditors.GroupControl();
			this.labelControlFileInfo = new DevExpress.XtraEditors.LabelControl();
			this.thumbnailPanelShape = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
			this.comboBoxEditShapeTerrainStackSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlShapeTerrainStackSource = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditShapeSource = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlShapeSource = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditShapeTerrainStackIndex = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlShapeTerrainStackIndex = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditShapeFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlShapeFilespec = new DevExpress.XtraEditors.LabelControl();
			this.spinEditShapeAmount = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlShapeAmount = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlShapeAmount = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			this.groupControlShapeAmount = new DevExpress.XtraEditors.GroupControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControlShapeSource)).BeginInit();
			this.groupControlShapeSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShapeTerrainStackSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShapeSource.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShapeTerrainStackIndex.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditShapeFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditShapeAmount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlShapeAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlShapeAmount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlShapeAmount)).BeginInit();
			this.groupControlShapeAmount.SuspendLayout();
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
			// groupControlShapeSource
			// 
			this.groupControlShapeSource.Controls.Add(this.labelControlFileInfo);
			this.groupControlShapeSource.Controls.Add(this.thumbnailPanelShape);
			this.groupControlShapeSource.Controls.Add(this.comboBoxEditShapeTerrainStackSource);
			this.groupControlShapeSource.Controls.Add(this.labelControlShapeTerrainStackSource);
			this.groupControlShapeSource.Controls.Add(this.comboBoxEditShapeSource);
			this.groupControlShapeSource.Controls.Add(this.labelControlShapeSource);
			this.groupControlShapeSource.Controls.Add(this.comboBoxEditShapeTerrainStackIndex);
			this.groupControlShapeSource.Controls.Add(this.labelControlShapeTerrainStackIndex);
			this.groupControlShapeSource.Controls.Add(this.buttonEditShapeFilespec);
			this.groupControlShapeSource.Controls.Add(this.labelControlShapeFilespec);
			this.groupControlShapeSource.Location = new System.Drawing.Point(820, 18);
			this.groupControlShapeSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.groupControlShapeSource.Name = "groupControlShapeSource";
			this.groupControlShapeSource.Size = new System.Drawing.Size(443, 215);
			this.groupControlShapeSource.TabIndex = 8;
			this.groupControlShapeSource.Text = "Shape Source";
			// 
			// labelControlFileInfo
			// 
			this.labelControlFileInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlFileInfo.Location = new System.Drawing.Point(158, 135);
			this.labelControlFileInfo.Name = "labelControlFileInfo";
			this.labelControlFileInfo.Size = new System.Drawing.Size(274, 15);
			this.labelControlFileInfo.TabIndex = 10;
			this.labelControlFileInfo.Text = "-";
			// 
			// thumbnailPanelShape
			// 
			this.thumbnailPanelShape.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.thumbnailPanelShape.Location = new System.Drawing.Point(86, 135);
			this.thumbnailPanelShape.Name = "thumbnailPanelShape";
			this.thumbnailPanelShape.Size = new System.Drawing.Size(66, 66);
			this.thumbnailPanelShape.TabIndex = 9;
			// 
			// comboBoxEditShapeTerrainStackSource
			// 
			this.comboBoxEditShapeTerrainStackSource.Location = new System.Drawing.Point(86, 109);
			this.comboBoxEditShapeTerrainStackSource.Name = "comboBoxEditShapeTerrainStackSource";
			this.comboBoxEditShapeTerrainStackSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditShapeTerrainStackSource.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditShapeTerrainStackSource.TabIndex = 8;
			this.comboBoxEditShapeTerrainStackSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShapeTerrainStackSource_SelectedIndexChanged);
			this.comboBoxEditShapeTerrainStackSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditShapeTerrainStackSource_HelpRequested);
			// 
			// labelControlShapeTerrainStackSource
			// 
			this.labelControlShapeTerrainStackSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlShapeTerrainStackSource.Location = new System.Drawing.Point(11, 111);
			this.labelControlShapeTerrainStackSource.Name = "labelControlShapeTerrainStackSource";
			this.labelControlShapeTerrainStackSource.Size = new System.Drawing.Size(69, 15);
			this.labelControlShapeTerrainStackSource.TabIndex = 7;
			this.labelControlShapeTerrainStackSource.Text = "Source:";
			// 
			// comboBoxEditShapeSource
			// 
			this.comboBoxEditShapeSource.Location = new System.Drawing.Point(86, 31);
			this.comboBoxEditShapeSource.Name = "comboBoxEditShapeSource";
			this.comboBoxEditShapeSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditShapeSource.Size = new System.Drawing.Size(120, 20);
			this.comboBoxEditShapeSource.TabIndex = 1;
			this.comboBoxEditShapeSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShapeSource_SelectedIndexChanged);
			this.comboBoxEditShapeSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditShapeSource_HelpRequested);
			// 
			// labelControlShapeSource
			// 
			this.labelControlShapeSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlShapeSource.Location = new System.Drawing.Point(11, 33);
			this.labelControlShapeSource.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlShapeSource.Name = "labelControlShapeSource";
			this.labelControlShapeSource.Size = new System.Drawing.Size(69, 15);
			this.labelControlShapeSource.TabIndex = 0;
			this.labelControlShapeSource.Text = "Source:";
			// 
			// comboBoxEditShapeTerrainStackIndex
			// 
			this.comboBoxEditShapeTerrainStackIndex.Location = new System.Drawing.Point(86, 83);
			this.comboBoxEditShapeTerrainStackIndex.Name = "comboBoxEditShapeTerrainStackIndex";
			this.comboBoxEditShapeTerrainStackIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditShapeTerrainStackIndex.Size = new System.Drawing.Size(346, 20);
			this.comboBoxEditShapeTerrainStackIndex.TabIndex = 5;
			this.comboBoxEditShapeTerrainStackIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditShapeTerrainStackIndex_SelectedIndexChanged);
			this.comboBoxEditShapeTerrainStackIndex.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditShapeTerrainStackIndex_HelpRequested);
			// 
			// labelControlShapeTerrainStackIndex
			// 
			this.labelControlShapeTerrainStackIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlShapeTerrainStackIndex.Location = new System.Drawing.Point(11, 85);
			this.labelControlShapeTerrainStackIndex.Name = "labelControlShapeTerrainStackIndex";
			this.labelControlShapeTerrainStackIndex.Size = new System.Drawing.Size(69, 15);
			this.labelControlShapeTerrainStackIndex.TabIndex = 4;
			this.labelControlShapeTerrainStackIndex.Text = "Terrain Stack:";
			// 
			// buttonEditShapeFilespec
			// 
			this.buttonEditShapeFilespec.Location = new System.Drawing.Point(86, 57);
			this.buttonEditShapeFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.buttonEditShapeFilespec.Name = "buttonEditShapeFilespec";
			this.buttonEditShapeFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditShapeFilespec.Size = new System.Drawing.Size(346, 20);
			this.buttonEditShapeFilespec.TabIndex = 3;
			this.buttonEditShapeFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespecShapeFile_ButtonClick);
			this.buttonEditShapeFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditBlendFile_HelpRequested);
			// 
			// labelControlShapeFilespec
			// 
			this.labelControlShapeFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlShapeFilespec.Location = new System.Drawing.Point(11, 59);
			this.labelControlShapeFilespec.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlShapeFilespec.Name = "labelControlShapeFilespec";
			this.labelControlShapeFilespec.Size = new System.Drawing.Size(69, 15);
			this.labelControlShapeFilespec.TabIndex = 2;
			this.labelControlShapeFilespec.Text = "Filespec:";
			// 
			// spinEditShapeAmount
			// 
			this.spinEditShapeAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditShapeAmount.Location = new System.Drawing.Point(363, 29);
			this.spinEditShapeAmount.Name = "spinEditShapeAmount";
			this.spinEditShapeAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditShapeAmount.Size = new System.Drawing.Size(69, 20);
			this.spinEditShapeAmount.TabIndex = 2;
			this.spinEditShapeAmount.ValueChanged += new System.EventHandler(this.spinEditShapeAmount_ValueChanged);
			this.spinEditShapeAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlendAmount_HelpRequested);
			// 
			// trackBarControlShapeAmount
			// 
			this.trackBarControlShapeAmount.EditValue = null;
			this.trackBarControlShapeAmount.Location = new System.Drawing.Point(86, 28);
			this.trackBarControlShapeAmount.Name = "trackBarControlShapeAmount";
			this.trackBarControlShapeAmount.Properties.AutoSize = false;
			this.trackBarControlShapeAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlShapeAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlShapeAmount.Size = new System.Drawing.Size(271, 23);
			this.trackBarControlShapeAmount.TabIndex = 1;
			this.trackBarControlShapeAmount.ValueChanged += new System.EventHandler(this.trackBarControlShapeAmount_ValueChanged);
			this.trackBarControlShapeAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlendAmount_HelpRequested);
			// 
			// labelControlShapeAmount
			// 
			this.labelControlShapeAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlShapeAmount.Location = new System.Drawing.Point(11, 31);
			this.labelControlShapeAmount.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlShapeAmount.Name = "labelControlShapeAmount";
			this.labelControlShapeAmount.Size = new System.Drawing.Size(69, 15);
			this.labelControlShapeAmount.TabIndex = 0;
			this.labelControlShapeAmount.Text = "Amount:";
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
			// groupControlShapeAmount
			// 
			this.groupControlShapeAmount.Controls.Add(this.trackBarControlShapeAmount);
			this.groupControlShapeAmount.Controls.Add(this.spinEditShapeAmount);
			this.groupControlShapeAmount.Controls.Add(this.labelControlShapeAmount);
			this.groupControlShapeAmount.Location = new System.Drawing.Point(820, 239);
			this.groupControlShapeAmount.Name = "groupControlShapeAmount";
			this.groupControlShapeAmount.Size = new System.Drawing.Size(443, 60);
			this.groupControlShapeAmount.TabIndex = 9;
			this.groupControlShapeAmount.Text = "Shape Amount";
			// 
			// xformModifierShaper
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.groupControlShapeAmount);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.groupControlShapeSource);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierShaper";
			this.Text = "Shaper";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierShaper_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierShaper_FormClosed);
			this.Load += new System.EventHandler(this.xformModifierShaper_Load);
			this.Shown += new System.EventHandler(this.xformModifierShaper_Shown);
			((System.ComponentModel.ISupportInitialize)(this.groupControlShapeSource)).EndInit();
			this.groupControlShapeSource.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShapeTerrainStackSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShapeSource.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShapeTerrainStackIndex.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditShapeFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditShapeAmount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlShapeAmount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlShapeAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlShapeAmount)).EndInit();
			this.groupControlShapeAmount.ResumeLayout(false);
			this.groupControlShapeAmount.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
