/*
 * Shows a save-file dialog for a bitmap, a plain text file, or a text-or-RTF file, and returns the
 * path the user chose. Each method first replaces an empty title, default name or folder with a
 * resource string or the user's Documents folder. It then opens the dialog with a fixed filter and
 * a starting filter index. The bitmap and RTF methods derive that index from the default name's
 * extension, while the plain-text method always starts at 1. A dialog closed without OK yields
 * String.Empty rather than null.
 */
using System;

namespace QUAMERA.HMES
{
  internal static class FileBrowse
  {
    /// <summary>
    /// Browse for the path to save a bitmap file
    /// </summary>
    public static String BrowseForSaveBitmap(String zDialogTitle, String zDefaultFileName, String zInitialFolder)
    {
      if (String.IsNullOrEmpty(zDialogTitle))
      {
        zDialogTitle = Properties.Resources.zFileBrowse_SaveBitmap_FormTitle;
      }

      if (String.IsNullOrEmpty(zDefaultFileName))
      {
        zDefaultFileName = Properties.Resources.z_Untitled;
      }

      if (String.IsNullOrEmpty(zInitialFolder))
      {
        zInitialFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
      }

      // Runs after the name is defaulted, so a null name never reaches GetExtension; the extension
      // is lowered so the lookup sees the same text whatever case the name uses.
      FileFilter.EFileType eFileType = FileFilter.FileTypeFromExtension(FileSystem.Extension.GetExtension(zDefaultFileName).ToLower());

      Int32 iFilterIndex;
      // Picks which filter entry is preselected: BMP gives 1, JPG 2, PNG 3 and TIF 4, and any
      // other type falls back to 1, so these numbers stay tied to the entry order of
      // FilterImageColor24Save.
      switch (eFileType)
      {
        default: iFilterIndex = 1; break;
        case FileFilter.EFileType.BMP: iFilterIndex = 1; break;
        case FileFilter.EFileType.JPG: iFilterIndex = 2; break;
        case FileFilter.EFileType.PNG: iFilterIndex = 3; break;
        case FileFilter.EFileType.TIF: iFilterIndex = 4; break;
      }

      // The using block disposes the dialog on every return path, including the cancel branch.
      using (DevExpress.XtraEditors.XtraSaveFileDialog oFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog())
      {
        oFileDialog.Filter = FileFilter.FilterImageColor24Save;
        oFileDialog.FilterIndex = iFilterIndex;
        oFileDialog.Title = zDialogTitle;
        oFileDialog.FileName = zDefaultFileName;
        oFileDialog.InitialDirectory = zInitialFolder;

        if (oFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          return oFileDialog.FileName;
        }
        else
        {
          // Any result other than OK, such as Cancel, gives String.Empty, so callers test for an
          // empty string rather than null.
          return String.Empty;
        }
      }
    }

    /// <summary>
    /// Browse for the path to save a text file
    /// </summary>
    public static String BrowseForSaveText(String zDialogTitle, String zDefaultFileName, String zInitialFolder)
    {
      if (String.IsNullOrEmpty(zDialogTitle))
      {
        zDialogTitle = Properties.Resources.zFileBrowse_SaveText_FormTitle;
      }

      if (String.IsNullOrEmpty(zDefaultFileName))
      {
        zDefaultFileName = Properties.Resources.z_Untitled;
      }

      if (String.IsNullOrEmpty(zInitialFolder))
      {
        zInitialFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
      }

      using (DevExpress.XtraEditors.XtraSaveFileDialog oFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog())
      {
        oFileDialog.Filter = FileFilter.FilterTextSave;
        // No type-based choice is made here, so the first filter entry is preselected whatever the
        // default name's extension is.
        oFileDialog.FilterIndex = 1;
        oFileDialog.Title = zDialogTitle;
        oFileDialog.FileName = zDefaultFileName;
        oFileDialog.InitialDirectory = zInitialFolder;

        if (oFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          return oFileDialog.FileName;
        }
        else
        {
          return String.Empty;
        }
      }
    }

    /// <summary>
    /// Browse for the path to save an RTF text file
    /// </summary>
    public static String BrowseForSaveTextRtf(String zDialogTitle, String zDefaultFileName, String zInitialFolder)
    {
      if (String.IsNullOrEmpty(zDialogTitle))
      {
        zDialogTitle = Properties.Resources.zFileBrowse_SaveTextRtf_FormTitle;
      }

      if (String.IsNullOrEmpty(zDefaultFileName))
      {
        zDefaultFileName = Properties.Resources.z_Untitled;
      }

      if (String.IsNullOrEmpty(zInitialFolder))
      {
        zInitialFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
      }

      FileFilter.EFileType eFileType = FileFilter.FileTypeFromExtension(FileSystem.Extension.GetExtension(zDefaultFileName).ToLower());

      Int32 iFilterIndex;
      // TXT and unrecognised types both select entry 1 and RTF selects 2, matching the entry order
      // of FilterTextRTFSave.
      switch (eFileType)
      {
        default: iFilterIndex = 1; break;
        case FileFilter.EFileType.TXT: iFilterIndex = 1; break;
        case FileFilter.EFileType.RTF: iFilterIndex = 2; break;
      }

      using (DevExpress.XtraEditors.XtraSaveFileDialog oFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog())
      {
        oFileDialog.Filter = FileFilter.FilterTextRTFSave;
        oFileDialog.FilterIndex = iFilterIndex;
        oFileDialog.Title = zDialogTitle;
        oFileDialog.FileName = zDefaultFileName;
        oFileDialog.InitialDirectory = zInitialFolder;

        if (oFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          return oFileDialog.FileName;
        }
        else
        {
          return String.Empty;
        }
      }
    }
  }
}
