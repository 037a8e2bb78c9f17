namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// The saved bounds and state of one top-level window (see Settings.Forms).
    /// </summary>
    internal class FormLocation
    {
        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool IsMaximized { get; set; }
    }
}
