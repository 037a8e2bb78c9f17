namespace QUAMERA.HMES.FileSystem;

/// <summary>
/// The file name part of a filespec.
/// </summary>
internal static class FileName
{
    public static string GetFileName(string zFilespec)
    {
        return System.IO.Path.GetFileName(zFilespec);
    }

    public static string GetFileNameWithoutExtension(string zFilespec)
    {
        return System.IO.Path.GetFileNameWithoutExtension(zFilespec);
    }

    /// <summary>
    /// Appends zExtension unless the filespec already ends with it (in any case), so a name
    /// typed without an extension gets the one of the chosen format.
    /// </summary>
    public static string AddExtension(string zFilespec, string zExtension)
    {
        if (string.IsNullOrEmpty(zFilespec) || string.IsNullOrEmpty(zExtension))
            return zFilespec;

        return zFilespec.EndsWith(zExtension, System.StringComparison.OrdinalIgnoreCase) ? zFilespec : zFilespec + zExtension;
    }
}
