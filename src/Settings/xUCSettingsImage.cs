using System.ComponentModel;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.Settings
{
    internal class xUCSettingsImage : XtraUserControl
    {
        /// <summary>Required designer variable.</summary>
        private IContainer components = null;

        private LabelControl labelControlExportRGBA16Source;
        private LabelControl labelControlExportRGB16Source;
        private LabelControl labelControlImportRGBA16Source;
        private LabelControl labelControlImportRGB16Source;
        private LabelControl labelControlImportGrayscaleMethod;
        private LabelControl labelControlExportOrientation;
        private LabelControl labelControlImportRGBA8Source;
        private LabelControl labelControlImportRGB8Source;
        private LabelControl labelControlExportRGBA8Source;
        private LabelControl labelControlExportRGB8Source;
        private LabelControl labelControlExportGrayscaleMethod;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportRGB8Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportRGBA8Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportRGB16Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportRGBA16Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditImportGrayscaleMethod;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportRGB8Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportRGBA8Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportRGB16Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportRGBA16Source;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportGrayscaleMethod;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExportOrientation;
        private LabelControl labelControlSettingsJPGQuality;
        private DevExpress.XtraEditors.SpinEdit spinEditSettingsJPGQuality;
        private LabelControl labelControlSettingsTIFCompression;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsTIFCompression;
        private LabelControl labelControlImportTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlImport;
        private LabelControl labelControlExportTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlExport;
        private LabelControl labelControlSettingsTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlSettings;
        private DevExpress.XtraEditors.SpinEdit spinEditSettingsJXRQuality;
        private LabelControl labelControlSettingsJXRQuality;
        private LabelControl labelControlFormats;

        /// <summary>Constructor.</summary>
        public xUCSettingsImage()
        {
            InitializeComponent();
        }

        /// <summary>Control initialization.</summary>
        public void SheetInitialize()
        {
            // Formatting
            DevExpressx.LabelControlx.FontBold(labelControlImportTitle);
            DevExpressx.LabelControlx.FontBold(labelControlExportTitle);
            DevExpressx.LabelControlx.FontBold(labelControlSettingsTitle);

            // File formats
            labelControlFormats.Text = "File Formats: BMP G16 GIF JPG JXR PNG TGA TIF GeoTIFF";

            // Import
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportRGB8Source);
            comboBoxEditImportRGB8Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
            comboBoxEditImportRGB8Source.SelectedIndex = (int)Settings.Import.Image.SourceRGB8;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportRGBA8Source);
            comboBoxEditImportRGBA8Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBAList);
            comboBoxEditImportRGBA8Source.SelectedIndex = (int)Settings.Import.Image.SourceRGBA8;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportRGB16Source);
            comboBoxEditImportRGB16Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
            comboBoxEditImportRGB16Source.SelectedIndex = (int)Settings.Import.Image.SourceRGB16;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportRGBA16Source);
            comboBoxEditImportRGBA16Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBAList);
            comboBoxEditImportRGBA16Source.SelectedIndex = (int)Settings.Import.Image.SourceRGBA16;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditImportGrayscaleMethod);
            comboBoxEditImportGrayscaleMethod.Properties.Items.AddRange(Colorx.GrayscaleConversionMethodList);
            comboBoxEditImportGrayscaleMethod.SelectedIndex = (int)Settings.Import.Image.GrayscaleMethod;

            // Export
            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportRGB8Source);
            comboBoxEditExportRGB8Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
            comboBoxEditExportRGB8Source.SelectedIndex = (int)Settings.Export.Image.SourceRGB8;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportRGBA8Source);
            comboBoxEditExportRGBA8Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBAList);
            comboBoxEditExportRGBA8Source.SelectedIndex = (int)Settings.Export.Image.SourceRGBA8;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportRGB16Source);
            comboBoxEditExportRGB16Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
            comboBoxEditExportRGB16Source.SelectedIndex = (int)Settings.Export.Image.SourceRGB16;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportRGBA16Source);
            comboBoxEditExportRGBA16Source.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBAList);
            comboBoxEditExportRGBA16Source.SelectedIndex = (int)Settings.Export.Image.SourceRGBA16;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportGrayscaleMethod);
            comboBoxEditExportGrayscaleMethod.Properties.Items.AddRange(Colorx.GrayscaleConversionMethodList);
            comboBoxEditExportGrayscaleMethod.SelectedIndex = (int)Settings.Export.Image.GrayscaleMethod;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditExportOrientation);
            comboBoxEditExportOrientation.Properties.Items.AddRange(FileLayout.OrientationList);
            comboBoxEditExportOrientation.SelectedIndex = (int)Settings.Export.Image.Orientation;

            // Settings
            DevExpressx.SpinEditx.FiringModeDefault(spinEditSettingsJPGQuality);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSettingsJPGQuality);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditSettingsJPGQuality, 0, 100);
            spinEditSettingsJPGQuality.Value = Settings.Image.JPGQuality;

            DevExpressx.SpinEditx.FiringModeDefault(spinEditSettingsJXRQuality);
            DevExpressx.SpinEditx.MaskNumericDecimal(spinEditSettingsJXRQuality);
            DevExpressx.SpinEditx.MinimumMaximum(spinEditSettingsJXRQuality, 0, 100);
            spinEditSettingsJXRQuality.Value = Settings.Image.JXRQuality;

            DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSettingsTIFCompression);
            comboBoxEditSettingsTIFCompression.Properties.Items.AddRange(Settings.Image.TIFCompressionTypeList);
            comboBoxEditSettingsTIFCompression.SelectedIndex = DevExpressx.ComboBoxEditx.IndexFromBoolean(Settings.Image.TIFCompression);
        }

        /// <summary>Save control settings.</summary>
        public void SheetSettingsSave()
        {
            // Import
            Settings.Import.Image.SourceRGB8 = (ColorComponents.EColorComponent)comboBoxEditImportRGB8Source.SelectedIndex;
            Settings.Import.Image.SourceRGBA8 = (ColorComponents.EColorComponent)comboBoxEditImportRGBA8Source.SelectedIndex;
            Settings.Import.Image.SourceRGB16 = (ColorComponents.EColorComponent)comboBoxEditImportRGB16Source.SelectedIndex;
            Settings.Import.Image.SourceRGBA16 = (ColorComponents.EColorComponent)comboBoxEditImportRGBA16Source.SelectedIndex;
            Settings.Import.Image.GrayscaleMethod = (Colorx.EGrayscaleConversionMethod)comboBoxEditImportGrayscaleMethod.SelectedIndex;

            // Export
            Settings.Export.Image.SourceRGB8 = (ColorComponents.EColorComponent)comboBoxEditExportRGB8Source.SelectedIndex;
            Settings.Export.Image.SourceRGBA8 = (ColorComponents.EColorComponent)comboBoxEditExportRGBA8Source.SelectedIndex;
            Settings.Export.Image.SourceRGB16 = (ColorComponents.EColorComponent)comboBoxEditExportRGB16Source.SelectedIndex;
            Settings.Export.Image.SourceRGBA16 = (ColorComponents.EColorComponent)comboBoxEditExportRGBA16Source.SelectedIndex;
            Settings.Export.Image.GrayscaleMethod = (Colorx.EGrayscaleConversionMethod)comboBoxEditExportGrayscaleMethod.SelectedIndex;
            Settings.Export.Image.Orientation = (FileLayout.EOrientation)comboBoxEditExportOrientation.SelectedIndex;

            // Settings
            Settings.Image.JPGQuality = (int)spinEditSettingsJPGQuality.Value;
            Settings.Image.JXRQuality = (int)spinEditSettingsJXRQuality.Value;
            Settings.Image.TIFCompression = DevExpressx.ComboBoxEditx.IndexToBoolean(comboBoxEditSettingsTIFCompression.SelectedIndex);
        }

        #region Context help

        private void comboBoxEditImportRGB8Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportRGB8Source, Properties.Resources.zFormImport_ContextHelp_ColorSourceRGB, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditImportRGBA8Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportRGBA8Source, Properties.Resources.zUCSettingsImage_ContextHelp_ImportColorSourceRGBA, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditImportRGB16Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportRGB16Source, Properties.Resources.zFormImport_ContextHelp_ColorSourceRGB, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditImportRGBA16Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportRGBA16Source, Properties.Resources.zUCSettingsImage_ContextHelp_ImportColorSourceRGBA, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditImportGrayscaleMethod_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditImportGrayscaleMethod, Properties.Resources.zUCSettingsImage_ContextHelp_ImportGrayscaleMethod, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportRGB8Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportRGB8Source, Properties.Resources.zUCSettingsImage_ContextHelp_ExportColorSourceRGB, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportRGBA8Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportRGBA8Source, Properties.Resources.zUCSettingsImage_ContextHelp_ExportColorSourceRGBA, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportRGB16Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportRGB16Source, Properties.Resources.zUCSettingsImage_ContextHelp_ExportColorSourceRGB, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportRGBA16Source_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportRGBA16Source, Properties.Resources.zUCSettingsImage_ContextHelp_ExportColorSourceRGBA, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportGrayscaleMethod_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportGrayscaleMethod, Properties.Resources.zUCSettingsImage_ContextHelp_ExportGrayscaleMethod, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditExportOrientation_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditExportOrientation, Properties.Resources.zFormExport_ContextHelp_Orientation, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditSettingsJpgQuality_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditSettingsJPGQuality, Properties.Resources.zUCSettingsImage_ContextHelp_JPGQuality, System.Windows.Forms.Cursor.Position);
        }

        private void spinEditSettingsJXRQuality_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(spinEditSettingsJXRQuality, Properties.Resources.zUCSettingsImage_ContextHelp_JXRQuality, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditSettingsTifCompression_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditSettingsTIFCompression, Properties.Resources.zUCSettingsImage_ContextHelp_TIFCompression, System.Windows.Forms.Cursor.Position);
        }

        #endregion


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
            this.labelControlExportRGBA16Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportRGB16Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportRGBA16Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportRGB16Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportGrayscaleMethod = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportOrientation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportRGBA8Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlImportRGB8Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportRGBA8Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportRGB8Source = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExportGrayscaleMethod = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditImportRGB8Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportRGBA8Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportRGB16Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportRGBA16Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditImportGrayscaleMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportRGB8Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportRGBA8Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportRGB16Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportRGBA16Source = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportGrayscaleMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditExportOrientation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSettingsJPGQuality = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSettingsJPGQuality = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSettingsTIFCompression = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSettingsTIFCompression = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlImportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlImport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlExportTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlExport = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlSettingsTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlSettings = new DevExpress.XtraEditors.SeparatorControl();
            this.spinEditSettingsJXRQuality = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSettingsJXRQuality = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFormats = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGB8Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGBA8Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGB16Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGBA16Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportGrayscaleMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGB8Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGBA8Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGB16Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGBA16Source.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportGrayscaleMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportOrientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSettingsJPGQuality.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsTIFCompression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSettingsJXRQuality.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlExportRGBA16Source
            // 
            this.labelControlExportRGBA16Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportRGBA16Source.Location = new System.Drawing.Point(12, 312);
            this.labelControlExportRGBA16Source.Name = "labelControlExportRGBA16Source";
            this.labelControlExportRGBA16Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlExportRGBA16Source.TabIndex = 21;
            this.labelControlExportRGBA16Source.Text = "16-bpp RGBA source:";
            // 
            // labelControlExportRGB16Source
            // 
            this.labelControlExportRGB16Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportRGB16Source.Location = new System.Drawing.Point(12, 286);
            this.labelControlExportRGB16Source.Name = "labelControlExportRGB16Source";
            this.labelControlExportRGB16Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlExportRGB16Source.TabIndex = 19;
            this.labelControlExportRGB16Source.Text = "16-bpp RGB source:";
            // 
            // labelControlImportRGBA16Source
            // 
            this.labelControlImportRGBA16Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportRGBA16Source.Location = new System.Drawing.Point(12, 146);
            this.labelControlImportRGBA16Source.Name = "labelControlImportRGBA16Source";
            this.labelControlImportRGBA16Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlImportRGBA16Source.TabIndex = 9;
            this.labelControlImportRGBA16Source.Text = "16-bpp RGBA source:";
            // 
            // labelControlImportRGB16Source
            // 
            this.labelControlImportRGB16Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportRGB16Source.Location = new System.Drawing.Point(12, 120);
            this.labelControlImportRGB16Source.Name = "labelControlImportRGB16Source";
            this.labelControlImportRGB16Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlImportRGB16Source.TabIndex = 7;
            this.labelControlImportRGB16Source.Text = "16-bpp RGB source:";
            // 
            // labelControlImportGrayscaleMethod
            // 
            this.labelControlImportGrayscaleMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportGrayscaleMethod.Location = new System.Drawing.Point(12, 172);
            this.labelControlImportGrayscaleMethod.Name = "labelControlImportGrayscaleMethod";
            this.labelControlImportGrayscaleMethod.Size = new System.Drawing.Size(115, 15);
            this.labelControlImportGrayscaleMethod.TabIndex = 11;
            this.labelControlImportGrayscaleMethod.Text = "Grayscale method:";
            // 
            // labelControlExportOrientation
            // 
            this.labelControlExportOrientation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportOrientation.Location = new System.Drawing.Point(12, 364);
            this.labelControlExportOrientation.Name = "labelControlExportOrientation";
            this.labelControlExportOrientation.Size = new System.Drawing.Size(115, 15);
            this.labelControlExportOrientation.TabIndex = 25;
            this.labelControlExportOrientation.Text = "Orientation:";
            // 
            // labelControlImportRGBA8Source
            // 
            this.labelControlImportRGBA8Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportRGBA8Source.Location = new System.Drawing.Point(12, 94);
            this.labelControlImportRGBA8Source.Name = "labelControlImportRGBA8Source";
            this.labelControlImportRGBA8Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlImportRGBA8Source.TabIndex = 5;
            this.labelControlImportRGBA8Source.Text = "8-bpp RGBA source:";
            // 
            // labelControlImportRGB8Source
            // 
            this.labelControlImportRGB8Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportRGB8Source.Location = new System.Drawing.Point(12, 68);
            this.labelControlImportRGB8Source.Name = "labelControlImportRGB8Source";
            this.labelControlImportRGB8Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlImportRGB8Source.TabIndex = 3;
            this.labelControlImportRGB8Source.Text = "8-bpp RGB source:";
            // 
            // labelControlExportRGBA8Source
            // 
            this.labelControlExportRGBA8Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportRGBA8Source.Location = new System.Drawing.Point(12, 260);
            this.labelControlExportRGBA8Source.Name = "labelControlExportRGBA8Source";
            this.labelControlExportRGBA8Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlExportRGBA8Source.TabIndex = 17;
            this.labelControlExportRGBA8Source.Text = "8-bpp RGBA source:";
            // 
            // labelControlExportRGB8Source
            // 
            this.labelControlExportRGB8Source.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportRGB8Source.Location = new System.Drawing.Point(12, 234);
            this.labelControlExportRGB8Source.Name = "labelControlExportRGB8Source";
            this.labelControlExportRGB8Source.Size = new System.Drawing.Size(115, 15);
            this.labelControlExportRGB8Source.TabIndex = 15;
            this.labelControlExportRGB8Source.Text = "8-bpp RGB source:";
            this.labelControlExportRGB8Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportRGB8Source_HelpRequested);
            // 
            // labelControlExportGrayscaleMethod
            // 
            this.labelControlExportGrayscaleMethod.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportGrayscaleMethod.Location = new System.Drawing.Point(12, 338);
            this.labelControlExportGrayscaleMethod.Name = "labelControlExportGrayscaleMethod";
            this.labelControlExportGrayscaleMethod.Size = new System.Drawing.Size(115, 15);
            this.labelControlExportGrayscaleMethod.TabIndex = 23;
            this.labelControlExportGrayscaleMethod.Text = "Grayscale method:";
            // 
            // comboBoxEditImportRGB8Source
            // 
            this.comboBoxEditImportRGB8Source.Location = new System.Drawing.Point(135, 66);
            this.comboBoxEditImportRGB8Source.Name = "comboBoxEditImportRGB8Source";
            this.comboBoxEditImportRGB8Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportRGB8Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditImportRGB8Source.TabIndex = 4;
            this.comboBoxEditImportRGB8Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditImportRGB8Source_HelpRequested);
            // 
            // comboBoxEditImportRGBA8Source
            // 
            this.comboBoxEditImportRGBA8Source.Location = new System.Drawing.Point(135, 92);
            this.comboBoxEditImportRGBA8Source.Name = "comboBoxEditImportRGBA8Source";
            this.comboBoxEditImportRGBA8Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportRGBA8Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditImportRGBA8Source.TabIndex = 6;
            this.comboBoxEditImportRGBA8Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditImportRGBA8Source_HelpRequested);
            // 
            // comboBoxEditImportRGB16Source
            // 
            this.comboBoxEditImportRGB16Source.Location = new System.Drawing.Point(135, 118);
            this.comboBoxEditImportRGB16Source.Name = "comboBoxEditImportRGB16Source";
            this.comboBoxEditImportRGB16Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportRGB16Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditImportRGB16Source.TabIndex = 8;
            this.comboBoxEditImportRGB16Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditImportRGB16Source_HelpRequested);
            // 
            // comboBoxEditImportRGBA16Source
            // 
            this.comboBoxEditImportRGBA16Source.Location = new System.Drawing.Point(135, 144);
            this.comboBoxEditImportRGBA16Source.Name = "comboBoxEditImportRGBA16Source";
            this.comboBoxEditImportRGBA16Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportRGBA16Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditImportRGBA16Source.TabIndex = 10;
            this.comboBoxEditImportRGBA16Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditImportRGBA16Source_HelpRequested);
            // 
            // comboBoxEditImportGrayscaleMethod
            // 
            this.comboBoxEditImportGrayscaleMethod.Location = new System.Drawing.Point(135, 170);
            this.comboBoxEditImportGrayscaleMethod.Name = "comboBoxEditImportGrayscaleMethod";
            this.comboBoxEditImportGrayscaleMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditImportGrayscaleMethod.Size = new System.Drawing.Size(221, 20);
            this.comboBoxEditImportGrayscaleMethod.TabIndex = 12;
            this.comboBoxEditImportGrayscaleMethod.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditImportGrayscaleMethod_HelpRequested);
            // 
            // comboBoxEditExportRGB8Source
            // 
            this.comboBoxEditExportRGB8Source.Location = new System.Drawing.Point(135, 232);
            this.comboBoxEditExportRGB8Source.Name = "comboBoxEditExportRGB8Source";
            this.comboBoxEditExportRGB8Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportRGB8Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportRGB8Source.TabIndex = 16;
            this.comboBoxEditExportRGB8Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportRGB8Source_HelpRequested);
            // 
            // comboBoxEditExportRGBA8Source
            // 
            this.comboBoxEditExportRGBA8Source.Location = new System.Drawing.Point(135, 258);
            this.comboBoxEditExportRGBA8Source.Name = "comboBoxEditExportRGBA8Source";
            this.comboBoxEditExportRGBA8Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportRGBA8Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportRGBA8Source.TabIndex = 18;
            this.comboBoxEditExportRGBA8Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportRGBA8Source_HelpRequested);
            // 
            // comboBoxEditExportRGB16Source
            // 
            this.comboBoxEditExportRGB16Source.Location = new System.Drawing.Point(135, 284);
            this.comboBoxEditExportRGB16Source.Name = "comboBoxEditExportRGB16Source";
            this.comboBoxEditExportRGB16Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportRGB16Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportRGB16Source.TabIndex = 20;
            this.comboBoxEditExportRGB16Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportRGB16Source_HelpRequested);
            // 
            // comboBoxEditExportRGBA16Source
            // 
            this.comboBoxEditExportRGBA16Source.Location = new System.Drawing.Point(135, 310);
            this.comboBoxEditExportRGBA16Source.Name = "comboBoxEditExportRGBA16Source";
            this.comboBoxEditExportRGBA16Source.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportRGBA16Source.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditExportRGBA16Source.TabIndex = 22;
            this.comboBoxEditExportRGBA16Source.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportRGBA16Source_HelpRequested);
            // 
            // comboBoxEditExportGrayscaleMethod
            // 
            this.comboBoxEditExportGrayscaleMethod.Location = new System.Drawing.Point(135, 336);
            this.comboBoxEditExportGrayscaleMethod.Name = "comboBoxEditExportGrayscaleMethod";
            this.comboBoxEditExportGrayscaleMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportGrayscaleMethod.Size = new System.Drawing.Size(221, 20);
            this.comboBoxEditExportGrayscaleMethod.TabIndex = 24;
            this.comboBoxEditExportGrayscaleMethod.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportGrayscaleMethod_HelpRequested);
            // 
            // comboBoxEditExportOrientation
            // 
            this.comboBoxEditExportOrientation.Location = new System.Drawing.Point(135, 362);
            this.comboBoxEditExportOrientation.Name = "comboBoxEditExportOrientation";
            this.comboBoxEditExportOrientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExportOrientation.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditExportOrientation.TabIndex = 26;
            this.comboBoxEditExportOrientation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditExportOrientation_HelpRequested);
            // 
            // labelControlSettingsJPGQuality
            // 
            this.labelControlSettingsJPGQuality.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSettingsJPGQuality.Location = new System.Drawing.Point(12, 427);
            this.labelControlSettingsJPGQuality.Name = "labelControlSettingsJPGQuality";
            this.labelControlSettingsJPGQuality.Size = new System.Drawing.Size(115, 15);
            this.labelControlSettingsJPGQuality.TabIndex = 29;
            this.labelControlSettingsJPGQuality.Text = "JPG Quality:";
            // 
            // spinEditSettingsJPGQuality
            // 
            this.spinEditSettingsJPGQuality.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSettingsJPGQuality.Location = new System.Drawing.Point(135, 424);
            this.spinEditSettingsJPGQuality.Name = "spinEditSettingsJPGQuality";
            this.spinEditSettingsJPGQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSettingsJPGQuality.Size = new System.Drawing.Size(69, 20);
            this.spinEditSettingsJPGQuality.TabIndex = 30;
            this.spinEditSettingsJPGQuality.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSettingsJpgQuality_HelpRequested);
            // 
            // labelControlSettingsTIFCompression
            // 
            this.labelControlSettingsTIFCompression.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSettingsTIFCompression.Location = new System.Drawing.Point(12, 478);
            this.labelControlSettingsTIFCompression.Name = "labelControlSettingsTIFCompression";
            this.labelControlSettingsTIFCompression.Size = new System.Drawing.Size(115, 15);
            this.labelControlSettingsTIFCompression.TabIndex = 33;
            this.labelControlSettingsTIFCompression.Text = "TIF Compression:";
            // 
            // comboBoxEditSettingsTIFCompression
            // 
            this.comboBoxEditSettingsTIFCompression.Location = new System.Drawing.Point(135, 476);
            this.comboBoxEditSettingsTIFCompression.Name = "comboBoxEditSettingsTIFCompression";
            this.comboBoxEditSettingsTIFCompression.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsTIFCompression.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditSettingsTIFCompression.TabIndex = 34;
            this.comboBoxEditSettingsTIFCompression.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSettingsTifCompression_HelpRequested);
            // 
            // labelControlImportTitle
            // 
            this.labelControlImportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlImportTitle.Location = new System.Drawing.Point(12, 42);
            this.labelControlImportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlImportTitle.Name = "labelControlImportTitle";
            this.labelControlImportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlImportTitle.TabIndex = 1;
            this.labelControlImportTitle.Text = "Import";
            // 
            // separatorControlImport
            // 
            this.separatorControlImport.Location = new System.Drawing.Point(90, 42);
            this.separatorControlImport.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlImport.Name = "separatorControlImport";
            this.separatorControlImport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlImport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlImport.TabIndex = 2;
            // 
            // labelControlExportTitle
            // 
            this.labelControlExportTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlExportTitle.Location = new System.Drawing.Point(12, 208);
            this.labelControlExportTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlExportTitle.Name = "labelControlExportTitle";
            this.labelControlExportTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlExportTitle.TabIndex = 13;
            this.labelControlExportTitle.Text = "Export";
            // 
            // separatorControlExport
            // 
            this.separatorControlExport.Location = new System.Drawing.Point(90, 208);
            this.separatorControlExport.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            this.separatorControlExport.Name = "separatorControlExport";
            this.separatorControlExport.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlExport.Size = new System.Drawing.Size(330, 15);
            this.separatorControlExport.TabIndex = 14;
            // 
            // labelControlSettingsTitle
            // 
            this.labelControlSettingsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSettingsTitle.Location = new System.Drawing.Point(12, 400);
            this.labelControlSettingsTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlSettingsTitle.Name = "labelControlSettingsTitle";
            this.labelControlSettingsTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlSettingsTitle.TabIndex = 27;
            this.labelControlSettingsTitle.Text = "Settings";
            // 
            // separatorControlSettings
            // 
            this.separatorControlSettings.Location = new System.Drawing.Point(90, 400);
            this.separatorControlSettings.Margin = new System.Windows.Forms.Padding(3, 15, 3, 6);
            this.separatorControlSettings.Name = "separatorControlSettings";
            this.separatorControlSettings.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlSettings.Size = new System.Drawing.Size(330, 15);
            this.separatorControlSettings.TabIndex = 28;
            // 
            // spinEditSettingsJXRQuality
            // 
            this.spinEditSettingsJXRQuality.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSettingsJXRQuality.Location = new System.Drawing.Point(135, 450);
            this.spinEditSettingsJXRQuality.Name = "spinEditSettingsJXRQuality";
            this.spinEditSettingsJXRQuality.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSettingsJXRQuality.Size = new System.Drawing.Size(69, 20);
            this.spinEditSettingsJXRQuality.TabIndex = 32;
            this.spinEditSettingsJXRQuality.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSettingsJXRQuality_HelpRequested);
            // 
            // labelControlSettingsJXRQuality
            // 
            this.labelControlSettingsJXRQuality.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSettingsJXRQuality.Location = new System.Drawing.Point(12, 453);
            this.labelControlSettingsJXRQuality.Name = "labelControlSettingsJXRQuality";
            this.labelControlSettingsJXRQuality.Size = new System.Drawing.Size(115, 15);
            this.labelControlSettingsJXRQuality.TabIndex = 31;
            this.labelControlSettingsJXRQuality.Text = "JXR Quality:";
            // 
            // labelControlFormats
            // 
            this.labelControlFormats.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFormats.Location = new System.Drawing.Point(12, 12);
            this.labelControlFormats.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFormats.Name = "labelControlFormats";
            this.labelControlFormats.Size = new System.Drawing.Size(408, 15);
            this.labelControlFormats.TabIndex = 0;
            this.labelControlFormats.Text = "formats";
            // 
            // xUCSettingsImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlFormats);
            this.Controls.Add(this.spinEditSettingsJXRQuality);
            this.Controls.Add(this.labelControlSettingsJXRQuality);
            this.Controls.Add(this.labelControlSettingsTitle);
            this.Controls.Add(this.separatorControlSettings);
            this.Controls.Add(this.labelControlExportTitle);
            this.Controls.Add(this.separatorControlExport);
            this.Controls.Add(this.labelControlImportTitle);
            this.Controls.Add(this.separatorControlImport);
            this.Controls.Add(this.comboBoxEditSettingsTIFCompression);
            this.Controls.Add(this.labelControlSettingsTIFCompression);
            this.Controls.Add(this.spinEditSettingsJPGQuality);
            this.Controls.Add(this.labelControlSettingsJPGQuality);
            this.Controls.Add(this.comboBoxEditExportOrientation);
            this.Controls.Add(this.comboBoxEditExportGrayscaleMethod);
            this.Controls.Add(this.comboBoxEditExportRGBA16Source);
            this.Controls.Add(this.comboBoxEditExportRGB16Source);
            this.Controls.Add(this.comboBoxEditExportRGBA8Source);
            this.Controls.Add(this.comboBoxEditExportRGB8Source);
            this.Controls.Add(this.comboBoxEditImportGrayscaleMethod);
            this.Controls.Add(this.comboBoxEditImportRGBA16Source);
            this.Controls.Add(this.comboBoxEditImportRGB16Source);
            this.Controls.Add(this.comboBoxEditImportRGBA8Source);
            this.Controls.Add(this.comboBoxEditImportRGB8Source);
            this.Controls.Add(this.labelControlExportGrayscaleMethod);
            this.Controls.Add(this.labelControlExportRGBA16Source);
            this.Controls.Add(this.labelControlExportRGB16Source);
            this.Controls.Add(this.labelControlImportRGBA16Source);
            this.Controls.Add(this.labelControlImportRGB16Source);
            this.Controls.Add(this.labelControlImportGrayscaleMethod);
            this.Controls.Add(this.labelControlExportOrientation);
            this.Controls.Add(this.labelControlImportRGBA8Source);
            this.Controls.Add(this.labelControlImportRGB8Source);
            this.Controls.Add(this.labelControlExportRGBA8Source);
            this.Controls.Add(this.labelControlExportRGB8Source);
            this.Name = "XUCSettingsImage";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGB8Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGBA8Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGB16Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportRGBA16Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditImportGrayscaleMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGB8Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGBA8Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGB16Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportRGBA16Source.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportGrayscaleMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExportOrientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSettingsJPGQuality.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsTIFCompression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSettingsJXRQuality.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
