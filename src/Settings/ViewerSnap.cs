namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// Whether the viewer's selection snaps to the grid (see Settings.Viewer).
    /// </summary>
    internal class ViewerSnap
    {
        public bool SelectionSnap { get; set; }

        public void Defaults()
        {
            SelectionSnap = false;
        }
    }
}
