namespace QUAMERA.HMES.FileSystem;

/// <summary>
/// The folder part of a filespec.
/// </summary>
internal static class Directory
{
    /// <summary>
    /// The folder of the filespec without a trailing separator, as System.IO.Path gives it.
    /// </summary>
    public static string GetDirectoryName(string zFilespec)
    {
        return System.IO.Path.GetDirectoryName(zFilespec);
    }
}
