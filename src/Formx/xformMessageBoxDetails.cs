/*
 * Shows a warning dialog with a short message over a scrollable details text. Callers set
 * dlgMessage and dlgDetails, which only store the strings in fields. The Load handler copies them
 * into the label and the memo, so both must be set before the form is shown. The constructor
 * builds the controls and then applies the styling, the warning image and the AppStarting cursor,
 * which the Shown handler resets to the default. OK serves as both the accept and the cancel
 * button.
 */
namespace QUAMERA.HMES.Formx
{
   /// <summary>
   /// Warning dialog with a word-wrapped message, a scrollable read-only details box and an OK
   /// button.
   /// </summary>
   internal class xformMessageBoxDetails : DevExpress.XtraEditors.XtraForm
   {
      #region Constructors

      public xformMessageBoxDetails()
         : base()
      {
         // Must run first, because the setup below uses the controls created here.
         this.InitializeComponent();

         this.InitializeForm();
      }

      #endregion

      #region Methods

      private void InitializeForm()
      {
         // Reset to the default cursor in the Shown handler.
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

         QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogProperties(this);
         // OK is both accept and cancel button, so Enter and Esc both close the dialog.
         QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOk, this.simpleButtonOk);
         QUAMERA.HMES.DevExpressx.XtraFormx.SetCenterScreen(this);

         QUAMERA.HMES.DevExpressx.PictureEditx.BackgroundImage(this.pictureEditImage, QUAMERA.HMES.Properties.Resources.img_Warning_32x32);

         // The designer sets the label's AutoSizeMode to None, so it stays 367 x 50 pixels. The
         // text has to wrap inside that box rather than grow the label.
         QUAMERA.HMES.DevExpressx.LabelControlx.AlignTop(this.labelControlMessage);
         QUAMERA.HMES.DevExpressx.LabelControlx.WordWrap(this.labelControlMessage);

         QUAMERA.HMES.DevExpressx.MemoEditx.BothScrollbars(this.memoEditDetails);
         // Details keep their line breaks without wrapping and are reached with both scrollbars.
         QUAMERA.HMES.DevExpressx.MemoEditx.NoWordWrap(this.memoEditDetails);
         QUAMERA.HMES.DevExpressx.MemoEditx.ReadOnly(this.memoEditDetails);
      }

      #endregion

      #region Properties

      /// <summary>
      /// Write-only. It is copied to the details box only in Load, so set it before showing the
      /// form; a later value is not displayed.
      /// </summary>
      public string dlgDetails
      {
         set { m_zDetails = value; }
      }

      /// <summary>
      /// Write-only. It is copied to the label only in Load, so set it before showing the form.
      /// </summary>
      public string dlgMessage
      {
         set { m_zMessage = value; }
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Applies the values stored by dlgMessage and dlgDetails once, when the form first loads.
      /// </summary>
      private void xformMessageBoxDetails_Load(System.Object sender, System.EventArgs e)
      {
         // A property that was never set leaves its field null, and that null is assigned here.
         // For the label, this replaces the "-" set in the designer.
         this.labelControlMessage.Text = m_zMessage;
         this.memoEditDetails.Text     = m_zDetails;
      }

      private void xformMessageBoxDetails_Shown(System.Object sender, System.EventArgs e)
      {
         // Shown fires after the first display, which ends the busy cursor set in InitializeForm.
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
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
      /// Builds the controls and wires the Load and Shown handlers. OK has tab index 0 and sits top
      /// right beside the message. The details memo at (18, 127), 504 x 175, lies below the
      /// separator and its "Details:" label.
      /// </summary>
      private void InitializeComponent()
      {
         this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
         this.simpleButtonOk = new DevExpress.XtraEditors.SimpleButton();
         this.memoEditDetails = new DevExpress.XtraEditors.MemoEdit();
         this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
         this.labelControlDetails = new DevExpress.XtraEditors.LabelControl();
         this.pictureEditImage = new DevExpress.XtraEditors.PictureEdit();
         ((System.ComponentModel.ISupportInitialize)(this.memoEditDetails.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).BeginInit();
         this.SuspendLayout();
         //
         // labelControlMessage
         //
         this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         this.labelControlMessage.Location = new System.Drawing.Point(68, 24);
         this.labelControlMessage.Margin = new System.Windows.Forms.Padding(15, 15, 15, 0);
         this.labelControlMessage.Name = "labelControlMessage";
         this.labelControlMessage.Size = new System.Drawing.Size(367, 50);
         this.labelControlMessage.TabIndex = 2;
         this.labelControlMessage.Text = "-";
         //
         // simpleButtonOk
         //
         this.simpleButtonOk.Location = new System.Drawing.Point(453, 18);
         this.simpleButtonOk.Name = "simpleButtonOk";
         this.simpleButtonOk.Size = new System.Drawing.Size(75, 23);
         this.simpleButtonOk.TabIndex = 0;
         this.simpleButtonOk.Text = "OK";
         //
         // memoEditDetails
         //
         this.memoEditDetails.Location = new System.Drawing.Point(18, 127);
         this.memoEditDetails.Margin = new System.Windows.Forms.Padding(9, 3, 9, 9);
         this.memoEditDetails.Name = "memoEditDetails";
         this.memoEditDetails.Size = new System.Drawing.Size(504, 175);
         this.memoEditDetails.TabIndex = 5;
         //
         // separatorControl1
         //
         this.separatorControl1.Location = new System.Drawing.Point(12, 77);
         this.separatorControl1.Name = "separatorControl1";
         this.separatorControl1.Size = new System.Drawing.Size(516, 23);
         this.separatorControl1.TabIndex = 3;
         //
         // labelControlDetails
         //
         this.labelControlDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
         this.labelControlDetails.Location = new System.Drawing.Point(18, 106);
         this.labelControlDetails.Name = "labelControlDetails";
         this.labelControlDetails.Size = new System.Drawing.Size(45, 15);
         this.labelControlDetails.TabIndex = 4;
         this.labelControlDetails.Text = "Details:";
         //
         // pictureEditImage
         //
         this.pictureEditImage.Location = new System.Drawing.Point(18, 18);
         this.pictureEditImage.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
         this.pictureEditImage.Name = "pictureEditImage";
         this.pictureEditImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
         this.pictureEditImage.Size = new System.Drawing.Size(34, 34);
         this.pictureEditImage.TabIndex = 1;
         //
         // xformMessageBoxDetails
         //
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(540, 320);
         this.Controls.Add(this.pictureEditImage);
         this.Controls.Add(this.labelControlDetails);
         this.Controls.Add(this.separatorControl1);
         this.Controls.Add(this.memoEditDetails);
         this.Controls.Add(this.simpleButtonOk);
         this.Controls.Add(this.labelControlMessage);
         this.Name = "xformMessageBoxDetails";
         this.Text = "TerreSculptor";
         this.Load += new System.EventHandler(this.xformMessageBoxDetails_Load);
         this.Shown += new System.EventHandler(this.xformMessageBoxDetails_Shown);
         ((System.ComponentModel.ISupportInitialize)(this.memoEditDetails.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).EndInit();
         this.ResumeLayout(false);
      }

      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraEditors.LabelControl labelControlMessage;
      private DevExpress.XtraEditors.SimpleButton simpleButtonOk;
      private DevExpress.XtraEditors.MemoEdit memoEditDetails;
      private DevExpress.XtraEditors.SeparatorControl separatorControl1;
      private DevExpress.XtraEditors.LabelControl labelControlDetails;
      private DevExpress.XtraEditors.PictureEdit pictureEditImage;

      #endregion

      #region Data

      /// <summary>
      /// Both fields start null. They hold the property values until Load copies them into the
      /// controls.
      /// </summary>
      private System.String m_zDetails;
      private System.String m_zMessage;

      #endregion
   }
}
