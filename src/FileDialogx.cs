/*
 * Shows modal DevExpress open and save file dialogs for the program's kinds of files and returns
 * the chosen path, or null when the user cancels or the pick fails a check. Each method builds a
 * fresh dialog and seeds it with a filter string, a filter index and a starting folder. It shows
 * the dialog, and the using block disposes it on every exit path. After OK, most methods write the
 * picked folder back to a folder property on File and the picked filter index to a private static
 * field, so the next call of the same kind resumes there. These writes happen before the
 * zero-length and extension checks, so a rejected pick still moves the next dialog's starting
 * point. Rejections show an exclamation box through MessageBoxx and then return null, which
 * callers cannot tell apart from a cancel.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Settings;


namespace QUAMERA.HMES
{
    /// <summary>
    /// Static helper with no instance state. All memory between calls lives in the private static
    /// fields at the end of the class, and several methods share the same field or folder property,
    /// so one dialog's use changes where another one starts.
    /// </summary>
    internal static class FileDialogx
    {
        /// <summary>
        /// Returns the chosen save path only when Common.ValidateBigLibMeshFormatExtension accepts
        /// its lowercased extension. Otherwise it warns and returns null, and it also returns null
        /// on cancel. The dialog is prefilled with zFilespec and starts in
        /// File.CurrentHeightmapFolder. That folder is shared with the heightmap open, heightmap
        /// save and DEM open methods, so a save here changes where those start. The dialog uses the
        /// heightmap save title resource.
        /// </summary>
        public static string GetBigLibMeshSaveFilespec( string zFilespec )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilespec;
                xtraSaveFileDialog.Filter             = FileFilter.FilterBigLibMeshSave;
                // FilterIndex counts filter entries from 1, so for a filter "A|*.a|B|*.b" the
                // value 2 selects B. The field starts at 1, so the first call preselects the first
                // entry.
                xtraSaveFileDialog.FilterIndex        = m_iBigLibMeshSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = File.CurrentHeightmapFolder;
                xtraSaveFileDialog.Title              = global::QUAMERA.HMES.Properties.Resources.zFileDialogx_GetHeightmapSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    // Both the index and the folder are stored before the extension check, so a
                    // name the validator rejects still updates what the next dialog preselects and
                    // where it opens.
                    m_iBigLibMeshSaveFileDialogLastFilterIndex = xtraSaveFileDialog.FilterIndex;
                    File.CurrentHeightmapFolder                 = fileInfo.DirectoryName;

                    // Extension includes the leading dot and only the last suffix, and
                    // lower-casing makes "Map.XYZ" arrive at the validator as ".xyz". The
                    // validator therefore only ever sees lowercase text.
                    string zExtensionLower = fileInfo.Extension.ToLower();

                    if ( Common.ValidateBigLibMeshFormatExtension( zExtensionLower ) )
                    {
                        return xtraSaveFileDialog.FileName;
                    }
                    
                    // Unknown format.
                    MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedHeightmapFormat );

                    // Null here means an unsupported extension after the warning was shown. The
                    // caller receives the same null as for a cancel.
                    return null;
                }
            }

            // Reached for Cancel or any other non-OK dialog result. By this point the using block
            // has already disposed the dialog.
            return null;
        }

        /// <summary>
        /// Picks a brush file using the heightmap open filter, but with its own remembered filter
        /// index and File.CurrentBrushFolder. It does no extension check: any non-empty file the
        /// dialog returns is accepted. It returns null on cancel or for a zero-byte file.
        /// </summary>
        public static string GetBrushOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterHeightmapOpen;
                xtraOpenFileDialog.FilterIndex        = m_iBrushOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentBrushFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetBrushOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iBrushOpenFileDialogLastFilterIndex = xtraOpenFileDialog.FilterIndex;
                    File.CurrentBrushFolder                = fileInfo.DirectoryName;

                    // FileInfo.Length reads the file's size from disk. A zero-byte file is refused
                    // with a message, but the brush folder has already been updated to its
                    // directory.
                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a colorset file. The filter index is reset to 1 on every call and is not
        /// remembered, while File.CurrentColorsetFolder is. There is no extension check, only the
        /// zero-length check.
        /// </summary>
        public static string GetColorsetOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterTScolorsetOpen;
                xtraOpenFileDialog.FilterIndex        = 1;
                xtraOpenFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentColorsetFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetColorsetOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    // The folder is saved before the empty-file check, so picking an empty file
                    // still makes its directory the next starting folder for both the colorset
                    // open and save methods.
                    global::QUAMERA.HMES.Settings.File.CurrentColorsetFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Offers a save name prefilled with the default colorset filename resource on every call,
        /// in the shared colorset folder. Whatever name the user confirms is returned unchecked.
        /// The filter index is fixed at 1, and only the folder is remembered.
        /// </summary>
        public static string GetColorsetSaveFilespec()
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = QUAMERA.HMES.Properties.Resources.zFileDialogx_Colorset_DefaultFilename;
                xtraSaveFileDialog.Filter             = FileFilter.FilterTScolorsetSave;
                xtraSaveFileDialog.FilterIndex        = 1;
                xtraSaveFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentColorsetFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetColorsetSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    // The colorset folder is shared with GetColorsetOpenFilespec, so saving into a
                    // new directory also moves where the next colorset open starts.
                    global::QUAMERA.HMES.Settings.File.CurrentColorsetFolder = fileInfo.DirectoryName;
                    
                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a CSV or text file. It starts in the folder returned by Folders.DocumentsFolder on
        /// every call, and the chosen folder is never stored. Only the filter index is remembered.
        /// It returns null on cancel, on an empty file, or when the lowercased extension is neither
        /// ".csv" nor ".txt".
        /// </summary>
        public static string GetCsvTextOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterCsvTextOpen;
                xtraOpenFileDialog.FilterIndex        = m_iCsvTextOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = Folders.DocumentsFolder();
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetCsvTextOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iCsvTextOpenFileDialogLastFilterIndex = xtraOpenFileDialog.FilterIndex;

                    // The empty check runs before the extension check, so an empty "notes.xyz"
                    // produces the zero-length message rather than the unsupported-format one.
                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // Lower-casing lets "DATA.TXT" match ".txt". A double suffix such as
                    // "a.csv.bak" yields ".bak" and is rejected.
                    string zExtension = fileInfo.Extension.ToLower();
                    
                    if ( (zExtension == ".csv")||(zExtension == ".txt") )
                    {
                        return xtraOpenFileDialog.FileName;
                    }
                    
                    // Unknown format.
                    MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedFileFormat );

                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a DEM file with the DEM filter and its own remembered filter index. It starts in
        /// File.CurrentHeightmapFolder, which it shares with the heightmap methods. Unlike
        /// heightmap open, it accepts any non-empty file without an extension check.
        /// </summary>
        public static string GetDemOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterDemOpen;
                xtraOpenFileDialog.FilterIndex        = m_iDemOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentHeightmapFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetHeightmapOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iDemOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;
                    // Writing the shared heightmap folder here means the next heightmap open or
                    // save starts in the directory of the last DEM picked.
                    File.CurrentHeightmapFolder            = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Convenience overload that passes no file name, the last DevExpress export directory and
        /// the default export title. Because the three-argument overload first copies its directory
        /// argument into the same field, this call writes the field back to itself before the
        /// dialog appears.
        /// </summary>
        public static string GetDevExpressExportFilespec()
        {
            return GetDevExpressExportFilespec( null, m_zDevExpressExportFileDialogLastInitialDirectory, QUAMERA.HMES.Properties.Resources.zFileDialogx_GetDevExpressSaveFilespec_Title );
        }

        /// <summary>
        /// Asks for an export target for DevExpress document output and returns it only if its
        /// extension is one of the eight listed in the switch. The starting directory comes from
        /// the caller. It is stored in the shared field before the dialog opens, so even a
        /// cancelled call leaves zInitialDirectory as the start folder for the parameterless
        /// overload. After OK, the field is replaced by the chosen file's directory.
        /// </summary>
        public static string GetDevExpressExportFilespec( string zFilename, string zInitialDirectory, string zTitle )
        {
            // This store happens unconditionally, before ShowDialog. The remembered directory is
            // therefore the caller's argument whenever the user cancels.
            m_zDevExpressExportFileDialogLastInitialDirectory = zInitialDirectory;

            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilename;
                xtraSaveFileDialog.Filter             = FileFilter.FilterDevExpressExport;
                // The export filter index is shared by both overloads and by every caller,
                // whatever title or file name they pass.
                xtraSaveFileDialog.FilterIndex        = m_iDevExpressExportFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = m_zDevExpressExportFileDialogLastInitialDirectory;
                xtraSaveFileDialog.Title              = zTitle;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iDevExpressExportFileDialogLastFilterIndex = xtraSaveFileDialog.FilterIndex;
                    m_zDevExpressExportFileDialogLastInitialDirectory = fileInfo.DirectoryName;

                    // The comparison is exact on lowercase text: "Report.PDF" gives ".pdf" and is
                    // accepted. "Report.htm" and "Report.csv" fall to the default case and are
                    // refused.
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".docx":
                        case ".html":
                        case ".xlsx":
                        case ".mht":
                        case ".pdf":
                        case ".rtf":
                        case ".txt":
                        case ".xls":
                        {
                            return xtraSaveFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedDocumentFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a device file using a filter supplied by the caller. The index is set to 1, so
        /// only the first entry of zFilter is preselected. The start folder is
        /// File.CurrentDeviceFolder, shared with GetDeviceSaveFilespec. Any non-empty file is
        /// accepted, and null is returned on cancel or for an empty file.
        /// </summary>
        public static string GetDeviceOpenFilespec( string zFilter )
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = zFilter;
                xtraOpenFileDialog.FilterIndex        = 1; // The single filter present.
                xtraOpenFileDialog.InitialDirectory   = File.CurrentDeviceFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetDeviceOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    // Updating the shared device folder here moves the next device save dialog to
                    // this directory as well.
                    File.CurrentDeviceFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a device save path with a caller-supplied filter. The file name box is
        /// prefilled with the last name saved through this method, which is null until the first
        /// successful save. There is no extension check, and the confirmed path is returned as
        /// given.
        /// </summary>
        public static string GetDeviceSaveFilespec( string zFilter )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName             = m_zDeviceSaveFileDialogLastFileName;
                xtraSaveFileDialog.Filter               = zFilter;
                xtraSaveFileDialog.FilterIndex          = 1; // The single filter present.
                xtraSaveFileDialog.InitialDirectory     = File.CurrentDeviceFolder;
                xtraSaveFileDialog.Title                = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetDeviceSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_zDeviceSaveFileDialogLastFileName = fileInfo.Name;
                    File.CurrentDeviceFolder            = fileInfo.DirectoryName;
                    
                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens one heightmap file. It shares the remembered filter index with the multi-select
        /// variant and the heightmap folder with the DEM open, heightmap save and big-lib mesh save
        /// methods. It returns the path only for a non-empty file with one of the seven listed
        /// extensions, and null otherwise.
        /// </summary>
        public static string GetHeightmapOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterHeightmapOpen;
                xtraOpenFileDialog.FilterIndex        = m_iHeightmapOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentHeightmapFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetHeightmapOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iHeightmapOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;
                    File.CurrentHeightmapFolder                  = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // The match is an exact string comparison after lower-casing, which is why
                    // ".tif" and ".tiff" each need their own case. "height.TIFF" matches ".tiff".
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".exr":
                        case ".png":
                        case ".r32":
                        case ".raw":
                        case ".tif":
                        case ".tiff":
                        case ".tsmap":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedHeightmapFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Lets the user pick several heightmaps and checks them in the order FileNames returns
        /// them. The first empty file or unsupported extension aborts the whole selection with
        /// null, even if the other files are valid. On success it returns the dialog's FileNames
        /// array unchanged, and on cancel it returns null.
        /// </summary>
        public static string[] GetHeightmapOpenFilespecMultiSelect()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterHeightmapOpen;
                xtraOpenFileDialog.FilterIndex        = m_iHeightmapOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentHeightmapFolder;
                xtraOpenFileDialog.Multiselect        = true;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetHeightmapOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    // The filter index is stored once, before any file is checked, so it is kept
                    // even when the loop later rejects the selection.
                    m_iHeightmapOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;

                    foreach ( string filename in xtraOpenFileDialog.FileNames )
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo( filename );

                        // The folder is rewritten for each file that is checked. If the second of
                        // three files is rejected, the folder comes from that second file, and the
                        // third file is never examined.
                        File.CurrentHeightmapFolder = fileInfo.DirectoryName;

                        if ( fileInfo.Length == 0 )
                        {
                            MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                            return null;
                        }

                        switch ( fileInfo.Extension.ToLower() )
                        {
                            case ".exr":
                            case ".png":
                            case ".r32":
                            case ".raw":
                            case ".tif":
                            case ".tiff":
                            case ".tsmap":
                            {
                                // Inside a switch, continue moves the foreach to the next file
                                // name. Only the default branch ends the loop early, by returning.
                                continue;
                            }

                            default:
                            {
                                // Unknown format.
                                MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedHeightmapFormat );

                                return null;
                            }
                        }
                    }
                    
                    // All names passed both checks, so the same array the dialog holds is
                    // returned. The caller gets full paths in the dialog's order.
                    return xtraOpenFileDialog.FileNames;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns a heightmap save path prefilled with zFilespec when
        /// Common.ValidateHeightmapFormatExtension accepts its lowercased extension, and null
        /// otherwise or on cancel. Its filter index is separate from the open methods', but the
        /// folder is the shared heightmap folder.
        /// </summary>
        public static string GetHeightmapSaveFilespec( string zFilespec )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilespec;
                xtraSaveFileDialog.Filter             = FileFilter.FilterHeightmapSave;
                xtraSaveFileDialog.FilterIndex        = m_iHeightmapSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = File.CurrentHeightmapFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetHeightmapSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iHeightmapSaveFileDialogLastFilterIndex = xtraSaveFileDialog.FilterIndex;
                    // The folder is written before validation, so a rejected extension still
                    // redirects later heightmap, DEM and big-lib mesh dialogs.
                    File.CurrentHeightmapFolder                 = fileInfo.DirectoryName;

                    string zExtensionLower = fileInfo.Extension.ToLower();

                    if ( Common.ValidateHeightmapFormatExtension( zExtensionLower ) )
                    {
                        return xtraSaveFileDialog.FileName;
                    }
                    
                    // Unknown format.
                    MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedHeightmapFormat );

                    return null;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Sets the remembered image-open index back to 1. The single and multi-select image open
        /// methods apply that index to whatever zFilter their caller passes. Resetting keeps a
        /// position chosen under one filter string from being applied to a different one.
        /// </summary>
        public static void ResetImageOpenFileDialogPersistentProperties()
        {
            m_iImageOpenFileDialogLastFilterIndex = 1;
        }

        /// <summary>
        /// Opens one image using a title and filter from the caller. It starts in
        /// File.CurrentImageFolder, which it shares with the Image Plus methods and image save. It
        /// accepts a non-empty file with one of eight extensions, with ".tga" not among them, and
        /// returns null otherwise or on cancel.
        /// </summary>
        public static string GetImageOpenFilespec( string zTitle, string zFilter )
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = zFilter;
                xtraOpenFileDialog.FilterIndex        = m_iImageOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentImageFolder;
                xtraOpenFileDialog.Title              = zTitle;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iImageOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;
                    File.CurrentImageFolder                  = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // For example, "photo.JPE" lowercases to ".jpe" and is accepted. "photo.tga"
                    // is refused here, although the Plus variants accept it.
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".bmp":
                        case ".gif":
                        case ".jpe":
                        case ".jpg":
                        case ".png":
                        case ".tif":
                        case ".jpeg":
                        case ".tiff":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Multi-select form of GetImageOpenFilespec. It uses the same index field, folder and
        /// eight extensions. Any single empty or unsupported file causes null for the whole
        /// selection. Otherwise it returns the dialog's FileNames array.
        /// </summary>
        public static string[] GetImageOpenFilespecMultiSelect( string zTitle, string zFilter )
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = zFilter;
                xtraOpenFileDialog.FilterIndex        = m_iImageOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentImageFolder;
                xtraOpenFileDialog.Multiselect        = true;
                xtraOpenFileDialog.Title              = zTitle;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    // The index is recorded before the per-file checks, so a rejected selection
                    // still changes the next dialog's preselected filter entry.
                    m_iImageOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;

                    foreach ( string filename in xtraOpenFileDialog.FileNames )
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo( filename );

                        // After the loop, or after an early rejection, the image folder holds the
                        // directory of the last file that was examined.
                        File.CurrentImageFolder = fileInfo.DirectoryName;

                        if ( fileInfo.Length == 0 )
                        {
                            MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                            return null;
                        }

                        switch ( fileInfo.Extension.ToLower() )
                        {
                            case ".bmp":
                            case ".gif":
                            case ".jpe":
                            case ".jpg":
                            case ".png":
                            case ".tif":
                            case ".jpeg":
                            case ".tiff":
                            {
                                // Skips to the next selected name. Returning here instead would
                                // end the check after the first valid file.
                                continue;
                            }

                            default:
                            {
                                // Unknown format.
                                MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                                return null;
                            }
                        }
                    }

                    // Reached only when every selected file is non-empty and has an accepted
                    // extension.
                    return xtraOpenFileDialog.FileNames;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Puts the Image Plus open index back to the first filter entry, so the next
        /// GetImagePlusOpenFilespec call does not reuse a position from an earlier, different
        /// filter string.
        /// </summary>
        public static void ResetImagePlusOpenFileDialogPersistentProperties()
        {
            m_iImagePlusOpenFileDialogLastFilterIndex = 1;
        }

        /// <summary>
        /// Same flow as GetImageOpenFilespec, but with its own remembered index and with ".tga"
        /// added to the accepted list, giving nine extensions. It shares the image folder, so picks
        /// here move the start folder of every image dialog.
        /// </summary>
        public static string GetImagePlusOpenFilespec( string zTitle, string zFilter )
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = zFilter;
                xtraOpenFileDialog.FilterIndex        = m_iImagePlusOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentImageFolder;
                xtraOpenFileDialog.Title              = zTitle;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iImagePlusOpenFileDialogLastFilterIndex  = xtraOpenFileDialog.FilterIndex;
                    // Written before the empty and extension checks, so refused picks still change
                    // the shared image folder.
                    File.CurrentImageFolder                     = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // "skybox.TGA" becomes ".tga" and matches here. Any extension outside the nine
                    // cases reaches the default branch.
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".bmp":
                        case ".gif":
                        case ".jpe":
                        case ".jpg":
                        case ".png":
                        case ".tga":
                        case ".tif":
                        case ".jpeg":
                        case ".tiff":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }
        
        /// <summary>
        /// Resets the Image Plus save index to 1 so the next save dialog preselects the first entry
        /// of whatever filter it is given.
        /// </summary>
        public static void ResetImagePlusSaveFileDialogPersistentProperties()
        {
            m_iImagePlusSaveFileDialogLastFilterIndex = 1;
        }

        /// <summary>
        /// Asks for an image save path, prefilled with zFileName and using the caller's title and
        /// filter. It accepts the same nine extensions as the Plus open method, including ".tga",
        /// and otherwise warns and returns null. There is no size check, because the target is a
        /// path to write.
        /// </summary>
        public static string GetImagePlusSaveFilespec( string zTitle, string zFilter, string zFileName )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFileName;
                xtraSaveFileDialog.Filter             = zFilter;
                xtraSaveFileDialog.FilterIndex        = m_iImagePlusSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = File.CurrentImageFolder;
                xtraSaveFileDialog.Title              = zTitle;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iImagePlusSaveFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    File.CurrentImageFolder                     = fileInfo.DirectoryName;

                    // "out.Png" lowercases to ".png" and is returned. A name typed with no
                    // extension gives an empty Extension and is refused.
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".bmp":
                        case ".gif":
                        case ".jpe":
                        case ".jpg":
                        case ".png":
                        case ".tga":
                        case ".tif":
                        case ".jpeg":
                        case ".tiff":
                        {
                            return xtraSaveFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }
        
        /// <summary>
        /// Resets the plain image save index to 1, independently of the Plus save index.
        /// </summary>
        public static void ResetImageSaveFileDialogPersistentProperties()
        {
            m_iImageSaveFileDialogLastFilterIndex = 1;
        }

        /// <summary>
        /// Like GetImagePlusSaveFilespec but without ".tga" in the accepted list, and with its own
        /// remembered index. Both save methods share the image folder with the image open methods.
        /// </summary>
        public static string GetImageSaveFilespec( string zTitle, string zFilter, string zFileName )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFileName;
                xtraSaveFileDialog.Filter             = zFilter;
                xtraSaveFileDialog.FilterIndex        = m_iImageSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = File.CurrentImageFolder;
                xtraSaveFileDialog.Title              = zTitle;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iImageSaveFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    // Storing the folder here also changes where the image open and Image Plus
                    // dialogs start next.
                    File.CurrentImageFolder                 = fileInfo.DirectoryName;

                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".bmp":
                        case ".gif":
                        case ".jpe":
                        case ".jpg":
                        case ".png":
                        case ".tif":
                        case ".jpeg":
                        case ".tiff":
                        {
                            return xtraSaveFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Opens one mask file from the mask folder. It accepts a non-empty file whose lowercased
        /// extension is one of the seven listed, which include ".r8" and ".r16" and exclude ".jpg".
        /// The filter index is shared with the mask multi-select method.
        /// </summary>
        public static string GetMaskOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterMaskOpen;
                xtraOpenFileDialog.FilterIndex        = m_iMaskOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentMaskFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetMaskOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iMaskOpenFileDialogLastFilterIndex  = xtraOpenFileDialog.FilterIndex;
                    // The mask folder is shared by the open, multi-select and all three save
                    // overloads, so this pick moves each of their starting points.
                    global::QUAMERA.HMES.Settings.File.CurrentMaskFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".png":
                        case ".r16":
                        case ".raw":
                        case ".tif":
                        case ".r8":
                        case ".tiff":
                        case ".tsmap":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedMaskFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Multi-select mask open. Each name is checked in order for zero length and for one of the
        /// seven mask extensions, and the first failure returns null for the whole selection. On
        /// success the dialog's FileNames array is returned.
        /// </summary>
        public static string[] GetMaskOpenFilespecMultiSelect()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterMaskOpen;
                xtraOpenFileDialog.FilterIndex        = m_iMaskOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentMaskFolder;
                xtraOpenFileDialog.Multiselect        = true;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetMaskOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    m_iMaskOpenFileDialogLastFilterIndex  = xtraOpenFileDialog.FilterIndex;

                    foreach ( string filename in xtraOpenFileDialog.FileNames )
                    {
                        System.IO.FileInfo fileInfo = new System.IO.FileInfo( filename );

                        // Rewritten per file, so after the loop the mask folder is the directory
                        // of the last file checked.
                        global::QUAMERA.HMES.Settings.File.CurrentMaskFolder = fileInfo.DirectoryName;

                        if ( fileInfo.Length == 0 )
                        {
                            MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                            return null;
                        }

                        switch ( fileInfo.Extension.ToLower() )
                        {
                            case ".png":
                            case ".r16":
                            case ".raw":
                            case ".tif":
                            case ".r8":
                            case ".tiff":
                            case ".tsmap":
                            {
                                continue;
                            }

                            default:
                            {
                                // Unknown format.
                                MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedMaskFormat );

                                return null;
                            }
                        }
                    }

                    return xtraOpenFileDialog.FileNames;
                }
            }

            return null;
        }

        /// <summary>
        /// Exposes the filter index last confirmed in any of the three GetMaskSaveFilespec
        /// overloads, so a caller can tell which filter entry was chosen after a save path is
        /// returned. It is 1 until a mask save dialog is confirmed.
        /// </summary>
        public static int GetMaskSaveFilterIndex()
        {
            return m_iMaskSaveFileDialogLastFilterIndex;
        }
        
        /// <summary>
        /// Asks for a mask save path using the full mask save filter and the shared mask save
        /// index, with no prefilled name. It returns the path only when
        /// Common.ValidateMaskFormatExtension accepts the lowercased extension, and otherwise shows
        /// the unsupported image format message and returns null.
        /// </summary>
        public static string GetMaskSaveFilespec()
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.Filter             = FileFilter.FilterMaskSave;
                xtraSaveFileDialog.FilterIndex        = m_iMaskSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentMaskFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetMaskSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    // Updated before validation, so GetMaskSaveFilterIndex reports this entry even
                    // when the name is then refused.
                    m_iMaskSaveFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    global::QUAMERA.HMES.Settings.File.CurrentMaskFolder = fileInfo.DirectoryName;

                    string zExtensionLower = fileInfo.Extension.ToLower();


                    if ( Common.ValidateMaskFormatExtension( zExtensionLower ) )
                    {
                        return xtraSaveFileDialog.FileName;
                    }
                    
                    // Unknown format.
                    MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Shows a mask save dialog whose filter is the single string chosen from
        /// FilterMaskSaveList by the format argument. The shared mask save index is still applied
        /// to it. It then validates the result with the same mask extension check as the other
        /// overloads.
        /// </summary>
        public static string GetMaskSaveFilespec( Common.EMaskFormat eMaskFormat )
        {
            // The enum's integer value is the list position: a value of 0 selects the first filter
            // string. A value outside the list throws before any dialog is created.
            string zFilterSave   = FileFilter.FilterMaskSaveList[(int)eMaskFormat];

            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.Filter             = zFilterSave;
                xtraSaveFileDialog.FilterIndex        = m_iMaskSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentMaskFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetMaskSaveFilespec_Title;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    // Sharing this index field means a position chosen under the full filter is
                    // applied to the narrower per-format filter on the next call, and the reverse.
                    m_iMaskSaveFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    global::QUAMERA.HMES.Settings.File.CurrentMaskFolder = fileInfo.DirectoryName;

                    string zExtensionLower = fileInfo.Extension.ToLower();


                    if ( Common.ValidateMaskFormatExtension( zExtensionLower ) )
                    {
                        return xtraSaveFileDialog.FileName;
                    }
                    
                    // Unknown format.
                    MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                    return null;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Same as the format-only overload, but the file name box is prefilled with zFilename. The
        /// same shared index and mask folder are used, and the confirmed name goes through the same
        /// extension validation.
        /// </summary>
        public static string GetMaskSaveFilespec( string zFilename, Common.EMaskFormat eMaskFormat )
        {
            // Selected by the integer value of eMaskFormat, exactly as in the other per-format
            // overload.
            string zFilterSave   = FileFilter.FilterMaskSaveList[(int)eMaskFormat];

            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilename;
                xtraSaveFileDialog.Filter             = zFilterSave;
                xtraSaveFileDialog.FilterIndex        = m_iMaskSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentMaskFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetMaskSaveFilespec_Title;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iMaskSaveFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    global::QUAMERA.HMES.Settings.File.CurrentMaskFolder = fileInfo.DirectoryName;

                    string zExtensionLower = fileInfo.Extension.ToLower();


                    if ( Common.ValidateMaskFormatExtension( zExtensionLower ) )
                    {
                        return xtraSaveFileDialog.FileName;
                    }
                    
                    // Unknown format.
                    MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                    return null;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Opens a mesh file using the OBJ filter resource and a literal title. The filter index
        /// and File.CurrentMeshFolder are remembered. Only a non-empty ".obj" file is returned, and
        /// anything else gives a warning and null.
        /// </summary>
        public static string GetMeshOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = QUAMERA.HMES.Properties.Resources.z_FileFilter_OBJ;
                xtraOpenFileDialog.FilterIndex        = m_iMeshOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentMeshFolder;
                xtraOpenFileDialog.Title              = "Import Mesh";

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iMeshOpenFileDialogLastFilterIndex  = xtraOpenFileDialog.FilterIndex;
                    File.CurrentMeshFolder                = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // With one case, "model.OBJ" is accepted and "model.fbx" is refused, even
                    // though GetMeshSaveFilespec accepts ".fbx".
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".obj":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedMeshFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the mesh save index back to 1 so the next GetMeshSaveFilespec call preselects the
        /// first entry of its caller's filter.
        /// </summary>
        public static void ResetMeshSaveFileDialogPersistentProperties()
        {
            m_iMeshSaveFileDialogLastFilterIndex = 1;
        }
        
        /// <summary>
        /// Asks for a mesh save path, prefilled with zFileName and using the caller's filter and
        /// title. It accepts ".fbx", ".glb" or ".obj" and otherwise warns and returns null. The
        /// mesh folder is shared with GetMeshOpenFilespec.
        /// </summary>
        public static string GetMeshSaveFilespec( string zTitle, string zFilter, string zFileName )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName             = zFileName;
                xtraSaveFileDialog.Filter               = zFilter;
                xtraSaveFileDialog.FilterIndex          = m_iMeshSaveFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory     = File.CurrentMeshFolder;
                xtraSaveFileDialog.Title                = zTitle;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iMeshSaveFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    // The folder is stored before the extension switch, so a refused name still
                    // moves where the next mesh open or save starts.
                    File.CurrentMeshFolder                = fileInfo.DirectoryName;

                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".fbx":
                        case ".glb":
                        case ".obj":
                        {
                            return xtraSaveFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedMeshFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a noisemap file with a caller-supplied filter, always preselecting entry 1. The
        /// folder, File.CurrentNoisemapFolder, is remembered and shared with the save method. Any
        /// non-empty file is accepted.
        /// </summary>
        public static string GetNoisemapOpenFilespec( string zFilter )
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = zFilter;
                xtraOpenFileDialog.FilterIndex        = 1; // The single filter present.
                xtraOpenFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentNoisemapFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetNoisemapOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    global::QUAMERA.HMES.Settings.File.CurrentNoisemapFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a noisemap save path prefilled with zDefaultFileName. The confirmed path is
        /// returned without an extension check, and only the folder is remembered.
        /// </summary>
        public static string GetNoisemapSaveFilespec( string zFilter, string zDefaultFileName )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zDefaultFileName;
                xtraSaveFileDialog.Filter             = zFilter;
                xtraSaveFileDialog.FilterIndex        = 1; // The single filter present.
                xtraSaveFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentNoisemapFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetNoisemapSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    global::QUAMERA.HMES.Settings.File.CurrentNoisemapFolder = fileInfo.DirectoryName;
                    
                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a project file with the project open filter and entry 1 preselected.
        /// File.CurrentProjectFolder is remembered, and any non-empty file is accepted.
        /// </summary>
        public static string GetProjectOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterTSworldOpen;
                xtraOpenFileDialog.FilterIndex        = 1; // The single filter present.
                xtraOpenFileDialog.InitialDirectory   = File.CurrentProjectFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetProjectOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    File.CurrentProjectFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a project save path. It uses the filter text from a resource string rather than
        /// from FileFilter, with entry 1 preselected. Any confirmed path is returned, and the
        /// project folder is updated for both project dialogs.
        /// </summary>
        public static string GetProjectSaveFilespec()
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.Filter             = QUAMERA.HMES.Properties.Resources.z_FileFilter_TSworld;
                xtraSaveFileDialog.FilterIndex        = 1; // The single filter present.
                xtraSaveFileDialog.InitialDirectory   = File.CurrentProjectFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetProjectSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    File.CurrentProjectFolder = fileInfo.DirectoryName;
                    
                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a sky image using the same filter and title as GetTextureOpenFilespec, but with
        /// its own remembered index and File.CurrentSkyFolder. Only non-empty files with one of the
        /// nine listed image extensions, ".tga" included, are returned.
        /// </summary>
        public static string GetSkyOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterImageTextureOpen;
                xtraOpenFileDialog.FilterIndex        = m_iSkyOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = global::QUAMERA.HMES.Settings.File.CurrentSkyFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTextureOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iSkyOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;
                    global::QUAMERA.HMES.Settings.File.CurrentSkyFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // For example, "sky.JPEG" gives ".jpeg" and is accepted. "sky.exr" goes to the
                    // default case and is refused.
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".bmp":
                        case ".gif":
                        case ".jpe":
                        case ".jpg":
                        case ".png":
                        case ".tga":
                        case ".tif":
                        case ".jpeg":
                        case ".tiff":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a terrain export path prefilled with zFilespec. It returns the path together
        /// with the format implied by the chosen filter entry. On cancel, the path is null and
        /// fileFormatIndex stays None. No extension check is made, so the filter entry decides the
        /// format, not the typed suffix.
        /// </summary>
        public static string GetTerrainExportFilespec( string zFilespec, out FileFormatIndex.EIndex fileFormatIndex )
        {
            // An out parameter must be assigned on every path, and this gives the cancel path a
            // defined None value.
            fileFormatIndex = FileFormatIndex.EIndex.None;

            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilespec;
                xtraSaveFileDialog.Filter             = FileFilter.FilterTerrainExport;
                xtraSaveFileDialog.FilterIndex        = m_iTerrainExportFileDialogLastFilterIndex;
                xtraSaveFileDialog.InitialDirectory   = File.CurrentTerrainFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTerrainExportFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    m_iTerrainExportFileDialogLastFilterIndex  = xtraSaveFileDialog.FilterIndex;
                    File.CurrentTerrainFolder                   = fileInfo.DirectoryName;

                    // TranslateSaveIndex turns the 1-based filter position into a format. A name
                    // such as "t.png" confirmed under another entry is still reported with that
                    // entry's format.
                    fileFormatIndex = FileFormatIndex.TranslateSaveIndex( xtraSaveFileDialog.FilterIndex );

                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a terrain file to import and reports its format through fileFormatIndex, which
        /// is None on cancel. The filter index and File.CurrentTerrainFolder are remembered. An
        /// empty file returns null after the format has already been assigned.
        /// </summary>
        public static string GetTerrainImportFilespec( out FileFormatIndex.EIndex fileFormatIndex )
        {
            fileFormatIndex = FileFormatIndex.EIndex.None;

            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterTerrainImport;
                xtraOpenFileDialog.FilterIndex        = m_iTerrainImportFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentTerrainFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTerrainImportFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iTerrainImportFileDialogLastFilterIndex  = xtraOpenFileDialog.FilterIndex;
                    File.CurrentTerrainFolder                   = fileInfo.DirectoryName;

                    // For entry 35, the format comes from the file's extension through
                    // IndexFromExtension. For every other entry, it comes from TranslateOpenIndex
                    // applied to the entry number, so "a.png" picked under a different entry is
                    // classified by that entry.
                    if ( xtraOpenFileDialog.FilterIndex == 35 ) // "All Supported Formats"
                    {
                        fileFormatIndex = FileFormatIndex.IndexFromExtension( Extension.GetExtension( xtraOpenFileDialog.FileName ) );
                    }
                    else
                    {
                        fileFormatIndex = FileFormatIndex.TranslateOpenIndex( xtraOpenFileDialog.FilterIndex );
                    }

                    // fileFormatIndex was set above, so a caller that receives null here can still
                    // see a format other than None.
                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a native terrain file with the TSmap filter, preselecting entry 1 on every call.
        /// The terrain folder is shared with the import, export and save methods. Any non-empty
        /// file is accepted.
        /// </summary>
        public static string GetTerrainOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterTSmapOpen;
                xtraOpenFileDialog.FilterIndex        = 1; // TSmap.
                xtraOpenFileDialog.InitialDirectory   = File.CurrentTerrainFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTerrainOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    global::QUAMERA.HMES.Settings.File.CurrentTerrainFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a terrain save path prefilled with zFilespec, using the TSmap save filter with
        /// entry 1 preselected. The confirmed path is returned with no extension check, and the
        /// shared terrain folder is updated.
        /// </summary>
        public static string GetTerrainSaveFilespec( string zFilespec )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilespec;
                xtraSaveFileDialog.Filter             = FileFilter.FilterTSmapSave;
                xtraSaveFileDialog.FilterIndex        = 1; // TSmap.
                xtraSaveFileDialog.InitialDirectory   = File.CurrentTerrainFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTerrainSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    File.CurrentTerrainFolder = fileInfo.DirectoryName;
                    
                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a terrain stack file with the TSstack filter and File.CurrentTerrainStackFolder.
        /// Only the folder is remembered, and any non-empty file is accepted.
        /// </summary>
        public static string GetTerrainStackOpenFilespec()
        {
            using ( var xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterTSstackOpen;
                xtraOpenFileDialog.FilterIndex        = 1; // TSstack.
                xtraOpenFileDialog.InitialDirectory   = File.CurrentTerrainStackFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTerrainStackOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    var fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    File.CurrentTerrainStackFolder = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }
                        
                    return xtraOpenFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Asks for a terrain stack save path prefilled with zFilespec. The confirmed path is
        /// returned unchecked, and the stack folder is updated for the stack open method as well.
        /// </summary>
        public static string GetTerrainStackSaveFilespec( string zFilespec )
        {
            using ( XtraSaveFileDialog xtraSaveFileDialog = new XtraSaveFileDialog() )
            {
                xtraSaveFileDialog.FileName           = zFilespec;
                xtraSaveFileDialog.Filter             = FileFilter.FilterTSstackSave;
                xtraSaveFileDialog.FilterIndex        = 1; // TSstack.
                xtraSaveFileDialog.InitialDirectory   = File.CurrentTerrainStackFolder;
                xtraSaveFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTerrainStackSaveFilespec_Title;
                xtraSaveFileDialog.CheckWritePermission = DevExpress.Utils.DefaultBoolean.True;

                if ( xtraSaveFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraSaveFileDialog.FileName );

                    File.CurrentTerrainStackFolder = fileInfo.DirectoryName;
                    
                    return xtraSaveFileDialog.FileName;
                }
            }

            return null;
        }

        /// <summary>
        /// Opens a texture image with the image texture filter, its own remembered index and
        /// File.CurrentTextureFolder. It accepts the same nine extensions as the sky dialog. Empty
        /// or unsupported files give a warning and null.
        /// </summary>
        public static string GetTextureOpenFilespec()
        {
            using ( XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog() )
            {
                xtraOpenFileDialog.Filter             = FileFilter.FilterImageTextureOpen;
                xtraOpenFileDialog.FilterIndex        = m_iTextureOpenFileDialogLastFilterIndex;
                xtraOpenFileDialog.InitialDirectory   = File.CurrentTextureFolder;
                xtraOpenFileDialog.Title              = QUAMERA.HMES.Properties.Resources.zFileDialogx_GetTextureOpenFilespec_Title;

                if ( xtraOpenFileDialog.ShowDialog() == DialogResult.OK )
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo( xtraOpenFileDialog.FileName );

                    m_iTextureOpenFileDialogLastFilterIndex   = xtraOpenFileDialog.FilterIndex;
                    File.CurrentTextureFolder                  = fileInfo.DirectoryName;

                    if ( fileInfo.Length == 0 )
                    {
                        MessageBoxx.Exclamation( global::QUAMERA.HMES.Properties.Resources.z_Error_FileLengthIsZero );

                        return null;
                    }

                    // Only the final suffix counts: "grass.png.bak" gives ".bak" and is refused,
                    // while "GRASS.TGA" is accepted.
                    switch ( fileInfo.Extension.ToLower() )
                    {
                        case ".bmp":
                        case ".gif":
                        case ".jpe":
                        case ".jpg":
                        case ".png":
                        case ".tga":
                        case ".tif":
                        case ".jpeg":
                        case ".tiff":
                        {
                            return xtraOpenFileDialog.FileName;
                        }

                        default:
                        {
                            // Unknown format.
                            MessageBoxx.Exclamation( QUAMERA.HMES.Properties.Resources.zFileDialogx_MsgBox_UnsupportedImageFormat );

                            return null;
                        }
                    }
                }
            }

            return null;
        }

        // The following filter indexes are cached to persist filter states between dialog uses.

        private static int m_iBigLibMeshSaveFileDialogLastFilterIndex = 1;
        /// <summary>
        /// Used only by GetBrushOpenFilespec, even though that method shows the heightmap open
        /// filter.
        /// </summary>
        private static int m_iBrushOpenFileDialogLastFilterIndex      = 1;
        /// <summary>
        /// Remembered for the CSV dialog, whose folder is not remembered.
        /// </summary>
        private static int m_iCsvTextOpenFileDialogLastFilterIndex    = 1;
        /// <summary>
        /// The DEM open index, kept separate from the heightmap open index although both share the
        /// heightmap folder.
        /// </summary>
        private static int m_iDemOpenFileDialogLastFilterIndex        = 1;
        /// <summary>
        /// Shared by both DevExpress export overloads and updated only after OK.
        /// </summary>
        private static int m_iDevExpressExportFileDialogLastFilterIndex           = 1;
        /// <summary>
        /// Overwritten with the caller's argument at the start of every three-argument call, and
        /// then with the chosen directory after OK.
        /// </summary>
        private static string m_zDevExpressExportFileDialogLastInitialDirectory   = null;    // Save DevExpress export directory between use of separate DevExpress controls.
        /// <summary>
        /// Holds just the file name, never a directory, and is null until the first confirmed
        /// device save.
        /// </summary>
        private static string m_zDeviceSaveFileDialogLastFileName                 = null;    // Save filename between use of devices.
        /// <summary>
        /// Shared by the single and multi-select heightmap open methods.
        /// </summary>
        private static int m_iHeightmapOpenFileDialogLastFilterIndex  = 1;
        /// <summary>
        /// Used only by GetHeightmapSaveFilespec.
        /// </summary>
        private static int m_iHeightmapSaveFileDialogLastFilterIndex  = 1;
        /// <summary>
        /// Shared by both image open methods and reset by
        /// ResetImageOpenFileDialogPersistentProperties.
        /// </summary>
        private static int m_iImageOpenFileDialogLastFilterIndex      = 1;
        /// <summary>
        /// Only the Image Plus open method reads it, and its Reset method sets it back to 1.
        /// </summary>
        private static int m_iImagePlusOpenFileDialogLastFilterIndex  = 1;
        /// <summary>
        /// Only the Image Plus save method reads it, and its Reset method sets it back to 1.
        /// </summary>
        private static int m_iImagePlusSaveFileDialogLastFilterIndex  = 1;
        /// <summary>
        /// Used by GetImageSaveFilespec and reset by ResetImageSaveFileDialogPersistentProperties.
        /// </summary>
        private static int m_iImageSaveFileDialogLastFilterIndex      = 1;
        /// <summary>
        /// Shared by the single and multi-select mask open methods.
        /// </summary>
        private static int m_iMaskOpenFileDialogLastFilterIndex       = 1;
        /// <summary>
        /// Shared by all three GetMaskSaveFilespec overloads and returned by
        /// GetMaskSaveFilterIndex.
        /// </summary>
        private static int m_iMaskSaveFileDialogLastFilterIndex       = 1;
        /// <summary>
        /// Used by GetMeshOpenFilespec, whose filter comes from a single resource string.
        /// </summary>
        private static int m_iMeshOpenFileDialogLastFilterIndex       = 1;
        /// <summary>
        /// Used by GetMeshSaveFilespec and reset by ResetMeshSaveFileDialogPersistentProperties.
        /// </summary>
        private static int m_iMeshSaveFileDialogLastFilterIndex       = 1;
        /// <summary>
        /// Used only by GetSkyOpenFilespec, separately from the texture index although both show
        /// the same filter.
        /// </summary>
        private static int m_iSkyOpenFileDialogLastFilterIndex        = 1;
        /// <summary>
        /// Its value after OK is the position passed to FileFormatIndex.TranslateSaveIndex.
        /// </summary>
        private static int m_iTerrainExportFileDialogLastFilterIndex  = 1;
        /// <summary>
        /// Its value after OK either goes to TranslateOpenIndex or, when it is 35, is replaced by
        /// an extension lookup.
        /// </summary>
        private static int m_iTerrainImportFileDialogLastFilterIndex  = 1;
        /// <summary>
        /// Used only by GetTextureOpenFilespec.
        /// </summary>
        private static int m_iTextureOpenFileDialogLastFilterIndex    = 1;
    }

}
