namespace QUAMERA.HMES
{
    /// <summary>
    /// Process-wide terrain scale settings. Every static read and write shares one set of values,
    /// with no locking.
    /// </summary>
    internal static class TerrainProperties
    {
        private static float m_fSpacingX = 100;
        public static float SpacingX {
            get { return TerrainProperties.m_fSpacingX; }
            set { TerrainProperties.m_fSpacingX = value; }
        }//End of Property SpacingX()


        private static float m_fSpacingY = 100;
        public static float SpacingY {
            get { return TerrainProperties.m_fSpacingY; }
            set { TerrainProperties.m_fSpacingY = value; }
        }//End of Property SpacingY()


        /// <summary>
        /// SpacingH is the height step per datamap unit. It is used in both height conversions, so
        /// changing it changes every converted height.
        /// </summary>
        private static float m_fSpacingH = 100;
        public static float SpacingH {
            get { return TerrainProperties.m_fSpacingH; }
            set { TerrainProperties.m_fSpacingH = value; }
        }//End of Property SpacingH()


        /// <summary>
        /// ScaleH is stored as a percentage and is divided by 100 before use, so 512 means a factor
        /// of 5.12.
        /// </summary>
        private static int m_iScaleH = 512;
        public static int ScaleH {
            get { return TerrainProperties.m_iScaleH; }
            set { TerrainProperties.m_iScaleH = value; }
        }//End of Property ScaleH()


        /// <summary>
        /// Sets the properties to their default values.
        /// </summary>
        public static void Default()
        {
            // These are copied from the world-unit settings, so later changes to those settings do
            // not apply until Default is called again.
            m_fSpacingX = Settings.Units.WorldUnits.SpacingX;
            m_fSpacingY = Settings.Units.WorldUnits.SpacingY;
            m_fSpacingH = Settings.Units.WorldUnits.SpacingH;
            m_iScaleH = Settings.Units.WorldUnits.ScaleH;
        }//End of Sub Default()


        /// <summary>
        /// Sets the value for vertical spacing based upon the elevation range of the terrain
        /// </summary>
        /// <param name="fElevationRange">The elevation range of the terrain</param>
        public static void CalculateSpacingH(float fElevationRange) {
            //If the input value is not positive (an error) exit.
            if (fElevationRange <= 0)
                return;
            
            //Get the true value of the scale (in decimal format).
            float fScale = (m_iScaleH / 100.0f);
            
            //Calculate the new spacing value
            m_fSpacingH = fElevationRange / fScale;
        }//End of Function CalculateSpacingH(float)


        /// <summary>
        /// Converts a datamap height value to an accurate height in the current world scale.
        /// </summary>
        /// <param name="fDatamapValue">The value inside the datamap to be converted.</param>
        /// <returns>The value in the current world units.</returns>
        public static float ToWorldHeight(float fDatamapValue) {
            //Get the true value of the scale (in decimal format).
            float fScale = (m_iScaleH / 100.0f);

            //Apply the value for the properties to the value.
            fDatamapValue = ((fDatamapValue - 50) * m_fSpacingH * fScale);

            //Return the updated value back to the user.
            return fDatamapValue;
        }//End of Function ToWorldHeight(float)


        /// <summary>
        /// Converts a accurate height in the current world scale back to a datamap height value.
        /// </summary>
        /// <param name="fWorldValue">The value returned by the HMES4.6 engine after applying the scaleh and similar values.</param>
        /// <returns>The value in the internal Datamap range.</returns>
        public static float FromWorldHeight(float fWorldValue) {
            //Get the true value of the scale (in decimal format).
            float fScale = (m_iScaleH / 100.0f);

            //Update the value for the properties.
            fWorldValue = (fWorldValue / (m_fSpacingH * fScale)) + 50;

            //Return the updated value back to the user.
            return fWorldValue;
        }//End of Function FromWorldHeight(float)


    }//End of Class TerrainProperties
}//End of Namespace
