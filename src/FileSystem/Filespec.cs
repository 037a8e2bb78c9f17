using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileSystem;

/// <summary>
/// Whole filespecs: folder, file name and extension together.
/// </summary>
internal static class Filespec
{
    private const string ELLIPSIS = "...";

    /// <summary>
    /// True for a non-empty filespec of valid characters that names an existing file.
    /// </summary>
    public static bool Validate(string zFilespec)
    {
        if (string.IsNullOrEmpty(zFilespec) || zFilespec.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
            return false;

        return System.IO.File.Exists(zFilespec);
    }

    /// <summary>
    /// Shortens the filespec to fit the width of the control that shows it. Whole folders are
    /// replaced by "..." from the front, keeping the root and the file name; a file name that is
    /// still too wide is cut at its end.
    /// </summary>
    public static string Compact(this string zFilespec, Control cControl)
    {
        if (string.IsNullOrEmpty(zFilespec) || cControl == null || cControl.Width <= 0)
            return zFilespec;

        Font cFont = cControl.Font;
        int iWidth = cControl.Width;
        if (Fits(zFilespec, cFont, iWidth))
            return zFilespec;

        string[] zaParts = zFilespec.Split('\\', '/');
        char cSeparator = (zFilespec.IndexOf('\\') >= 0) ? '\\' : '/';
        string zFileName = zaParts[zaParts.Length - 1];

        for (int iSkip = 1; iSkip < zaParts.Length - 1; iSkip++)
        {
            string zHead = string.Join(cSeparator.ToString(), zaParts, 0, 1);
            string zTail = string.Join(cSeparator.ToString(), zaParts, iSkip + 1, zaParts.Length - iSkip - 1);
            string zCompact = zHead + cSeparator + ELLIPSIS + cSeparator + zTail;
            if (Fits(zCompact, cFont, iWidth))
                return zCompact;
        }

        for (int iLength = zFileName.Length - 1; iLength > 0; iLength--)
        {
            string zCompact = ELLIPSIS + cSeparator + zFileName.Substring(0, iLength) + ELLIPSIS;
            if (Fits(zCompact, cFont, iWidth))
                return zCompact;
        }
        return ELLIPSIS;
    }

    private static bool Fits(string zText, Font cFont, int iWidth)
    {
        return TextRenderer.MeasureText(zText, cFont).Width <= iWidth;
    }

    /// <summary>
    /// Splits a filespec into its folder (with trailing separator), file name (without
    /// extension) and extension (with period), so that path + name + extension gives it back.
    /// </summary>
    public static void Split(string zFilespec, ref string zPath, ref string zFileName, ref string zExtension)
    {
        zExtension = System.IO.Path.GetExtension(zFilespec) ?? string.Empty;
        zFileName = System.IO.Path.GetFileNameWithoutExtension(zFilespec) ?? string.Empty;
        zPath = (zFilespec ?? string.Empty).Substring(0, (zFilespec ?? string.Empty).Length - zFileName.Length - zExtension.Length);
    }

    /// <summary>
    /// The filespec without its extension, folder kept.
    /// </summary>
    public static string GetFilespecWithoutExtension(string zFilespec)
    {
        if (string.IsNullOrEmpty(zFilespec))
            return zFilespec;

        return zFilespec.Substring(0, zFilespec.Length - System.IO.Path.GetExtension(zFilespec).Length);
    }

    /// <summary>
    /// Appends zText to the file name, before the extension: "a\b.png" with "_Flat" gives
    /// "a\b_Flat.png".
    /// </summary>
    public static string AppendToFileName(string zFilespec, string zText)
    {
        return GetFilespecWithoutExtension(zFilespec) + zText + System.IO.Path.GetExtension(zFilespec);
    }

    /// <summary>
    /// The next free numbered filespec: a trailing number of the file name is counted up
    /// (keeping its width), a name without one gets "_001". Names taken by existing files are
    /// skipped.
    /// </summary>
    public static string CreateIncrementalFilespec(string zFilespec)
    {
        string zBase = GetFilespecWithoutExtension(zFilespec);
        string zExtension = System.IO.Path.GetExtension(zFilespec);
        int iDigits = 0;
        while (iDigits < zBase.Length && char.IsDigit(zBase[zBase.Length - 1 - iDigits]))
            iDigits++;

        long lNumber = 0;
        int iWidth = 3;
        if (iDigits > 0 && iDigits < 18)
        {
            lNumber = long.Parse(zBase.Substring(zBase.Length - iDigits));
            iWidth = iDigits;
            zBase = zBase.Substring(0, zBase.Length - iDigits);
        }
        else
        {
            zBase += "_";
        }

        string zResult;
        do
        {
            lNumber++;
            zResult = zBase + lNumber.ToString(new string('0', iWidth)) + zExtension;
        }
        while (System.IO.File.Exists(zResult));

        return zResult;
    }

    /// <summary>
    /// The filespec of a file of the given name in the user's documents folder.
    /// </summary>
    public static string CreateDocumentsFilespec(string zFileName)
    {
        return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), zFileName);
    }
}
