namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// Whether the viewer shows the water plane (see Settings.Viewer).
    /// </summary>
    internal class ViewerWater
    {
        public bool Visible { get; set; }

        public void Defaults()
        {
            Visible = false;
        }
    }
}
