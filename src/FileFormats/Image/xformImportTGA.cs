/*
 * Fills a fixed dialog from an already parsed TGA image and a file path, then lets the user choose
 * which color source the import will use. The constructor that takes both values runs
 * InitializeComponent, stores them and fills the controls. The fill covers the file's color
 * format, the color source choices with a default, the scan orientation, the extension-area text
 * and a file statistics line. Clicking OK writes the chosen source index into the same TGA object
 * as ImportColorSource and closes with DialogResult.OK. The cursor is set to AppStarting while the
 * form is filled and set back to Default once it is shown.
 */
using System;

using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image
{
    #region - Class GI.ImportTGA -
    internal partial class xformImportTGA : DevExpress.XtraEditors.XtraForm
    {
        #region - Class Members -
        /// <summary>
        /// Parsed image whose header fields fill the form; OK writes the chosen color source back
        /// into this same object.
        /// </summary>
        private TGA m_cTGA;
        /// <summary>
        /// Path used only for display: the compacted path label and the file information in the
        /// statistics line.
        /// </summary>
        private string m_zFilespec;
        #endregion - Class Members -
        #region - Constructor -
        /// <summary>
        /// Builds the controls without filling them; only the two-argument constructor runs
        /// InitializeFormContent.
        /// </summary>
        public xformImportTGA()
        {
            this.InitializeComponent();
        }

        public xformImportTGA(TGA cTGA, string zFilespec)
        {
            this.InitializeComponent();

            this.m_cTGA = cTGA;
            this.m_zFilespec = zFilespec;

            // Must come after InitializeComponent, because it fills the combo boxes and labels
            // that InitializeComponent creates.
            this.InitializeFormContent();
        }
        #endregion - Constructor -

        #region - Events -
        private void xformImportTGA_Shown(object sender, EventArgs e)
        {
            // Undoes the AppStarting cursor set at the start of InitializeFormContent.
            Cursor.Current = Cursors.Default;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The selected index is cast straight to EColorComponent, so item order in the source
            // list must match the enum order. For a grayscale file the list has one item, so the
            // index is 0 and enum value 0 is stored.
            this.m_cTGA.ImportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Each help handler shows a resource string as a popup at the current mouse position
            // next to its control.
            Help.ShowPopup(this.simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditColorFormat, QUAMERA.HMES.Properties.Resources.zFormImport_ContextHelp_FileFormat, Cursor.Position);
        }

        private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(this.comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.zFormImport_ContextHelp_ColorSource, Cursor.Position);
        }
        #endregion - Events -

        #region - Internal Functions -
        private void InitializeFormContent()
        {
            Cursor.Current = Cursors.AppStarting;

            QUAMERA.HMES.DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            QUAMERA.HMES.DevExpressx.XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonOK, this.simpleButtonCancel);

            QUAMERA.HMES.DevExpressx.SimpleButtonx.DialogResult(this.simpleButtonOK, this.simpleButtonCancel);

            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditColorFormat);
            QUAMERA.HMES.DevExpressx.ComboBoxEditx.DisableTextEditor(this.comboBoxEditColorSource);

            // Adds one item that names the file's own format, so setting index 0 next selects it.
            // Note that BGR24 is shown with the RGB 24-bit text and BGRA32 with the ARGB 32-bit
            // text.
            switch (this.m_cTGA.ColorFormat)
            {
                case TGA.ETGAColorFormat.CMap8Pal24:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_Indexed8bit);
                    break;
                case TGA.ETGAColorFormat.Grayscale8:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_Grayscale8bit);
                    break;
                case TGA.ETGAColorFormat.Grayscale16:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_Grayscale16bit);
                    break;
                case TGA.ETGAColorFormat.Grayscale32:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_Grayscale32bit);
                    break;
                case TGA.ETGAColorFormat.RGB15:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_ColorRGB15bit);
                    break;
                case TGA.ETGAColorFormat.RGB16:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_ColorRGB16bit);
                    break;
                case TGA.ETGAColorFormat.BGR24:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_ColorRGB24bit);
                    break;
                case TGA.ETGAColorFormat.BGRA32:
                    this.comboBoxEditColorFormat.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_ColorARGB32bit);
                    break;
            }
            this.comboBoxEditColorFormat.SelectedIndex = 0;

            // The source choices depend on the format. Grayscale formats get a single grayscale
            // entry. The palette, 15-bit, 16-bit and 24-bit formats share the list without alpha.
            // BGRA32 gets the list with alpha. The default index for the last two groups comes
            // from the saved import settings, so those values must be valid positions in their
            // lists.
            switch (this.m_cTGA.ColorFormat)
            {
                case TGA.ETGAColorFormat.Grayscale8:
                case TGA.ETGAColorFormat.Grayscale16:
                case TGA.ETGAColorFormat.Grayscale32:

                    this.comboBoxEditColorSource.Properties.Items.Add(QUAMERA.HMES.Properties.Resources.z_Color_Grayscale);
                    this.comboBoxEditColorSource.SelectedIndex = 0;
                    break;

                case TGA.ETGAColorFormat.CMap8Pal24:
                case TGA.ETGAColorFormat.RGB15:
                case TGA.ETGAColorFormat.RGB16:
                case TGA.ETGAColorFormat.BGR24:

                    this.comboBoxEditColorSource.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBList);
                    this.comboBoxEditColorSource.SelectedIndex = (int)QUAMERA.HMES.Settings.Import.Image.SourceRGB8;
                    break;

                case TGA.ETGAColorFormat.BGRA32:

                    this.comboBoxEditColorSource.Properties.Items.AddRange(ColorComponents.ColorComponentGRGBAList);
                    this.comboBoxEditColorSource.SelectedIndex = (int)QUAMERA.HMES.Settings.Import.Image.SourceRGBA8;
                    break;
            }

            // Shows the orientation as four letters: the horizontal direction, then the vertical
            // one. For example, LeftRightBottomTop becomes "LRBT". A value that matches no case
            // leaves the designer's "-".
            switch (this.m_cTGA.Orientation)
            {
                case FileLayout.EOrientation.LeftRightTopBottom:
                    this.labelControlOrientation.Text = "LRTB";
                    break;
                case FileLayout.EOrientation.LeftRightBottomTop:
                    this.labelControlOrientation.Text = "LRBT";
                    break;
                case FileLayout.EOrientation.RightLeftTopBottom:
                    this.labelControlOrientation.Text = "RLTB";
                    break;
                case FileLayout.EOrientation.RightLeftBottomTop:
                    this.labelControlOrientation.Text = "RLBT";
                    break;
            }

            // Copies the extension-area fields into the value labels exactly as the TGA object
            // returns them.
            this.labelControlExtAuthorValue.Text = this.m_cTGA.ExtensionAuthorName;
            this.labelControlExtComment1Value.Text = this.m_cTGA.ExtensionAuthorComment1;
            this.labelControlExtComment2Value.Text = this.m_cTGA.ExtensionAuthorComment2;
            this.labelControlExtComment3Value.Text = this.m_cTGA.ExtensionAuthorComment3;
            this.labelControlExtComment4Value.Text = this.m_cTGA.ExtensionAuthorComment4;
            this.labelControlExtCreatedValue.Text = this.m_cTGA.ExtensionCreationDateTime;
            this.labelControlExtJobValue.Text = this.m_cTGA.ExtensionJobName;
            this.labelControlExtSoftwareValue.Text = this.m_cTGA.ExtensionSoftwareIDVersion;
            this.labelControlExtAspectValue.Text = this.m_cTGA.ExtensionAspectRatio;
            this.labelControlExtGammaValue.Text = this.m_cTGA.ExtensionGamma;

            // Passes the target label to Compact together with the path.
            this.labelControlFilespecValue.Text = FileSystem.Filespec.Compact(this.m_zFilespec, this.labelControlFilespecValue);
            // Joins the file information and the Width × Length dimensions with JoinWithDash into
            // a single statistics line.
            this.labelControlStatisticsValue.Text = Stringx.JoinWithDash(Filex.GetFileInformation(this.m_zFilespec), Stringx.FormatDimensions(this.m_cTGA.Width, this.m_cTGA.Length));
        }
        #endregion - Internal Functions -
    }
    #endregion - Class GI.ImportTGA -
}
