namespace QUAMERA.HMES.Platform
{
    /// <summary>
    /// Named Windows levels for comparisons with OS.Version (values of OS.Versions, in their order).
    /// </summary>
    internal static class WindowsVersion
    {
        public const OS.Versions WindowsVista = OS.Versions.WindowsVista;
    }
}
