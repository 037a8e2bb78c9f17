/*
 * A properties dialog for one terrain stack item, given its index and the item itself before it is
 * shown. Load fills the read-only labels and the group combo from the item and its device, and OK
 * writes the edited comment and the group index back into that same item. The combo's item index
 * is the item's group number.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Devices;

namespace QUAMERA.HMES.Editor.Function
{
    /// <summary>
    /// The terrain stack's item properties: shows the item's position, device and group, and lets
    /// the user change the device comment and the item's colour group. OK writes both back to the
    /// item; Cancel leaves it as it was.
    /// </summary>
    internal class xformDeviceProperties : XtraForm
    {
        /// <summary>
        /// Shown only: 7 is shown as "007".
        /// </summary>
        private int m_iTerrainStackItemIndex;
        /// <summary>
        /// Edited in place; OK writes into this object, with no copy made.
        /// </summary>
        private TerrainStack.Item m_cTerrainStackItem;

        private IContainer components = null;
        private LabelControl labelControlIndex;
        private LabelControl labelControlIndexValue;
        private LabelControl labelControlDevice;
        private LabelControl labelControlDeviceValue;
        private LabelControl labelControlGroup;
        private ComboBoxEdit comboBoxEditGroup;
        private LabelControl labelControlComment;
        private MemoEdit memoEditComment;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public xformDeviceProperties()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// Set both before the dialog is shown.
        /// </summary>
        public int dlgTerrainStackItemIndex
        {
            set { m_iTerrainStackItemIndex = value; }
        }

        public TerrainStack.Item dlgTerrainStackItem
        {
            set { m_cTerrainStackItem = value; }
        }

        private void InitializeFormContent()
        {
            XtraFormx.SetFixedDialogProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            comboBoxEditGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // An item's position in GroupList is the group number stored in ItemGroup.
            comboBoxEditGroup.Properties.Items.AddRange(TerrainStack.Stack.GroupList);
        }

        /// <summary>
        /// Without an item with a device there is nothing to edit, and the dialog closes.
        /// </summary>
        private void xformDeviceProperties_Load(object sender, EventArgs e)
        {
            if ((m_cTerrainStackItem == null) || (m_cTerrainStackItem.Device == null))
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            BDevice cDevice = m_cTerrainStackItem.Device;

            labelControlIndexValue.Text = m_iTerrainStackItemIndex.ToString("D3");
            // The group name comes from DeviceGroupTypeList, indexed by the device group's enum
            // value.
            labelControlDeviceValue.Text = Stringx.JoinWithSpace(cDevice.Name, "(" + BDevice.DeviceGroupTypeList[(int)cDevice.Group] + ")");
            // An out-of-range group is clamped: with four groups, 9 shows as 3 and -2 as 0.
            comboBoxEditGroup.SelectedIndex = Math.Max(0, Math.Min(m_cTerrainStackItem.ItemGroup, TerrainStack.Stack.GroupList.Length - 1));
            memoEditComment.Text = cDevice.Comment;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The same check as Load, so OK never touches an item without a device.
            if ((m_cTerrainStackItem != null) && (m_cTerrainStackItem.Device != null))
            {
                m_cTerrainStackItem.Device.Comment = memoEditComment.Text;
                // With no selection (-1), ItemGroup keeps its old value.
                if (comboBoxEditGroup.SelectedIndex >= 0) m_cTerrainStackItem.ItemGroup = comboBoxEditGroup.SelectedIndex;
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlIndex = new LabelControl();
            this.labelControlIndexValue = new LabelControl();
            this.labelControlDevice = new LabelControl();
            this.labelControlDeviceValue = new LabelControl();
            this.labelControlGroup = new LabelControl();
            this.comboBoxEditGroup = new ComboBoxEdit();
            this.labelControlComment = new LabelControl();
            this.memoEditComment = new MemoEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((ISupportInitialize)(this.comboBoxEditGroup.Properties)).BeginInit();
            ((ISupportInitialize)(this.memoEditComment.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlIndex
            // 
            this.labelControlIndex.Location = new Point(12, 15);
            this.labelControlIndex.Name = "labelControlIndex";
            this.labelControlIndex.Size = new Size(60, 13);
            this.labelControlIndex.TabIndex = 0;
            this.labelControlIndex.Text = "Item:";
            // 
            // labelControlIndexValue
            // 
            this.labelControlIndexValue.Location = new Point(90, 15);
            this.labelControlIndexValue.Name = "labelControlIndexValue";
            this.labelControlIndexValue.Size = new Size(60, 13);
            this.labelControlIndexValue.TabIndex = 1;
            // 
            // labelControlDevice
            // 
            this.labelControlDevice.Location = new Point(12, 40);
            this.labelControlDevice.Name = "labelControlDevice";
            this.labelControlDevice.Size = new Size(60, 13);
            this.labelControlDevice.TabIndex = 2;
            this.labelControlDevice.Text = "Device:";
            // 
            // labelControlDeviceValue
            // 
            this.labelControlDeviceValue.Location = new Point(90, 40);
            this.labelControlDeviceValue.Name = "labelControlDeviceValue";
            this.labelControlDeviceValue.Size = new Size(280, 13);
            this.labelControlDeviceValue.TabIndex = 3;
            // 
            // labelControlGroup
            // 
            this.labelControlGroup.Location = new Point(12, 68);
            this.labelControlGroup.Name = "labelControlGroup";
            this.labelControlGroup.Size = new Size(60, 13);
            this.labelControlGroup.TabIndex = 4;
            this.labelControlGroup.Text = "Group:";
            // 
            // comboBoxEditGroup
            // 
            this.comboBoxEditGroup.Location = new Point(90, 65);
            this.comboBoxEditGroup.Name = "comboBoxEditGroup";
            this.comboBoxEditGroup.Size = new Size(140, 20);
            this.comboBoxEditGroup.TabIndex = 5;
            // 
            // labelControlComment
            // 
            this.labelControlComment.Location = new Point(12, 96);
            this.labelControlComment.Name = "labelControlComment";
            this.labelControlComment.Size = new Size(60, 13);
            this.labelControlComment.TabIndex = 6;
            this.labelControlComment.Text = "Comment:";
            // 
            // memoEditComment
            // 
            this.memoEditComment.Location = new Point(90, 93);
            this.memoEditComment.Name = "memoEditComment";
            this.memoEditComment.Size = new Size(282, 100);
            this.memoEditComment.TabIndex = 7;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(216, 205);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(75, 23);
            this.simpleButtonOK.TabIndex = 8;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new Point(297, 205);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 23);
            this.simpleButtonCancel.TabIndex = 9;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // xformDeviceProperties
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 240);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.memoEditComment);
            this.Controls.Add(this.labelControlComment);
            this.Controls.Add(this.comboBoxEditGroup);
            this.Controls.Add(this.labelControlGroup);
            this.Controls.Add(this.labelControlDeviceValue);
            this.Controls.Add(this.labelControlDevice);
            this.Controls.Add(this.labelControlIndexValue);
            this.Controls.Add(this.labelControlIndex);
            this.Name = "xformDeviceProperties";
            this.Text = "Device Properties";
            this.Load += new EventHandler(this.xformDeviceProperties_Load);
            ((ISupportInitialize)(this.comboBoxEditGroup.Properties)).EndInit();
            ((ISupportInitialize)(this.memoEditComment.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
