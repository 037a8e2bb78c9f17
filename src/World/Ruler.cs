namespace QUAMERA.HMES.World
{
    /// <summary>
    /// The ruler's unit and the number of ticks between two labelled marks. Settings.Ruler keeps
    /// the shared instance and loads and saves it.
    /// </summary>
    internal class Ruler
    {
        public const Settings.Ruler.ERulerUnits RULERUNIT_DEFAULT = Settings.Ruler.ERulerUnits.Pixels;
        public const int TICKDIVISION_DEFAULT = 8;

        public Settings.Ruler.ERulerUnits RulerUnit { get; set; }
        public int TickDivision { get; set; }

        public Ruler()
        {
            Defaults();
        }

        /// <summary>
        /// The values Settings.Ruler.Load falls back to.
        /// </summary>
        public void Defaults()
        {
            RulerUnit = RULERUNIT_DEFAULT;
            TickDivision = TICKDIVISION_DEFAULT;
        }
    }
}
