/*
 * Builds and shows a fixed-size licence dialog. The constructor first creates the controls and
 * then fills them: the memo receives text joined from twelve resource strings, and the product key
 * label receives a string made from the assembly version and the licence key. Setup switches to
 * the AppStarting cursor, and the Shown handler puts the default cursor back once the form is on
 * screen. Focus that enters the memo moves on to Close, which is both the accept and the cancel
 * button.
 */
namespace QUAMERA.HMES.Formx
{
   /// <summary>
   /// Modal licence dialog: a text panel holding the licence terms, a product key line, and a
   /// single Close button.
   /// </summary>
   internal class xformLicense : DevExpress.XtraEditors.XtraForm
   {
      #region Constructors

      public xformLicense()
         : base()
      {
         // Must run first, because the content setup below uses the controls created here.
         InitializeComponent();

         InitializeFormContent();
      }

      #endregion

      #region Methods

      private void InitializeFormContent()
      {
         // Shows the busy cursor while the text is built; the Shown handler puts the default
         // cursor back.
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

         QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogProperties(this);
         // Close is both accept and cancel button, so Enter and Esc both close the dialog.
         QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonClose, this.simpleButtonClose);

         QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResultCancel(this.simpleButtonClose);

         // The memo loses its own border below, so this panel draws a single black frame, painted
         // in the memo's colour so no seam shows.
         this.borderPanelContainer.BorderStyleII = QUAMERA.HMES.WinForms.Controls.BorderPanel.EBorderPanelBorderStyle.Single;
         this.borderPanelContainer.BorderColorFlat = System.Drawing.Color.Black;
         // The designer places the memo at (8, 8), size 594 x 390, inside the 610 x 406 panel.
         // That leaves an 8-pixel margin on each side, and matching the panel to the memo's colour
         // makes that margin read as part of the text area.
         this.borderPanelContainer.BackColor = this.memoEditLicense.BackColor;

         QUAMERA.HMES.DevExpressx.MemoEditx.NoBorder(this.memoEditLicense);
         QUAMERA.HMES.DevExpressx.MemoEditx.ReadOnly(this.memoEditLicense, false);
         // With the scrollbars removed, the full licence text should fit the memo's 594 x 390
         // area.
         QUAMERA.HMES.DevExpressx.MemoEditx.NoScrollbars(this.memoEditLicense);

         // The licence paragraphs are joined from resource strings, with empty lines between
         // groups; the order here is the order shown.
         System.Text.StringBuilder sbLicense = new System.Text.StringBuilder();
         // The groups are 01, 02, 03, 04–05, 06–07, 08–09 and 10–12. Lines inside a group follow
         // each other directly, and only the group ends get a blank line.
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text01);
         sbLicense.AppendLine(string.Empty);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text02);
         sbLicense.AppendLine(string.Empty);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text03);
         sbLicense.AppendLine(string.Empty);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text04);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text05);
         sbLicense.AppendLine(string.Empty);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text06);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text07);
         sbLicense.AppendLine(string.Empty);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text08);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text09);
         sbLicense.AppendLine(string.Empty);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text10);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text11);
         sbLicense.AppendLine(QUAMERA.HMES.Properties.Resources.zFormLicense_Text12);
         // AppendLine also ends the last entry, so the text finishes with a line break after
         // Text12.
         this.memoEditLicense.Text = sbLicense.ToString();

         // Product key is "TS-", the assembly version, "-", then the first 5 characters of the
         // licence key. For example, version 1.2.0 gives "TS-1.2.0-" plus those 5 characters.
         this.labelControlProductKeyValue.Text = $"TS-{Assemblyx.Version()}-{Stringx.Left(QUAMERA.HMES.License.LicenseKeyManager.LicenseKey, 5)}";
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Shown fires after the form is first displayed, so the busy cursor lasts from construction
      /// until the dialog is visible.
      /// </summary>
      private void xformLicense_Shown(System.Object sender, System.EventArgs e)
      {
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }

      /// <summary>
      /// Passes focus straight on to Close, so the licence text never keeps keyboard focus.
      /// </summary>
      private void memoEditLicense_Enter(System.Object sender, System.EventArgs e)
      {
         this.simpleButtonClose.Select();
      }

      #endregion

      #region Designer

      /// <summary>
      /// The null check lets disposal go on to the base form when no component container was
      /// created.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the controls and wires the Enter and Shown handlers. Close has tab index 0 so it
      /// takes first focus, and the memo is a child of the bordered panel rather than of the form.
      /// </summary>
      private void InitializeComponent()
      {
         this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
         this.borderPanelContainer = new QUAMERA.HMES.WinForms.Controls.BorderPanel();
         this.memoEditLicense = new DevExpress.XtraEditors.MemoEdit();
         this.labelControlProductKey = new DevExpress.XtraEditors.LabelControl();
         this.labelControlProductKeyValue = new DevExpress.XtraEditors.LabelControl();
         this.borderPanelContainer.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.memoEditLicense.Properties)).BeginInit();
         this.SuspendLayout();
         //
         // simpleButtonClose
         //
         this.simpleButtonClose.Location = new System.Drawing.Point(547, 430);
         this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
         this.simpleButtonClose.Name = "simpleButtonClose";
         this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
         this.simpleButtonClose.TabIndex = 0;
         this.simpleButtonClose.Text = "Close";
         //
         // borderPanelContainer
         //
         this.borderPanelContainer.Controls.Add(this.memoEditLicense);
         this.borderPanelContainer.Location = new System.Drawing.Point(12, 12);
         this.borderPanelContainer.Name = "borderPanelContainer";
         this.borderPanelContainer.Size = new System.Drawing.Size(610, 406);
         this.borderPanelContainer.TabIndex = 1;
         //
         // memoEditLicense
         //
         this.memoEditLicense.Location = new System.Drawing.Point(8, 8);
         this.memoEditLicense.Margin = new System.Windows.Forms.Padding(6);
         this.memoEditLicense.Name = "memoEditLicense";
         this.memoEditLicense.Size = new System.Drawing.Size(594, 390);
         this.memoEditLicense.TabIndex = 0;
         this.memoEditLicense.Enter += new System.EventHandler(this.memoEditLicense_Enter);
         //
         // labelControlProductKey
         //
         this.labelControlProductKey.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         this.labelControlProductKey.Location = new System.Drawing.Point(20, 434);
         this.labelControlProductKey.Name = "labelControlProductKey";
         this.labelControlProductKey.Size = new System.Drawing.Size(69, 15);
         this.labelControlProductKey.TabIndex = 2;
         this.labelControlProductKey.Text = "Product Key:";
         //
         // labelControlProductKeyValue
         //
         this.labelControlProductKeyValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         this.labelControlProductKeyValue.Location = new System.Drawing.Point(95, 434);
         this.labelControlProductKeyValue.Name = "labelControlProductKeyValue";
         this.labelControlProductKeyValue.Size = new System.Drawing.Size(300, 15);
         this.labelControlProductKeyValue.TabIndex = 3;
         this.labelControlProductKeyValue.Text = "-";
         //
         // xformLicense
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(634, 465);
         this.Controls.Add(this.labelControlProductKeyValue);
         this.Controls.Add(this.labelControlProductKey);
         this.Controls.Add(this.borderPanelContainer);
         this.Controls.Add(this.simpleButtonClose);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Name = "xformLicense";
         this.Text = "License";
         this.Shown += new System.EventHandler(this.xformLicense_Shown);
         this.borderPanelContainer.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.memoEditLicense.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
      private QUAMERA.HMES.WinForms.Controls.BorderPanel borderPanelContainer;
      /// <summary>
      /// Filled in InitializeFormContent. Its Enter event hands focus to Close.
      /// </summary>
      private DevExpress.XtraEditors.MemoEdit memoEditLicense;
      private DevExpress.XtraEditors.LabelControl labelControlProductKey;
      private DevExpress.XtraEditors.LabelControl labelControlProductKeyValue;

      #endregion

   }
}
