namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// The viewer's grid: its spacing in cells and whether it is shown (see Settings.Viewer).
    /// </summary>
    internal class ViewerGrid
    {
        public int Spacing { get; set; }

        public bool Visible { get; set; }

        /// <summary>
        /// The same values that Viewer.Load falls back to when a key is missing.
        /// </summary>
        public void Defaults()
        {
            Spacing = 16;
            Visible = false;
        }
    }
}
