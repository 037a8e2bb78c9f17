/*
 * Stamps a crater shape onto a datamap by first drawing it into a separate square shadow map and
 * then blending that map into the target around a chosen centre. The shadow map is sized to the
 * outer diameter plus a blur margin on every side. A radial gradient across the outer diameter and
 * a filled inner circle are drawn into it, and a Gaussian blur of the chosen radius softens the
 * result. The blend either adds shadow values to the existing altitudes or raises a cell to the
 * map's lowest altitude plus the shadow value where that is higher; cells outside the target are
 * skipped.
 */
using System;

using QUAMERA.HMES.BackgroundWorkerProgress;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Summary description for Crater.
    /// </summary>
	class Crater
	{
        #region Public Constants

        public const int CENTER_MINIMUM = 0;
        public const int CENTER_MAXIMUM = 1000000;
        public const int CENTER_DEFAULT = 0;


        public const int RADIUS_MINIMUM = 1;
        public const int RADIUS_MAXIMUM = 500000;

        public const int RADIUS_OUTER_DEFAULT = 128;
        public const int RADIUS_INNER_DEFAULT = 64;


        public const float ALTITUDE_MINIMUM = 0.0f;
        public const float ALTITUDE_MAXIMUM = 100.0f;

        public const float ALTITUDE_OUTER_DEFAULT = ALTITUDE_MAXIMUM / 4.0f;
        public const float ALTITUDE_INNER_DEFAULT = ALTITUDE_MINIMUM;


        public const int BLURRADIUS_MINIMUM = 1;
        public const int BLURRADIUS_MAXIMUM = 256;
        public const int BLURRADIUS_DEFAULT = BLURRADIUS_MINIMUM;

        public const int BLURSTRENGTH_MINIMUM = 0;
        public const int BLURSTRENGTH_MAXIMUM = 100;
        public const int BLURSTRENGTH_DEFAULT = BLURSTRENGTH_MAXIMUM;


        public const Crater.EBlendMode BLENDMODE_MINIMUM = EBlendMode.Add;
        public const Crater.EBlendMode BLENDMODE_MAXIMUM = EBlendMode.IfHigher;
        public const Crater.EBlendMode BLENDMODE_DEFAULT = EBlendMode.Add;

        /// <summary>
        /// Display names in EBlendMode order: position 0 is Add and 1 is IfHigher.
        /// </summary>
        public static string[] BlendModeList = new string[] { "Add", "If Higher" };

        #endregion Public Constants


        #region Public Enums

        public enum EBlendMode { Add = 0, IfHigher = 1 }

        #endregion Public Enums


        #region Public Methods

        /// <summary>
        /// No progress reporting or threading here; returns false for a null or empty map or when
        /// the shadow map cannot be allocated, otherwise true. Every numeric input is clamped into
        /// its range rather than rejected.
        /// </summary>
        public bool Execute(Datamap cDatamap, int iXCenter, int iYCenter, int iOuterRadius,
            float fOuterAltitude, int iInnerRadius, float fInnerAltitude, int iBlurRadius,
            int iBlurStrength, EBlendMode eBlendMode)
        {
            #region Validate Parameters

            if (Datamap.IsNullOrEmpty(cDatamap))
            { return false; }

            if (iXCenter < CENTER_MINIMUM)
            { iXCenter = CENTER_MINIMUM; }

            if (iXCenter > CENTER_MAXIMUM)
            { iXCenter = CENTER_MAXIMUM; }

            if (iYCenter < CENTER_MINIMUM)
            { iYCenter = CENTER_MINIMUM; }

            if (iYCenter > CENTER_MAXIMUM)
            { iYCenter = CENTER_MAXIMUM; }

            if (iOuterRadius < RADIUS_MINIMUM)
            { iOuterRadius = RADIUS_MINIMUM; }

            if (iOuterRadius > RADIUS_MAXIMUM)
            { iOuterRadius = RADIUS_MAXIMUM; }

            if (fOuterAltitude < ALTITUDE_MINIMUM)
            { fOuterAltitude = ALTITUDE_MINIMUM; }

            if (fOuterAltitude > ALTITUDE_MAXIMUM)
            { fOuterAltitude = ALTITUDE_MAXIMUM; }

            if (iInnerRadius < RADIUS_MINIMUM)
            { iInnerRadius = RADIUS_MINIMUM; }

            if (iInnerRadius > RADIUS_MAXIMUM)
            { iInnerRadius = RADIUS_MAXIMUM; }

            if (fInnerAltitude < ALTITUDE_MINIMUM)
            { fInnerAltitude = ALTITUDE_MINIMUM; }

            if (fInnerAltitude > ALTITUDE_MAXIMUM)
            { fInnerAltitude = ALTITUDE_MAXIMUM; }


            if (iBlurRadius < BLURRADIUS_MINIMUM)
            { iBlurRadius = BLURRADIUS_MINIMUM; }

            if (iBlurRadius > BLURRADIUS_MAXIMUM)
            { iBlurRadius = BLURRADIUS_MAXIMUM; }

            if (iBlurStrength < BLURSTRENGTH_MINIMUM)
            { iBlurStrength = BLURSTRENGTH_MINIMUM; }

            if (iBlurStrength > BLURSTRENGTH_MAXIMUM)
            { iBlurStrength = BLURSTRENGTH_MAXIMUM; }


            #endregion Validate Parameters


            #region Processing

            int x1, y1;
            float fAltitudeConvex;

            int u, v;

            int iDatamapWidth = cDatamap.Width;
            int iDatamapLength = cDatamap.Length;

            // Shadow side is 2 * (outer radius + blur radius): outer radius 128 and blur radius 1
            // give a 258 by 258 map, leaving a margin of 1 around the bowl for the blur to spread
            // into.
            int iBowlDiameter = iOuterRadius * 2;
            int iBlurDiameter = iBlurRadius * 2;

            int iBlurBowlDiameter = iBowlDiameter + iBlurDiameter;
            int iBlurBowlSquareDiameter = iBowlDiameter + iBlurDiameter;

            int iBlurRadiusOffset = iBlurRadius;
            int iBlurLevelOffset = iBlurRadius;

            // The shadow map's centre cell, (129, 129) in the example, where the inner circle is
            // drawn.
            int iInnerRadiusOffset = iOuterRadius + iBlurRadius;

            // Top-left corner of the shadow map in target coordinates: a centre of (500, 300) with
            // the example radii puts it at (371, 171), so shadow cell (129, 129) lands on (500,
            // 300). The offsets go negative when the crater overlaps the map's top or left edge.
            int iDatapmapCenterXOffset = iXCenter - iOuterRadius - iBlurRadius;
            int iDatapmapCenterYOffset = iYCenter - iOuterRadius - iBlurRadius;

            Datamap cDatamapShadow = new Datamap();
            cDatamapShadow.Allocate(iBlurBowlDiameter, iBlurBowlSquareDiameter);

            // Allocate's result is not checked directly; the map is tested instead, and a failure
            // returns false before the target is touched.
            if (Datamap.IsNullOrEmpty(cDatamapShadow))
            { return false; }

            QUAMERA.HMES.Generator.Gradient.Radial cGeneratorGradientRadial = new QUAMERA.HMES.Generator.Gradient.Radial();
            cGeneratorGradientRadial.Execute(cDatamapShadow, iBlurRadiusOffset, iBlurLevelOffset, iBowlDiameter, fOuterAltitude, 0.0f, true, ALTITUDE_INNER_DEFAULT);


            QUAMERA.HMES.Generator.Filled.Circle cGeneratorFilledCircle = new QUAMERA.HMES.Generator.Filled.Circle();
            cGeneratorFilledCircle.Execute(cDatamapShadow, iInnerRadiusOffset, iInnerRadiusOffset, iInnerRadius, fInnerAltitude, false, 0.0f);



            Blur cBlur = new Blur();

            cBlur.Execute(cDatamapShadow, Blur.EBlurStyle.Gaussian, Blur.EEdgeStyle.Extend, iBlurRadius, iBlurStrength, 1, null);



            // Low is read once before blending, so IfHigher keeps the original lowest altitude as
            // its floor while cells change.
            float fLow = cDatamap.Low;

            fAltitudeConvex = 0.0f;

            y1 = iDatapmapCenterYOffset;

            for (v = 0; v < iBlurBowlSquareDiameter; v++)
            {
                x1 = iDatapmapCenterXOffset;

                for (u = 0; u < iBlurBowlDiameter; x1++, u++)
                {
                    // Only shadow cells that overlap the target are blended, so a crater centred
                    // near or beyond a border is cut off there.
                    if (x1 >= 0 && x1 < iDatamapWidth && y1 >= 0 && y1 < iDatamapLength)
                    {
                        switch (eBlendMode)
                        {
                            case EBlendMode.Add:
                                // Add is not clamped, so the result can exceed 100 wherever the
                                // existing altitude and the shadow value together do.
                                cDatamap.Array[y1][x1] += cDatamapShadow.Array[v][u];
                                break;

                            case EBlendMode.IfHigher:
                                // With Low 10, a shadow value of 25 gives 35, which replaces a
                                // cell of 20 but leaves a cell of 40 as it is.
                                fAltitudeConvex = fLow + cDatamapShadow.Array[v][u];
                                if (fAltitudeConvex > cDatamap.Array[y1][x1])
                                { cDatamap.Array[y1][x1] = fAltitudeConvex; }
                                break;
                        }
                    }
                }
                y1++;
            }

            #endregion Processing

            // Properties are recalculated after blending; the shadow map is released afterwards.
            cDatamap.CalculateProperties();
            cDatamapShadow.Release();

            return true;
        }

        #endregion Public Methods
    }
}
