using System.ComponentModel;
using QUAMERA.HMES.MathCurve;

namespace QUAMERA.HMES.Modifier
{
    /// <summary>
    /// Remaps every altitude through a user spline curve that is defined on a 0 to 100 scale.
    /// </summary>
    internal class Equalize
    {
        #region Public definitions

        /// <summary>
        /// The control point value parameter's minimum value allowed.
        /// Used for user interface controls.
        /// </summary>
        public const float CONTROLPOINTVALUE_MINIMUM = 0;

        /// <summary>
        /// The control point value parameter's maximum value allowed.
        /// Used for user interface controls.
        /// </summary>
        public const float CONTROLPOINTVALUE_MAXIMUM = 100;

        /// <summary>
        /// The spline tension parameter minimum value allowed.
        /// </summary>
        public const float SPLINETENSION_MINIMUM = 0;

        /// <summary>
        /// The spline tension parameter maximum value allowed.
        /// </summary>
        public const float SPLINETENSION_MAXIMUM = 1.0f;

        /// <summary>
        /// The spline tension parameter default value allowed.
        /// </summary>
        public const float SPLINETENSION_DEFAULT = 0.5f;

        #endregion

        #region Public methods

		/// <summary>
		/// Modifies the terrain dataset with a user specified spline.
		/// The spline's control point values are scaled to the terrain's altitude range.
		/// </summary>
		/// <param name="cDatamap">Terrain dataset</param>
		/// <param name="cSplineCurve">The spline object.</param>
		/// <param name="cBackgroundWorker">Thread progress monitor and supports cancellation</param>
        /// <returns>TRUE if action successful</returns>
        public bool Execute(Datamap cDatamap,
					        SplineCurve cSplineCurve,
                            BackgroundWorker cBackgroundWorker)
        {
            // make sure terrain datamap instance is not null or empty or all the same altitude values
            if (Datamap.IsNullOrEmptyOrZeroAltitudeRange(cDatamap))
                return(false);

			// Make sure calling parameters aren't null
			if (cSplineCurve == null)
				return(false);

            // clip if spline type parameter out of range
            if ((int )cSplineCurve.SplineType < (int )SplineCurve.ESplineTypes.Cubic)
                cSplineCurve.SplineType = SplineCurve.ESplineTypes.Cubic;
            // The caller's spline is clamped in place, so the caller sees the corrected type,
            // tension and control points afterwards.
            if ((int )cSplineCurve.SplineType > (int )SplineCurve.ESplineTypes.Hermite)
                cSplineCurve.SplineType = SplineCurve.ESplineTypes.Hermite;

			// clip if spline tension is not between range
			if (cSplineCurve.SplineTension < 0)
				cSplineCurve.SplineTension = 0;
			if (cSplineCurve.SplineTension > 1)
				cSplineCurve.SplineTension = 1;

			// clip if control point value is not between minimum (0) and maximum (100) altitude values
			cSplineCurve.ClampControlPoints(CONTROLPOINTVALUE_MINIMUM, CONTROLPOINTVALUE_MAXIMUM);

            // get inner terrain property values
            int x, y;
            float altitude, v;
            double value;
            int w = cDatamap.Width;							    // in number of columns
            int l = cDatamap.Length;							// in number of rows
            float[][] ad = cDatamap.Array;

			// set up progress monitor
			BackgroundWorkerProgress.Report.SetReportProgressInterval(l);

			// make a copy of the spline's tunable properties so
			// that we can make changes to them more easily.
			// The presentation of the spline object is for
			// display purposes and the data change to make the
			// spline easier to crunch.

			SplineCurve cTempSpline = new SplineCurve();
			// The scaling below works on a copy, so the caller's display spline keeps its 0 to 100
			// values.
			cTempSpline.Copy(cSplineCurve);

			// Change the influential values of the spline object
			// to correspond to the the Datamap's (terrain object) values:
			//
			// 1) Scale and translate the spline's knot position and values
			//    to correspond to the terrain's low and high altitude values.

			v = cDatamap.Low;
			// Control points are mapped from 0 to 100 onto Low to High. For example, Low 10 and
			// Range 40 turn 50 into 30.
			value = cDatamap.Range / CONTROLPOINTVALUE_MAXIMUM;
			for (x = 0; x < cTempSpline.ControlPointsCount; x++)
			{
				cTempSpline.ControlPointsInputArray[x] = (cTempSpline.ControlPointsInputArray[x] * value) + v;
				cTempSpline.ControlPointsOutputArray[x] = (cTempSpline.ControlPointsOutputArray[x] * value) + v;
			}

			// 2) Correct the spline tension to a bias that works well with an elevation range
			
			cTempSpline.SplineTension *= 2;
			cTempSpline.SplineTension -= 1;
			cTempSpline.SplineTension = -cTempSpline.SplineTension;

			// Apply the spline to the terrain

			for (y = 0; y < l; y++)
            {
                for (x = 0; x < w; x++)
                {
                    altitude = ad[y][x];

                    // Query new altitude value from spline object

                    v = (float )cTempSpline.GetCurveValue(altitude);
          
                    // clip if not between minimum and maximum altitude values
                    if (v < CONTROLPOINTVALUE_MINIMUM)
                        v = CONTROLPOINTVALUE_MINIMUM;
                    // The result is clamped to 0 to 100 absolute, not to the terrain's original
                    // Low and High.
                    if (v > CONTROLPOINTVALUE_MAXIMUM)
						v = CONTROLPOINTVALUE_MAXIMUM;

                    // preserve new altitude into altitude values datamap
                    ad[y][x] = v;
                }
                BackgroundWorkerProgress.Report.ReportProgress(y, cBackgroundWorker);
            }
            cDatamap.CalculateProperties();
            return(true);
        }

        #endregion
    }
}
