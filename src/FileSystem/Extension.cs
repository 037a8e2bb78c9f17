namespace QUAMERA.HMES.FileSystem;

/// <summary>
/// File extensions of filespecs. An extension here includes its leading period, like ".png", and
/// keeps the case of the filespec.
/// </summary>
internal static class Extension
{
    public const string EXR = ".exr";
    public const string PNG = ".png";
    public const string TIF = ".tif";
    public const string TIFF = ".tiff";

    /// <summary>
    /// Returns the extension with its period, String.Empty when the name has none, and null for
    /// a null filespec.
    /// </summary>
    public static string GetExtension(this string zFilespec)
    {
        return System.IO.Path.GetExtension(zFilespec);
    }

    /// <summary>
    /// Replaces the extension, or adds one to a name without. zExtension may be given with or
    /// without its period.
    /// </summary>
    public static string Change(this string zFilespec, string zExtension)
    {
        return System.IO.Path.ChangeExtension(zFilespec, zExtension);
    }

    /// <summary>
    /// Drops the leading period, so ".png" gives "png".
    /// </summary>
    public static string RemoveSeparator(string zExtension)
    {
        return (zExtension != null && zExtension.StartsWith(".")) ? zExtension.Substring(1) : zExtension;
    }
}
