/*
 * Modal dialog for picking one heightmap save format from a set of mutually exclusive check boxes.
 * The caller sets dlgHeightmapSaveFormat before showing it, and the Load handler ticks the
 * matching box. The OK button writes the ticked choice back into the same property and closes with
 * OK.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;


namespace QUAMERA.HMES.FileFormats
{
    internal class xformHeightmapSave : XtraForm
    {
        /// <summary>
        /// Holds the format on the way in and on the way out. The Load handler reads it, so it must
        /// be set before the form is shown.
        /// </summary>
        private Common.EHeightmapFormat m_eHeightmapFormat;

        private System.ComponentModel.IContainer components = null;

        private SimpleButton simpleButtonOK;
        private CheckEdit checkEditExr32;
        private CheckEdit checkEditPng16;
        private CheckEdit checkEditR16;
        private CheckEdit checkEditR32;
        private CheckEdit checkEditTif16;
        private CheckEdit checkEditTif32;
        private CheckEdit checkEditTSmap;
        private CheckEdit checkEditRaw;

        public xformHeightmapSave()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        /// <summary>
        /// All eight boxes share radio group 0, so ticking one clears the others. The EXR option is
        /// shown but disabled. The wait cursor set here is reset in the Shown handler.
        /// </summary>
        void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

            DevExpressx.CheckEditx.SetToRadioStyle(checkEditExr32);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditPng16);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditRaw);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditR16);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditR32);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditTif16);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditTif32);
            DevExpressx.CheckEditx.SetToRadioStyle(checkEditTSmap);

            DevExpressx.CheckEditx.SetRadioGroup(checkEditExr32,  0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditPng16,  0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditRaw,    0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditR16,    0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditR32,    0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditTif16,  0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditTif32,  0);
            DevExpressx.CheckEditx.SetRadioGroup(checkEditTSmap,  0);

            this.checkEditExr32.Enabled = false;
        }

        public Common.EHeightmapFormat dlgHeightmapSaveFormat
        {
            get
            {
                return m_eHeightmapFormat;
            }
            set
            {
                m_eHeightmapFormat = value;
            }
        }

        /// <summary>
        /// Formats without a box of their own, EXR among them, fall to the default and tick PNG.
        /// </summary>
        private void xformHeightmapSave_Load(object sender, EventArgs e)
        {
            switch (m_eHeightmapFormat)
            {
                default:                                checkEditPng16.Checked  = true; break;
                case Common.EHeightmapFormat.RAW:       checkEditRaw.Checked    = true; break;
                case Common.EHeightmapFormat.R16:       checkEditR16.Checked    = true; break;
                case Common.EHeightmapFormat.R32:       checkEditR32.Checked    = true; break;
                case Common.EHeightmapFormat.TIF_G16:   checkEditTif16.Checked  = true; break;
                case Common.EHeightmapFormat.TIF_F32:   checkEditTif32.Checked  = true; break;
                case Common.EHeightmapFormat.TSmap:     checkEditTSmap.Checked  = true; break;
            }
        }

        private void xformHeightmapSave_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The checks run in order and the last ticked box wins. If no box is ticked, the incoming
        /// format stays unchanged.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (this.checkEditPng16.Checked)    { m_eHeightmapFormat = Common.EHeightmapFormat.PNG_G16; }
            if (this.checkEditRaw.Checked)      { m_eHeightmapFormat = Common.EHeightmapFormat.RAW; }
            if (this.checkEditR16.Checked)      { m_eHeightmapFormat = Common.EHeightmapFormat.R16; }
            if (this.checkEditR32.Checked)      { m_eHeightmapFormat = Common.EHeightmapFormat.R32; }
            if (this.checkEditTif16.Checked)    { m_eHeightmapFormat = Common.EHeightmapFormat.TIF_G16; }
            if (this.checkEditTif32.Checked)    { m_eHeightmapFormat = Common.EHeightmapFormat.TIF_F32; }
            if (this.checkEditTSmap.Checked)    { m_eHeightmapFormat = Common.EHeightmapFormat.TSmap; }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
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
            this.simpleButtonOK = new SimpleButton();
            this.checkEditExr32 = new CheckEdit();
            this.checkEditPng16 = new CheckEdit();
            this.checkEditR16 = new CheckEdit();
            this.checkEditR32 = new CheckEdit();
            this.checkEditTif16 = new CheckEdit();
            this.checkEditTif32 = new CheckEdit();
            this.checkEditTSmap = new CheckEdit();
            this.checkEditRaw = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExr32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPng16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditR16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditR32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTif16.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTif32.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTSmap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRaw.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(246, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // checkEditExr32
            // 
            this.checkEditExr32.Location = new System.Drawing.Point(24, 14);
            this.checkEditExr32.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditExr32.Name = "checkEditExr32";
            this.checkEditExr32.Properties.Caption = "EXR 32-bit float";
            this.checkEditExr32.Size = new System.Drawing.Size(150, 20);
            this.checkEditExr32.TabIndex = 1;
            // 
            // checkEditPng16
            // 
            this.checkEditPng16.Location = new System.Drawing.Point(24, 40);
            this.checkEditPng16.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditPng16.Name = "checkEditPng16";
            this.checkEditPng16.Properties.Caption = "PNG 16-bit grayscale";
            this.checkEditPng16.Size = new System.Drawing.Size(150, 20);
            this.checkEditPng16.TabIndex = 2;
            // 
            // checkEditR16
            // 
            this.checkEditR16.Location = new System.Drawing.Point(24, 92);
            this.checkEditR16.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditR16.Name = "checkEditR16";
            this.checkEditR16.Properties.Caption = "R16 16-bit grayscale";
            this.checkEditR16.Size = new System.Drawing.Size(150, 20);
            this.checkEditR16.TabIndex = 4;
            // 
            // checkEditR32
            // 
            this.checkEditR32.Location = new System.Drawing.Point(24, 118);
            this.checkEditR32.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditR32.Name = "checkEditR32";
            this.checkEditR32.Properties.Caption = "R32 32-bit float";
            this.checkEditR32.Size = new System.Drawing.Size(150, 20);
            this.checkEditR32.TabIndex = 5;
            // 
            // checkEditTif16
            // 
            this.checkEditTif16.Location = new System.Drawing.Point(24, 144);
            this.checkEditTif16.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditTif16.Name = "checkEditTif16";
            this.checkEditTif16.Properties.Caption = "TIF 16-bit grayscale";
            this.checkEditTif16.Size = new System.Drawing.Size(150, 20);
            this.checkEditTif16.TabIndex = 6;
            // 
            // checkEditTif32
            // 
            this.checkEditTif32.Location = new System.Drawing.Point(24, 170);
            this.checkEditTif32.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditTif32.Name = "checkEditTif32";
            this.checkEditTif32.Properties.Caption = "TIF 32-bit float";
            this.checkEditTif32.Size = new System.Drawing.Size(150, 20);
            this.checkEditTif32.TabIndex = 7;
            // 
            // checkEditTSmap
            // 
            this.checkEditTSmap.Location = new System.Drawing.Point(24, 196);
            this.checkEditTSmap.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditTSmap.Name = "checkEditTSmap";
            this.checkEditTSmap.Properties.Caption = "TSmap 32-bit float";
            this.checkEditTSmap.Size = new System.Drawing.Size(150, 20);
            this.checkEditTSmap.TabIndex = 8;
            // 
            // checkEditRaw
            // 
            this.checkEditRaw.Location = new System.Drawing.Point(24, 66);
            this.checkEditRaw.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.checkEditRaw.Name = "checkEditRaw";
            this.checkEditRaw.Properties.Caption = "RAW 16-bit grayscale";
            this.checkEditRaw.Size = new System.Drawing.Size(150, 20);
            this.checkEditRaw.TabIndex = 3;
            // 
            // xformHeightmapSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 233);
            this.Controls.Add(this.checkEditRaw);
            this.Controls.Add(this.checkEditTSmap);
            this.Controls.Add(this.checkEditTif32);
            this.Controls.Add(this.checkEditTif16);
            this.Controls.Add(this.checkEditR32);
            this.Controls.Add(this.checkEditR16);
            this.Controls.Add(this.checkEditPng16);
            this.Controls.Add(this.checkEditExr32);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformHeightmapSave";
            this.Text = "Heightmap Save Format";
            this.Load += new System.EventHandler(this.xformHeightmapSave_Load);
            this.Shown += new System.EventHandler(this.xformHeightmapSave_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditExr32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditPng16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditR16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditR32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTif16.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTif32.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTSmap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRaw.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
