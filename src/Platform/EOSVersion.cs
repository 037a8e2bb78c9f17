namespace QUAMERA.HMES.Platform
{
    /// <summary>
    /// Minimum operating system levels that start-up compares OS.Version against. The values are
    /// OS.Versions members, so the comparison follows the order of that enum.
    /// </summary>
    internal static class EOSVersion
    {
        /// <summary>
        /// Version 6.1 (Windows 7 / 2008 R2), the lowest level the editor starts on.
        /// </summary>
        public const OS.Versions Windows_Version_7_1 = OS.Versions.Windows7;
    }
}
