/*
 * Shows a donation dialog with a logo panel, an information label, the address label, a button
 * that copies the address to the clipboard, and a hyperlink label that opens the PayPal page
 * through LinkLauncher. The constructor builds the designer controls first and then applies dialog
 * settings and images, because InitializeFormContent works on controls that InitializeComponent
 * creates. The startup cursor set during construction is reset when the Shown event fires.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Formx
{
    internal class xformPayPalDonation : DevExpress.XtraEditors.XtraForm
    {
        public xformPayPalDonation()
        {
            InitializeComponent();
            InitializeFormContent();
        }

        #region INITIALIZATION

        /// <summary>
        /// Initialize the content of the form.
        /// </summary>
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogProperties(this);

            // The same Close button fills both the accept and the cancel slot, since the dialog
            // has no separate OK action.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            SimpleButtonx.DialogResultCancel(simpleButtonClose);

            Panelx.BackgroundImage(panelLogo, Resources.imgInternetPayPal_100x28);
            Panelx.BackgroundImage(panelPayPal, Resources.imgInternetPayPal);
        }

        #endregion

        // =======================================================================

        #region EVENT HANDLERS

        private void xformPayPalDonation_Shown(object sender, EventArgs e)
        {
            // Pairs with the AppStarting cursor set in InitializeFormContent, so the busy cursor
            // lasts from construction until the form is first displayed.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The copied text is a literal duplicate of labelControlEmail.Text, so both must change
        /// together or the button copies a different address from the one shown.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // label does not have a depress property to set the appearance so using the clipboard instead
            Clipboard.SetText("info@donate.example");
        }

        private void hyperlinkLabelControlPayPal_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            LinkLauncher.LaunchUrlPayPal();
        }

        #endregion

        // =======================================================================

        #region DISPOSAL

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call runs whether or not the components container was released.
            base.Dispose(disposing);
        }

        #endregion

        // =======================================================================

        #region WINFORM DESIGNER GENERATED CODE
        private void InitializeComponent()
        {
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            labelControlInformation = new DevExpress.XtraEditors.LabelControl();
            labelControlEmail = new DevExpress.XtraEditors.LabelControl();
            panelLogo = new Panel();
            panelPayPal = new Panel();
            hyperlinkLabelControlPayPal = new DevExpress.XtraEditors.HyperlinkLabelControl();
            SuspendLayout();
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new System.Drawing.Point(311, 12);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            simpleButtonClose.TabIndex = 0;
            simpleButtonClose.Text = "Close";
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(311, 66);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 1;
            simpleButtonCopy.Text = "Copy email";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            // 
            // labelControlInformation
            // 
            labelControlInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlInformation.Location = new System.Drawing.Point(12, 49);
            labelControlInformation.Margin = new Padding(3, 6, 3, 3);
            labelControlInformation.Name = "labelControlInformation";
            labelControlInformation.Size = new System.Drawing.Size(180, 15);
            labelControlInformation.TabIndex = 3;
            labelControlInformation.Text = "PayPal donations can be made to:";
            // 
            // labelControlEmail
            // 
            labelControlEmail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlEmail.Location = new System.Drawing.Point(12, 70);
            labelControlEmail.Name = "labelControlEmail";
            labelControlEmail.Size = new System.Drawing.Size(180, 15);
            labelControlEmail.TabIndex = 4;
            labelControlEmail.Text = "info@donate.example";
            // 
            // panelLogo
            // 
            panelLogo.Location = new System.Drawing.Point(12, 12);
            panelLogo.Name = "panelLogo";
            panelLogo.Size = new System.Drawing.Size(100, 28);
            panelLogo.TabIndex = 2;
            // 
            // panelPayPal
            // 
            panelPayPal.Location = new System.Drawing.Point(12, 97);
            panelPayPal.Margin = new Padding(3, 9, 3, 3);
            panelPayPal.Name = "panelPayPal";
            panelPayPal.Size = new System.Drawing.Size(16, 16);
            panelPayPal.TabIndex = 5;
            // 
            // hyperlinkLabelControlPayPal
            // 
            hyperlinkLabelControlPayPal.Location = new System.Drawing.Point(34, 97);
            hyperlinkLabelControlPayPal.Name = "hyperlinkLabelControlPayPal";
            hyperlinkLabelControlPayPal.Size = new System.Drawing.Size(104, 13);
            hyperlinkLabelControlPayPal.TabIndex = 6;
            hyperlinkLabelControlPayPal.TabStop = true;
            hyperlinkLabelControlPayPal.Text = "Go to PayPal web site";
            hyperlinkLabelControlPayPal.HyperlinkClick += hyperlinkLabelControlPayPal_HyperlinkClick;
            // 
            // xformPayPalDonation
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(398, 128);
            Controls.Add(panelPayPal);
            Controls.Add(hyperlinkLabelControlPayPal);
            Controls.Add(panelLogo);
            Controls.Add(labelControlEmail);
            Controls.Add(labelControlInformation);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonClose);
            Name = "xformPayPalDonation";
            Text = "PayPal Donations";
            Shown += xformPayPalDonation_Shown;
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;

        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.LabelControl labelControlInformation;
        private DevExpress.XtraEditors.LabelControl labelControlEmail;
        private Panel panelLogo;

        private System.ComponentModel.IContainer components;
        private Panel panelPayPal;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControlPayPal;
    }
}
