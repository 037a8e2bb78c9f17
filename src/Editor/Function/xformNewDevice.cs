/*
 * Shows the device types that can be created and records which one the user picked. The
 * constructor lays out the controls before filling the list, because the filling step sets up the
 * buttons and adds list items. The list is filled by trying to create one device for each enum
 * value and keeping the ones that succeed. OK and double-click copy the selected item's type into
 * the field that dlgItemDeviceType returns. Cancel writes None there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;

namespace QUAMERA.HMES.Editor.Function
{
    /// <summary>
    /// The terrain stack's New Device dialog: lists every device the stack can create, by group
    /// and title, and hands the chosen type back in dlgItemDeviceType. Cancel, or closing without
    /// a choice, leaves it at None, which the stack reads as "add nothing".
    /// </summary>
    internal class xformNewDevice : XtraForm
    {
        /// <summary>
        /// One line of the list; ToString is what the list shows.
        /// </summary>
        internal class DeviceListItem
        {
            /// <summary>
            /// This value is handed back to the caller when the line is chosen.
            /// </summary>
            public DeviceManager.EDeviceType DeviceType;
            /// <summary>
            /// Set to the group name, then ": ", then the device's Title.
            /// </summary>
            public string Caption;
            public override string ToString() { return Caption; }
        }

        /// <summary>
        /// Starts at None, so closing by the title bar leaves the result as add nothing. Only OK or
        /// a double-click with a selection changes it.
        /// </summary>
        private DeviceManager.EDeviceType m_eItemDeviceType = DeviceManager.EDeviceType.None;

        private IContainer components = null;
        private ListBoxControl listBoxControlDevices;
        private LabelControl labelControlDevices;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public xformNewDevice()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the buttons and list this call uses.
            InitializeFormContent();
        }

        /// <summary>
        /// Read this after the dialog closes.
        /// </summary>
        public DeviceManager.EDeviceType dlgItemDeviceType
        {
            get { return m_eItemDeviceType; }
        }

        private void InitializeFormContent()
        {
            XtraFormx.SetFixedDialogProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            FillDeviceList();
        }

        /// <summary>
        /// Each device type is listed once, in enum order, when Devices.Common can create it; the
        /// types it has no device for are left out, so every choice can be added to the stack.
        /// </summary>
        private void FillDeviceList()
        {
            // BeginUpdate and EndUpdate stop the list from redrawing after every added item.
            listBoxControlDevices.Items.BeginUpdate();
            foreach (DeviceManager.EDeviceType eDeviceType in Enum.GetValues(typeof(DeviceManager.EDeviceType)))
            {
                if (eDeviceType == DeviceManager.EDeviceType.None) continue;

                BDevice cDevice;
                // A failed construction is treated like a null result, so that type is left out
                // instead of stopping the dialog from opening.
                try
                {
                    cDevice = Devices.Common.NewDeviceByDeviceType(eDeviceType);
                }
                catch
                {
                    cDevice = null;
                }
                if (cDevice == null) continue;

                listBoxControlDevices.Items.Add(new DeviceListItem
                {
                    DeviceType = eDeviceType,
                    Caption = BDevice.DeviceGroupTypeList[(int)cDevice.Group] + ": " + cDevice.Title,
                });
            }
            listBoxControlDevices.Items.EndUpdate();

            // The first line is preselected, so OK without a click returns the first device. With
            // an empty list nothing is selected, and OK returns None.
            if (listBoxControlDevices.ItemCount > 0) listBoxControlDevices.SelectedIndex = 0;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            DeviceListItem cItem = listBoxControlDevices.SelectedItem as DeviceListItem;
            // SelectedItem is null when nothing is selected, which gives None.
            m_eItemDeviceType = (cItem == null) ? DeviceManager.EDeviceType.None : cItem.DeviceType;
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            m_eItemDeviceType = DeviceManager.EDeviceType.None;
            Close();
        }

        private void listBoxControlDevices_DoubleClick(object sender, EventArgs e)
        {
            if (listBoxControlDevices.SelectedItem == null) return;

            // Setting DialogResult makes the caller see OK, as if the OK button had been pressed.
            // The OK handler then stores the type and closes the form.
            DialogResult = DialogResult.OK;
            simpleButtonOK_Click(sender, e);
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
            this.listBoxControlDevices = new ListBoxControl();
            this.labelControlDevices = new LabelControl();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((ISupportInitialize)(this.listBoxControlDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDevices
            // 
            this.labelControlDevices.Location = new Point(12, 12);
            this.labelControlDevices.Name = "labelControlDevices";
            this.labelControlDevices.Size = new Size(40, 13);
            this.labelControlDevices.TabIndex = 0;
            this.labelControlDevices.Text = "Device:";
            // 
            // listBoxControlDevices
            // 
            this.listBoxControlDevices.Location = new Point(12, 31);
            this.listBoxControlDevices.Name = "listBoxControlDevices";
            this.listBoxControlDevices.Size = new Size(360, 400);
            this.listBoxControlDevices.TabIndex = 1;
            this.listBoxControlDevices.DoubleClick += new EventHandler(this.listBoxControlDevices_DoubleClick);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(216, 443);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(75, 23);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new Point(297, 443);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            // 
            // xformNewDevice
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 478);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.listBoxControlDevices);
            this.Controls.Add(this.labelControlDevices);
            this.Name = "xformNewDevice";
            this.Text = "New Device";
            ((ISupportInitialize)(this.listBoxControlDevices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
