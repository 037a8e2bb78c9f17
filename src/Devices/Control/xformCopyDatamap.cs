/*
 * Provides a dialog for choosing which terrain stack item, and which of its datamaps, a
 * CopyDatamapDevice copies from, with a thumbnail of the choice. The constructor fills both combo
 * boxes from the terrain stack's lists. The device must then be set through dlgCopyDatamapDevice
 * before the form loads, because Load reads its item index and source and draws the thumbnail.
 * After that, each combo change is written straight into the device and the thumbnail is redrawn.
 * A flag keeps those handlers from running while the code itself sets selections.
 */
namespace QUAMERA.HMES.Devices.Control
{
	internal class xformCopyDatamap : DevExpress.XtraEditors.XtraForm
	{
		#region Data Fields

		private CopyDatamapDevice m_cCopyDatamapDevice;
		/// <summary>
		/// True while selections are set in code, so the handlers do not write index changes into
		/// the device or reach it before it is assigned.
		/// </summary>
		private bool m_nDoBlockEvents;

		#endregion
		#region Designer Fields

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.LabelControl labelControlTerrainStack;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTerrainStack;
		private DevExpress.XtraEditors.LabelControl labelControlSourceDatamap;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSourceDatamap;
		private HMES.WinForms.Controls.ThumbnailPanel thumbnailPanelDatamap;

		#endregion
		#region Constructors

		public xformCopyDatamap()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		#endregion
		#region Private Member Methods

		private void InitializeFormContent()
		{
			// The busy cursor set here is restored in the Shown handler.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

			m_nDoBlockEvents = true;

			DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
			DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
			DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditTerrainStack, TerrainStack.Stack.GetItemDatamapList());
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTerrainStack);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditTerrainStack);
			DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSourceDatamap, TerrainStack.Stack.SourceDatamapList);
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSourceDatamap);
			DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditSourceDatamap);

			m_nDoBlockEvents = false;
		}

		#endregion
		#region Properties

		public CopyDatamapDevice dlgCopyDatamapDevice { set { m_cCopyDatamapDevice = value; } }

		#endregion
		#region XtraForm

		private void xformCopyDatamap_Load(object sender, System.EventArgs e)
		{
			m_nDoBlockEvents = true;

			// Setting these indexes fires the change events, which are blocked here because the
			// device already holds these values.
			comboBoxEditTerrainStack.SelectedIndex = m_cCopyDatamapDevice.ItemIndex;
			// This cast assumes the combo list order matches the numeric values of ESourceDatamap.
			// The change handler relies on the same match.
			comboBoxEditSourceDatamap.SelectedIndex = (int)m_cCopyDatamapDevice.ItemSourceDatamap;
			thumbnailPanelDatamap.Initialize(null);
			DrawThumbnail();

			m_nDoBlockEvents = false;
		}

		private void xformCopyDatamap_Shown(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		#endregion
		#region Common

		private void simpleButtonOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;

			Close();
		}

		/// <summary>
		/// Stores both the index and the GUID of the chosen stack item. The form itself keeps no
		/// earlier values to restore if the dialog is cancelled.
		/// </summary>
		private void comboBoxEditTerrainStack_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents) { return; }

			m_cCopyDatamapDevice.ItemIndex = comboBoxEditTerrainStack.SelectedIndex;
			m_cCopyDatamapDevice.ItemGUID = TerrainStack.Stack.Items[m_cCopyDatamapDevice.ItemIndex].ItemGUID;
			DrawThumbnail();
		}

		private void comboBoxEditSourceDatamap_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_nDoBlockEvents) { return; }

			// The selected index is cast directly to the enum, so reordering SourceDatamapList
			// changes which datamap is chosen.
			m_cCopyDatamapDevice.ItemSourceDatamap = (TerrainStack.Stack.ESourceDatamap)comboBoxEditSourceDatamap.SelectedIndex;
			DrawThumbnail();
		}

		#endregion
		#region Context Help

		private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(simpleButtonOK, HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
		}

		private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
		}

		private void comboBoxEditTerrainStack_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(comboBoxEditTerrainStack, HMES.Properties.Resources.zFormControlCopyDatamap_ContextHelp_TerrainStack, System.Windows.Forms.Cursor.Position);
		}

		private void comboBoxEditSourceDatamap_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowPopup(comboBoxEditSourceDatamap, HMES.Properties.Resources.zFormControlCopyDatamap_ContextHelp_SourceDatamap, System.Windows.Forms.Cursor.Position);
		}

		#endregion
		#region Drawing

		/// <summary>
		/// Shows one of the chosen stack item's four datamaps. Any unlisted enum value falls to the
		/// default case and shows the main Datamap.
		/// </summary>
		private void DrawThumbnail()
		{
			switch (m_cCopyDatamapDevice.ItemSourceDatamap)
			{
				case TerrainStack.Stack.ESourceDatamap.Datamap:
				default:
					{
						thumbnailPanelDatamap.DatamapSource = TerrainStack.Stack.Items[m_cCopyDatamapDevice.ItemIndex].Datamap;
					}
					break;

				case TerrainStack.Stack.ESourceDatamap.Mask:
					{
						thumbnailPanelDatamap.DatamapSource = TerrainStack.Stack.Items[m_cCopyDatamapDevice.ItemIndex].Mask;
					}
					break;

				case TerrainStack.Stack.ESourceDatamap.ResultMaskA:
					{
						thumbnailPanelDatamap.DatamapSource = TerrainStack.Stack.Items[m_cCopyDatamapDevice.ItemIndex].ResultMaskA;
					}
					break;

				case TerrainStack.Stack.ESourceDatamap.ResultMaskB:
					{
						thumbnailPanelDatamap.DatamapSource = TerrainStack.Stack.Items[m_cCopyDatamapDevice.ItemIndex].ResultMaskB;
					}
					break;
			}

			// Draw renders the new source, then Refresh repaints the panel on screen.
			thumbnailPanelDatamap.Draw();
			thumbnailPanelDatamap.Refresh();
		}

		#endregion
		#region Designer

		/// <summary>
		/// Disposes the designer's component container when one exists, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and attaches every event handler, including Load and
		/// Shown. This is why it must run before InitializeFormContent.
		/// </summary>
		private void InitializeComponent()
		{
			simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			labelControlTerrainStack = new DevExpress.XtraEditors.LabelControl();
			comboBoxEditTerrainStack = new DevExpress.XtraEditors.ComboBoxEdit();
			labelControlSourceDatamap = new DevExpress.XtraEditors.LabelControl();
			comboBoxEditSourceDatamap = new DevExpress.XtraEditors.ComboBoxEdit();
			thumbnailPanelDatamap = new HMES.WinForms.Controls.ThumbnailPanel();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditTerrainStack.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditSourceDatamap.Properties)).BeginInit();
			SuspendLayout();
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			simpleButtonCancel.Location = new System.Drawing.Point(467, 41);
			simpleButtonCancel.Name = "simpleButtonCancel";
			simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text = "Cancel";
			simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			simpleButtonOK.Location = new System.Drawing.Point(467, 12);
			simpleButtonOK.Name = "simpleButtonOK";
			simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text = "OK";
			simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
			simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// labelControlTerrainStack
			// 
			labelControlTerrainStack.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlTerrainStack.Location = new System.Drawing.Point(12, 16);
			labelControlTerrainStack.Name = "labelControlTerrainStack";
			labelControlTerrainStack.Size = new System.Drawing.Size(85, 15);
			labelControlTerrainStack.TabIndex = 2;
			labelControlTerrainStack.Text = "Terrain Stack:";
			// 
			// comboBoxEditTerrainStack
			// 
			comboBoxEditTerrainStack.Location = new System.Drawing.Point(103, 14);
			comboBoxEditTerrainStack.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
			comboBoxEditTerrainStack.Name = "comboBoxEditTerrainStack";
			comboBoxEditTerrainStack.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			comboBoxEditTerrainStack.Size = new System.Drawing.Size(346, 20);
			comboBoxEditTerrainStack.TabIndex = 3;
			comboBoxEditTerrainStack.SelectedIndexChanged += new System.EventHandler(comboBoxEditTerrainStack_SelectedIndexChanged);
			comboBoxEditTerrainStack.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditTerrainStack_HelpRequested);
			// 
			// labelControlSourceDatamap
			// 
			labelControlSourceDatamap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			labelControlSourceDatamap.Location = new System.Drawing.Point(12, 42);
			labelControlSourceDatamap.Name = "labelControlSourceDatamap";
			labelControlSourceDatamap.Size = new System.Drawing.Size(85, 15);
			labelControlSourceDatamap.TabIndex = 4;
			labelControlSourceDatamap.Text = "Source Datamap:";
			// 
			// comboBoxEditSourceDatamap
			// 
			comboBoxEditSourceDatamap.Location = new System.Drawing.Point(103, 40);
			comboBoxEditSourceDatamap.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
			comboBoxEditSourceDatamap.Name = "comboBoxEditSourceDatamap";
			comboBoxEditSourceDatamap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			comboBoxEditSourceDatamap.Size = new System.Drawing.Size(200, 20);
			comboBoxEditSourceDatamap.TabIndex = 5;
			comboBoxEditSourceDatamap.SelectedIndexChanged += new System.EventHandler(comboBoxEditSourceDatamap_SelectedIndexChanged);
			comboBoxEditSourceDatamap.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditSourceDatamap_HelpRequested);
			// 
			// thumbnailPanelDatamap
			// 
			thumbnailPanelDatamap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			thumbnailPanelDatamap.Location = new System.Drawing.Point(103, 72);
			thumbnailPanelDatamap.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			thumbnailPanelDatamap.Name = "thumbnailPanelDatamap";
			thumbnailPanelDatamap.Size = new System.Drawing.Size(200, 200);
			thumbnailPanelDatamap.TabIndex = 6;
			// 
			// xformCopyDatamap
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(554, 285);
			Controls.Add(thumbnailPanelDatamap);
			Controls.Add(comboBoxEditSourceDatamap);
			Controls.Add(labelControlSourceDatamap);
			Controls.Add(comboBoxEditTerrainStack);
			Controls.Add(labelControlTerrainStack);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Name = "xformCopyDatamap";
			Text = "Copy Datamap";
			Load += new System.EventHandler(xformCopyDatamap_Load);
			Shown += new System.EventHandler(xformCopyDatamap_Shown);
			((System.ComponentModel.ISupportInitialize)(comboBoxEditTerrainStack.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(comboBoxEditSourceDatamap.Properties)).EndInit();
			ResumeLayout(false);
		}

		#endregion

	}
}
