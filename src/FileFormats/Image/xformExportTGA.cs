/*
 * Collects the TGA export settings for a datamap in a fixed dialog and writes them onto the shared
 * TGA object. The second constructor stores the TGA, path and datamap, then fills the combo boxes
 * while m_nDoBlockEvents keeps their change handlers quiet. Picking a color format sets
 * m_cTGA.ColorFormat at once and rebuilds the color source list. A picked source is remembered in
 * m_eSourceGRGB or m_eSourceGRGBA, by format group. The OK handler copies the source, orientation,
 * version and extension text onto m_cTGA and closes with DialogResult.OK.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.FileFormats.Image
{
    partial class xformExportTGA : DevExpress.XtraEditors.XtraForm
    {
        #region Form Member Fields - Form Control Event Response Enabler Flags

        /// <summary>
        /// While true, both SelectedIndexChanged handlers return at once, so code that sets
        /// SelectedIndex or refills a list does not write into m_cTGA or the remembered sources;
        /// every block that sets it clears it again.
        /// </summary>
        private bool m_nDoBlockEvents;

        #endregion
        #region Form Member Fields - Internal Operating Values

        /// <summary>
        /// Export settings object shared with the caller; ColorFormat is written as the user picks
        /// it, the other settings only on OK.
        /// </summary>
        private TGA                    m_cTGA;
        /// <summary>
        /// The path and datamap are only read to fill the filespec and statistics labels.
        /// </summary>
        private string                 m_zFilespec;
        private Datamap                m_cDatamap;
        /// <summary>
        /// Remembered color source choices: one for CMap8Pal24 and BGR24 (Grayscale, Red, Green,
        /// Blue), one for BGRA32, which adds Alpha. They start at the enum's zero value, so each
        /// list first opens on its first entry. They are cast to and from combo indexes, so the
        /// enum values and the list order must match.
        /// </summary>
        private ColorComponents.EColorComponent m_eSourceGRGB;
        private ColorComponents.EColorComponent m_eSourceGRGBA;

        #endregion


        /// <summary>
        /// Create and initialize the form with no data loaded.
        /// </summary>
        public xformExportTGA()
        {
            // Leaves m_cTGA and the other fields unset and the lists empty; only the other
            // constructor calls InitializeFormContent.
            InitializeComponent();
        }
        /// <summary>
        /// Create and initialize the form with the specified data loaded.
        /// </summary>
        public xformExportTGA(TGA cTGA, string zFilespec, Datamap cDatamap)
        {
            InitializeComponent();

            // InitializeFormContent reads all three fields, so they must be stored before it runs.
            m_cTGA     = cTGA;
            m_zFilespec = zFilespec;
            m_cDatamap = cDatamap;

            InitializeFormContent();
        }


        #region Form Initialization

        private void InitializeFormContent()
        {
            // The AppStarting cursor set here is put back to Default in xformExportTGA_Shown.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            // Blocks the change handlers, so setting SelectedIndex below does not run
            // comboBoxEditColorFormat_SelectedIndexChanged.
            m_nDoBlockEvents = true;

            XtraFormx.SetFixedDialogHelpProperties(this);
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel); 
            SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            //  Make sure the initial color format matches the map being displayed
            //  so that the throw down color source list makes sense.
            m_cTGA.ColorFormat = TGA.ETGAColorFormat.Grayscale16;

            ComboBoxEditx.DisableTextEditor(comboBoxEditColorFormat);
            ComboBoxEditx.AddRange(comboBoxEditColorFormat, TGA.TGAExportColorFormatList);
            // Index 2 maps to Grayscale16 in the format handler, matching the ColorFormat set
            // above, since the blocked handler will not set it.
            comboBoxEditColorFormat.SelectedIndex = 2;

            ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
            // Reads m_cTGA.ColorFormat, so it must come after that is set; here it builds the
            // one-entry grayscale list.
            SetColorSourceComboList();

            ComboBoxEditx.DisableTextEditor(comboBoxEditOrientation);
            ComboBoxEditx.AddRange(comboBoxEditOrientation, FileLayout.OrientationList);
            // The index is cast back to FileLayout.EOrientation on OK, so OrientationList must be
            // in enum order.
            comboBoxEditOrientation.SelectedIndex = 0;

            // These are the texts copied into the TGA extension author fields on OK when Enhanced
            // is checked: at most 40 characters for the name and 80 for the comment.
            TextEditx.MaxLength(textEditAuthorName, 40);
            TextEditx.MaxLength(textEditAuthorComments, 80);

            // Shortens the path to fit its label; the statistics label joins the resolution
            // caption and the datamap's dimensions with a colon.
            labelControlFilespecValue.Text = FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            labelControlStatisticsValue.Text = Stringx.JoinWithColon(Properties.Resources.z_Resolution, m_cDatamap.FormattedDimensions);

            m_nDoBlockEvents = false;
        }
        private void xformExportTGA_Shown(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion
        #region Event Hadlers - Form Controls

        /// <summary>
        /// Only the format is kept up to date while the dialog is open; everything else is read
        /// from the controls here. Cancel leaves ExportColorSource, Orientation and Version
        /// untouched, but ColorFormat may already have changed.
        /// </summary>
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            //  Set some things up based on the user's input.
            switch (m_cTGA.ColorFormat)
            {
                case TGA.ETGAColorFormat.Grayscale8: 
                case TGA.ETGAColorFormat.Grayscale16: 
                case TGA.ETGAColorFormat.Grayscale32: 
                    // The grayscale list has one entry, so this is always component 0.
                    m_cTGA.ExportColorSource = ((ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex);
                    break;

                case TGA.ETGAColorFormat.CMap8Pal24: 
                case TGA.ETGAColorFormat.BGR24: 
                    // The remembered value equals the list's selection, since the color source
                    // handler stores every user pick into it.
                    m_cTGA.ExportColorSource = m_eSourceGRGB;
                    break;

                case TGA.ETGAColorFormat.BGRA32: 
                default:
                    m_cTGA.ExportColorSource = m_eSourceGRGBA;
                    break;
            }

            m_cTGA.Orientation = ((FileLayout.EOrientation)comboBoxEditOrientation.SelectedIndex);

            // Unchecked gives version 1 and leaves the extension author fields as they were;
            // checked gives version 2 and copies both text boxes.
            if (!checkEditEnhanced.Checked)
            {
                m_cTGA.Version = TGA.ETGAVersion.TGAVersion1;
            }
            else
            {
                m_cTGA.Version = TGA.ETGAVersion.TGAVersion2;
                m_cTGA.ExtensionAuthorName = textEditAuthorName.Text;
                m_cTGA.ExtensionAuthorComment1 = textEditAuthorComments.Text;
            }

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void comboBoxEditColorFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) 
                return;

            // Blocks events itself so that refilling the source combo in SetColorSourceComboList
            // does not overwrite the remembered sources with the refilled list's index.
            m_nDoBlockEvents = true;

            // The case numbers follow the order of TGA.TGAExportColorFormatList, so that list and
            // these cases must change together; any index past 4 falls to BGRA32.
            switch (comboBoxEditColorFormat.SelectedIndex)
            {
                case 0: 
                    m_cTGA.ColorFormat = TGA.ETGAColorFormat.CMap8Pal24;
                    break;

                case 1: 
                    m_cTGA.ColorFormat = TGA.ETGAColorFormat.Grayscale8;
                    break;

                case 2: 
                    m_cTGA.ColorFormat = TGA.ETGAColorFormat.Grayscale16;
                    break;

                case 3: 
                    m_cTGA.ColorFormat = TGA.ETGAColorFormat.Grayscale32;
                    break;

                case 4: 
                    m_cTGA.ColorFormat = TGA.ETGAColorFormat.BGR24;
                    break;

                case 5: 
                default:
                    m_cTGA.ColorFormat = TGA.ETGAColorFormat.BGRA32;
                    break;
            }

            SetColorSourceComboList();

            m_nDoBlockEvents = false;
        }
        private void comboBoxEditColorSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_nDoBlockEvents) 
                return;

            // Stores the user's pick for the group of the current format: the five-entry BGRA32
            // list goes to m_eSourceGRGBA, every other format to m_eSourceGRGB. Runs only for user
            // changes, since refills happen with events blocked.
            switch (m_cTGA.ColorFormat)
            {
                case TGA.ETGAColorFormat.CMap8Pal24: 
                case TGA.ETGAColorFormat.Grayscale8: 
                case TGA.ETGAColorFormat.Grayscale16: 
                case TGA.ETGAColorFormat.Grayscale32: 
                case TGA.ETGAColorFormat.BGR24: 
                    m_eSourceGRGB = ((ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex);
                    break;

                case TGA.ETGAColorFormat.BGRA32: 
                default:
                    m_eSourceGRGBA = ((ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex);
                    break;
            }
        }

        private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Each HelpRequested handler shows its resource text as a popup at the mouse pointer,
            // anchored to the control it belongs to.
            System.Windows.Forms.Help.ShowPopup(simpleButtonOK, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        private void comboBoxEditColorFormat_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditColorFormat, Properties.Resources.zFormExportImport_ContextHelp_FileFormats, System.Windows.Forms.Cursor.Position);
        }
        private void comboBoxEditColorSource_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditColorSource, Properties.Resources.zFormExport_ContextHelp_ColorSource, System.Windows.Forms.Cursor.Position);
        }
        private void comboBoxEditOrientation_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(comboBoxEditOrientation, Properties.Resources.zFormExport_ContextHelp_Orientation, System.Windows.Forms.Cursor.Position);
        }
        private void checkEditEnhanced_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(checkEditEnhanced, Properties.Resources.zFormExportTGA_ContextHelp_Enhanced, System.Windows.Forms.Cursor.Position);
        }
 
        #endregion


        private void SetColorSourceComboList()
        {
            // Chooses the list from m_cTGA.ColorFormat, not from the combo; the grouping matches
            // the one in simpleButtonOK_Click.
            switch (m_cTGA.ColorFormat)
            {
                case TGA.ETGAColorFormat.Grayscale8: 
                case TGA.ETGAColorFormat.Grayscale16: 
                case TGA.ETGAColorFormat.Grayscale32: 
                    SetColorSourceComboListG();
                    break;

                case TGA.ETGAColorFormat.CMap8Pal24: 
                case TGA.ETGAColorFormat.BGR24: 
                    SetColorSourceComboListGRGB();
                    break;
        
                case TGA.ETGAColorFormat.BGRA32: 
                default:
                    SetColorSourceComboListGRGBA();
                    break;
            }
        }

        private void SetColorSourceComboListG()
        {
            ComboBoxEditx.Clear(comboBoxEditColorSource);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Grayscale);
            comboBoxEditColorSource.SelectedIndex = 0;
        }
        private void SetColorSourceComboListGRGB()
        {
            ComboBoxEditx.Clear(comboBoxEditColorSource);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Grayscale);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Red);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Green);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Blue);
            // Restores the remembered choice, so switching between CMap8Pal24 and BGR24, or away
            // and back, keeps the selected component.
            comboBoxEditColorSource.SelectedIndex = ((int)m_eSourceGRGB);
        }
        private void SetColorSourceComboListGRGBA()
        {
            ComboBoxEditx.Clear(comboBoxEditColorSource);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Grayscale);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Red);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Green);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Blue);
            ComboBoxEditx.AddItem(comboBoxEditColorSource, QUAMERA.HMES.Properties.Resources.z_Color_Alpha);
            // The same for BGRA32, whose extra Alpha entry sits at index 4 and needs its own
            // remembered value.
            comboBoxEditColorSource.SelectedIndex = ((int)m_eSourceGRGBA);
        }
    }
}
