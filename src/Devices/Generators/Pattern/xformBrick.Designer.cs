using QUAMERA.HMES;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.Generator.Pattern;
using QUAMERA.HMES.DevExpressx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Pattern
{
    using Common = QUAMERA.HMES.Generator.Pattern.Common;
	class xformBrick : DevExpress.XtraEditors.XtraForm 
	{
		private BrickDevice m_cBrickDeviceSource = null;
						
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new BackgroundWorker();

        private BrickDevice m_cBrickDeviceLocal = new BrickDevice();
		
		private bool m_nDoBlockEvents = false;
		
        private volatile bool m_nIsBackgroundWorkerBusy = false;
        private volatile bool m_nIsBackgroundWorkerRunPending = false;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlBrickCountX;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBrickCountX;
        private DevExpress.XtraEditors.SpinEdit spinEditBrickCountX;
        private DevExpress.XtraEditors.LabelControl labelControlBrickCountY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBrickCountY;
        private DevExpress.XtraEditors.SpinEdit spinEditBrickCountY;
        private DevExpress.XtraEditors.LabelControl labelControlLineThickness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLineThickness;
        private DevExpress.XtraEditors.SpinEdit spinEditLineThickness;
        private DevExpress.XtraEditors.LabelControl labelControlBrickColor;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBrickColor;
        private DevExpress.XtraEditors.SpinEdit spinEditBrickColor;
        private DevExpress.XtraEditors.LabelControl labelControlLineColor;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLineColor;
        private DevExpress.XtraEditors.SpinEdit spinEditLineColor;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private xUCPreviewDatamap xucPreviewBitmapMain;
        private DevExpress.XtraEditors.LabelControl labelControlBrickStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBrickStyle;

		public xformBrick()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		/// <summary>
		/// Initialize the form with design time contents.
        /// Note that m_backgroundWorker is being initalized within Constructor
        /// just in case it is used wihtout succesfull showing the form
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;

            m_nDoBlockEvents = true;

			this.SetFixedDialogHelpProperties();			
			this.SetAcceptCancelButtons(this.simpleButtonOK, this.simpleButtonCancel); 
			this.SetKeyPreview();
			
			SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			
			comboBoxEditBrickStyle.AddRange(Common.BrickStyleList);
			comboBoxEditBrickStyle.DisableTextEditor(); 
			comboBoxEditBrickStyle.SelectIndexZero();

			trackBarControlBrickCountX.MinimumMaximum(1, 100);
			trackBarControlBrickCountX.LargeChange();
			trackBarControlBrickCountX.TickFrequency();
			
			spinEditBrickCountX.MinimumMaximum(1, 100);
			spinEditBrickCountX.FiringModeDelay(); 
			spinEditBrickCountX.MaskNumericDecimal();

            trackBarControlBrickCountY.MinimumMaximum(1, 100);
            trackBarControlBrickCountY.LargeChange();
            trackBarControlBrickCountY.TickFrequency();

            spinEditBrickCountY.MinimumMaximum(1, 100);
            spinEditBrickCountY.FiringModeDelay();
            spinEditBrickCountY.MaskNumericDecimal();
			
            trackBarControlLineThickness.MinimumMaximum(1, 20);
            trackBarControlLineThickness.LargeChange();
            trackBarControlLineThickness.TickFrequency();

            spinEditLineThickness.MinimumMaximum(1, 20);
            spinEditLineThickness.FiringModeDelay();
            spinEditLineThickness.MaskNumericDecimal();
			
			trackBarControlBrickColor.MinimumMaximum(0, 100);
            trackBarControlBrickColor.LargeChange();
			trackBarControlBrickColor.TickFrequency();

			spinEditBrickColor.MinimumMaximum(0, 100);
			spinEditBrickColor.FiringModeDelay();
			spinEditBrickColor.MaskNumericFixedSettingsAccuracyDecimalPlaces();
			
            trackBarControlLineColor.MinimumMaximum(0, 100);
            trackBarControlLineColor.LargeChange();
			trackBarControlLineColor.TickFrequency();

            spinEditLineColor.MinimumMaximum(0, 100);
			spinEditLineColor.FiringModeDelay();
			spinEditLineColor.MaskNumericFixedSettingsAccuracyDecimalPlaces();

            m_nIsBackgroundWorkerBusy = false;
            m_nIsBackgroundWorkerRunPending = false;
            m_backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            m_backgroundWorker.WorkerReportsProgress = true;
            m_backgroundWorker.WorkerSupportsCancellation = false;
			
            m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Required properties before FormLoad and Form Show
		/// </summary>
		public BrickDevice dlgBrickDevice
		{
			set 
			{ 
				m_cBrickDeviceSource = value; 
			}
		}
			
		private void xformBrick_Load(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.AppStarting;

			m_nDoBlockEvents = true;

			if (m_cBrickDeviceSource == null)
			{
				Close();
				return;
			}		

			if (Datamap.IsNullOrEmpty(m_cBrickDeviceSource.Datamap))
			{
				Close();
				return;
			}	
		
			xucPreviewBitmapMain.Initialize(PreviewDatamapPanel.EPanelMode.OriginalAndModified,
				m_cBrickDeviceSource.Datamap);
			xucPreviewBitmapMain.DoShowToolStripNormalizeButton(false);			
			xucPreviewBitmapMain.SetPopsCaption(m_cBrickDeviceSource.SIMDCount, m_cBrickDeviceSource.ThreadCount); 
					
			ResetForm();
            SetControlsToProperties();
			
			m_nDoBlockEvents = false;
		}
		
		private void xformBrick_Shown(object sender, EventArgs e)
		{
            xucPreviewBitmapMain.PreviewDatamapPanel.Focus();

			Cursor.Current = Cursors.Default;  
		}

        private void xformBrick_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_nIsBackgroundWorkerBusy == true)            
            {
                e.Cancel = true; 
                return; 
            }
        }

        private void xformBrick_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_backgroundWorker != null)
            {
                m_backgroundWorker.Dispose(); 
            }
        }

		private void xformBrick_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5) 
			{ 
				DrawPreview();
				e.Handled = true; 
			}
		}
 
		private void simpleButtonOK_Click(object sender, EventArgs e)
		{			
			m_cBrickDeviceSource.Copy(m_cBrickDeviceLocal); 
			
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

            m_cBrickDeviceLocal.ToClipboard(); 

            m_nDoBlockEvents = false;
        }

        private void simpleButtonPaste_Click(object sender, EventArgs e)
        {
            m_nDoBlockEvents = true; 

            m_cBrickDeviceLocal.FromClipboard(); 
						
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

			m_cBrickDeviceLocal.Default();
			SetControlsToProperties(); 
			
            m_nDoBlockEvents = false;
        }
							
		private void comboBoxEditBrickStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
						
			m_cBrickDeviceLocal.BrickStyle = (Common.EBrickStyle)comboBoxEditBrickStyle.SelectedIndex; 
			
			RealtimePreview();	
		}
				
		private void trackBarControlBrickCountX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true; 
	
			spinEditBrickCountX.Value = (decimal)trackBarControlBrickCountX.Value;
			m_cBrickDeviceLocal.BrickCountX = trackBarControlBrickCountX.Value;
			
			RealtimePreview(); 
			
			m_nDoBlockEvents = false;
		}
		
		private void spinEditBrickCountX_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true; 
	
			trackBarControlBrickCountX.Value = (int)spinEditBrickCountX.Value;
			m_cBrickDeviceLocal.BrickCountX = (int)spinEditBrickCountX.Value; 

			RealtimePreview();		
			
			m_nDoBlockEvents = false;			
		}

        private void trackBarControlBrickCountY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            spinEditBrickCountY.Value = (decimal)trackBarControlBrickCountY.Value;
            m_cBrickDeviceLocal.BrickCountY = trackBarControlBrickCountY.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }

        private void spinEditBrickCountY_ValueChanged(object sender, EventArgs e)
        {
            if (m_nDoBlockEvents == true) return;
            m_nDoBlockEvents = true;

            trackBarControlBrickCountY.Value = (int)spinEditBrickCountY.Value;
            m_cBrickDeviceLocal.BrickCountY = (int)spinEditBrickCountY.Value;

            RealtimePreview();

            m_nDoBlockEvents = false;
        }
			
		private void trackBarControlLineThickness_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true; 
	
			spinEditLineThickness.Value = (decimal)trackBarControlLineThickness.Value;
			m_cBrickDeviceLocal.LineThickness = trackBarControlLineThickness.Value;
			
			RealtimePreview(); 

			m_nDoBlockEvents = false;
		}
		
		private void spinEditLineThickness_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true; 
	
			trackBarControlLineThickness.Value = (int)spinEditLineThickness.Value;
			m_cBrickDeviceLocal.LineThickness = (int)spinEditLineThickness.Value; 

			RealtimePreview();		
			
			m_nDoBlockEvents = false;		
		}
						
		private void trackBarControlBrickColor_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 

			m_nDoBlockEvents = true; 
			
			spinEditBrickColor.Value = (decimal)trackBarControlBrickColor.Value;
			m_cBrickDeviceLocal.BrickColor = trackBarControlBrickColor.Value;
			
			RealtimePreview(); 

			m_nDoBlockEvents = false;
		}
		
		private void spinEditBrickColor_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true;

			trackBarControlBrickColor.Value = (int)spinEditBrickColor.Value;
			m_cBrickDeviceLocal.BrickColor = (float)spinEditBrickColor.Value;

			RealtimePreview();	

            m_nDoBlockEvents = false;			
		}
			
		private void trackBarControlLineColor_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true;

			spinEditLineColor.Value = (decimal)trackBarControlLineColor.Value;
			m_cBrickDeviceLocal.LineColor = trackBarControlLineColor.Value;
			
			RealtimePreview(); 

            m_nDoBlockEvents = false;
        }

		private void spinEditLineColor_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents == true) return; 
			m_nDoBlockEvents = true; 
			
			trackBarControlLineColor.Value = (int)spinEditLineColor.Value;
			m_cBrickDeviceLocal.LineColor = (float)spinEditLineColor.Value;
			
			RealtimePreview(); 
			
			m_nDoBlockEvents = false;
		}
			
		#region HELP PopUp ContextMenus Events
		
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

		private void trackBarControlBrickCountX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(trackBarControlBrickCountX, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountX, Cursor.Position);
		}
		
		private void spinEditBrickCountX_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(spinEditBrickCountX, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountX, Cursor.Position);
		}

        private void trackBarControlBrickCountY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(trackBarControlBrickCountY, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountY, Cursor.Position);
        }

        private void spinEditBrickCountY_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditBrickCountY, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_BrickCountY, Cursor.Position);
        }

		private void trackBarControlLineThickness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(trackBarControlLineThickness, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_LineThickness, Cursor.Position);
		}
		
		private void spinEditLineThickness_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(spinEditLineThickness, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_LineThickness, Cursor.Position);
		}
			
		private void trackBarControlBrickColor_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(trackBarControlBrickColor, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_BrickColor, Cursor.Position);
		}
		
		private void spinEditBrickColor_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(spinEditBrickColor, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_BrickColor, Cursor.Position);
		}
			
		private void trackBarControlLineColor_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(trackBarControlLineColor, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_LineColor, Cursor.Position);
		}
		
		private void spinEditLineColor_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
            Help.ShowPopup(spinEditLineColor, Properties.Resources.zFormGeneratorPatternBrick_ContextHelp_LineColor, Cursor.Position);
		}
			
		#endregion
								
		#region  USER FUNCTIONS	
			
		private void ResetForm()
		{
			m_cBrickDeviceLocal.Copy(m_cBrickDeviceSource);
		}

		private void SetControlsToProperties()
		{
			comboBoxEditBrickStyle.SelectedIndex = (int)m_cBrickDeviceLocal.BrickStyle; 
			
			trackBarControlBrickCountX.Value = m_cBrickDeviceLocal.BrickCountX;
			spinEditBrickCountX.Value = (decimal)m_cBrickDeviceLocal.BrickCountX; 
			
			trackBarControlBrickCountY.Value = m_cBrickDeviceLocal.BrickCountY;
			spinEditBrickCountY.Value = (decimal)m_cBrickDeviceLocal.BrickCountY; 
			
			trackBarControlLineThickness.Value = m_cBrickDeviceLocal.LineThickness;
			spinEditLineThickness.Value = (decimal)m_cBrickDeviceLocal.LineThickness; 

			trackBarControlBrickColor.Value = (int)m_cBrickDeviceLocal.BrickColor; 
			spinEditBrickColor.Value = (decimal)m_cBrickDeviceLocal.BrickColor; 
						
			trackBarControlLineColor.Value = (int)m_cBrickDeviceLocal.LineColor; 
			spinEditLineColor.Value = (decimal)m_cBrickDeviceLocal.LineColor; 
		}

        private void RealtimePreview()
        {
            if (xucPreviewBitmapMain.IsRealTimePreview)
            {
                DrawPreview();
            }
        }

        #region BACKGROUND WORKER

        private void DrawPreview()
        {
            if (m_nIsBackgroundWorkerBusy == true)
            {
                m_nIsBackgroundWorkerRunPending = true;
                return;
            }

            simpleButtonOK.Enabled = false;
            simpleButtonCancel.Enabled = false;
            FormCloseButton.Enable(this, false);
            xucPreviewBitmapMain.SetTimeToBuildCaption(Properties.Resources.z_building);
            m_nIsBackgroundWorkerBusy = true;
            m_backgroundWorker.RunWorkerAsync();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (xucPreviewBitmapMain.PreviewDatamapPanel.CopyDatamapSourceToModified() == true)
            {
                m_cBrickDeviceLocal.Execute(xucPreviewBitmapMain.PreviewDatamapPanel.DatamapModified, m_backgroundWorker);
            }

            xucPreviewBitmapMain.PreviewDatamapPanel.Draw();
            e.Result = true;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControlBuild.Position = e.ProgressPercentage;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null && (bool)e.Result == true)
            {
                xucPreviewBitmapMain.PreviewDatamapPanel.Refresh();
            }

            int nExecuteTimeMS = m_cBrickDeviceLocal.ExecuteTime;
            xucPreviewBitmapMain.SetTimeToBuildCaption(nExecuteTimeMS);

            simpleButtonOK.Enabled = true;
            simpleButtonCancel.Enabled = true;
            FormCloseButton.Enable(this, true);
            progressBarControlBuild.Position = 0;
            m_nIsBackgroundWorkerBusy = false;

            if (m_nIsBackgroundWorkerRunPending == true)
            {
                m_nIsBackgroundWorkerRunPending = false;
                DrawPreview();
            }
        }

        #endregion

		#endregion USER FUNCTIONS	
	
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlBrickCountX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlBrickCountX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBrickCountX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBrickCountY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlBrickCountY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBrickCountY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLineThickness = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlLineThickness = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditLineThickness = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBrickColor = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlBrickColor = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBrickColor = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLineColor = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlLineColor = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditLineColor = new DevExpress.XtraEditors.SpinEdit();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new SimpleButton();
            this.simpleButtonCopy = new SimpleButton();
            this.simpleButtonDefault = new SimpleButton();
            this.simpleButtonReset = new SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            this.labelControlBrickStyle = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBrickStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrickCountX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrickCountY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineThickness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrickColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBrickStyle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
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
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // labelControlBrickCountX
            // 
            this.labelControlBrickCountX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBrickCountX.Location = new System.Drawing.Point(796, 51);
            this.labelControlBrickCountX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlBrickCountX.Name = "labelControlBrickCountX";
            this.labelControlBrickCountX.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrickCountX.TabIndex = 11;
            this.labelControlBrickCountX.Text = "Count X:";
            // 
            // trackBarControlBrickCountX
            // 
            this.trackBarControlBrickCountX.EditValue = null;
            this.trackBarControlBrickCountX.Location = new System.Drawing.Point(871, 47);
            this.trackBarControlBrickCountX.Name = "trackBarControlBrickCountX";
            this.trackBarControlBrickCountX.Properties.AutoSize = false;
            this.trackBarControlBrickCountX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBrickCountX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBrickCountX.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlBrickCountX.TabIndex = 12;
            this.trackBarControlBrickCountX.ValueChanged += new System.EventHandler(this.trackBarControlBrickCountX_ValueChanged);
            this.trackBarControlBrickCountX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBrickCountX_HelpRequested);
            // 
            // spinEditBrickCountX
            // 
            this.spinEditBrickCountX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBrickCountX.Location = new System.Drawing.Point(1152, 49);
            this.spinEditBrickCountX.Name = "spinEditBrickCountX";
            this.spinEditBrickCountX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrickCountX.Size = new System.Drawing.Size(100, 20);
            this.spinEditBrickCountX.TabIndex = 13;
            this.spinEditBrickCountX.ValueChanged += new System.EventHandler(this.spinEditBrickCountX_ValueChanged);
            this.spinEditBrickCountX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBrickCountX_HelpRequested);
            // 
            // labelControlBrickCountY
            // 
            this.labelControlBrickCountY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBrickCountY.Location = new System.Drawing.Point(796, 80);
            this.labelControlBrickCountY.Name = "labelControlBrickCountY";
            this.labelControlBrickCountY.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrickCountY.TabIndex = 14;
            this.labelControlBrickCountY.Text = "Count Y:";
            // 
            // trackBarControlBrickCountY
            // 
            this.trackBarControlBrickCountY.EditValue = null;
            this.trackBarControlBrickCountY.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlBrickCountY.Name = "trackBarControlBrickCountY";
            this.trackBarControlBrickCountY.Properties.AutoSize = false;
            this.trackBarControlBrickCountY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBrickCountY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBrickCountY.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlBrickCountY.TabIndex = 15;
            this.trackBarControlBrickCountY.ValueChanged += new System.EventHandler(this.trackBarControlBrickCountY_ValueChanged);
            this.trackBarControlBrickCountY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBrickCountY_HelpRequested);
            // 
            // spinEditBrickCountY
            // 
            this.spinEditBrickCountY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBrickCountY.Location = new System.Drawing.Point(1152, 78);
            this.spinEditBrickCountY.Name = "spinEditBrickCountY";
            this.spinEditBrickCountY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrickCountY.Size = new System.Drawing.Size(100, 20);
            this.spinEditBrickCountY.TabIndex = 16;
            this.spinEditBrickCountY.ValueChanged += new System.EventHandler(this.spinEditBrickCountY_ValueChanged);
            this.spinEditBrickCountY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBrickCountY_HelpRequested);
            // 
            // labelControlLineThickness
            // 
            this.labelControlLineThickness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLineThickness.Location = new System.Drawing.Point(796, 109);
            this.labelControlLineThickness.Name = "labelControlLineThickness";
            this.labelControlLineThickness.Size = new System.Drawing.Size(69, 15);
            this.labelControlLineThickness.TabIndex = 17;
            this.labelControlLineThickness.Text = "Line width:";
            // 
            // trackBarControlLineThickness
            // 
            this.trackBarControlLineThickness.EditValue = null;
            this.trackBarControlLineThickness.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlLineThickness.Name = "trackBarControlLineThickness";
            this.trackBarControlLineThickness.Properties.AutoSize = false;
            this.trackBarControlLineThickness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLineThickness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLineThickness.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlLineThickness.TabIndex = 18;
            this.trackBarControlLineThickness.ValueChanged += new System.EventHandler(this.trackBarControlLineThickness_ValueChanged);
            this.trackBarControlLineThickness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLineThickness_HelpRequested);
            // 
            // spinEditLineThickness
            // 
            this.spinEditLineThickness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLineThickness.Location = new System.Drawing.Point(1152, 107);
            this.spinEditLineThickness.Name = "spinEditLineThickness";
            this.spinEditLineThickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLineThickness.Size = new System.Drawing.Size(100, 20);
            this.spinEditLineThickness.TabIndex = 19;
            this.spinEditLineThickness.ValueChanged += new System.EventHandler(this.spinEditLineThickness_ValueChanged);
            this.spinEditLineThickness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLineThickness_HelpRequested);
            // 
            // labelControlBrickColor
            // 
            this.labelControlBrickColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBrickColor.Location = new System.Drawing.Point(796, 138);
            this.labelControlBrickColor.Name = "labelControlBrickColor";
            this.labelControlBrickColor.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrickColor.TabIndex = 20;
            this.labelControlBrickColor.Text = "Brick color:";
            // 
            // trackBarControlBrickColor
            // 
            this.trackBarControlBrickColor.EditValue = null;
            this.trackBarControlBrickColor.Location = new System.Drawing.Point(871, 134);
            this.trackBarControlBrickColor.Name = "trackBarControlBrickColor";
            this.trackBarControlBrickColor.Properties.AutoSize = false;
            this.trackBarControlBrickColor.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBrickColor.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBrickColor.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlBrickColor.TabIndex = 21;
            this.trackBarControlBrickColor.ValueChanged += new System.EventHandler(this.trackBarControlBrickColor_ValueChanged);
            this.trackBarControlBrickColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBrickColor_HelpRequested);
            // 
            // spinEditBrickColor
            // 
            this.spinEditBrickColor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBrickColor.Location = new System.Drawing.Point(1152, 136);
            this.spinEditBrickColor.Name = "spinEditBrickColor";
            this.spinEditBrickColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrickColor.Size = new System.Drawing.Size(100, 20);
            this.spinEditBrickColor.TabIndex = 22;
            this.spinEditBrickColor.ValueChanged += new System.EventHandler(this.spinEditBrickColor_ValueChanged);
            this.spinEditBrickColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBrickColor_HelpRequested);
            // 
            // labelControlLineColor
            // 
            this.labelControlLineColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLineColor.Location = new System.Drawing.Point(796, 167);
            this.labelControlLineColor.Name = "labelControlLineColor";
            this.labelControlLineColor.Size = new System.Drawing.Size(69, 15);
            this.labelControlLineColor.TabIndex = 23;
            this.labelControlLineColor.Text = "Line color:";
            // 
            // trackBarControlLineColor
            // 
            this.trackBarControlLineColor.EditValue = null;
            this.trackBarControlLineColor.Location = new System.Drawing.Point(871, 163);
            this.trackBarControlLineColor.Name = "trackBarControlLineColor";
            this.trackBarControlLineColor.Properties.AutoSize = false;
            this.trackBarControlLineColor.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLineColor.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLineColor.Size = new System.Drawing.Size(275, 23);
            this.trackBarControlLineColor.TabIndex = 24;
            this.trackBarControlLineColor.ValueChanged += new System.EventHandler(this.trackBarControlLineColor_ValueChanged);
            this.trackBarControlLineColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLineColor_HelpRequested);
            // 
            // spinEditLineColor
            // 
            this.spinEditLineColor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLineColor.Location = new System.Drawing.Point(1152, 165);
            this.spinEditLineColor.Name = "spinEditLineColor";
            this.spinEditLineColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLineColor.Size = new System.Drawing.Size(100, 20);
            this.spinEditLineColor.TabIndex = 25;
            this.spinEditLineColor.ValueChanged += new System.EventHandler(this.spinEditLineColor_ValueChanged);
            this.spinEditLineColor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLineColor_HelpRequested);
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 3;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 2;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 5;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 4;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 265);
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
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 236);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 6;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // xucPreviewBitmapMain
            // 
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 8;
            // 
            // labelControlBrickStyle
            // 
            this.labelControlBrickStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBrickStyle.Location = new System.Drawing.Point(796, 22);
            this.labelControlBrickStyle.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlBrickStyle.Name = "labelControlBrickStyle";
            this.labelControlBrickStyle.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrickStyle.TabIndex = 9;
            this.labelControlBrickStyle.Text = "Style:";
            // 
            // comboBoxEditBrickStyle
            // 
            this.comboBoxEditBrickStyle.Location = new System.Drawing.Point(871, 20);
            this.comboBoxEditBrickStyle.Name = "comboBoxEditBrickStyle";
            this.comboBoxEditBrickStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBrickStyle.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditBrickStyle.TabIndex = 10;
            this.comboBoxEditBrickStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBrickStyle_SelectedIndexChanged);
            // 
            // xformBrick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.comboBoxEditBrickStyle);
            this.Controls.Add(this.labelControlBrickStyle);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.spinEditLineColor);
            this.Controls.Add(this.trackBarControlLineColor);
            this.Controls.Add(this.labelControlLineColor);
            this.Controls.Add(this.spinEditBrickColor);
            this.Controls.Add(this.trackBarControlBrickColor);
            this.Controls.Add(this.labelControlBrickColor);
            this.Controls.Add(this.spinEditLineThickness);
            this.Controls.Add(this.trackBarControlLineThickness);
            this.Controls.Add(this.labelControlLineThickness);
            this.Controls.Add(this.spinEditBrickCountY);
            this.Controls.Add(this.trackBarControlBrickCountY);
            this.Controls.Add(this.labelControlBrickCountY);
            this.Controls.Add(this.spinEditBrickCountX);
            this.Controls.Add(this.trackBarControlBrickCountX);
            this.Controls.Add(this.labelControlBrickCountX);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformBrick";
            this.Text = "Pattern Bricks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBrick_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBrick_FormClosed);
            this.Load += new System.EventHandler(this.xformBrick_Load);
            this.Shown += new System.EventHandler(this.xformBrick_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformBrick_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrickCountX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickCountY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrickCountY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineThickness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrickColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrickColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBrickStyle.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
