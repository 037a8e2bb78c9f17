/*
 * A settings page for interface and theme options. SheetInitialize copies the current Interface
 * and Theme values into the check boxes and fills a skin picker in which each item carries a color
 * chip. Each chip is built by applying every installed skin in turn to a hidden proxy panel.
 * SheetSettingsSave writes the controls back to Interface and Theme. SheetRelease disposes the
 * image collection that SheetInitialize creates, so it needs SheetInitialize to have run first.
 * Picking a skin applies it to the whole application at once, before any save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Properties;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using Help = System.Windows.Forms.Help;
using Skin = DevExpress.Skins.Skin;

namespace QUAMERA.HMES.Settings
{
    internal class xUCSettingsInterface : XtraUserControl
    {
        /// <summary>
        /// Created in SheetInitialize and disposed in SheetRelease, not in Dispose. Image i is the
        /// chip for the i-th sorted skin name, so names and chips line up by index.
        /// </summary>
        private ImageCollection imageCollectionSkins;
        private System.ComponentModel.IContainer components;

        private SeparatorControl separatorControlInterface;
        private LabelControl labelControlInterfaceTitle;

        private LabelControl labelControlThemeSkin;
        private SeparatorControl separatorControlTheme;
        private LabelControl labelControlThemeTitle;
        private CheckEdit checkEditShowProgressInTaskbar;
        private ImageComboBoxEdit imageComboBoxEditThemeSkinName;
        /// <summary>
        /// Serves only as a carrier for a look-and-feel whose skin can be switched to read colors.
        /// It is hidden once the chips are built.
        /// </summary>
        private PanelControl panelControlThemeSkinProxy;
        private CheckEdit checkEditThemeRandom;
        private CheckEdit checkEditThemeSeason;
        private CheckEdit checkEditThemeHoliday;
        private CheckEdit checkEditAllowDpiScale;

        private LabelControl labelControlFileDialogs;
        private SimpleButton simpleButtonFileDialogs;
        private LabelControl labelControlThemeSkinCount;

        public xUCSettingsInterface()
        {
            this.InitializeComponent();
        }


        public void SheetInitialize()
        {
            LabelControlx.FontBold(this.labelControlInterfaceTitle);
            LabelControlx.FontBold(this.labelControlThemeTitle);

            this.checkEditAllowDpiScale.Checked = Interface.DoAllowDpiScale;
            this.checkEditShowProgressInTaskbar.Checked = Interface.DoShowProgressInTaskbar;

            this.imageCollectionSkins = new ImageCollection();
            ImageComboBoxEditx.DisableTextEditor(this.imageComboBoxEditThemeSkinName);

            // A wait form is shown because the loop below switches skins and renders a bitmap once
            // per installed skin.
            SplashScreenManagerx.ShowWaitForm(this.ParentForm, Resources.z_Progress_RetrievingThemeSkins);
            {
                Color clrHighLight;
                Color clrAccent;
                Color clrMain;

                //----------Get Proxy skins 
                System.Collections.Generic.List<string> lstSkins = new System.Collections.Generic.List<string>();
                foreach (SkinContainer skin in SkinManager.Default.Skins)
                {
                    lstSkins.Add(skin.SkinName);
                }
                // Sorting happens before both the chip loop and AddRange, so both walk the same
                // order and item i gets image i.
                lstSkins.Sort();

                //---Populate Color Image list
                this.panelControlThemeSkinProxy.LookAndFeel.UseDefaultLookAndFeel = false;
                this.panelControlThemeSkinProxy.LookAndFeel.Style = LookAndFeelStyle.Skin;
                foreach (string s in lstSkins)
                {
                    this.panelControlThemeSkinProxy.LookAndFeel.SkinName = s;
                    // The skin is resolved from the proxy's look-and-feel, so the SkinName
                    // assignment just above decides whose colors are read.
                    Skin skin = FormSkins.GetSkin(this.panelControlThemeSkinProxy.LookAndFeel);
                    {
                        // TranslateColor maps a system color to the current skin's palette.
                        // Control is used for both of the last two chip colors.
                        clrHighLight = skin.TranslateColor(SystemColors.Highlight);
                        clrAccent = skin.TranslateColor(SystemColors.ControlDark);
                        clrMain = skin.TranslateColor(SystemColors.Control);
                    }

                    this.imageCollectionSkins.AddImage(Bitmapx.CreateBitmapColorChip(clrHighLight, clrAccent, clrMain, clrMain));
                }
                ImageComboBoxEditx.AddRange(this.imageComboBoxEditThemeSkinName, lstSkins.ToArray(), this.imageCollectionSkins);
            }
            SplashScreenManagerx.CloseWaitForm();

            //---Set Current Theme Skin
            this.imageComboBoxEditThemeSkinName.EditValue = Theme.SkinName;
            // The label shows the item count, e.g. 40 items gives "40 skins".
            this.labelControlThemeSkinCount.Text = Convert.ToString(this.imageComboBoxEditThemeSkinName.Properties.Items.Count) + " skins";
            this.panelControlThemeSkinProxy.Visible = false;

            this.checkEditThemeHoliday.Checked = Theme.DoSkinAutoHoliday;
            this.checkEditThemeSeason.Checked = Theme.DoSkinAutoSeason;
            this.checkEditThemeRandom.Checked = Theme.DoSkinRandom;
        }


        public void SheetSettingsSave()
        {
            Interface.DoAllowDpiScale = this.checkEditAllowDpiScale.Checked;
            Interface.DoShowProgressInTaskbar = this.checkEditShowProgressInTaskbar.Checked;

            // Stores the displayed text of the picker, which is the skin name added by AddRange.
            Theme.SkinName = this.imageComboBoxEditThemeSkinName.Text;
            Theme.DoSkinAutoHoliday = this.checkEditThemeHoliday.Checked;
            Theme.DoSkinAutoSeason = this.checkEditThemeSeason.Checked;
            Theme.DoSkinRandom = this.checkEditThemeRandom.Checked;
        }


        public void SheetRelease()
        {
            this.imageCollectionSkins.Dispose();
        }


        private void simpleButtonFileDialogs_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the 64-bit view of HKEY_CURRENT_USER, or creates the key if it is absent.
                // The two subtrees under it are then removed. Passing false means a missing
                // subtree raises no error.
                RegistryKey regkeyFormDialogs = Microsoft.Win32.RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64).CreateSubKey(@"SOFTWARE\Developer Express\Dialogs");
                regkeyFormDialogs?.DeleteSubKeyTree("OpenFileDialogForm", false);
                regkeyFormDialogs?.DeleteSubKeyTree("SaveFileDialogForm", false);
            }
            catch
            {
            }
        }


        /// <summary>
        /// The chosen skin is applied to UserLookAndFeel.Default at once as a live preview. It is
        /// only persisted to Theme.SkinName by SheetSettingsSave.
        /// </summary>
        private void imageComboBoxEditThemeSkinName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string skinName = this.imageComboBoxEditThemeSkinName.Text;
            UserLookAndFeel.Default.SkinName = skinName;
        }

        //-----------------------------------------------------------------
        //---HELP----
        //-----------------------------------------------------------------
        private void checkEditAllowDpiScale_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler shows a resource string in a popup at the current mouse
            // position.
            Help.ShowPopup(this.checkEditShowProgressInTaskbar, Resources.zUCSettingsInterface_ContextHelp_AllowDpiScale, Cursor.Position);
        }


        private void checkEditShowProgressInTaskbar_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.checkEditShowProgressInTaskbar, Resources.zUCSettingsInterface_ContextHelp_ProgressInTaskbar, Cursor.Position);
        }


        private void simpleButtonFileDialogs_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonFileDialogs, Resources.zUCSettingsInterface_ContextHelp_FileDialogsReset, Cursor.Position);
        }


        private void imageComboBoxEditThemeSkinName_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.imageComboBoxEditThemeSkinName, Resources.zUCSettingsInterface_ContextHelp_Theme, Cursor.Position);
        }


        private void checkEditThemeHoliday_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.imageComboBoxEditThemeSkinName, Resources.zUCSettingsInterface_ContextHelp_ThemeHoliday, Cursor.Position);
        }


        private void checkEditThemeSeason_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.imageComboBoxEditThemeSkinName, Resources.zUCSettingsInterface_ContextHelp_ThemeSeason, Cursor.Position);
        }


        private void checkEditThemeRandom_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.imageComboBoxEditThemeSkinName, Resources.zUCSettingsInterface_ContextHelp_ThemeRandom, Cursor.Position);
        }


        #region Component Designer generated code
        /// <summary>
        /// The imageCollectionSkins field is not released here; SheetRelease handles it. The
        /// components field is disposed only when non-null, and InitializeComponent never assigns
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) this.components.Dispose();
            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// BeginInit and SuspendLayout defer property processing and layout until every control is
        /// configured. EndInit and ResumeLayout then apply them once.
        /// </summary>
        private void InitializeComponent()
        {
            this.separatorControlInterface = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlInterfaceTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlThemeSkin = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlTheme = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlThemeTitle = new DevExpress.XtraEditors.LabelControl();
            this.checkEditShowProgressInTaskbar = new DevExpress.XtraEditors.CheckEdit();
            this.imageComboBoxEditThemeSkinName = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.panelControlThemeSkinProxy = new DevExpress.XtraEditors.PanelControl();
            this.checkEditThemeRandom = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditThemeSeason = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditThemeHoliday = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllowDpiScale = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlFileDialogs = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonFileDialogs = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlThemeSkinCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlInterface)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlTheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowProgressInTaskbar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditThemeSkinName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlThemeSkinProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditThemeRandom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditThemeSeason.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditThemeHoliday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowDpiScale.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // separatorControlInterface
            // 
            this.separatorControlInterface.Location = new System.Drawing.Point(90, 12);
            this.separatorControlInterface.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlInterface.Name = "separatorControlInterface";
            this.separatorControlInterface.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlInterface.Size = new System.Drawing.Size(330, 15);
            this.separatorControlInterface.TabIndex = 1;
            // 
            // labelControlInterfaceTitle
            // 
            this.labelControlInterfaceTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlInterfaceTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlInterfaceTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlInterfaceTitle.Name = "labelControlInterfaceTitle";
            this.labelControlInterfaceTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlInterfaceTitle.TabIndex = 0;
            this.labelControlInterfaceTitle.Text = "Interface";
            // 
            // labelControlThemeSkin
            // 
            this.labelControlThemeSkin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThemeSkin.Location = new System.Drawing.Point(12, 155);
            this.labelControlThemeSkin.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlThemeSkin.Name = "labelControlThemeSkin";
            this.labelControlThemeSkin.Size = new System.Drawing.Size(52, 15);
            this.labelControlThemeSkin.TabIndex = 8;
            this.labelControlThemeSkin.Text = "Skin:";
            // 
            // separatorControlTheme
            // 
            this.separatorControlTheme.Location = new System.Drawing.Point(90, 129);
            this.separatorControlTheme.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            this.separatorControlTheme.Name = "separatorControlTheme";
            this.separatorControlTheme.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlTheme.Size = new System.Drawing.Size(330, 15);
            this.separatorControlTheme.TabIndex = 7;
            // 
            // labelControlThemeTitle
            // 
            this.labelControlThemeTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThemeTitle.Location = new System.Drawing.Point(12, 129);
            this.labelControlThemeTitle.Name = "labelControlThemeTitle";
            this.labelControlThemeTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlThemeTitle.TabIndex = 6;
            this.labelControlThemeTitle.Text = "Theme";
            // 
            // checkEditShowProgressInTaskbar
            // 
            this.checkEditShowProgressInTaskbar.Location = new System.Drawing.Point(12, 62);
            this.checkEditShowProgressInTaskbar.Name = "checkEditShowProgressInTaskbar";
            this.checkEditShowProgressInTaskbar.Properties.Caption = "Show progress in Taskbar";
            this.checkEditShowProgressInTaskbar.Size = new System.Drawing.Size(200, 20);
            this.checkEditShowProgressInTaskbar.TabIndex = 3;
            this.checkEditShowProgressInTaskbar.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShowProgressInTaskbar_HelpRequested);
            // 
            // imageComboBoxEditThemeSkinName
            // 
            this.imageComboBoxEditThemeSkinName.Location = new System.Drawing.Point(120, 153);
            this.imageComboBoxEditThemeSkinName.Name = "imageComboBoxEditThemeSkinName";
            this.imageComboBoxEditThemeSkinName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditThemeSkinName.Size = new System.Drawing.Size(200, 20);
            this.imageComboBoxEditThemeSkinName.TabIndex = 9;
            this.imageComboBoxEditThemeSkinName.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEditThemeSkinName_SelectedIndexChanged);
            this.imageComboBoxEditThemeSkinName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.imageComboBoxEditThemeSkinName_HelpRequested);
            // 
            // panelControlThemeSkinProxy
            // 
            this.panelControlThemeSkinProxy.Location = new System.Drawing.Point(300, 182);
            this.panelControlThemeSkinProxy.Name = "panelControlThemeSkinProxy";
            this.panelControlThemeSkinProxy.Size = new System.Drawing.Size(20, 20);
            this.panelControlThemeSkinProxy.TabIndex = 11;
            // 
            // checkEditThemeRandom
            // 
            this.checkEditThemeRandom.Location = new System.Drawing.Point(120, 229);
            this.checkEditThemeRandom.Name = "checkEditThemeRandom";
            this.checkEditThemeRandom.Properties.Caption = "Random";
            this.checkEditThemeRandom.Size = new System.Drawing.Size(90, 20);
            this.checkEditThemeRandom.TabIndex = 14;
            this.checkEditThemeRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditThemeRandom_HelpRequested);
            // 
            // checkEditThemeSeason
            // 
            this.checkEditThemeSeason.Location = new System.Drawing.Point(120, 204);
            this.checkEditThemeSeason.Name = "checkEditThemeSeason";
            this.checkEditThemeSeason.Properties.Caption = "Auto Season";
            this.checkEditThemeSeason.Size = new System.Drawing.Size(90, 20);
            this.checkEditThemeSeason.TabIndex = 13;
            this.checkEditThemeSeason.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditThemeSeason_HelpRequested);
            // 
            // checkEditThemeHoliday
            // 
            this.checkEditThemeHoliday.Location = new System.Drawing.Point(120, 179);
            this.checkEditThemeHoliday.Name = "checkEditThemeHoliday";
            this.checkEditThemeHoliday.Properties.Caption = "Auto Holiday";
            this.checkEditThemeHoliday.Size = new System.Drawing.Size(90, 20);
            this.checkEditThemeHoliday.TabIndex = 12;
            this.checkEditThemeHoliday.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditThemeHoliday_HelpRequested);
            // 
            // checkEditAllowDpiScale
            // 
            this.checkEditAllowDpiScale.Location = new System.Drawing.Point(12, 36);
            this.checkEditAllowDpiScale.Name = "checkEditAllowDpiScale";
            this.checkEditAllowDpiScale.Properties.Caption = "Allow DPI Scale";
            this.checkEditAllowDpiScale.Size = new System.Drawing.Size(200, 20);
            this.checkEditAllowDpiScale.TabIndex = 2;
            this.checkEditAllowDpiScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditAllowDpiScale_HelpRequested);
            // 
            // labelControlFileDialogs
            // 
            this.labelControlFileDialogs.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileDialogs.Location = new System.Drawing.Point(12, 92);
            this.labelControlFileDialogs.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlFileDialogs.Name = "labelControlFileDialogs";
            this.labelControlFileDialogs.Size = new System.Drawing.Size(102, 15);
            this.labelControlFileDialogs.TabIndex = 4;
            this.labelControlFileDialogs.Text = "File dialogs:";
            // 
            // simpleButtonFileDialogs
            // 
            this.simpleButtonFileDialogs.Location = new System.Drawing.Point(120, 88);
            this.simpleButtonFileDialogs.Name = "simpleButtonFileDialogs";
            this.simpleButtonFileDialogs.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonFileDialogs.TabIndex = 5;
            this.simpleButtonFileDialogs.Text = "Reset";
            this.simpleButtonFileDialogs.Click += new System.EventHandler(this.simpleButtonFileDialogs_Click);
            this.simpleButtonFileDialogs.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFileDialogs_HelpRequested);
            // 
            // labelControlThemeSkinCount
            // 
            this.labelControlThemeSkinCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlThemeSkinCount.Location = new System.Drawing.Point(332, 155);
            this.labelControlThemeSkinCount.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlThemeSkinCount.Name = "labelControlThemeSkinCount";
            this.labelControlThemeSkinCount.Size = new System.Drawing.Size(88, 15);
            this.labelControlThemeSkinCount.TabIndex = 10;
            this.labelControlThemeSkinCount.Text = "n skins";
            // 
            // xUCSettingsInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlThemeSkinCount);
            this.Controls.Add(this.simpleButtonFileDialogs);
            this.Controls.Add(this.labelControlFileDialogs);
            this.Controls.Add(this.checkEditAllowDpiScale);
            this.Controls.Add(this.checkEditThemeRandom);
            this.Controls.Add(this.checkEditThemeSeason);
            this.Controls.Add(this.checkEditThemeHoliday);
            this.Controls.Add(this.panelControlThemeSkinProxy);
            this.Controls.Add(this.imageComboBoxEditThemeSkinName);
            this.Controls.Add(this.checkEditShowProgressInTaskbar);
            this.Controls.Add(this.separatorControlTheme);
            this.Controls.Add(this.labelControlThemeTitle);
            this.Controls.Add(this.separatorControlInterface);
            this.Controls.Add(this.labelControlInterfaceTitle);
            this.Controls.Add(this.labelControlThemeSkin);
            this.Name = "xUCSettingsInterface";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlInterface)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlTheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditShowProgressInTaskbar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditThemeSkinName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlThemeSkinProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditThemeRandom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditThemeSeason.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditThemeHoliday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllowDpiScale.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
