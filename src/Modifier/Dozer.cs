using System.ComponentModel;
using QUAMERA.HMES.Generator.Filled;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Stamps a blurred, rotated shape into the terrain and pulls the covered cells toward one
    /// altitude. The shape's own value (0 to 100) sets how strongly each cell is pulled.
    /// </summary>
    internal class Dozer
    {
        #region Public definitions

        /// <summary>
        /// The altitude parameter minimum value allowed.
        /// </summary>
        public const float ALTITUDE_MINIMUM = 0;

        /// <summary>
        /// The altitude parameter maximum value allowed.
        /// </summary>
        public const float ALTITUDE_MAXIMUM = 100;

        /// <summary>
        /// The altitude parameter default value allowed.
        /// </summary>
        public const float ALTITUDE_DEFAULT = 50;

        /// <summary>
        /// The offset parameter minimum value allowed.
        /// (x and y values.)
        /// </summary>
        public const int OFFSET_MINIMUM = -1000000;

        /// <summary>
        /// The offset parameter maximum value allowed.
        /// (x and y values.)
        /// </summary>
        public const int OFFSET_MAXIMUM = 1000000;

        /// <summary>
        /// The offset parameter default value allowed.
        /// (x and y values.)
        /// </summary>
        public const int OFFSET_DEFAULT = 0;

        /// <summary>
        /// The size parameter minimum value allowed.
        /// (x and y values.)
        /// </summary>
        public const int SIZE_MINIMUM = 1;

        /// <summary>
        /// The size parameter maximum value allowed.
        /// (x and y values.)
        /// </summary>
        public const int SIZE_MAXIMUM = 1000000;

        /// <summary>
        /// The size parameter default value allowed.
        /// (x and y values.)
        /// </summary>
        public const int SIZE_DEFAULT = 1;

        /// <summary>
        /// The angle parameter minimum value allowed.
        /// </summary>
        public const float ANGLE_MINIMUM = 0;

        /// <summary>
        /// The angle parameter maximum value allowed.
        /// </summary>
        public const float ANGLE_MAXIMUM = 360;

        /// <summary>
        /// The angle parameter default value allowed.
        /// </summary>
        public const float ANGLE_DEFAULT = 0;

        /// <summary>
        /// The blur radius parameter minimum value allowed.
        /// </summary>
        public const int BLURRADIUS_MINIMUM = 1;

        /// <summary>
        /// The blur radius parameter maximum value allowed.
        /// </summary>
        public const int BLURRADIUS_MAXIMUM = 256;

        /// <summary>
        /// The blur radius parameter default value allowed.
        /// </summary>
        public const int BLURRADIUS_DEFAULT = 1;

        /// <summary>
        /// The blur strength parameter minimum value allowed.
        /// </summary>
        public const int BLURSTRENGTH_MINIMUM = 0;

        /// <summary>
        /// The blur strength parameter maximum value allowed.
        /// </summary>
        public const int BLURSTRENGTH_MAXIMUM = 100;

        /// <summary>
        /// The blur strength parameter default value allowed.
        /// </summary>
        public const int BLURSTRENGTH_DEFAULT = 0;

        public enum EShapeType : int {Circle, Diamond, Square, Rectangle, Triangle};

        /// <summary>
        /// The shape type parameter minimum value allowed.
        /// </summary>
        public const EShapeType SHAPETYPE_MINIMUM = EShapeType.Circle;

        /// <summary>
        /// The shape type parameter maximum value allowed.
        /// </summary>
        public const EShapeType SHAPETYPE_MAXIMUM = EShapeType.Triangle;

        /// <summary>
        /// The shape type parameter default value allowed.
        /// </summary>
        public const EShapeType SHAPETYPE_DEFAULT = EShapeType.Square;

        /// <summary>
        /// Retrieves a string value array of the enumerated shape types.
        /// </summary>
        public static string[] ShapeTypeList = new string[] {"Circle", "Diamond", "Square", "Rectangle", "Triangle"};

        #endregion

        /// <summary>
        /// Generates a multiple-cell shape and blends the shape terrain with the terrain dataset.
        /// That is, the terrain dataset is modified.  Note: The terrain datamap cannot be null or empty.
        /// </summary>
        /// <param name="cDatamap">Terrain datamap</param>
        /// <param name="eShapeType">Shape type to generate</param>
        /// <param name="fAltitude">Altitude value of the shape</param>
        /// <param name="iOffsetX">X range offset</param>
        /// <param name="iOffsetY">Y range offset</param>
        /// <param name="iSize1">Method-dependent shape size parameter</param>
        /// <param name="iSize2">Method-dependent shape size parameter</param>
        /// <param name="fAngle">Shape rotation angle</param>
        /// <param name="iBlurRadius">Blur-shape blur radius</param>
        /// <param name="iBlurStrength">Blur-shape blur strength</param>
        /// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if action successful</returns>
        public bool Execute(Datamap cDatamap,
                            EShapeType eShapeType,
                            float fAltitude,
                            int iOffsetX,
                            int iOffsetY,
                            int iSize1,
                            int iSize2,
                            float fAngle,
                            int iBlurRadius,
                            int iBlurStrength,
                            BackgroundWorker cBackgroundWorker)
        {
            // Every argument outside its range is clamped, not rejected. Only a null or empty
            // datamap makes the method return false.
            int x, y, ox, oy, nx, ny, nw, nl;
            float av, aa, aa2;
            Datamap cTempDatamap = new Datamap();

            if (Datamap.IsNullOrEmpty(cDatamap))
                return(false);

            // clip parameters
            if ((int )eShapeType < (int )EShapeType.Circle)
                eShapeType = EShapeType.Circle;
            if ((int )eShapeType > (int )EShapeType.Triangle)
                eShapeType = EShapeType.Triangle;
            if (fAltitude < ALTITUDE_MINIMUM)
                fAltitude = ALTITUDE_MINIMUM;
            if (fAltitude > ALTITUDE_MAXIMUM)
                fAltitude = ALTITUDE_MAXIMUM;
            if (iOffsetX < OFFSET_MINIMUM)
                iOffsetX = OFFSET_MINIMUM;
            if (iOffsetX > OFFSET_MAXIMUM)
                iOffsetX = OFFSET_MAXIMUM;
            if (iOffsetY < OFFSET_MINIMUM)
                iOffsetY = OFFSET_MINIMUM;
            if (iOffsetY > OFFSET_MAXIMUM)
                iOffsetY = OFFSET_MAXIMUM;
            if (iSize1 < SIZE_MINIMUM)
                iSize1 = SIZE_MINIMUM;
            if (iSize1 > SIZE_MAXIMUM)
                iSize1 = SIZE_MAXIMUM;
            if (iSize2 < SIZE_MINIMUM)
                iSize2 = SIZE_MINIMUM;
            if (iSize2 > SIZE_MAXIMUM)
                iSize2 = SIZE_MAXIMUM;
            if (fAngle < ANGLE_MINIMUM)
                fAngle = ANGLE_MINIMUM;
            if (fAngle > ANGLE_MAXIMUM)
                fAngle = ANGLE_MAXIMUM;
            if (iBlurRadius < BLURRADIUS_MINIMUM)
                iBlurRadius = BLURRADIUS_MINIMUM;
            if (iBlurRadius > BLURRADIUS_MAXIMUM)
                iBlurRadius = BLURRADIUS_MAXIMUM;
            if (iBlurStrength < BLURSTRENGTH_MINIMUM)
                iBlurStrength = BLURSTRENGTH_MINIMUM;
            if (iBlurStrength > BLURSTRENGTH_MAXIMUM)
                iBlurStrength = BLURSTRENGTH_MAXIMUM;

            nw = cDatamap.Width;
            nl = cDatamap.Length;
            float[][] ad = cDatamap.Array;
            // The work grid must hold the terrain after rotation, plus a 2-cell margin on each
            // side, so the rotated shape is not cut off at the edges.
            Arrayx.GetRotatedArrayDimensions(nw, nl, fAngle, out nx, out ny);
            nx += 4;
            ny += 4;
            // estimate offset of datamap in temp datamap
            ox = (nx - nw) / 2;
            oy = (ny - nl) / 2;
            // create temporary datamap
            if (!cTempDatamap.Allocate(nx, ny))
                return false;
            float[][] at = cTempDatamap.Array;

            // create an shape
            switch (eShapeType)
            {
                case EShapeType.Circle:
                {
                    // The offsets are shifted by ox and oy so they stay relative to the terrain,
                    // not to the padded work grid.
                    m_cCircle.Execute(cTempDatamap, iOffsetX + ox, iOffsetY + oy, iSize1, ALTITUDE_MAXIMUM, false, 0);
                    break;
                }
                case EShapeType.Diamond:
                {
                    m_cDiamond.Execute(cTempDatamap, iOffsetX + ox, iOffsetY + oy, iSize1, iSize2, ALTITUDE_MAXIMUM, false, 0);
                    break;
                }
                case EShapeType.Square:
                {
                    m_cSquare.Execute(cTempDatamap, iOffsetX + ox, iOffsetY + oy, iSize1, ALTITUDE_MAXIMUM, false, 0);
                    break;
                }
                case EShapeType.Rectangle:
                {
                    m_cRectangle.Execute(cTempDatamap, iOffsetX + ox, iOffsetY + oy, iSize1, iSize2, ALTITUDE_MAXIMUM, false, 0);
                    break;
                }
                case EShapeType.Triangle:
                {
                    m_cTriangle.Execute(cTempDatamap, Triangle.EFilledTriangleDirection.Up, iOffsetX + ox, iOffsetY + oy, iSize1, iSize2, ALTITUDE_MAXIMUM, false, 0);
                    break;
                }
            }

            // rotate the shape
            m_cRotate.Bilinear(cTempDatamap, fAngle, true, Rotate.EFillStyle.Custom, ALTITUDE_MINIMUM, null);

            // blur the shape
            m_cBlur.Gaussian(cTempDatamap, Blur.EEdgeStyle.Extend, iBlurRadius, iBlurStrength, 1, null);

            // apply shape to the terrain
            BackgroundWorkerProgress.Report.SetReportProgressInterval(nl);
            // Only the terrain-sized window of the work grid is read. The margin exists only for
            // the rotation and the blur.
            for (y = 0; y < nl; y++)
            {
                for (x = 0; x < nw; x++)
                {
                    av = at[y + oy][x + ox];
                    aa = ad[y][x];
                    if (aa != fAltitude &&	// fAltitude is change altitude and we do not want to change it anyway
                        av != 0)			// a 0 value is not important; makes quicker execution
                    {
                        // A full-strength shape cell simply takes the target altitude.
                        if (av == ALTITUDE_MAXIMUM)
                            ad[y][x] = fAltitude;

                        else

                        if (aa > fAltitude)
                        {
                            // This lerps toward fAltitude by av percent. For example, fAltitude
                            // 20, aa 80 and av 50 give 20 + 60 * 0.5 = 50.
                            aa2 = fAltitude + ((aa - fAltitude) * ((ALTITUDE_MAXIMUM - av) * 0.01f));
                            if (aa2 < ALTITUDE_MINIMUM)
                                aa2 = ALTITUDE_MINIMUM;
                            if (aa2 > ALTITUDE_MAXIMUM)
                                aa2 = ALTITUDE_MAXIMUM;

                            ad[y][x] = aa2;
                        }
                        else
                        {
                            // This is the same lerp from below. For example, fAltitude 60, aa 20
                            // and av 25 give 60 - 40 * 0.75 = 30.
                            aa2 = fAltitude - ((fAltitude - aa) * ((ALTITUDE_MAXIMUM - av) * 0.01f));
                            if (aa2 < ALTITUDE_MINIMUM)
                                aa2 = ALTITUDE_MINIMUM;
                            if (aa2 > ALTITUDE_MAXIMUM)
                                aa2 = ALTITUDE_MAXIMUM;

                            ad[y][x] = aa2;
                        }
                    }
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }
            // Low, high and range must be recalculated because the cell values changed in place.
            cDatamap.CalculateProperties();

            return(true);
        }


        /// <summary>
        /// The generator instances are kept and reused across calls instead of being created on
        /// every call.
        /// </summary>
        private QUAMERA.HMES.Generator.Filled.Circle m_cCircle = new QUAMERA.HMES.Generator.Filled.Circle(); // for performance reason
        private QUAMERA.HMES.Generator.Filled.Diamond m_cDiamond = new QUAMERA.HMES.Generator.Filled.Diamond(); // for performance reason
        private QUAMERA.HMES.Generator.Filled.Rectangle m_cRectangle = new QUAMERA.HMES.Generator.Filled.Rectangle(); // for performance reason
        private QUAMERA.HMES.Generator.Filled.Square m_cSquare = new QUAMERA.HMES.Generator.Filled.Square(); // for performance reason
        private QUAMERA.HMES.Generator.Filled.Triangle m_cTriangle = new QUAMERA.HMES.Generator.Filled.Triangle(); // for performance reason
        private Blur m_cBlur = new Blur();						// to blur the shape
        private Rotate m_cRotate = new Rotate();				// to rotate the shape
    }
}
