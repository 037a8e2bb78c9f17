/*
 * Builds and fills the About dialog. The constructor first creates the designer controls and then
 * fills them with resource text and product, platform and library details. The version label
 * combines the description, version, 32- or 64-bit OS tag, OpenGL version, target framework and
 * DevExpress version, joined by " · ". The busy cursor set while filling is reset in the Shown
 * handler, which also applies skin-based text colors.
 */
namespace QUAMERA.HMES.Formx;

using static QUAMERA.HMES.DevExpressx.SimpleButtonx;
using static QUAMERA.HMES.DevExpressx.Skin;
using static QUAMERA.HMES.DevExpressx.XtraFormx;
using static QUAMERA.HMES.Properties.Resources;
using static QUAMERA.HMES.DevExpressx.GetVersion;
using static QUAMERA.HMES.DevExpressx.LabelControlx;
using static QUAMERA.HMES.Platform.OS;
using static Assemblyx;
using static Stringx;

/// <summary>
/// About dialog window.
/// </summary>
internal class xformAbout : DevExpress.XtraEditors.XtraForm {
	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.LabelControl labelControlProductName;
	private DevExpress.XtraEditors.LabelControl labelControlVersion;
	private DevExpress.XtraEditors.LabelControl labelControlCopyright;
	private DevExpress.XtraEditors.LabelControl labelControlCompany;
	private DevExpress.XtraEditors.LabelControl labelControlCredits;
	private DevExpress.XtraEditors.LabelControl labelControlNotice;
	private DevExpress.XtraEditors.LabelControl labelControlGeoInfo;
	private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
	private DevExpress.XtraEditors.SeparatorControl separatorControlTop;
	private DevExpress.XtraEditors.SeparatorControl separatorControlBottom;
	private System.Windows.Forms.Panel panelLogo;

	/// <summary>
	/// Constructor method.
	/// </summary>
	public xformAbout() {
		// Must run before InitializeFormContent, which writes into the controls created here;
		// reversing the order would hit null fields.
		InitializeComponent();
		InitializeFormContent();
	} //xformAbout

	//EVENT HANDLING
	//==============

	/// <summary>
	///		Initialize form content with text in selected language.
	/// </summary>
	private void InitializeFormContent() {
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

		//Dialog window.
		this.SetFixedDialogProperties();
		// The close button acts as both accept and cancel button, so Enter and Escape both close
		// the dialog.
		this.SetAcceptCancelButtons(simpleButtonClose, simpleButtonClose);

		//Window's title bar text.
		Text = zFormAbout_TitleText.JoinWithSpace(QUAMERA.HMES.Platform.Application.Name);

		simpleButtonClose.DialogResultCancel();

		QUAMERA.HMES.WinForms.Panelx.BackgroundImage(panelLogo, imgBitmapAboutImage);

		labelControlProductName.FontBold();

		labelControlProductName.Text = Product();

		string bitOV;
		// Picks the OS tag by process bitness; for example, a 64-bit process appends " · "
		// followed by zFormAbout_OS64.
		if(!Is64Bit) {
			bitOV = " · " + zFormAbout_OS32;
		} else {
			bitOV = " · " + zFormAbout_OS64;
		}

		//Display OpenGl version.
		string glOV = " · " + zFormAbout_GL + System.Convert.ToString(QUAMERA.HMES.OpenGL.Core.Version);

		//Display Target Framework.
		string tfOV = " · " + TargetFramework();

		//Display DevExpress version.
		string devOV = " · " + "DEx" + GetVersionString();

		// The result reads as the description, the version caption and the version, followed in
		// fixed order by the OS, OpenGL, framework and DevExpress parts, each already prefixed
		// with " · ".
		labelControlVersion.Text = Description() + " "
			+ zFormAbout_Version + " "
			+ Version() + bitOV + glOV + tfOV + devOV;

		labelControlCopyright.Text = Copyright();
		labelControlCompany.Text = zFormAbout_Company.FormatResourceMultiLine();
		labelControlCredits.Text = zFormAbout_Credits.FormatResourceMultiLine();
		labelControlNotice.Text = zFormAbout_Notice.FormatResourceMultiLine();
		labelControlGeoInfo.Text = zFormAbout_GeoInfo.FormatResourceMultiLine();
	} //InitializeFormContent

	/// <summary>
	/// Runs once the dialog is first displayed, reading skin colors with this form as context.
	/// </summary>
	private void xformAbout_Shown(
		object sender, System.EventArgs e) {
		//Set text to skin color.
		labelControlNotice.ForeColor
			= GetSkinControlTextBlueColor(this);

		//Set text to skin color.
		labelControlGeoInfo.ForeColor
			= GetSkinControlTextMidColor(this);

		// Ends the AppStarting cursor set at the start of InitializeFormContent.
		System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
	} //xformAbout_Shown

	//DISPOSE
	//=======

	/// <summary>
	///		Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">
	///		true if managed resources should be disposed; 
	///		otherwise, false.
	/// </param>
	protected override void Dispose(bool disposing) {
		// InitializeComponent never assigns components, so it stays null here and the guard keeps
		// Dispose from throwing.
		if(disposing && components != null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	} //Dispose

	// INTERFACE
	//==========

	/// <summary>
	///		Initialize Designer supported components.
	/// </summary>
	private void InitializeComponent() {
		labelControlProductName = new DevExpress.XtraEditors.LabelControl();
		labelControlVersion = new DevExpress.XtraEditors.LabelControl();
		labelControlCopyright = new DevExpress.XtraEditors.LabelControl();
		labelControlCompany = new DevExpress.XtraEditors.LabelControl();
		labelControlCredits = new DevExpress.XtraEditors.LabelControl();
		labelControlNotice = new DevExpress.XtraEditors.LabelControl();
		labelControlGeoInfo = new DevExpress.XtraEditors.LabelControl();
		simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
		separatorControlTop = new DevExpress.XtraEditors.SeparatorControl();
		separatorControlBottom = new DevExpress.XtraEditors.SeparatorControl();
		panelLogo = new System.Windows.Forms.Panel();
		((System.ComponentModel.ISupportInitialize)(separatorControlTop)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(separatorControlBottom)).BeginInit();
		SuspendLayout();
		// 
		// labelControlProductName
		// 
		labelControlProductName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlProductName.Location = new System.Drawing.Point(158, 18);
		labelControlProductName.Margin = new System.Windows.Forms.Padding(15, 9, 3, 0);
		labelControlProductName.Name = "labelControlProductName";
		labelControlProductName.Size = new System.Drawing.Size(460, 17);
		labelControlProductName.TabIndex = 1;
		labelControlProductName.Text = "-";
		// 
		// labelControlVersion
		// 
		labelControlVersion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlVersion.Location = new System.Drawing.Point(158, 35);
		labelControlVersion.Name = "labelControlVersion";
		labelControlVersion.Size = new System.Drawing.Size(480, 17);
		labelControlVersion.TabIndex = 2;
		labelControlVersion.Text = "-";
		// 
		// labelControlCopyright
		// 
		labelControlCopyright.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlCopyright.Location = new System.Drawing.Point(158, 52);
		labelControlCopyright.Name = "labelControlCopyright";
		labelControlCopyright.Size = new System.Drawing.Size(460, 17);
		labelControlCopyright.TabIndex = 3;
		labelControlCopyright.Text = "-";
		// 
		// labelControlCompany
		// 
		labelControlCompany.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlCompany.Location = new System.Drawing.Point(160, 90);
		labelControlCompany.Name = "labelControlCompany";
		labelControlCompany.Size = new System.Drawing.Size(460, 42);
		labelControlCompany.TabIndex = 4;
		labelControlCompany.Text = "-";
		// 
		// labelControlCredits
		// 
		labelControlCredits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlCredits.Location = new System.Drawing.Point(160, 150);
		labelControlCredits.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
		labelControlCredits.Name = "labelControlCredits";
		labelControlCredits.Size = new System.Drawing.Size(460, 150);
		labelControlCredits.TabIndex = 6;
		labelControlCredits.Text = "-";
		// 
		// labelControlNotice
		// 
		labelControlNotice.Appearance.Options.UseTextOptions = true;
		labelControlNotice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		labelControlNotice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlNotice.Location = new System.Drawing.Point(161, 315);
		labelControlNotice.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
		labelControlNotice.Name = "labelControlNotice";
		labelControlNotice.Size = new System.Drawing.Size(460, 49);
		labelControlNotice.TabIndex = 8;
		labelControlNotice.Text = "-";
		// 
		// labelControlGeoInfo
		// 
		labelControlGeoInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		labelControlGeoInfo.Location = new System.Drawing.Point(161, 370);
		labelControlGeoInfo.Name = "labelControlGeoInfo";
		labelControlGeoInfo.Size = new System.Drawing.Size(460, 68);
		labelControlGeoInfo.TabIndex = 9;
		labelControlGeoInfo.Text = "-";
		// 
		// simpleButtonClose
		// 
		simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		simpleButtonClose.Location = new System.Drawing.Point(566, 445);
		simpleButtonClose.Name = "simpleButtonClose";
		simpleButtonClose.Size = new System.Drawing.Size(75, 23);
		simpleButtonClose.TabIndex = 0;
		simpleButtonClose.Text = "Close";
		// 
		// separatorControlTop
		// 
		separatorControlTop.Location = new System.Drawing.Point(161, 140);
		separatorControlTop.Name = "separatorControlTop";
		separatorControlTop.Padding = new System.Windows.Forms.Padding(0);
		separatorControlTop.Size = new System.Drawing.Size(460, 6);
		separatorControlTop.TabIndex = 5;
		// 
		// separatorControlBottom
		// 
		separatorControlBottom.Location = new System.Drawing.Point(160, 305);
		separatorControlBottom.Name = "separatorControlBottom";
		separatorControlBottom.Padding = new System.Windows.Forms.Padding(0);
		separatorControlBottom.Size = new System.Drawing.Size(460, 6);
		separatorControlBottom.TabIndex = 7;
		// 
		// panelLogo
		// 
		panelLogo.Location = new System.Drawing.Point(12, 12);
		panelLogo.Name = "panelLogo";
		panelLogo.Size = new System.Drawing.Size(128, 384);
		panelLogo.TabIndex = 10;
		// 
		// xformAbout
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(653, 483);
		Controls.Add(panelLogo);
		Controls.Add(separatorControlBottom);
		Controls.Add(separatorControlTop);
		Controls.Add(simpleButtonClose);
		Controls.Add(labelControlGeoInfo);
		Controls.Add(labelControlNotice);
		Controls.Add(labelControlCredits);
		Controls.Add(labelControlCompany);
		Controls.Add(labelControlProductName);
		Controls.Add(labelControlVersion);
		Controls.Add(labelControlCopyright);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		Name = "xformAbout";
		Padding = new System.Windows.Forms.Padding(9);
		Text = "About";
		Shown += new System.EventHandler(xformAbout_Shown);
		((System.ComponentModel.ISupportInitialize)(separatorControlTop)).EndInit();
		((System.ComponentModel.ISupportInitialize)(separatorControlBottom)).EndInit();
		ResumeLayout(false);
	} //InitializeComponent
} //xformAbout
