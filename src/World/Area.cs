/*
 * Converts grid counts along the X, Y and height axes into lengths in the configured world unit,
 * and turns those lengths or raw cell counts into display strings. Each GetArea method multiplies
 * a count by a spacing and by WorldUnits.Ratio, then scales the result according to
 * WorldUnits.Type. The matching String method passes that float to ConvertAreaToString, which
 * picks a Stringx formatter by the same unit type. No results are cached: WorldUnits is read on
 * every call, so a change to the unit settings affects the very next result.
 */
using System;
using static QUAMERA.HMES.Settings.Units;

namespace QUAMERA.HMES.World
{
    #region Area
    /// <summary>
    /// Static and stateless; all configuration comes from WorldUnits, imported through the static
    /// using of Settings.Units.
    /// </summary>
    internal static class Area
    {
        #region Methodes Privees: Conversion des des chaines des Surfaces.
        /// <summary>
        /// Selects the Stringx formatter that matches the current unit type; any unit type not
        /// listed falls to the default formatter. This overload takes a whole-number length.
        /// </summary>
        private static string ConvertAreaToString(long lArea)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return Stringx.FormatCmsToCmsMetersKms(lArea);

                case EUnitType.Meters:
                    return Stringx.FormatMetersToMetersKms(lArea);

                case EUnitType.Inches:
                    return Stringx.FormatInchesToInchesFeetMiles(lArea);

                case EUnitType.Feet:
                    return Stringx.FormatFeetToFeetMiles(lArea);

                default:
                    return Stringx.FormatUnitsToUKM(lArea);
            }
        }
        /// <summary>
        /// Float counterpart of the formatter switch, and the one every GetArea…String method
        /// reaches, since GetAreaX, GetAreaY and GetAreaZ all return float.
        /// </summary>
        private static string ConvertAreaToString(float fArea)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return Stringx.FormatCmsToCmsMetersKms(fArea);

                case EUnitType.Meters:
                    return Stringx.FormatMetersToMetersKms(fArea);

                case EUnitType.Inches:
                    return Stringx.FormatInchesToInchesFeetMiles(fArea);

                case EUnitType.Feet:
                    return Stringx.FormatFeetToFeetMiles(fArea);

                default:
                    return Stringx.FormatUnitsToUKM(fArea);
            }
        }
        #endregion
        #region Obtention de Distance
        /// <summary>
        /// Length of iX cells along X using the configured SpacingX. Casting iX to float first
        /// keeps the product in float arithmetic. Example with SpacingX 20 and Ratio 1: iX 5 gives
        /// 100, which becomes 1.0 for Centimeters, 0.01 for Meters, about 8.33 for Feet, and stays
        /// 100 for Inches or any other type.
        /// </summary>
        public static float GetAreaX(int iX)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return ((float)iX * WorldUnits.SpacingX * WorldUnits.Ratio) / 100.0f;

                // Meters divides by 10000 here, not 100, so the same product gives a value a
                // hundred times smaller than under Centimeters.
                case EUnitType.Meters:
                    return ((float)iX * WorldUnits.SpacingX * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return ((float)iX * WorldUnits.SpacingX * WorldUnits.Ratio);

                // Only Feet divides by 12; Inches and the default return the product unscaled.
                case EUnitType.Feet:
                    return ((float)iX * WorldUnits.SpacingX * WorldUnits.Ratio) / 12.0f;

                default:
                    return ((float)iX * WorldUnits.SpacingX * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Same scaling as the single-argument form, but the caller's spacing replaces
        /// WorldUnits.SpacingX. Both ints are cast to float before the multiply.
        /// </summary>
        public static float GetAreaX(int iX, int iSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return ((float)iX * (float)iSpacing * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return ((float)iX * (float)iSpacing * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return ((float)iX * (float)iSpacing * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return ((float)iX * (float)iSpacing * WorldUnits.Ratio) / 12.0f;

                default:
                    return ((float)iX * (float)iSpacing * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Float form for fractional counts or spacings; no cast is needed and the unit scaling is
        /// identical.
        /// </summary>
        public static float GetAreaX(float fX, float fSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return (fX * fSpacing * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return (fX * fSpacing * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return (fX * fSpacing * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return (fX * fSpacing * WorldUnits.Ratio) / 12.0f;

                default:
                    return (fX * fSpacing * WorldUnits.Ratio);
            }
        }

        /// <summary>
        /// Passes the float length to the float ConvertAreaToString, so the chosen formatter
        /// depends on WorldUnits.Type at the time of this call.
        /// </summary>
        public static string GetAreaXString(int iX)
        { 
            return ConvertAreaToString(GetAreaX(iX));
        }
        public static string GetAreaXString(int iX, int iSpacing)
        {
            return ConvertAreaToString(GetAreaX(iX, iSpacing));
        }
        public static string GetAreaXString(float fX, float fSpacing)
        {
            return ConvertAreaToString(GetAreaX(fX, fSpacing));
        }
        #endregion
        #region Obtention de Distance Y
        /// <summary>
        /// Mirror of GetAreaX for the Y axis, reading WorldUnits.SpacingY instead of SpacingX;
        /// divisors per unit type are the same.
        /// </summary>
        public static float GetAreaY(int iY)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return ((float)iY * WorldUnits.SpacingY * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return ((float)iY * WorldUnits.SpacingY * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return ((float)iY * WorldUnits.SpacingY * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return ((float)iY * WorldUnits.SpacingY * WorldUnits.Ratio) / 12.0f;

                default:
                    return ((float)iY * WorldUnits.SpacingY * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Y length with a caller-supplied spacing, so WorldUnits.SpacingY is ignored; only Ratio
        /// and Type are read.
        /// </summary>
        public static float GetAreaY(int iY, int iSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return ((float)iY * (float)iSpacing * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return ((float)iY * (float)iSpacing * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return ((float)iY * (float)iSpacing * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return ((float)iY * (float)iSpacing * WorldUnits.Ratio) / 12.0f;

                default:
                    return ((float)iY * (float)iSpacing * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Float Y variant with an explicit spacing.
        /// </summary>
        public static float GetAreaY(float fY, float fSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return (fY * fSpacing * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return (fY * fSpacing * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return (fY * fSpacing * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return (fY * fSpacing * WorldUnits.Ratio) / 12.0f;

                default:
                    return (fY * fSpacing * WorldUnits.Ratio);
            }
        }

        /// <summary>
        /// The three Y string helpers mirror the X ones and differ only in the length method they
        /// call.
        /// </summary>
        public static string GetAreaYString(int iY)
        {
            return ConvertAreaToString(GetAreaY(iY));
        }
        public static string GetAreaYString(int iY, int iSpacing)
        {
            return ConvertAreaToString(GetAreaY(iY, iSpacing));
        }
        public static string GetAreaYString(float fY, float fSpacing)
        {
            return ConvertAreaToString(GetAreaY(fY, fSpacing));
        }
        #endregion
        #region Obtention de Distance H
        /// <summary>
        /// Height length, scaled by WorldUnits.SpacingH. Example with SpacingH 250, Ratio 1 and
        /// type Centimeters: iZ 4 gives 1000 / 100 = 10.
        /// </summary>
        public static float GetAreaZ(int iZ)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return
                        ((float)iZ * WorldUnits.SpacingH * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return
                        ((float)iZ * WorldUnits.SpacingH * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return ((float)iZ * WorldUnits.SpacingH * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return
                        ((float)iZ * WorldUnits.SpacingH * WorldUnits.Ratio) / 12.0f;

                default:
                    return ((float)iZ * WorldUnits.SpacingH * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Height with a fractional count but the configured SpacingH, the only axis with this
        /// float-count, default-spacing overload.
        /// </summary>
        public static float GetAreaZ(float fZ)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return (fZ * WorldUnits.SpacingH * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return (fZ * WorldUnits.SpacingH * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return (fZ * WorldUnits.SpacingH * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return (fZ * WorldUnits.SpacingH * WorldUnits.Ratio) / 12.0f;

                default:
                    return ( fZ * WorldUnits.SpacingH * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Height with both count and spacing supplied as ints, cast to float before multiplying.
        /// </summary>
        public static float GetAreaZ(int iZ, int iSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return ((float)iZ * (float)iSpacing * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return ((float)iZ * (float)iSpacing * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return ((float)iZ * (float)iSpacing * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return ((float)iZ * (float)iSpacing * WorldUnits.Ratio) / 12.0f;

                default:
                    return ((float)iZ * (float)iSpacing * WorldUnits.Ratio);
            }
        }
        /// <summary>
        /// Float height with an explicit spacing; reached through GetAreaHString.
        /// </summary>
        public static float GetAreaZ(float fZ, float fSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return (fZ * fSpacing * WorldUnits.Ratio) / 100.0f;

                case EUnitType.Meters:
                    return (fZ * fSpacing * WorldUnits.Ratio) / 10000.0f;

                case EUnitType.Inches:
                    return (fZ * fSpacing * WorldUnits.Ratio);

                case EUnitType.Feet:
                    return (fZ * fSpacing * WorldUnits.Ratio) / 12.0f;

                default:
                    return (fZ * fSpacing * WorldUnits.Ratio);
            }
        }

        /// <summary>
        /// The height string helpers all route through GetAreaZ; the float pair is exposed under
        /// the name GetAreaHString.
        /// </summary>
        public static string GetAreaZString(int iZ)
        {
            return ConvertAreaToString(GetAreaZ(iZ));
        }
        public static string GetAreaZString(float fZ)
        {
            return ConvertAreaToString(GetAreaZ(fZ));
        }
        public static string GetAreaZString(int iZ, int iSpacing)
        {
            return ConvertAreaToString(GetAreaZ(iZ, iSpacing));
        }
        public static string GetAreaHString(float fZ, float fSpacing)
        {
            return ConvertAreaToString(GetAreaZ(fZ, fSpacing));
        }
        #endregion
        #region Obtention de Surfaces
        /// <summary>
        /// Formats the product of two counts through the square-unit Stringx formatters. Unlike the
        /// length methods, it applies no spacing, no Ratio and no division by unit type; iX * iY is
        /// passed as it is.
        /// </summary>
        public static string GetSquareArea(int iX, int iY)
        {
            // Both factors are widened to long before the multiply, so counts such as 50000 by
            // 50000 give 2500000000 instead of wrapping past the int maximum.
            long lArea = (long)iX * (long)iY;

            switch (WorldUnits.Type)
            {
                case EUnitType.Centimeters:
                    return Stringx.FormatSqCmsToSqCmsMetersKms(lArea);

                case EUnitType.Meters:
                    return Stringx.FormatSqMetersToSqMetersKms(lArea);

                case EUnitType.Inches:
                    return Stringx.FormatSqInchesToSqInchesFeetMiles(lArea);

                case EUnitType.Feet:
                    return Stringx.FormatSqFeetToSqFeetMiles(lArea);

                default:
                    return Stringx.FormatSqUnitsToSqUKM(lArea);
            }
        }
        #endregion
        #region Conversion en Metres
        /// <summary>
        /// Converts a spacing in the configured unit into meters as a double, after applying
        /// WorldUnits.Ratio. Generic, Meters and the default divide by 1, so the value only passes
        /// through Ratio. Unlike GetAreaX, Meters is not divided by 10000 here.
        /// </summary>
        public static double GetUnitsSpacingInMeters(float fUnitsSpacing)
        {
            switch (WorldUnits.Type)
            {
                case EUnitType.Generic:
                    return fUnitsSpacing * WorldUnits.Ratio / 1.0d;

                case EUnitType.Centimeters:
                    return fUnitsSpacing * WorldUnits.Ratio / 100.0d;

                case EUnitType.Meters:
                    return fUnitsSpacing * WorldUnits.Ratio / 1.0d;

                case EUnitType.Inches:
                    // 39.3700787 is the number of inches in one meter; spacing 10 with Ratio 1
                    // gives about 0.254.
                    return fUnitsSpacing * WorldUnits.Ratio / 39.3700787d;

                case EUnitType.Feet:
                    // 3.2808399 is the number of feet in one meter; spacing 10 with Ratio 1 gives
                    // about 3.048.
                    return fUnitsSpacing * WorldUnits.Ratio / 3.2808399d;

                default:
                    return fUnitsSpacing * WorldUnits.Ratio / 1.0d;
            }
        }
        /// <summary>
        /// Uses only SpacingX, so a grid whose SpacingY differs from SpacingX is not reflected in
        /// this value.
        /// </summary>
        public static double GetUnitsSpacingXYInMeters()
        {
            return GetUnitsSpacingInMeters(WorldUnits.SpacingX);
        }
        #endregion
    }
    #endregion
}
