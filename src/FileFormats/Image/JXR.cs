/*
 * Reads, imports and exports JPEG-XR images for a datamap, using the WIC helpers to read file
 * properties and to write the file. GetProperties fills width, length and the detected pixel
 * format from the static WICImage.Common.ImageProperties. Import runs a parse pass in a progress
 * form, checks dimensions, shows the import dialog, allocates the datamap and then runs a load
 * pass. Export shows the export dialog and then a save pass, where SaveFile maps the chosen export
 * format and quality to a WIC JPEG-XR encoder setting. The dialogs and progress forms receive this
 * object, and the import pixel format, export format and quality live in its fields between these
 * steps.
 */
#nullable enable
namespace QUAMERA.HMES.FileFormats.Image;

using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WICImage;

using System;
using System.Windows.Media;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// The JPEG-XR file format (Joint Photographic Experts Group / Extended Range ) : https://en.wikipedia.org/wiki/JPEG_XR
/// </summary>
internal class JXR : BFileFormatImage {
  #region Constants
  /// <summary>
  /// The order matters: an index into ExportColorFormatList is cast straight to this enum, so
  /// adding or moving a value means changing that list the same way.
  /// </summary>
  public enum EExportColorFormat {
    Gray8,                                          // -> PixelFormat.Gray8
    Gray16,                                         // -> PixelFormat.Gray16
    Gray32Float,                                    // -> PixelFormat.Gray32Float
    BGR24,                                          // -> PixelFormat.Bgr24
    RGB24,                                          // -> PixelFormat.Rgb24
    BGR32,                                          // -> PixelFormat.Bgr32
    BGRA32,                                         // -> PixelFormat.Bgra32
    RGB48,                                          // -> PixelFormat.Rgb48
    RGBA64,                                         // -> PixelFormat.Rgba64
    RGB128Float,                                    // -> PixelFormat.Rgb128Float
    RGBA128Float                                    // -> PixelFormat.Rgba128Float
  }
  public static EExportColorFormat  EXPORTCOLORFORMAT_DEFAULT = EExportColorFormat.Gray16;
  /// <summary>
  /// Entry i is the display text for enum value i, for example index 7 is the 48-bit RGB text and
  /// matches EExportColorFormat.RGB48.
  /// </summary>
  public static string[]            ExportColorFormatList = {
    Resources.z_Color_Grayscale8bit,
    Resources.z_Color_Grayscale16bit,
    Resources.z_Color_Grayscale32bitFloat,
    Resources.z_Color_ColorBGR24bit,
    Resources.z_Color_ColorRGB24bit,
    Resources.z_Color_ColorBGR32bit,
    Resources.z_Color_ColorBGRA32bit,
    Resources.z_Color_ColorRGB48bit,
    Resources.z_Color_ColorRGBA64bit,
    Resources.z_Color_ColorRGB128bitFloat,
    Resources.z_Color_ColorRGBA128bitFloat
  };
  #endregion

  public JXR() {                                    // Note: Only default values; actual values are set elsewhere
    m_zParseFileMessage       = Resources.zFileFormatsImageJXR_Message_Parse;
    m_zLoadFileMessage        = Resources.zFileFormatsImageJXR_Message_Load;
    m_zSaveFileMessage        = Resources.zFileFormatsImageJXR_Message_Save;
    m_eExportColorFormat      = EXPORTCOLORFORMAT_DEFAULT;
    // Quality starts at 100 and reaches the encoder as 100f through SaveFile.
    m_iExportJXRQuality       = 100;
  }
  #region Accessors
  public PixelFormat ImportColorFormat {
    // The value is stored boxed, so the getter unboxes it; before any parse has stored a format it
    // returns default(PixelFormat) instead of throwing on the null cast.
    get => m_eImportColorFormat == null ? default(PixelFormat) : (PixelFormat)m_eImportColorFormat;
    set => m_eImportColorFormat = value;
  }

  public JXR.EExportColorFormat ExportColorFormat {
    get => m_eExportColorFormat;
    set => m_eExportColorFormat = value;
  }

  /// <summary>
  /// No range check is made here; whatever integer is stored is widened to float in SaveFile.
  /// </summary>
  public int      ExportJXRQuality                           { get => m_iExportJXRQuality;       set => m_iExportJXRQuality = value; }
  #endregion

  #region Class Variables
  // Held boxed: a WPF struct field would make the class need PresentationCore to load, which
  // Mono does not have, and every format switch that names this class would then fail.
  object                          m_eImportColorFormat;
  JXR.EExportColorFormat          m_eExportColorFormat;
  int                             m_iExportJXRQuality;
  #endregion

  /// <summary>
  ///   Fill in image and colormap information for class.
  /// </summary>
  /// <param name="zFilespec">Image's filespec</param>
  /// <returns>True if successful or false otherwise</returns>
  /// 
  public override bool GetProperties( string zFilespec ) {
    // An empty file is rejected before WIC is asked, and unlike the type check below it sets no
    // error message.
    if ( Filex.GetFileLength( zFilespec ) == 0 ) return( false );

    // The call fills the static ImageProperties that the next lines read, so it must come first.
    WICImage.Common.GetImageProperties( zFilespec );
    int iImageFormat                              = (int)WICImage.Common.ImageProperties.ImageFormat;
    // Only format codes 8 through 21 inclusive pass; any other code sets an error and returns
    // before width, length or pixel format are changed.
    if ( iImageFormat < 8 || iImageFormat > 21 ) {
      ErrorManager.SetError( Resources.z_File_Error_InvalidFileType );
      return( false );
    }

    m_iWidth                                      = WICImage.Common.ImageProperties.Width;
    // Length holds the image height.
    m_iLength                                     = WICImage.Common.ImageProperties.Height;
    m_eImportColorFormat                          = WICImage.Common.ImageProperties.PixelFormat;

    return( true );
  }

  /// <summary>
  /// Only the three grayscale formats give false; every other value, including one cast from an
  /// out-of-range integer, counts as color.
  /// </summary>
  public bool IsExportColorFormatColor() {
    switch ( m_eExportColorFormat ) {
      case EExportColorFormat.Gray8:
      case EExportColorFormat.Gray16:
      case EExportColorFormat.Gray32Float: return false;
      default: break;
    }
    return true;
  }
  /// <summary>
  /// Same test on a list index, for example 2 gives Gray32Float and false, while 3 gives BGR24 and
  /// true.
  /// </summary>
  public bool IsExportColorFormatColor( int iColorFormatIndex ) {
    switch ( (EExportColorFormat)iColorFormatIndex ) {
      case EExportColorFormat.Gray8:
      case EExportColorFormat.Gray16:
      case EExportColorFormat.Gray32Float: return false;
      default: break;
    }
    return true;
  }

  public bool ShowImportDialog( string zFilespec ) {
    // The form is disposed by the using block before the result is returned; any result other than
    // Cancel counts as accepted.
    using ( xformImportJXR cFormImport = new xformImportJXR( this, zFilespec ) ) {
      if ( cFormImport.ShowDialog() == DialogResult.Cancel )
        return false;
    }
    return true;
  }

  public bool ShowExportDialog( string zFilespec, Datamap cDatamap ) {
    using ( xformExportJXR cFormExport = new xformExportJXR( this, zFilespec, cDatamap ) ) {
      if ( cFormExport.ShowDialog() == DialogResult.Cancel )
        return false;
    }
    return true;
  }

  public bool Export( string zFilespec, Datamap cDatamap, Colorset cColorset ) {
    // Each export starts the dialog at Gray16, whatever was chosen last time and whatever
    // EXPORTCOLORFORMAT_DEFAULT holds.
    ExportColorFormat = EExportColorFormat.Gray16;
    if ( ! ShowExportDialog( zFilespec, cDatamap ) ) return false;

    using ( xformFileProgress cFormProgress = new xformFileProgress() ) {
      cFormProgress.dlgMode                   = xformFileProgress.EMode.SaveFile;
      cFormProgress.dlgBFileFormat            = this;
      cFormProgress.dlgFilespec               = zFilespec;
      cFormProgress.dlgColorset               = cColorset;
      cFormProgress.dlgDatamap                = cDatamap;
      cFormProgress.dlgUseMarqueeLoadSave     = true;
      // Only an OK result reports success; any other result returns false.
      if ( cFormProgress.ShowDialog() == DialogResult.OK ) 
        return true;
    }
    return false;
  }

  public bool Import( string zFilespec, Datamap cDatamap ) {                  // https://stackoverflow.com/questions/54565817/jpeg-xr-with-gdi-plus
    using ( xformFileProgress cFormProgress = new xformFileProgress() ) {      // ParseFile sets width, length, and colortype
      cFormProgress.dlgMode                   = xformFileProgress.EMode.ParseFile;
      cFormProgress.dlgBFileFormat            = this;
      cFormProgress.dlgFilespec               = zFilespec;
      // The parse pass stops the import only on Abort, while the load pass below needs OK to
      // succeed.
      if ( cFormProgress.ShowDialog() == DialogResult.Abort ) 
        return false;
    }
    // Width and Length here come from the parse pass, so bad dimensions stop the import before the
    // dialog opens or memory is allocated.
    if ( ! Dimensions.ValidateDimensions( Width, Length ) ) return false;

    if ( ! ShowImportDialog( zFilespec ) ) return false;

    // The datamap must be allocated to the image size before the load pass writes into it.
    if ( ! cDatamap.Allocate( Width, Length ) ) {
      MessageBoxx.Exclamation( Resources.z_Error_DatamapAllocationFailure );
      return false;
    }

    using ( xformFileProgress cFormProgress = new xformFileProgress() ) {
      cFormProgress.dlgMode                   = xformFileProgress.EMode.LoadFile;
      cFormProgress.dlgBFileFormat            = this;
      cFormProgress.dlgFilespec               = zFilespec;
      cFormProgress.dlgDatamap                = cDatamap;
      cFormProgress.dlgUseMarqueeLoadSave     = true;
      if ( cFormProgress.ShowDialog() == DialogResult.OK )
        return true;
    }
    return false;
  }
  #region BackgroundWorker
  public override bool LoadFile( string? zFilespec, Datamap? cDatamap, BackgroundWorker? cBackgroundWorker ) {
    if ( string.IsNullOrEmpty( zFilespec ) ) return false;
    // A missing path or an empty datamap fails without touching the file.
    if ( Datamap.IsNullOrEmpty( cDatamap ) ) return false;

    // The import color source chosen before the load is passed along with the JXR format index.
    return Datamapx.LoadNewImageByFileFormatIndex( zFilespec, FileFormatIndex.EIndex.JXR, cDatamap, m_eImportColorSource );
  }

  public override bool SaveFile( string? zFilespec, Datamap? cDatamap, Colorset? cColorset, BackgroundWorker? cBackgroundWorker ) {
    if ( string.IsNullOrEmpty( zFilespec ) ) return false;
    if ( Datamap.IsNullOrEmpty( cDatamap ) ) return false;
    // A backup of the target is made before anything is written, and if that fails nothing is
    // saved.
    if ( ! Filex.CreateFileBackup( zFilespec ) ) return false;

    // The integer quality is widened to float, for example 100 becomes 100f.
    float       fQuality        = ExportJXRQuality;

    // Each enum value maps to the JPEG-XR WIC export format of the same name; the default label
    // shares the Gray16 branch, so a value outside the enum saves as 16-bit grayscale.
    switch ( ExportColorFormat ) {
              case EExportColorFormat.Gray8:        return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrGrayscale8, cDatamap, ExportColorSource, fQuality );
      default:
      case    EExportColorFormat.Gray16:            return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrGrayscale16, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.Gray32Float:  return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrGrayscale32Float, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.BGR24:        return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrBgr24, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.RGB24:        return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrRgb24, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.BGR32:        return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrBgr32, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.BGRA32:       return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrBgra32, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.RGB48:        return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrRgb48, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.RGBA64:       return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrRgba64, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.RGB128Float:  return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrRgb128Float, cDatamap, ExportColorSource, fQuality );
              case EExportColorFormat.RGBA128Float: return Datamapx.SaveImageByWICImageFormat( zFilespec, WICImage.Common.EWICImageExportFormat.JxrRgba128Float, cDatamap, ExportColorSource, fQuality );
    }
  }
  #endregion
}
