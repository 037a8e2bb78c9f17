/*
 * Shows a small dialog where the user picks a node index in a spin editor limited to 0 through
 * 65535, with OK and Cancel buttons. The constructor builds the controls first and then applies
 * shared dialog settings. A busy cursor is set during setup and restored once the form is shown.
 * Callers read dlgNodeIndex after the dialog closes.
 */
#region namespace directive

using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;

#endregion

namespace QUAMERA.HMES.Material
{
    public class xformAddNode : XtraForm
    {
        System.ComponentModel.IContainer components = null;
        LabelControl labelControlIndex;
        SpinEdit spinEditIndex;
        SimpleButton simpleButtonOK;
        SimpleButton simpleButtonCancel;

        public xformAddNode()
        {
            this.InitializeComponent();     // Required to support the Form Designer.
            // Must follow InitializeComponent, because the helper calls inside use the controls it
            // creates.
            this.InitializeFormContent();
        }

        void InitializeFormContent()  // i.e. this part is NOT part of the Form Designer!
        {
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);

            SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            SpinEditx.MaskNumericDecimal(this.spinEditIndex);
            // The upper bound is ushort.MaxValue, 65535, so the value always fits the int returned
            // by dlgNodeIndex.
            SpinEditx.MinimumMaximum(this.spinEditIndex, decimal.Zero, new decimal(ushort.MaxValue));
        }

        /// <summary>
        /// The explicit decimal-to-int conversion truncates toward zero, so 3.7 gives 3.
        /// </summary>
        public int dlgNodeIndex => (int)this.spinEditIndex.Value;

        #region events

        private void xformAddNode_Shown(object sender, EventArgs e)
        {
            // Undoes the AppStarting cursor set in InitializeFormContent.
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The popup appears at the mouse position, not at the button.
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void spinEditIndex_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(spinEditIndex, Properties.Resources.zFormColorsetAddNode_ContextHelp_NodeIndex, Cursor.Position);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.labelControlIndex = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIndex = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIndex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlIndex
            // 
            this.labelControlIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlIndex.Location = new System.Drawing.Point(21, 21);
            this.labelControlIndex.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlIndex.Name = "labelControlIndex";
            this.labelControlIndex.Size = new System.Drawing.Size(80, 15);
            this.labelControlIndex.TabIndex = 0;
            this.labelControlIndex.Text = "Index:";
            // 
            // spinEditIndex
            // 
            this.spinEditIndex.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditIndex.Location = new System.Drawing.Point(107, 19);
            this.spinEditIndex.Name = "spinEditIndex";
            this.spinEditIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditIndex.Size = new System.Drawing.Size(80, 20);
            this.spinEditIndex.TabIndex = 1;
            this.spinEditIndex.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditIndex_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(220, 17);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(220, 46);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // xformAddNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(307, 83);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlIndex);
            this.Controls.Add(this.spinEditIndex);
            this.Name = "xformAddNode";
            this.Text = "Add Node";
            this.Shown += new System.EventHandler(this.xformAddNode_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIndex.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
