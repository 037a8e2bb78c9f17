namespace QUAMERA.HMES.FileFormats.Image
{
    internal class xformTGAExtension : DevExpress.XtraEditors.XtraForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public xformTGAExtension()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlJobNameID = new DevExpress.XtraEditors.LabelControl();
            this.labelControlJobTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControlJobTimeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareID = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareIDValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareVersionValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlKeyColor = new DevExpress.XtraEditors.LabelControl();
            this.labelControlKeyColorValue = new DevExpress.XtraEditors.LabelControl();
            this.labelPixelAspectRatio = new DevExpress.XtraEditors.LabelControl();
            this.labelPixelAspectRatioValue = new DevExpress.XtraEditors.LabelControl();
            this.labelGammaValue = new DevExpress.XtraEditors.LabelControl();
            this.labelGammaValueValue = new DevExpress.XtraEditors.LabelControl();
            this.labelAttributesType = new DevExpress.XtraEditors.LabelControl();
            this.labelAttributesTypeValue = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.textEditAuthorName = new DevExpress.XtraEditors.TextEdit();
            this.textEditAuthorComments1 = new DevExpress.XtraEditors.TextEdit();
            this.textEditAuthorComments2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditAuthorComments3 = new DevExpress.XtraEditors.TextEdit();
            this.textEditAuthorComments4 = new DevExpress.XtraEditors.TextEdit();
            this.textEditJobNameID = new DevExpress.XtraEditors.TextEdit();
            this.labelControlAuthorName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAuthorComments = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDateTimeStamp = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDateTimeStampValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJobNameID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlJobNameID
            // 
            this.labelControlJobNameID.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlJobNameID.Location = new System.Drawing.Point(21, 175);
            this.labelControlJobNameID.Name = "labelControlJobNameID";
            this.labelControlJobNameID.Size = new System.Drawing.Size(100, 15);
            this.labelControlJobNameID.TabIndex = 12;
            this.labelControlJobNameID.Text = "Job Name/ID:";
            // 
            // labelControlJobTime
            // 
            this.labelControlJobTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlJobTime.Location = new System.Drawing.Point(21, 200);
            this.labelControlJobTime.Name = "labelControlJobTime";
            this.labelControlJobTime.Size = new System.Drawing.Size(100, 15);
            this.labelControlJobTime.TabIndex = 14;
            this.labelControlJobTime.Text = "Job Time:";
            // 
            // labelControlJobTimeValue
            // 
            this.labelControlJobTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlJobTimeValue.Location = new System.Drawing.Point(127, 199);
            this.labelControlJobTimeValue.Name = "labelControlJobTimeValue";
            this.labelControlJobTimeValue.Size = new System.Drawing.Size(200, 17);
            this.labelControlJobTimeValue.TabIndex = 15;
            this.labelControlJobTimeValue.Text = "-";
            // 
            // labelControlSoftwareID
            // 
            this.labelControlSoftwareID.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSoftwareID.Location = new System.Drawing.Point(21, 223);
            this.labelControlSoftwareID.Name = "labelControlSoftwareID";
            this.labelControlSoftwareID.Size = new System.Drawing.Size(100, 15);
            this.labelControlSoftwareID.TabIndex = 16;
            this.labelControlSoftwareID.Text = "Software ID:";
            // 
            // labelControlSoftwareIDValue
            // 
            this.labelControlSoftwareIDValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSoftwareIDValue.Location = new System.Drawing.Point(127, 222);
            this.labelControlSoftwareIDValue.Name = "labelControlSoftwareIDValue";
            this.labelControlSoftwareIDValue.Size = new System.Drawing.Size(200, 17);
            this.labelControlSoftwareIDValue.TabIndex = 17;
            this.labelControlSoftwareIDValue.Text = "-";
            // 
            // labelControlSoftwareVersion
            // 
            this.labelControlSoftwareVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSoftwareVersion.Location = new System.Drawing.Point(21, 246);
            this.labelControlSoftwareVersion.Name = "labelControlSoftwareVersion";
            this.labelControlSoftwareVersion.Size = new System.Drawing.Size(100, 15);
            this.labelControlSoftwareVersion.TabIndex = 18;
            this.labelControlSoftwareVersion.Text = "Software Version:";
            // 
            // labelControlSoftwareVersionValue
            // 
            this.labelControlSoftwareVersionValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSoftwareVersionValue.Location = new System.Drawing.Point(127, 245);
            this.labelControlSoftwareVersionValue.Name = "labelControlSoftwareVersionValue";
            this.labelControlSoftwareVersionValue.Size = new System.Drawing.Size(200, 17);
            this.labelControlSoftwareVersionValue.TabIndex = 19;
            this.labelControlSoftwareVersionValue.Text = "-";
            // 
            // labelControlKeyColor
            // 
            this.labelControlKeyColor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlKeyColor.Location = new System.Drawing.Point(21, 269);
            this.labelControlKeyColor.Name = "labelControlKeyColor";
            this.labelControlKeyColor.Size = new System.Drawing.Size(100, 15);
            this.labelControlKeyColor.TabIndex = 20;
            this.labelControlKeyColor.Text = "Key Color:";
            // 
            // labelControlKeyColorValue
            // 
            this.labelControlKeyColorValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlKeyColorValue.Location = new System.Drawing.Point(127, 268);
            this.labelControlKeyColorValue.Name = "labelControlKeyColorValue";
            this.labelControlKeyColorValue.Size = new System.Drawing.Size(200, 17);
            this.labelControlKeyColorValue.TabIndex = 21;
            this.labelControlKeyColorValue.Text = "-";
            // 
            // labelPixelAspectRatio
            // 
            this.labelPixelAspectRatio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelPixelAspectRatio.Location = new System.Drawing.Point(21, 292);
            this.labelPixelAspectRatio.Name = "labelPixelAspectRatio";
            this.labelPixelAspectRatio.Size = new System.Drawing.Size(100, 15);
            this.labelPixelAspectRatio.TabIndex = 22;
            this.labelPixelAspectRatio.Text = "Pixel Aspect Ratio:";
            // 
            // labelPixelAspectRatioValue
            // 
            this.labelPixelAspectRatioValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelPixelAspectRatioValue.Location = new System.Drawing.Point(127, 291);
            this.labelPixelAspectRatioValue.Name = "labelPixelAspectRatioValue";
            this.labelPixelAspectRatioValue.Size = new System.Drawing.Size(200, 17);
            this.labelPixelAspectRatioValue.TabIndex = 23;
            this.labelPixelAspectRatioValue.Text = "-";
            // 
            // labelGammaValue
            // 
            this.labelGammaValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelGammaValue.Location = new System.Drawing.Point(21, 315);
            this.labelGammaValue.Name = "labelGammaValue";
            this.labelGammaValue.Size = new System.Drawing.Size(100, 15);
            this.labelGammaValue.TabIndex = 24;
            this.labelGammaValue.Text = "Gamma Value:";
            // 
            // labelGammaValueValue
            // 
            this.labelGammaValueValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelGammaValueValue.Location = new System.Drawing.Point(127, 314);
            this.labelGammaValueValue.Name = "labelGammaValueValue";
            this.labelGammaValueValue.Size = new System.Drawing.Size(200, 17);
            this.labelGammaValueValue.TabIndex = 25;
            this.labelGammaValueValue.Text = "-";
            // 
            // labelAttributesType
            // 
            this.labelAttributesType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAttributesType.Location = new System.Drawing.Point(21, 338);
            this.labelAttributesType.Name = "labelAttributesType";
            this.labelAttributesType.Size = new System.Drawing.Size(100, 15);
            this.labelAttributesType.TabIndex = 26;
            this.labelAttributesType.Text = "Attributes Type:";
            // 
            // labelAttributesTypeValue
            // 
            this.labelAttributesTypeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelAttributesTypeValue.Location = new System.Drawing.Point(127, 337);
            this.labelAttributesTypeValue.Name = "labelAttributesTypeValue";
            this.labelAttributesTypeValue.Size = new System.Drawing.Size(200, 17);
            this.labelAttributesTypeValue.TabIndex = 27;
            this.labelAttributesTypeValue.Text = "-";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(467, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 29;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(467, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 28;
            this.simpleButtonOK.Text = "OK";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(467, 70);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 30;
            this.simpleButtonClose.Text = "Close";
            // 
            // textEditAuthorName
            // 
            this.textEditAuthorName.Location = new System.Drawing.Point(127, 20);
            this.textEditAuthorName.Name = "textEditAuthorName";
            this.textEditAuthorName.Size = new System.Drawing.Size(200, 20);
            this.textEditAuthorName.TabIndex = 31;
            // 
            // textEditAuthorComments1
            // 
            this.textEditAuthorComments1.Location = new System.Drawing.Point(127, 46);
            this.textEditAuthorComments1.Name = "textEditAuthorComments1";
            this.textEditAuthorComments1.Size = new System.Drawing.Size(300, 20);
            this.textEditAuthorComments1.TabIndex = 32;
            // 
            // textEditAuthorComments2
            // 
            this.textEditAuthorComments2.Location = new System.Drawing.Point(127, 72);
            this.textEditAuthorComments2.Name = "textEditAuthorComments2";
            this.textEditAuthorComments2.Size = new System.Drawing.Size(300, 20);
            this.textEditAuthorComments2.TabIndex = 33;
            // 
            // textEditAuthorComments3
            // 
            this.textEditAuthorComments3.Location = new System.Drawing.Point(127, 98);
            this.textEditAuthorComments3.Name = "textEditAuthorComments3";
            this.textEditAuthorComments3.Size = new System.Drawing.Size(300, 20);
            this.textEditAuthorComments3.TabIndex = 34;
            // 
            // textEditAuthorComments4
            // 
            this.textEditAuthorComments4.Location = new System.Drawing.Point(127, 124);
            this.textEditAuthorComments4.Name = "textEditAuthorComments4";
            this.textEditAuthorComments4.Size = new System.Drawing.Size(300, 20);
            this.textEditAuthorComments4.TabIndex = 35;
            // 
            // textEditJobNameID
            // 
            this.textEditJobNameID.Location = new System.Drawing.Point(127, 173);
            this.textEditJobNameID.Name = "textEditJobNameID";
            this.textEditJobNameID.Size = new System.Drawing.Size(200, 20);
            this.textEditJobNameID.TabIndex = 36;
            // 
            // labelControlAuthorName
            // 
            this.labelControlAuthorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAuthorName.Location = new System.Drawing.Point(21, 22);
            this.labelControlAuthorName.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlAuthorName.Name = "labelControlAuthorName";
            this.labelControlAuthorName.Size = new System.Drawing.Size(100, 15);
            this.labelControlAuthorName.TabIndex = 37;
            this.labelControlAuthorName.Text = "Author Name:";
            // 
            // labelControlAuthorComments
            // 
            this.labelControlAuthorComments.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAuthorComments.Location = new System.Drawing.Point(21, 48);
            this.labelControlAuthorComments.Name = "labelControlAuthorComments";
            this.labelControlAuthorComments.Size = new System.Drawing.Size(100, 15);
            this.labelControlAuthorComments.TabIndex = 38;
            this.labelControlAuthorComments.Text = "Author Comments:";
            // 
            // labelControlDateTimeStamp
            // 
            this.labelControlDateTimeStamp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDateTimeStamp.Location = new System.Drawing.Point(21, 151);
            this.labelControlDateTimeStamp.Name = "labelControlDateTimeStamp";
            this.labelControlDateTimeStamp.Size = new System.Drawing.Size(100, 15);
            this.labelControlDateTimeStamp.TabIndex = 39;
            this.labelControlDateTimeStamp.Text = "Date/Time Stamp:";
            // 
            // labelControlDateTimeStampValue
            // 
            this.labelControlDateTimeStampValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDateTimeStampValue.Location = new System.Drawing.Point(127, 150);
            this.labelControlDateTimeStampValue.Name = "labelControlDateTimeStampValue";
            this.labelControlDateTimeStampValue.Size = new System.Drawing.Size(200, 17);
            this.labelControlDateTimeStampValue.TabIndex = 40;
            this.labelControlDateTimeStampValue.Text = "-";
            // 
            // xformTGAExtension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 371);
            this.Controls.Add(this.labelControlDateTimeStampValue);
            this.Controls.Add(this.labelControlDateTimeStamp);
            this.Controls.Add(this.labelControlAuthorComments);
            this.Controls.Add(this.labelControlAuthorName);
            this.Controls.Add(this.textEditJobNameID);
            this.Controls.Add(this.textEditAuthorComments4);
            this.Controls.Add(this.textEditAuthorComments3);
            this.Controls.Add(this.textEditAuthorComments2);
            this.Controls.Add(this.textEditAuthorComments1);
            this.Controls.Add(this.textEditAuthorName);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelAttributesTypeValue);
            this.Controls.Add(this.labelAttributesType);
            this.Controls.Add(this.labelGammaValueValue);
            this.Controls.Add(this.labelGammaValue);
            this.Controls.Add(this.labelPixelAspectRatioValue);
            this.Controls.Add(this.labelPixelAspectRatio);
            this.Controls.Add(this.labelControlKeyColorValue);
            this.Controls.Add(this.labelControlKeyColor);
            this.Controls.Add(this.labelControlSoftwareVersionValue);
            this.Controls.Add(this.labelControlSoftwareVersion);
            this.Controls.Add(this.labelControlSoftwareIDValue);
            this.Controls.Add(this.labelControlSoftwareID);
            this.Controls.Add(this.labelControlJobTimeValue);
            this.Controls.Add(this.labelControlJobTime);
            this.Controls.Add(this.labelControlJobNameID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xformTGAExtension";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TGA Version 2 Extension Information";
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAuthorComments4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditJobNameID.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlJobNameID;
        private DevExpress.XtraEditors.LabelControl labelControlJobTime;
        private DevExpress.XtraEditors.LabelControl labelControlJobTimeValue;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareID;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareIDValue;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareVersion;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareVersionValue;
        private DevExpress.XtraEditors.LabelControl labelControlKeyColor;
        private DevExpress.XtraEditors.LabelControl labelControlKeyColorValue;
        private DevExpress.XtraEditors.LabelControl labelPixelAspectRatio;
        private DevExpress.XtraEditors.LabelControl labelPixelAspectRatioValue;
        private DevExpress.XtraEditors.LabelControl labelGammaValue;
        private DevExpress.XtraEditors.LabelControl labelGammaValueValue;
        private DevExpress.XtraEditors.LabelControl labelAttributesType;
        private DevExpress.XtraEditors.LabelControl labelAttributesTypeValue;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.TextEdit textEditAuthorName;
        private DevExpress.XtraEditors.TextEdit textEditAuthorComments1;
        private DevExpress.XtraEditors.TextEdit textEditAuthorComments2;
        private DevExpress.XtraEditors.TextEdit textEditAuthorComments3;
        private DevExpress.XtraEditors.TextEdit textEditAuthorComments4;
        private DevExpress.XtraEditors.TextEdit textEditJobNameID;
        private DevExpress.XtraEditors.LabelControl labelControlAuthorName;
        private DevExpress.XtraEditors.LabelControl labelControlAuthorComments;
        private DevExpress.XtraEditors.LabelControl labelControlDateTimeStamp;
        private DevExpress.XtraEditors.LabelControl labelControlDateTimeStampValue;
    }
}
