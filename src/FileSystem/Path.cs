namespace QUAMERA.HMES.FileSystem;

/// <summary>
/// Folder paths.
/// </summary>
internal static class Path
{
    /// <summary>
    /// Ends the path with a separator, so that a file name can be appended to it directly.
    /// </summary>
    public static string Qualify(string zPath)
    {
        if (string.IsNullOrEmpty(zPath))
            return zPath;

        char c = zPath[zPath.Length - 1];
        return (c == '\\' || c == '/') ? zPath : zPath + System.IO.Path.DirectorySeparatorChar;
    }

    /// <summary>
    /// The path (folder) name of a filespec, without the file name.
    /// </summary>
    public static string GetName(string zFilespec)
    {
        return string.IsNullOrEmpty(zFilespec) ? zFilespec : System.IO.Path.GetDirectoryName(zFilespec);
    }
}
