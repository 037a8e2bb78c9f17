using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Properties;
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Image;

/// <summary>
/// Defines the export dialog for the PNG format.
/// </summary>
/// <remarks>
/// Inheritance History:
/// 4.8.26    Created
/// </remarks>
internal partial class xformExportPNG : XtraForm
{
    private PNG m_cPNG;
    private string m_zFilespec;
    private Datamap m_cDatamap;
    private bool m_nDoBlockEvents;

    /// <summary>
    /// Default constructor.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created
    /// </remarks>
    public xformExportPNG()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="cPNG">
    /// The PNG process class to use.
    /// </param>
    /// <param name="zFilespec">
    /// The caller specified filespec of the PNG file to export the Datamap to.
    /// </param>
    /// <param name="cDatamap">
    /// The Datamap to export.
    /// </param>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created.
    /// </remarks>
    public xformExportPNG(PNG cPNG, string zFilespec, Datamap cDatamap)
    {
        InitializeComponent();
        m_cPNG = cPNG;
        m_zFilespec = zFilespec;
        m_cDatamap = cDatamap;
        InitializeFormContent();
    }

    /// <summary>
    /// Initializes the form UI elements.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created
    /// </remarks>
    private void InitializeFormContent()
    {
        // The busy pointer is set here and restored only in the Shown handler, so it stays in
        // place while the form is loaded.
        Cursor.Current = Cursors.AppStarting;
        // Set while the combo boxes are filled so that SelectedIndexChanged, raised by the
        // SelectedIndex assignments below, does not rebuild the source list or revalidate against
        // a half-built form.
        m_nDoBlockEvents = true;
        XtraFormx.SetFixedDialogHelpProperties(this);
        XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
        // The title changes only for RGB16 and RGB24 sources. Any other source keeps the designer
        // title.
        if (m_cPNG.ExportColorSource == ColorComponents.EColorComponent.RGB16)
        {
            Text = Resources.zFormExportPNG_Title_RGB16;
        }
        else if (m_cPNG.ExportColorSource == ColorComponents.EColorComponent.RGB24)
        {
            Text = Resources.zFormExportPNG_Title_RGB24;
        }
        SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);
        ComboBoxEditx.DisableTextEditor(comboBoxEditColorFormat);
        // The format list and its default index depend on the imaging engine. Any unknown engine
        // value is treated as WIC, as it is everywhere else in this class.
        switch (m_cPNG.ImageAPIToUse)
        {
            case BFileFormatImage.EImageAPI.GDI:
                ComboBoxEditx.AddRange(comboBoxEditColorFormat, PNG.ExportGDIColorFormatList);
                comboBoxEditColorFormat.SelectedIndex = (int)PNG.EXPORTGDICOLORFORMAT_DEFAULT;
                break;
            case BFileFormatImage.EImageAPI.LIB:
                ComboBoxEditx.AddRange(comboBoxEditColorFormat, PNG.ExportLIBColorFormatList);
                comboBoxEditColorFormat.SelectedIndex = (int)PNG.EXPORTLIBCOLORFORMAT_DEFAULT;
                break;
            case BFileFormatImage.EImageAPI.WIC:
            default:
                // With WIC, a gray source offers only the BGR 24-bit entry at index 0.
                // ValidateMaximumResolution and the OK handler still read that index as an
                // EExportWICColorFormat value, so the check and the saved format follow whichever
                // format has value 0.
                switch (m_cPNG.ExportColorSource)
                {
                    case ColorComponents.EColorComponent.Grayscale:
                        ComboBoxEditx.AddItem(comboBoxEditColorFormat, Resources.z_Color_ColorBGR24bit);
                        comboBoxEditColorFormat.SelectedIndex = 0;
                        break;
                    default:
                        ComboBoxEditx.AddRange(comboBoxEditColorFormat, PNG.ExportWICColorFormatList);
                        comboBoxEditColorFormat.SelectedIndex = (int)PNG.EXPORTWICCOLORFORMAT_DEFAULT;
                        break;
                }
                break;
        }
        ComboBoxEditx.DisableTextEditor(comboBoxEditColorSource);
        // A gray source has no colour components to choose from, so the source combo is disabled.
        // It is left unfilled rather than given the Grayscale entry.
        switch (m_cPNG.ExportColorSource)
        {
            case ColorComponents.EColorComponent.Grayscale:
                comboBoxEditColorSource.Enabled = false;
                break;
            default:
                SetColorSourceComboItems();
                break;
        }
        switch (m_cPNG.ImageAPIToUse)
        {
            case BFileFormatImage.EImageAPI.GDI:
                labelControlImageAPI.Text = Resources.zFormExportImportPNG_ImageAPI_GDI;
                break;
            case BFileFormatImage.EImageAPI.LIB:
                labelControlImageAPI.Text = Resources.zFormExportImportPNG_ImageAPI_LIB;
                break;
            case BFileFormatImage.EImageAPI.WIC:
            default:
                labelControlImageAPI.Text = Resources.zFormExportImportPNG_ImageAPI_WIC;
                break;
        }
        // Runs after the format combo has a selection, because the check reads SelectedIndex to
        // choose the per-format pixel limit. OK starts enabled or disabled according to the
        // default format.
        ValidateMaximumResolution();
        // The path is compacted to fit the width of its label, so set it after the label has been
        // created and sized.
        labelControlFilespecValue.Text = Filespec.Compact(m_zFilespec, labelControlFilespecValue);
        labelControlStatisticsValue.Text = Stringx.JoinWithColon(Resources.z_Resolution, m_cDatamap.FormattedDimensions);
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Subscribed to the Shown event of the form. Sets the mouse pointer to the default pointer.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created.
    /// </remarks>
    private void xformExportPNG_Shown(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Subscribed to the Click event of the button. Saves the color format and color source and closes the dialog.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created.
    /// </remarks>
    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
        switch (m_cPNG.ImageAPIToUse)
        {
            case BFileFormatImage.EImageAPI.GDI:
                m_cPNG.ExportGDIColorFormat = (PNG.EExportGDIColorFormat)comboBoxEditColorFormat.SelectedIndex;
                break;
            case BFileFormatImage.EImageAPI.LIB:
                m_cPNG.ExportLIBColorFormat = (PNG.EExportLIBColorFormat)comboBoxEditColorFormat.SelectedIndex;
                break;
            case BFileFormatImage.EImageAPI.WIC:
            default:
                m_cPNG.ExportWICColorFormat = (PNG.EExportWICColorFormat)comboBoxEditColorFormat.SelectedIndex;
                break;
        }
        // Stores the source list's index cast straight to EColorComponent. When the source combo
        // holds only Grayscale, index 0 is stored, so Grayscale must be the enum's value 0 for the
        // stored source to match what was shown. When the combo is disabled for a gray source,
        // the existing source is kept.
        if (comboBoxEditColorSource.Enabled)
        {
            m_cPNG.ExportColorSource = (ColorComponents.EColorComponent)comboBoxEditColorSource.SelectedIndex;
        }
        DialogResult = DialogResult.OK;
        Close();
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the color format combo box.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created.
    /// </remarks>
    private void comboBoxEditColorFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (m_nDoBlockEvents)
        {
            return;
        }
        // Held true while the handler runs, so any change event raised by the rebuild returns
        // early instead of recursing.
        m_nDoBlockEvents = true;
        SetColorSourceComboItems();
        // Revalidates because the pixel limit depends on the newly chosen format.
        ValidateMaximumResolution();
        m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Handles displaying the help content for the button when F1 is pressed.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created
    /// </remarks>
    private void simpleButtonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonOK, Resources.zForm_ContextHelp_ButtonOK, Cursor.Position);
    }

    /// <summary>
    /// Handles displaying the help content for the button when F1 is pressed.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created
    /// </remarks>
    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(simpleButtonCancel, Resources.zForm_ContextHelp_ButtonCancel, Cursor.Position);
    }

    /// <summary>
    /// Handles displaying the help content for the color format when F1 is pressed.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created
    /// </remarks>
    private void comboBoxEditColorFormat_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditColorFormat, Resources.zFormExportImport_ContextHelp_FileFormats, Cursor.Position);
    }

    /// <summary>
    /// Handles displaying the help content for the color source when F1 is pressed.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created
    /// </remarks>
    private void comboBoxEditColorSource_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
        Help.ShowPopup(comboBoxEditColorSource, Resources.zFormExport_ContextHelp_ColorSource, Cursor.Position);
    }

    /// <summary>
    /// Clears the color source combo box and adds the appropriate color source items.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created.
    /// </remarks>
    private void SetColorSourceComboItems()
    {
        comboBoxEditColorSource.Properties.Items.Clear();
        if (!m_cPNG.IsExportColorFormatColor(comboBoxEditColorFormat.SelectedIndex))
        {
            ComboBoxEditx.AddItem(comboBoxEditColorSource, Resources.zColorComponents_Grayscale);
            comboBoxEditColorSource.SelectedIndex = 0;
            return;
        }
        ComboBoxEditx.AddRange(comboBoxEditColorSource, ColorComponents.ColorComponentGRGBList);
        comboBoxEditColorSource.SelectedIndex = (int)m_cPNG.ExportColorSource;
    }

    /// <summary>
    /// To ensure we do not exceed the maximum addressable number of pixels during export, validate the image resolution size.
    /// </summary>
    /// <returns>
    /// None.
    /// </returns>
    /// <remarks>
    /// Inheritance History:
    /// 4.8.26    Created.
    /// </remarks>
    private void ValidateMaximumResolution()
    {
        bool fSuccess = false;
        switch (m_cPNG.ImageAPIToUse)
        {
            case BFileFormatImage.EImageAPI.GDI:
                switch ((PNG.EExportGDIColorFormat)comboBoxEditColorFormat.SelectedIndex)
                {
                    case PNG.EExportGDIColorFormat.Indexed8:
                        if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.PNG8))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportGDIColorFormat.RGB24:
                    // Any GDI index that is not Indexed8 or RGBA32, RGB24 included, is checked
                    // against the PNG24 limit.
                    default:
                        if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.PNG24))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportGDIColorFormat.RGBA32:
                        if (GDIImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, GDIImage.Common.EGDIImageExportFormat.PNG32))
                        {
                            fSuccess = true;
                        }
                        break;
                }
                break;
            case BFileFormatImage.EImageAPI.LIB:
                fSuccess = true;
                break;
            case BFileFormatImage.EImageAPI.WIC:
            default:
                switch ((PNG.EExportWICColorFormat)comboBoxEditColorFormat.SelectedIndex)
                {
                    case PNG.EExportWICColorFormat.Indexed8:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngIndexed8))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportWICColorFormat.Gray8:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngGrayscale8))
                        {
                            fSuccess = true;
                        }
                        break;
                    // Any WIC index not listed, including the gray 16-bit format, is checked
                    // against the 16-bit grayscale limit.
                    default:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngGrayscale16))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportWICColorFormat.BGR24:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngBgr24))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportWICColorFormat.BGRA32:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngBgra32))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportWICColorFormat.RGB48:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngRgb48))
                        {
                            fSuccess = true;
                        }
                        break;
                    case PNG.EExportWICColorFormat.RGBA64:
                        if (WICImage.Common.ValidateMaximumResolution(m_cDatamap.Width, m_cDatamap.Length, WICImage.Common.EWICImageExportFormat.PngRgba64))
                        {
                            fSuccess = true;
                        }
                        break;
                }
                break;
        }
        if (!fSuccess)
        {
            labelControlValidate.Text = Resources.zFormExportImage_ValidateMaximumResolution;
            simpleButtonOK.Enabled = false;
        }
        else
        {
            // Clearing the text removes the designer's placeholder as well as any earlier warning.
            labelControlValidate.Text = null;
            simpleButtonOK.Enabled = true;
        }
    }
}
