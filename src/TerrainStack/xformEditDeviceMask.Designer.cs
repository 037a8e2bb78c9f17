using DevExpress.Utils;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.TerrainStack
{
    class xformEditDeviceMask : XtraForm
    {
        private int m_iTerrainStackItemIndex;

        public int dlgTerrainStackItemIndex
        {
            set { m_iTerrainStackItemIndex = value; }
        }

        #region Constructor and Dispose

        public xformEditDeviceMask()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;
            this.SetFixedDialogHelpProperties();
            this.SetAcceptCancelButtons(simpleButtonOK, simpleButtonCancel);

            simpleButtonOK.DialogResult(simpleButtonCancel);

            comboBoxEditStackItemList.AddRange(Stack.GetItemMaskList());
            comboBoxEditStackItemList.DisableTextEditor();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion

        #region XtraForm Events

        private void xformEditDeviceMask_Load(object sender, EventArgs e)
        {
            SetControlsToProperties();
        }

        private void xformEditDeviceMask_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            Stack.Items[m_iTerrainStackItemIndex].MaskItemIndex = comboBoxEditStackItemList.SelectedIndex;
            Stack.Items[m_iTerrainStackItemIndex].MaskItemGUID = Stack.Items[comboBoxEditStackItemList.SelectedIndex].ItemGUID;
            Stack.Items[m_iTerrainStackItemIndex].Mask = Stack.Items[Stack.Items[m_iTerrainStackItemIndex].MaskItemIndex].Datamap;
            Stack.Items[m_iTerrainStackItemIndex].IsMaskEnabled = checkEditIsMaskEnabled.Checked;
        }

        #endregion

        #region Control Events

        private void comboBoxEditStackItemList_SelectedIndexChanged(object sender, EventArgs e)
        {
            thumbnailPanelDatamap.DatamapSource = Stack.Items[comboBoxEditStackItemList.SelectedIndex].Datamap;
            thumbnailPanelDatamap.Draw();
            thumbnailPanelDatamap.Refresh();
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void comboBoxEditStackItemList_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditStackItemList, string.Empty, Cursor.Position);
        }

        #endregion

        #region Properties Methods

        private void SetControlsToProperties()
        {
            labelControlItemIndexValue.Text = m_iTerrainStackItemIndex.ToString("D3") + " " + Stack.Items[m_iTerrainStackItemIndex].Device.Name;
            comboBoxEditStackItemList.SelectedIndex = Stack.Items[m_iTerrainStackItemIndex].MaskItemIndex;
            checkEditIsMaskEnabled.Checked = Stack.Items[m_iTerrainStackItemIndex].IsMaskEnabled;
            thumbnailPanelDatamap.Initialize(Stack.Items[Stack.Items[m_iTerrainStackItemIndex].MaskItemIndex].Datamap);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlItemIndexValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlItemIndex = new DevExpress.XtraEditors.LabelControl();
            this.labelControlItemGroup = new DevExpress.XtraEditors.LabelControl();
            this.thumbnailPanelDatamap = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            this.comboBoxEditStackItemList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditIsMaskEnabled = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStackItemList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsMaskEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(511, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(511, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // labelControlItemIndexValue
            // 
            this.labelControlItemIndexValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlItemIndexValue.Location = new System.Drawing.Point(120, 13);
            this.labelControlItemIndexValue.Name = "labelControlItemIndexValue";
            this.labelControlItemIndexValue.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelControlItemIndexValue.Size = new System.Drawing.Size(200, 20);
            this.labelControlItemIndexValue.TabIndex = 3;
            this.labelControlItemIndexValue.Text = "-";
            // 
            // labelControlItemIndex
            // 
            this.labelControlItemIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlItemIndex.Location = new System.Drawing.Point(12, 13);
            this.labelControlItemIndex.Name = "labelControlItemIndex";
            this.labelControlItemIndex.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelControlItemIndex.Size = new System.Drawing.Size(100, 20);
            this.labelControlItemIndex.TabIndex = 2;
            this.labelControlItemIndex.Text = "Mask Device Index:";
            // 
            // labelControlItemGroup
            // 
            this.labelControlItemGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlItemGroup.Location = new System.Drawing.Point(12, 39);
            this.labelControlItemGroup.Name = "labelControlItemGroup";
            this.labelControlItemGroup.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelControlItemGroup.Size = new System.Drawing.Size(100, 20);
            this.labelControlItemGroup.TabIndex = 4;
            this.labelControlItemGroup.Text = "Stack Device Index:";
            // 
            // thumbnailPanelDatamap
            // 
            this.thumbnailPanelDatamap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thumbnailPanelDatamap.Location = new System.Drawing.Point(120, 98);
            this.thumbnailPanelDatamap.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.thumbnailPanelDatamap.Name = "thumbnailPanelDatamap";
            this.thumbnailPanelDatamap.Size = new System.Drawing.Size(200, 200);
            this.thumbnailPanelDatamap.TabIndex = 7;
            // 
            // comboBoxEditStackItemList
            // 
            this.comboBoxEditStackItemList.Location = new System.Drawing.Point(120, 40);
            this.comboBoxEditStackItemList.Name = "comboBoxEditStackItemList";
            this.comboBoxEditStackItemList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStackItemList.Size = new System.Drawing.Size(350, 20);
            this.comboBoxEditStackItemList.TabIndex = 5;
            this.comboBoxEditStackItemList.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStackItemList_SelectedIndexChanged);
            this.comboBoxEditStackItemList.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditStackItemList_HelpRequested);
            // 
            // checkEditIsMaskEnabled
            // 
            this.checkEditIsMaskEnabled.Location = new System.Drawing.Point(12, 66);
            this.checkEditIsMaskEnabled.Name = "checkEditIsMaskEnabled";
            this.checkEditIsMaskEnabled.Properties.Caption = "Enable Mask";
            this.checkEditIsMaskEnabled.Size = new System.Drawing.Size(100, 20);
            this.checkEditIsMaskEnabled.TabIndex = 6;
            // 
            // xformEditDeviceMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 318);
            this.Controls.Add(this.checkEditIsMaskEnabled);
            this.Controls.Add(this.comboBoxEditStackItemList);
            this.Controls.Add(this.thumbnailPanelDatamap);
            this.Controls.Add(this.labelControlItemGroup);
            this.Controls.Add(this.labelControlItemIndexValue);
            this.Controls.Add(this.labelControlItemIndex);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformEditDeviceMask";
            this.Text = "Edit Device Mask";
            this.Load += new System.EventHandler(this.xformEditDeviceMask_Load);
            this.Shown += new System.EventHandler(this.xformEditDeviceMask_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStackItemList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditIsMaskEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private LabelControl labelControlItemIndexValue;
        private LabelControl labelControlItemIndex;
        private LabelControl labelControlItemGroup;
        private ThumbnailPanel thumbnailPanelDatamap;
        private ComboBoxEdit comboBoxEditStackItemList;
        private CheckEdit checkEditIsMaskEnabled;
    }
}
