namespace QUAMERA.HMES.World
{
    /// <summary>
    /// The world scale: the unit type, how many of them one world unit is (Ratio), the spacing of
    /// the datamap cells in X, Y and height, and the height scale. Settings.Units keeps the shared
    /// instance and loads and saves it.
    /// </summary>
    internal class Units
    {
        public const Settings.Units.EUnitType TYPE_DEFAULT = Settings.Units.EUnitType.Centimeters;
        public const float RATIO_DEFAULT = 1.0f;
        public const float SPACING_DEFAULT = 100.0f;
        public const int SCALEH_DEFAULT = 512;

        public Settings.Units.EUnitType Type { get; set; }
        public float Ratio { get; set; }
        public float SpacingX { get; set; }
        public float SpacingY { get; set; }
        public float SpacingH { get; set; }
        public int ScaleH { get; set; }

        /// <summary>
        /// The display name of the unit type, as listed in Settings.Units.UnitTypeList.
        /// </summary>
        public string Name
        {
            get
            {
                int iType = (int)Type;
                if (iType < 0 || iType >= Settings.Units.UnitTypeList.Length) return string.Empty;
                return Settings.Units.UnitTypeList[iType];
            }
        }

        public Units()
        {
            Defaults();
        }

        /// <summary>
        /// The values Settings.Units.Load falls back to: centimeters, ratio 1, spacing 100 and
        /// height scale 512.
        /// </summary>
        public void Defaults()
        {
            Type = TYPE_DEFAULT;
            Ratio = RATIO_DEFAULT;
            SpacingX = SPACING_DEFAULT;
            SpacingY = SPACING_DEFAULT;
            SpacingH = SPACING_DEFAULT;
            ScaleH = SCALEH_DEFAULT;
        }
    }
}
