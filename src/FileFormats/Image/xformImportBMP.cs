/*
 * Dialog that shows the color format of a BMP and lets the user choose which color source to
 * import. The constructor that takes a BMP fills both combo boxes from its ColorFormat and fills
 * the status labels. Clicking OK writes the chosen source index back into the BMP as
 * ImportColorSource. Cancel leaves the BMP unchanged. The busy cursor set during setup is restored
 * when the form is first shown.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image
{
    internal partial class xformImportBMP : XtraForm
    {
        #region Fields (2) 

        /// <summary>
        /// BMP whose ColorFormat builds the lists and whose ImportColorSource receives the choice
        /// made on OK.
        /// </summary>
        private BMP m_cBMP;
        private string m_zFilespec;

        #endregion Fields 

        #region Constructors (2) 

        /// <summary>
        /// Builds only the controls: no BMP is attached and both combo boxes stay empty.
        /// </summary>
        public xformImportBMP()
        {
            InitializeComponent();
        }

        public xformImportBMP(BMP cBMP, string zFilespec)
        {
            InitializeComponent();
            m_cBMP = cBMP;
            m_zFilespec = zFilespec;
            InitializeFormContent();
        }

        #endregion Constructors 

        #region Methods (8) 

        // Private Methods (8) 

        private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditColorFormat, Properties.Resources.zFormImport_ContextHelp_FileFormat, Cursor.Position);
        }

        private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(comboBoxEditColorSource, Properties.Resources.zFormImport_ContextHelp_ColorSource, Cursor.Position);
        }

        private void InitializeFormContent()
        {
            // The cursor stays AppStarting until the Shown handler resets it.
            Cursor.Current = Cursors.AppStarting;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Grayscale16 gets the G16 title, and every other format gets the BMP title.
            if (m_cBMP.ColorFormat != BMP.EBMPColorFormat.Grayscale16)
            {
                Text = Properties.Resources.zFormImportBMP_Title_BMP;
            }
            else
            {
                Text = Properties.Resources.zFormImportBMP_Title_G16;
            }

            ComboBoxEditx.DisableTextEditor(comboBoxEditColorFormat);
            ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);

            // Each of the five listed formats adds exactly one descriptive item, so index 0
            // selects it.
            switch (m_cBMP.ColorFormat)
            {
                case BMP.EBMPColorFormat.Grayscale8:
                    ComboBoxEditx.AddItem(comboBoxEditColorFormat, Properties.Resources.z_Color_Grayscale8bit);
                    break;
                case BMP.EBMPColorFormat.Palette8:
                    ComboBoxEditx.AddItem(comboBoxEditColorFormat, Properties.Resources.z_Color_Indexed8bit);
                    break;
                case BMP.EBMPColorFormat.Grayscale16:
                    ComboBoxEditx.AddItem(comboBoxEditColorFormat, Properties.Resources.z_Color_Grayscale16bit);
                    break;
                case BMP.EBMPColorFormat.BGR24:
                    ComboBoxEditx.AddItem(comboBoxEditColorFormat, Properties.Resources.z_Color_ColorRGB24bit);
                    break;
                case BMP.EBMPColorFormat.BGRA32:
                    ComboBoxEditx.AddItem(comboBoxEditColorFormat, Properties.Resources.z_Color_ColorARGB32bit);
                    break;
            }
            comboBoxEditColorFormat.SelectedIndex = 0;

            // Both grayscale formats offer a single grayscale entry. Palette8 and BGR24 share the
            // RGB component list, and BGRA32 uses the list with alpha. Each of those multi-entry
            // lists preselects the stored import setting.
            switch (m_cBMP.ColorFormat)
            {
                case BMP.EBMPColorFormat.Grayscale8:
                    ComboBoxEditx.AddItem(comboBoxEditColorSource, Properties.Resources.z_Color_Grayscale);
                    comboBoxEditColorSource.SelectedIndex = 0;
                    break;
                case BMP.EBMPColorFormat.Grayscale16:
                    ComboBoxEditx.AddItem(comboBoxEditColorSource, Properties.Resources.z_Color_Grayscale);
                    comboBoxEditColorSource.SelectedIndex = 0;
                    break;
                case BMP.EBMPColorFormat.Palette8:
                case BMP.EBMPColorFormat.BGR24:
                    ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
                    // The stored setting is cast straight to an index, so its enum order must
                    // match the order of the list.
                    comboBoxEditColorSource.SelectedIndex = (int)Settings.Import.Image.SourceRGB8;
                    break;
                case BMP.EBMPColorFormat.BGRA32:
                    ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBAList);
                    comboBoxEditColorSource.SelectedIndex = (int)Settings.Import.Image.SourceRGBA8;
                    break;
            }

            // The path is compacted to fit the width of the label.
            labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            // File information and image dimensions are shown together, joined with a dash.
            labelControlStatisticsValue.Text = Stringx.JoinWithDash(Filex.GetFileInformation(m_zFilespec), Stringx.FormatDimensions(m_cBMP.Width, m_cBMP.Length));
        }

        private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // The list position is cast directly to EColorComponent, so position n becomes enum
            // value n. For grayscale sources the value is the one at index 0.
            m_cBMP.ImportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
        }

        private void xformImportBMP_Shown(object sender, EventArgs e)
        {
            // Restores the cursor set in InitializeFormContent.
            Cursor.Current = Cursors.Default;
        }

        #endregion Methods 
    }
}
