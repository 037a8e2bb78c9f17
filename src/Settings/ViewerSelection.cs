namespace QUAMERA.HMES.Settings
{
    /// <summary>
    /// The viewer's selection group (see Settings.Viewer). It holds no stored values yet, so
    /// Defaults has nothing to reset.
    /// </summary>
    internal class ViewerSelection
    {
        public void Defaults()
        {
        }
    }
}
