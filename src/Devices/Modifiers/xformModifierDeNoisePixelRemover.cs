/*
 * A modal dialog that edits a pixel-remover denoise device on a working copy, previews its effect
 * on a datamap, and writes the copy back to the caller's device only on OK. Load copies the source
 * device into the local copy and pushes its values into the combo, trackbar and spin edit; control
 * handlers write edits back into the local copy and request a preview. Previews run on a
 * BackgroundWorker, and a request made while one is running sets a pending flag so one more run
 * follows on completion. A shared block-events flag stops code-driven control changes from
 * re-entering the change handlers.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Filter;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class xformModifierDeNoisePixelRemover : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Supplied by the caller through dlgDeNoisePixelRemoverDevice; only the OK handler writes
		/// back into it.
		/// </summary>
		private   DeNoisePixelRemoverDevice   m_cPixelRemoverDeviceSource             = null;
		/// <summary>
		/// Working copy that the controls edit and the preview executes; Reset reloads it from the
		/// source device.
		/// </summary>
		private   DeNoisePixelRemoverDevice   m_cPixelRemoverDeviceLocal              = new DeNoisePixelRemoverDevice();
		/// <summary>
		/// Set while code changes controls, so their change handlers return at once instead of
		/// writing back and starting another preview.
		/// </summary>
		private   bool                        m_nDoBlockEvents                        = false;
		/// <summary>
		/// True from the start of a preview run until its completion handler; while true, closing
		/// the form is cancelled.
		/// </summary>
		private   volatile bool               m_nIsBackgroundWorkerBusy               = false;
		/// <summary>
		/// Marks a preview requested during a run; several such requests collapse into a single
		/// rerun.
		/// </summary>
		private   volatile bool               m_nIsBackgroundWorkerRunPending         = false;
		private   BackgroundWorker            m_backgroundWorker                      = new BackgroundWorker();

		public xformModifierDeNoisePixelRemover()
		{
			// InitializeComponent must run first because InitializeFormContent configures the
			// controls it creates.
			InitializeComponent();
			InitializeFormContent();
		}
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;
			// Blocked so that filling the combo and setting ranges do not fire handlers before any
			// source device is set.
			m_nDoBlockEvents = true;

			XtraFormx.SetFixedDialogHelpProperties( this );
			XtraFormx.SetAcceptCancelButtons( this, simpleButtonOK, simpleButtonCancel );
			XtraFormx.SetKeyPreview( this );
			SimpleButtonx.DialogResult( simpleButtonOK, simpleButtonCancel );

			// Item order must match PixelRemover.EPixelSize, because the selected index is cast
			// straight to the enum and back; for example, index 2 becomes (EPixelSize)2.
			ComboBoxEditx.AddRange( comboBoxEditPixelSize, PixelRemover.PixelSizeList );
			ComboBoxEditx.DisableTextEditor( comboBoxEditPixelSize );
			ComboBoxEditx.SelectIndexZero( comboBoxEditPixelSize );

			// Trackbar and spin edit share the range 0 to 50, so a value copied from one to the
			// other stays in range.
			TrackBarControlx.MinimumMaximum( trackBarControlVariance, 0, 50 );
			TrackBarControlx.LargeChange( trackBarControlVariance );
			TrackBarControlx.TickFrequency( trackBarControlVariance );

			SpinEditx.MinimumMaximum( spinEditVariance, 0.0M, 50.0M );
			SpinEditx.FiringModeDefault( spinEditVariance );
			SpinEditx.MaskNumericDecimal( spinEditVariance );

			m_nIsBackgroundWorkerBusy      = false;
			m_nIsBackgroundWorkerRunPending = false;
			m_backgroundWorker.DoWork                   += new DoWorkEventHandler( backgroundWorker_DoWork );
			m_backgroundWorker.RunWorkerCompleted       += new RunWorkerCompletedEventHandler( backgroundWorker_RunWorkerCompleted );
			// No progress or cancellation; a running preview is waited out by cancelling
			// FormClosing instead.
			m_backgroundWorker.WorkerReportsProgress     = false;
			m_backgroundWorker.WorkerSupportsCancellation = false;

			m_nDoBlockEvents = false;
		}
		/// <summary>
		/// Must be set before the form loads; otherwise Load closes the dialog at once.
		/// </summary>
		public DeNoisePixelRemoverDevice dlgDeNoisePixelRemoverDevice
		{
			set { m_cPixelRemoverDeviceSource = value; }
		}
		# region Events
		#region Form
		private void xformModifierDeNoisePixelRemover_Load( object sender, EventArgs e )
		{
			Cursor.Current = Cursors.AppStarting;
			m_nDoBlockEvents = true;
			// With a null device, a null colorset or an empty datamap, the dialog closes without a
			// result.
			if( m_cPixelRemoverDeviceSource == null ) { Close(); return; }
			if( m_cPixelRemoverDeviceSource.Colorset == null ) { Close(); return; }
			if( Datamap.IsNullOrEmpty( m_cPixelRemoverDeviceSource.Datamap ) ) { Close(); return; }

			// The panel shows the original datamap beside a modified copy that the previews fill.
			xucPreviewBitmapMain.Initialize( WinForms.Preview.PreviewDatamapPanel.EPanelMode.OriginalAndModified, m_cPixelRemoverDeviceSource.Datamap );
			xucPreviewBitmapMain.DoShowToolStripNormalizeButton( false );
			xucPreviewBitmapMain.SetPopsCaption( m_cPixelRemoverDeviceSource.SIMDCount, m_cPixelRemoverDeviceSource.ThreadCount );
			// ResetForm must precede SetControlsToProperties so that the controls show the values
			// copied from the source.
			ResetForm();
			SetControlsToProperties();

			m_nDoBlockEvents = false;
		}
		private void xformModifierDeNoisePixelRemover_Shown( object sender, EventArgs e )
		{
			// The first preview waits for Shown so the form is on screen, and runs only if
			// real-time preview is on.
			RealtimePreview();
			xucPreviewBitmapMain.PreviewDatamapPanel.Focus();
			Cursor.Current = Cursors.Default;
		}
		private void xformModifierDeNoisePixelRemover_FormClosing( object sender, FormClosingEventArgs e )
		{
			// The worker is still using the preview panel and the local device, so the close is
			// refused until it completes.
			if( m_nIsBackgroundWorkerBusy ) { e.Cancel = true; }
		}
		private void xformModifierDeNoisePixelRemover_FormClosed( object sender, FormClosedEventArgs e )
		{
			if( m_backgroundWorker != null ) { m_backgroundWorker.Dispose(); }
		}
		private void xformModifierDeNoisePixelRemover_KeyDown( object sender, KeyEventArgs e )
		{
			// F5 forces a preview even when real-time preview is off.
			if( e.KeyCode == Keys.F5 ) { DrawPreview(); e.Handled = true; }
		}
		#endregion Form
		#region Buttons
		private void simpleButtonOK_Click( object sender, EventArgs e )
		{
			m_nDoBlockEvents = true;
			// Controls are read once more so that the source receives exactly the values on
			// screen.
			GetPropertiesFromControls();
			// Copy loads the called device from its argument, so here the local edits go into the
			// caller's device.
			m_cPixelRemoverDeviceSource.Copy( m_cPixelRemoverDeviceLocal );
			DialogResult = DialogResult.OK;
			Close();
		}
		private void simpleButtonPreview_Click( object sender, EventArgs e  ) 
		{
			DrawPreview(); 
		}
		private void simpleButtonCopy_Click( object sender, EventArgs e  ) 
		{
			m_nDoBlockEvents = true;
			m_cPixelRemoverDeviceLocal.ToClipboard();
			m_nDoBlockEvents = false;
		}
		private void simpleButtonPaste_Click( object sender, EventArgs e  ) 
		{
			m_nDoBlockEvents = true;
			m_cPixelRemoverDeviceLocal.FromClipboard();
			// Pasted values reach the controls while events are blocked, so only the single
			// RealtimePreview below runs.
			SetControlsToProperties();
			RealtimePreview();
			m_nDoBlockEvents = false;
		}
		private void simpleButtonReset_Click( object sender, EventArgs e  ) 
		{
			m_nDoBlockEvents = true; 
			// Discards all edits by reloading the working copy from the caller's device.
			ResetForm();
			SetControlsToProperties();
			RealtimePreview();
			m_nDoBlockEvents = false;
		}
		private void simpleButtonDefault_Click( object sender, EventArgs e  ) 
		{
			m_nDoBlockEvents = true;
			m_cPixelRemoverDeviceLocal.Default();
			SetControlsToProperties();
			RealtimePreview();
			m_nDoBlockEvents = false;
		}
		#endregion Buttons
		#region Controls
		private void comboBoxEditPixelSize_SelectedIndexChanged( object sender, EventArgs e )
		{
			if( m_nDoBlockEvents ) { return; }
			m_nDoBlockEvents = true;
			m_cPixelRemoverDeviceLocal.PixelSize = (PixelRemover.EPixelSize)comboBoxEditPixelSize.SelectedIndex;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}
		private void trackBarControlVariance_ValueChanged( object sender, EventArgs e )
		{
			if( m_nDoBlockEvents ) { return; }
			m_nDoBlockEvents = true;
			m_cPixelRemoverDeviceLocal.Variance = trackBarControlVariance.Value;
			// The spin edit mirrors the trackbar; the blocked flag keeps its handler from writing
			// back.
			spinEditVariance.Value = trackBarControlVariance.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}
		private void spinEditVariance_ValueChanged( object sender, EventArgs e )
		{
			if( m_nDoBlockEvents ) { return; }
			m_nDoBlockEvents = true;
			m_cPixelRemoverDeviceLocal.Variance = (float)spinEditVariance.Value;
			// The cast truncates, so a spin value of 12.7 moves the trackbar to 12 while Variance
			// keeps 12.7.
			trackBarControlVariance.Value = (int)spinEditVariance.Value;
			RealtimePreview();
			m_nDoBlockEvents = false;
		}
		#endregion Controls
		#region HelpRequested
		private void simpleButtonOK_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position );
		}
		private void simpleButtonCancel_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position );
		}
		private void simpleButtonPreview_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonPreview, Resources.zForm_ContextHelp_ButtonPreview, Cursor.Position );
		}
		private void simpleButtonCopy_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonCopy, Resources.zForm_ContextHelp_ButtonCopy, Cursor.Position );
		}
		private void simpleButtonPaste_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonPaste, Resources.zForm_ContextHelp_ButtonPaste, Cursor.Position );
		}
		private void simpleButtonReset_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonReset, Resources.zForm_ContextHelp_ButtonReset, Cursor.Position );
		}
		private void simpleButtonDefault_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( simpleButtonDefault, Resources.zForm_ContextHelp_ButtonDefault, Cursor.Position );
		}
		private void comboBoxEditPixelSize_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
		}
		private void trackBarControlVariance_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( trackBarControlVariance, Resources.zFormModifier_ContextHelp_PixelRemoverVariance, Cursor.Position );
		}
		private void spinEditVariance_HelpRequested( object sender, HelpEventArgs hlpevent )
		{
			Help.ShowPopup( spinEditVariance, Resources.zFormModifier_ContextHelp_PixelRemoverVariance, Cursor.Position );
		}
		#endregion HelpRequested
		#endregion events
		# region Methods
		private void ResetForm()
		{
			m_cPixelRemoverDeviceLocal.Copy( m_cPixelRemoverDeviceSource );
		}
		private void SetControlsToProperties()
		{
			comboBoxEditPixelSize.SelectedIndex = (int)m_cPixelRemoverDeviceLocal.PixelSize;
			// The trackbar gets the truncated variance and the spin edit gets the exact value.
			trackBarControlVariance.Value  = (int)m_cPixelRemoverDeviceLocal.Variance;
			spinEditVariance.Value  = (decimal)m_cPixelRemoverDeviceLocal.Variance;
		}
		private void GetPropertiesFromControls()
		{
			m_cPixelRemoverDeviceLocal.PixelSize = (PixelRemover.EPixelSize)comboBoxEditPixelSize.SelectedIndex;
			// Variance is read from the spin edit rather than the trackbar because only the spin
			// edit keeps the fraction.
			m_cPixelRemoverDeviceLocal.Variance = (float)spinEditVariance.Value;
		}
		private void RealtimePreview()
		{
			// Control edits preview only in real-time mode; the Preview button and F5 call
			// DrawPreview directly.
			if( xucPreviewBitmapMain.IsRealTimePreview ) { DrawPreview(); }
		}
		private void DrawPreview()
		{
			// When idle, OK, Cancel and the close box are disabled and a run starts; when busy,
			// the request is only recorded as pending.
			if( !m_nIsBackgroundWorkerBusy )
			{
				simpleButtonOK.Enabled = false;
				simpleButtonCancel.Enabled = false;
				WinForms.FormCloseButton.Enable( this, false );
				xucPreviewBitmapMain.SetTimeToBuildCaption( Resources.z_building );
				m_nIsBackgroundWorkerBusy = true;
				m_backgroundWorker.RunWorkerAsync();
				return;
			}
			else 
			{ 
				m_nIsBackgroundWorkerRunPending = true; 
				return; 
			}
		}
		#region BackgroundWorker
		private void backgroundWorker_DoWork( object sender, DoWorkEventArgs e )
		{
			// The modified datamap is refreshed from the source on each run, so the filter acts on
			// the original and not on the previous result; if the copy fails, the filter is
			// skipped but the panel is still drawn.
			if( xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() )
			{
				m_cPixelRemoverDeviceLocal.Execute( xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, null );
			}
			xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
			e.Result = true;
		}
		private void backgroundWorker_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
		{
			// Error is tested first because reading Result after the worker throws raises an
			// exception; the && keeps Result from being read in that case.
			if( e.Error == null && (bool)e.Result == true ) { xucPreviewBitmapMain.PreviewDatamapPanel.Refresh(); }
			// The time caption is updated even when the run failed.
			int time = m_cPixelRemoverDeviceLocal.ExecuteTime;
			xucPreviewBitmapMain.SetTimeToBuildCaption( time );

			simpleButtonOK.Enabled = true;
			simpleButtonCancel.Enabled = true;
			WinForms.FormCloseButton.Enable( this, true );
			// Busy is cleared before the pending check so that the rerun below starts the worker
			// instead of marking itself pending again.
			m_nIsBackgroundWorkerBusy = false;

			if( m_nIsBackgroundWorkerRunPending ) 
			{ 
				// Pending is cleared first, so a request made during the rerun sets it again and
				// gets its own run.
				m_nIsBackgroundWorkerRunPending = false;
				DrawPreview();
			}
		}
		#endregion BackgroundWorker
		# endregion Methods

		#region Windows Form Designer generated code
		private IContainer                                      components = null;
		private DevExpress.XtraEditors.LabelControl             labelControlVariance;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonCopy;
		private DevExpress.XtraEditors.TrackBarControl          trackBarControlVariance;
		private DevExpress.XtraEditors.SpinEdit                 spinEditVariance;
		private WinForms.Preview.xUCPreviewDatamap              xucPreviewBitmapMain;
		private DevExpress.XtraEditors.SimpleButton             simpleButtonPreview;
		private DevExpress.XtraEditors.LabelControl             labelControlPixelSize;
		private DevExpress.XtraEditors.ComboBoxEdit             comboBoxEditPixelSize;

		/// <summary>
		/// Disposes the designer container's components before the base form; the worker is
		/// disposed separately in FormClosed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) ) { components.Dispose(); }
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout: creates the controls, positions them and wires every event handler used
		/// above.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlVariance = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.trackBarControlVariance = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditVariance = new DevExpress.XtraEditors.SpinEdit();
			this.xucPreviewBitmapMain = new WinForms.Preview.xUCPreviewDatamap();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlPixelSize = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditPixelSize = new DevExpress.XtraEditors.ComboBoxEdit();
			((ISupportInitialize)(this.trackBarControlVariance)).BeginInit();
			((ISupportInitialize)(this.trackBarControlVariance.Properties)).BeginInit();
			((ISupportInitialize)(this.spinEditVariance.Properties)).BeginInit();
			((ISupportInitialize)(this.comboBoxEditPixelSize.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlVariance
			// 
			this.labelControlVariance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlVariance.Location = new System.Drawing.Point( 802, 51 );
			this.labelControlVariance.Margin = new Padding( 15, 3, 3, 3 );
			this.labelControlVariance.Name = "labelControlVariance";
			this.labelControlVariance.Size = new System.Drawing.Size( 65, 15 );
			this.labelControlVariance.TabIndex = 10;
			this.labelControlVariance.Text = "Variance:";
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point( 1285, 47 );
			this.simpleButtonCancel.Margin = new Padding( 3, 3, 9, 3 );
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new HelpEventHandler( this.simpleButtonCancel_HelpRequested );
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point( 1285, 18 );
			this.simpleButtonOK.Margin = new Padding( 30, 9, 9, 3 );
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new EventHandler( this.simpleButtonOK_Click );
			this.simpleButtonOK.HelpRequested += new HelpEventHandler( this.simpleButtonOK_HelpRequested );
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point( 1285, 246 );
			this.simpleButtonDefault.Margin = new Padding( 3, 3, 9, 9 );
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonDefault.TabIndex = 6;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new EventHandler( this.simpleButtonDefault_Click );
			this.simpleButtonDefault.HelpRequested += new HelpEventHandler( this.simpleButtonDefault_HelpRequested );
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point( 1285, 217 );
			this.simpleButtonReset.Margin = new Padding( 3, 3, 9, 3 );
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonReset.TabIndex = 5;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new EventHandler( this.simpleButtonReset_Click );
			this.simpleButtonReset.HelpRequested += new HelpEventHandler( this.simpleButtonReset_HelpRequested );
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point( 1285, 176 );
			this.simpleButtonPaste.Margin = new Padding( 3, 3, 3, 15 );
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonPaste.TabIndex = 4;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new EventHandler( this.simpleButtonPaste_Click );
			this.simpleButtonPaste.HelpRequested += new HelpEventHandler( this.simpleButtonPaste_HelpRequested );
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point( 1285, 147 );
			this.simpleButtonCopy.Margin = new Padding( 3, 30, 3, 3 );
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonCopy.TabIndex = 3;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new EventHandler( this.simpleButtonCopy_Click );
			this.simpleButtonCopy.HelpRequested += new HelpEventHandler( this.simpleButtonCopy_HelpRequested );
			// 
			// trackBarControlVariance
			// 
			this.trackBarControlVariance.EditValue = null;
			this.trackBarControlVariance.Location = new System.Drawing.Point( 873, 46 );
			this.trackBarControlVariance.Name = "trackBarControlVariance";
			this.trackBarControlVariance.Properties.AutoSize = false;
			this.trackBarControlVariance.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlVariance.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlVariance.Size = new System.Drawing.Size( 294, 31 );
			this.trackBarControlVariance.TabIndex = 11;
			this.trackBarControlVariance.ValueChanged += new EventHandler( this.trackBarControlVariance_ValueChanged );
			this.trackBarControlVariance.HelpRequested += new HelpEventHandler( this.trackBarControlVariance_HelpRequested );
			// 
			// spinEditVariance
			// 
			this.spinEditVariance.EditValue = new decimal( new int[] { 0, 0, 0, 0 } );
			this.spinEditVariance.Location = new System.Drawing.Point( 1173, 49 );
			this.spinEditVariance.Name = "spinEditVariance";
			this.spinEditVariance.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
			this.spinEditVariance.Size = new System.Drawing.Size( 79, 20 );
			this.spinEditVariance.TabIndex = 12;
			this.spinEditVariance.ValueChanged += new EventHandler( this.spinEditVariance_ValueChanged );
			this.spinEditVariance.HelpRequested += new HelpEventHandler( this.spinEditVariance_HelpRequested );
			// 
			// xucPreviewBitmapMain
			// 
			this.xucPreviewBitmapMain.Location = new System.Drawing.Point( 12, 12 );
			this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
			this.xucPreviewBitmapMain.Size = new System.Drawing.Size( 772, 846 );
			this.xucPreviewBitmapMain.TabIndex = 7;
			// 
			// simpleButtonPreview
			// 
			this.simpleButtonPreview.Location = new System.Drawing.Point( 1285, 91 );
			this.simpleButtonPreview.Margin = new Padding( 3, 18, 3, 3 );
			this.simpleButtonPreview.Name = "simpleButtonPreview";
			this.simpleButtonPreview.Size = new System.Drawing.Size( 75, 23 );
			this.simpleButtonPreview.TabIndex = 2;
			this.simpleButtonPreview.Text = "Preview";
			this.simpleButtonPreview.Click += new EventHandler( this.simpleButtonPreview_Click );
			this.simpleButtonPreview.HelpRequested += new HelpEventHandler( this.simpleButtonPreview_HelpRequested );
			// 
			// labelControlPixelSize
			// 
			this.labelControlPixelSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlPixelSize.Location = new System.Drawing.Point( 802, 22 );
			this.labelControlPixelSize.Margin = new Padding( 15, 3, 3, 3 );
			this.labelControlPixelSize.Name = "labelControlPixelSize";
			this.labelControlPixelSize.Size = new System.Drawing.Size( 65, 15 );
			this.labelControlPixelSize.TabIndex = 8;
			this.labelControlPixelSize.Text = "Pixel Size:";
			// 
			// comboBoxEditPixelSize
			// 
			this.comboBoxEditPixelSize.Location = new System.Drawing.Point( 873, 20 );
			this.comboBoxEditPixelSize.Name = "comboBoxEditPixelSize";
			this.comboBoxEditPixelSize.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
			this.comboBoxEditPixelSize.Size = new System.Drawing.Size( 200, 20 );
			this.comboBoxEditPixelSize.TabIndex = 9;
			this.comboBoxEditPixelSize.SelectedIndexChanged += new EventHandler( this.comboBoxEditPixelSize_SelectedIndexChanged );
			this.comboBoxEditPixelSize.HelpRequested += new HelpEventHandler( this.comboBoxEditPixelSize_HelpRequested );
			// 
			// xformModifierDeNoisePixelRemover
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1378, 868 );
			this.Controls.Add( this.comboBoxEditPixelSize );
			this.Controls.Add( this.labelControlPixelSize );
			this.Controls.Add( this.simpleButtonPreview );
			this.Controls.Add( this.xucPreviewBitmapMain );
			this.Controls.Add( this.spinEditVariance );
			this.Controls.Add( this.trackBarControlVariance );
			this.Controls.Add( this.simpleButtonDefault );
			this.Controls.Add( this.simpleButtonReset );
			this.Controls.Add( this.simpleButtonPaste );
			this.Controls.Add( this.simpleButtonCopy );
			this.Controls.Add( this.simpleButtonCancel );
			this.Controls.Add( this.simpleButtonOK );
			this.Controls.Add( this.labelControlVariance );
			this.Name = "xformModifierDeNoisePixelRemover";
			this.Text = "Pixel Remover";
			this.FormClosing += new FormClosingEventHandler( this.xformModifierDeNoisePixelRemover_FormClosing );
			this.FormClosed += new FormClosedEventHandler( this.xformModifierDeNoisePixelRemover_FormClosed );
			this.Load += new EventHandler( this.xformModifierDeNoisePixelRemover_Load );
			this.Shown += new EventHandler( this.xformModifierDeNoisePixelRemover_Shown );
			this.KeyDown += new KeyEventHandler( this.xformModifierDeNoisePixelRemover_KeyDown );
			((ISupportInitialize)(this.trackBarControlVariance.Properties)).EndInit();
			((ISupportInitialize)(this.trackBarControlVariance)).EndInit();
			((ISupportInitialize)(this.spinEditVariance.Properties)).EndInit();
			((ISupportInitialize)(this.comboBoxEditPixelSize.Properties)).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion
	}
}
