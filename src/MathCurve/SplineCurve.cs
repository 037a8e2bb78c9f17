/*
 * Maps an input value to an output value through a curve defined by up to 64 control points, each
 * an input/output pair held at the same index in two parallel arrays. Points are filled with
 * AddControlPoint, which also sets how many points count, and can be read, edited, clamped or
 * cleared afterwards. GetCurveValue finds the segment that holds a value and hands the four
 * surrounding outputs to the Cubic, Catmull-Rom or Hermite interpolator chosen by SplineType.
 * ValidateProperties pulls the type and tension back into their allowed ranges.
 */
namespace QUAMERA.HMES.MathCurve
{
    class SplineCurve
    {
        public const double SPLINETENSION_MINIMUM = -1.0;
        public const double SPLINETENSION_MAXIMUM = 1.0;
        public const double SPLINETENSION_DEFAULT = 0.0;

        public const ESplineTypes SPLINETYPES_MINIMUM = ESplineTypes.Cubic;
        public const ESplineTypes SPLINETYPES_MAXIMUM = ESplineTypes.Hermite;
        public const ESplineTypes SPLINETYPES_DEFAULT = ESplineTypes.Cubic;
        public const int SPLINETYPES_COUNT = 3;

        private const int CONTROLPOINTS_MAXIMUM = 64;

        /// <summary>
        /// Entries are in the same order as ESplineTypes, so a type cast to int indexes its display
        /// name; the three entries match SPLINETYPES_COUNT.
        /// </summary>
        public static string[] SplineTypesList = new string[]
        {
            Properties.Resources.zMathCurve_SplineCurve_SplineType_Cubic,
            Properties.Resources.zMathCurve_SplineCurve_SplineType_CatmullRom,
            Properties.Resources.zMathCurve_SplineCurve_SplineType_Hermite,
        };

        public enum ESplineTypes
        {
            Cubic,
            CatmullRom,
            Hermite,
        }

        ESplineTypes m_eSplineType;
        double m_dSplineBias;
        double m_dSplineTension;
        double[] m_dControlPointsInput = new double[CONTROLPOINTS_MAXIMUM];
        double[] m_dControlPointsOutput = new double[CONTROLPOINTS_MAXIMUM];
        int m_iControlPointCount;

        public ESplineTypes SplineType
        {
            set { m_eSplineType = value; }
            get { return m_eSplineType; }
        }

        public double SplineBias
        {
            set { m_dSplineBias = value; }
            get { return m_dSplineBias; }
        }

        public double SplineTension
        {
            set { m_dSplineTension = value; }
            get { return m_dSplineTension; }
        }

        public int ControlPointsCount
        {
            get { return m_iControlPointCount; }
        }

        /// <summary>
        /// Returns the live array rather than a copy, so a caller writing into it changes this
        /// curve directly.
        /// </summary>
        public double[] ControlPointsInputArray
        {
            get { return m_dControlPointsInput; }
        }

        public double[] ControlPointsOutputArray
        {
            get { return m_dControlPointsOutput; }
        }

        /// <summary>
        /// Copies all 64 slots of both arrays, not just the first ControlPointsCount, so unused
        /// slots also match the source.
        /// </summary>
        public void Copy(SplineCurve splineCurve)
        {
            m_eSplineType = splineCurve.SplineType;
            m_dSplineBias = splineCurve.SplineBias;
            m_dSplineTension = splineCurve.SplineTension;
            m_iControlPointCount = splineCurve.ControlPointsCount;
            for(int iPoint = 0; iPoint < CONTROLPOINTS_MAXIMUM; iPoint++)
            {
                m_dControlPointsInput[iPoint] = splineCurve.ControlPointsInputArray[iPoint];
                m_dControlPointsOutput[iPoint] = splineCurve.ControlPointsOutputArray[iPoint];
            }
        }

        /// <summary>
        /// Indices outside 0 to 63 are ignored without raising an error; an accepted call raises
        /// the point count by one.
        /// </summary>
        public void AddControlPoint(int iArrayIndex, double dInputValue, double dOutputValue)
        {
            if(iArrayIndex < 0 ) return;
            if(iArrayIndex >= CONTROLPOINTS_MAXIMUM) return;
            m_dControlPointsInput[iArrayIndex] = dInputValue;
            m_dControlPointsOutput[iArrayIndex] = dOutputValue;
            m_iControlPointCount++;
        }

        public void ClampControlPoints(double dMinimum, double dMaximum)
        {
            for(int iPoint = 0; iPoint < (CONTROLPOINTS_MAXIMUM - 1); iPoint++)
            {
                m_dControlPointsInput[iPoint] = Global.Numberx.Clamp( m_dControlPointsInput[iPoint] , dMinimum , dMaximum );
                m_dControlPointsOutput[iPoint] = Global.Numberx.Clamp( m_dControlPointsOutput[iPoint] , dMinimum , dMaximum );
            }
        }

        public void ClearControlPoints()
        {
            for(int iPoint = 0; iPoint < (CONTROLPOINTS_MAXIMUM - 1); iPoint++)
            {
                m_dControlPointsInput[iPoint] = 0.0;
                m_dControlPointsOutput[iPoint] = 0.0;
            }
            m_iControlPointCount = 0;
        }

        /// <summary>
        /// Unlike ClearControlPoints, this keeps the point count, so the same number of points
        /// stays in use with zeroed values.
        /// </summary>
        public void ZeroControlPoints()
        {
            for(int iPoint = 0; iPoint < (CONTROLPOINTS_MAXIMUM - 1); iPoint++)
            {
                m_dControlPointsInput[iPoint] = 0.0;
                m_dControlPointsOutput[iPoint] = 0.0;
            }
        }

        /// <summary>
        /// Any index outside 0 to ControlPointsCount - 1 gives 0.0 rather than an exception;
        /// GetOutputValue follows the same rule.
        /// </summary>
        public double GetInputValue(int iIndex)
        {
            if(iIndex < 0) return 0.0;
            if(iIndex >= m_iControlPointCount) return 0.0;
            return m_dControlPointsInput[iIndex];
        }

        public double GetOutputValue(int iIndex)
        {
            if(iIndex < 0) return 0.0;
            if(iIndex >= m_iControlPointCount) return 0.0;
            return m_dControlPointsOutput[iIndex];
        }

        /// <summary>
        /// Adds 0.5 and truncates toward zero, so 2.5 becomes 3, while a negative result such as
        /// -2.7 becomes -2.2 and then -2.
        /// </summary>
        public int GetCurveValue(int iValue)
        {
            return (int) (GetCurveValue((double) iValue) + 0.5);
        }

        public double GetCurveValue(double dValue)
        {
            // Fewer than four points cannot supply the four neighbours the interpolators take, so
            // the curve gives 0.0.
            if(m_iControlPointCount < 4) return 0.0;

            int iIndex;
            // Stops at the first point whose input is greater than dValue, so the search finds the
            // bracketing segment when inputs are in ascending order.
            for (iIndex = 0; iIndex < m_iControlPointCount; iIndex++)
            {
                if (dValue < m_dControlPointsInput[iIndex])
                    break;
            }

            // Clamping repeats the end points as neighbours, for example iIndex 1 gives iPrevious2
            // of -1, which becomes 0.
            int iPrevious2 = ClampValue( iIndex - 2 , 0, m_iControlPointCount - 1 );
            int iPrevious = ClampValue(iIndex - 1, 0, m_iControlPointCount - 1 );
            int iNext = ClampValue(iIndex , 0, m_iControlPointCount - 1 );
            int iNext2 = ClampValue(iIndex + 1, 0, m_iControlPointCount - 1 );

            // A value below the first input gives iIndex 0 and one above the last gives iIndex
            // equal to the count; both collapse the segment, so the end output is returned flat.
            if( iPrevious == iNext )
                return( m_dControlPointsOutput[iPrevious] );

            double dInPrevious = m_dControlPointsInput[iPrevious];
            double dInCurrent = m_dControlPointsInput[iNext];
            // With inputs 0, 10, 20, 30 and dValue 15, iIndex is 2, the segment runs from 10 to
            // 20, and dRatio is 0.5.
            double dRatio = ( dValue - dInPrevious ) / ( dInCurrent - dInPrevious );

            switch (m_eSplineType)
            {
                // An enum value outside the defined types falls through to cubic interpolation.
                default:
                case ESplineTypes.Cubic:
                    return( Filter.Interpolate.Cubic(
                        m_dControlPointsOutput[iPrevious2] ,
                        m_dControlPointsOutput[iPrevious] ,
                        m_dControlPointsOutput[iNext] ,
                        m_dControlPointsOutput[iNext2] ,
                        dRatio
                        )
                        );
                case ESplineTypes.CatmullRom:
                    return( Filter.Interpolate.CatmullRom(
                        m_dControlPointsOutput[iPrevious2] ,
                        m_dControlPointsOutput[iPrevious] ,
                        m_dControlPointsOutput[iNext] ,
                        m_dControlPointsOutput[iNext2] ,
                        dRatio )
                        );
                case ESplineTypes.Hermite:
                    return( Filter.Interpolate.Hermite(
                        m_dControlPointsOutput[iPrevious2] ,
                        m_dControlPointsOutput[iPrevious] ,
                        m_dControlPointsOutput[iNext] ,
                        m_dControlPointsOutput[iNext2] ,
                        dRatio ,
                        m_dSplineTension ,
                        m_dSplineBias )
                        );
            }
        }

        /// <summary>
        /// Only points already counted can be changed; this does not add a point or change the
        /// count, and SetOutputValue works the same way.
        /// </summary>
        public void SetInputValue(int iIndex, double dValue)
        {
            if(iIndex < 0) return;
            if(iIndex >= m_iControlPointCount) return;
            m_dControlPointsInput[iIndex] = dValue;
        }

        public void SetOutputValue(int iIndex, double dValue)
        {
            if(iIndex < 0) return;
            if(iIndex >= m_iControlPointCount) return;
            m_dControlPointsOutput[iIndex] = dValue;
        }

        public void ValidateProperties()
        {
            // Enum values are compared as integers, because a cast or deserialized value can lie
            // outside the defined members.
            if( (int) m_eSplineType < (int) SPLINETYPES_MINIMUM ) m_eSplineType = SPLINETYPES_MINIMUM;
            if( (int) m_eSplineType > (int) SPLINETYPES_MAXIMUM ) m_eSplineType = SPLINETYPES_MAXIMUM;
            m_dSplineTension = Global.Numberx.Clamp( m_dSplineTension , SPLINETENSION_MINIMUM , SPLINETENSION_MAXIMUM );
        }

        /// <summary>
        /// Used to keep neighbour indices within 0 to ControlPointsCount - 1.
        /// </summary>
        private int ClampValue(int iValue, int iLowerBound, int iUpperBound)
        {
            if (iValue < iLowerBound)
                iValue = iLowerBound;
            else if (iValue > iUpperBound)
                iValue = iUpperBound;
            return iValue;
        }
    }
}
