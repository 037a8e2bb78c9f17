/*
 * Stateless numeric helpers for blending between sample values and for turning a position into a
 * weight. They cover two-point, four-point and Hermite interpolators, S-shaped easing curves, and
 * linear, squared, Gaussian and radial falloff weights. Most come in double and float forms with
 * the same formula. Interpolators take a fraction mu, where 0 gives N1 and 1 gives N2, and no
 * argument is clamped or checked.
 */
using System;

namespace QUAMERA.HMES.Filter
{
	internal static class Interpolate
	{
		/// <summary>
		/// Catmull-Rom spline through N1 and N2, where N0 and N3 set the end tangents to (N2 - N0)
		/// / 2 and (N3 - N1) / 2. At mu = 1 the coefficients of N0, N1 and N3 sum to zero and that
		/// of N2 to one, so the curve ends exactly on N2.
		/// </summary>
		public static double CatmullRom(double dN0, double dN1, double dN2, double dN3, double dMu)
		{
			double a, b;
			a = dMu * dMu;
			b = dMu * dMu * dMu;
			double c, d, e, f;
			c = (-0.5 * dN0) + ( 1.5 * dN1) - (1.5 * dN2) + ( 0.5 * dN3);
			d =         dN0  - ( 2.5 * dN1) + (2.0 * dN2) - ( 0.5 * dN3);
			e = (-0.5 * dN0)                              + ( 0.5 * dN2);
			f =         dN1;
			return c * b + d * a + e * dMu + f;
		}

        public static float CatmullRom(float fN0, float fN1, float fN2, float fN3, float fMu)
		{
            float a, b;
			a = fMu * fMu;
			b = fMu * fMu * fMu;
            float c, d, e, f;
            c = (-0.5f * fN0) + ( 1.5f * fN1) - (1.5f * fN2) + ( 0.5f * fN3);
            d =         fN0 - ( 2.5f * fN1) +   (2.0f * fN2) - ( 0.5f * fN3);
            e = (-0.5f * fN0)                                + ( 0.5f * fN2);
            f =         fN1;
            return c * b + d * a + e * fMu + f;
		}

		/// <summary>
		/// mu is remapped to (1 - cos(pi·mu)) / 2, which is 0, 0.5 and 1 at 0, 0.5 and 1 with zero
		/// slope at both ends. For N1 = 0, N2 = 10 and mu = 0.25 the weight is about 0.146 and the
		/// result about 1.46.
		/// </summary>
		public static double Cosine(double dN1, double dN2, double dMu)
		{
			dMu = dMu * System.Math.PI;
			dMu = (1.0 - System.Math.Cos(dMu)) * 0.5;
			return dN1 + dMu * (dN2 - dN1);
		}

        public static float Cosine(float fN1, float fN2, float fMu)
        {
            fMu = fMu * (float)System.Math.PI;
            fMu = (float) (1.0 - System.Math.Cos(fMu)) * 0.5f;
            return fN1 + fMu * (fN2 - fN1);
        }

		/// <summary>
		/// At mu = 1 the terms collapse to c + (N0 - N1 - c) + (N2 - N0) + N1 = N2; the starting
		/// slope is N2 - N0, twice the Catmull-Rom slope.
		/// </summary>
		public static double Cubic(double dN0, double dN1, double dN2, double dN3, double dMu)
		{
            double a, b, c;
            a = dMu * dMu;
			b = dMu * dMu * dMu;
			c = dN3 - dN2 - dN0 + dN1;
			double d, e, f;
			d = dN0 - dN1 - c;
			e = dN2 - dN0;
			f = dN1;
			return c * b + d * a + e * dMu + f;
		}

        public static float Cubic(float fN0, float fN1, float fN2, float fN3, float fMu)
        {
            float a, b, c;
            a = fMu * fMu;
            b = fMu * fMu * fMu;
            c = fN3 - fN2 - fN0 + fN1;
			float d, e, f;
			d = fN0 - fN1 - c;
			e = fN2 - fN0;
			f = fN1;
			return c * b + d * a + e * fMu + f;
		}

		/// <summary>
		/// 3n² - 2n³ maps 0, 0.5 and 1 to themselves with zero slope at both ends; inputs outside
		/// [0, 1] are not clamped.
		/// </summary>
		public static double CubicSCurve(double dN)
		{
			return dN * dN * (3.0 - 2.0 * dN);
		}

        public static float CubicSCurve(float fN)
        {
            return fN * fN * (3.0f - 2.0f * fN);
        }

		/// <summary>
		/// (location / sqrt(end))² / (end - start) equals location² / (end · (end - start)). With
		/// start 0, end 10 and location 5 this gives 25 / 100 = 0.25; location is not offset by
		/// start.
		/// </summary>
		public static double CurvePow2Alpha(int iStart, int iLocation, int iEnd)
		{
			return (System.Math.Pow((double)(iLocation / System.Math.Sqrt((double)iEnd)), 2.0) / ((double)iEnd - (double)iStart));
		}

        public static double CurvePow2Alpha(double dStart, double dLocation, double dEnd)
        {
            return (System.Math.Pow((double)(dLocation / System.Math.Sqrt((double)dEnd)), 2.0) / (dEnd - dStart));
        }

        public static float CurvePow2Alpha(float fStart, float fLocation, float fEnd)
        {
            return ((float)System.Math.Pow(fLocation / System.Math.Sqrt((double)fEnd), 2.0) / (fEnd - fStart));
        }

		/// <summary>
		/// Unnormalised 2D Gaussian centred at (radius, radius): exp(-((x - r)² + (y - r)²) /
		/// (2σ²)). It is 1 at the centre; with r = 2, σ = 1 and the point (3, 2) it gives exp(-0.5)
		/// ≈ 0.607.
		/// </summary>
		public static float GaussianAlpha(float fX, float fY, float fRadius, float fSigma)
		{
			return (float)(System.Math.Exp(-(System.Math.Pow(((double)fX - (double)fRadius) / (double)fSigma, 2.0) + System.Math.Pow(((double)fY - (double)fRadius) / (double)fSigma, 2.0)) / 2.0));
		}

		public static float GaussianAlpha(int iX, int iY, float fRadius, float fSigma)
		{
			return (float)(System.Math.Exp(-(System.Math.Pow(((double)iX - (double)fRadius) / (double)fSigma, 2.0) + System.Math.Pow(((double)iY - (double)fRadius) / (double)fSigma, 2.0)) / 2.0));
		}

		public static double GaussianAlpha(double dX, double dY, double dRadius, double dSigma)
		{
			return System.Math.Exp(-(System.Math.Pow((dX - dRadius) / dSigma, 2.0) + System.Math.Pow((dY - dRadius) / dSigma, 2.0)) / 2.0);
		}

		public static double GaussianAlpha(int iX, int iY, double dRadius, double dSigma)
		{
			return System.Math.Exp(-(System.Math.Pow((iX - dRadius) / dSigma, 2.0) + System.Math.Pow((iY - dRadius) / dSigma, 2.0)) / 2.0);
		}

		/// <summary>
		/// Tangents come from neighbouring differences: bias shifts weight between the earlier and
		/// later difference, and both are scaled by (1 - tension). With tension and bias at 0 the
		/// start tangent is (N2 - N0) / 2, as in Catmull-Rom; with tension 1 both tangents are
		/// zero. h, e, f and g are the Hermite basis weights, so mu = 1 leaves only g = 1 on N2.
		/// </summary>
		public static double Hermite(double dN0, double dN1, double dN2, double dN3, double dMu, double dTension, double dBias)
		{
            double a, b, c, d, e, f, g, h;
            a = dMu * dMu;
			b = dMu * dMu * dMu;
			c =  (dN1 - dN0) * (1.0 + dBias) * (1.0 - dTension) / 2.0;
			c += (dN2 - dN1) * (1.0 - dBias) * (1.0 - dTension) / 2.0;
			d =  (dN2 - dN1) * (1.0 + dBias) * (1.0 - dTension) / 2.0;
			d += (dN3 - dN2) * (1.0 - dBias) * (1.0 - dTension) / 2.0;
			h =  2.0 * b - 3.0 * a + 1;
			e =        b - 2.0 * a + dMu;
			f =        b - a;
			g = -2.0 * b + 3.0 * a;
			return h * dN1 + e * c + f * d + g * dN2;
		}

        public static float Hermite(float fN0, float fN1, float fN2, float fN3, float fMu, float fTension, float fBias)
		{
            float a, b, c, d, e, f, g, h;
            a = fMu * fMu;
            b = fMu * fMu * fMu;
            c = (fN1 - fN0) * (1.0f + fBias) * (1.0f - fTension) / 2.0f;
            c += (fN2 - fN1) * (1.0f - fBias) * (1.0f - fTension) / 2.0f;
            d = (fN2 - fN1) * (1.0f + fBias) * (1.0f - fTension) / 2.0f;
            d += (fN3 - fN2) * (1.0f - fBias) * (1.0f - fTension) / 2.0f;
            h = 2.0f * b - 3.0f * a + 1;
            e = b - 2.0f * a + fMu;
            f = b - a;
            g = -2.0f * b + 3.0f * a;
            return h * fN1 + e * c + f * d + g * fN2;
		}

		/// <summary>
		/// mu outside [0, 1] extrapolates along the line.
		/// </summary>
		public static float Linear(float fN1, float fN2, float fMu)
		{
			return (1.0f - fMu) * fN1 + fMu * fN2;
		}

		public static double Linear(double dN1, double dN2, double dMu)
		{
			return (1.0 - dMu) * dN1 + dMu * dN2;
		}

		/// <summary>
		/// Location is divided by end - start without a start offset: start 2, end 12 and location
		/// 7 give 0.7. Operands are cast to double first, so there is no integer division, and an
		/// empty span gives infinity or NaN rather than an exception.
		/// </summary>
		public static double LinearAlpha(int iStart, int iLocation, int iEnd)
		{
			return (double)iLocation / ((double)iEnd - (double)iStart);
		}

        public static double LinearAlpha(double dStart, double dLocation, double dEnd)
        {
            return (double)dLocation / (double)(dEnd - dStart);
        }

        public static float LinearAlpha(float fStart, float fLocation, float fEnd)
        {
            return (float)fLocation / (float)(fEnd - fStart);
        }

		/// <summary>
		/// 6n⁵ - 15n⁴ + 10n³, built from n³, n⁴ and n⁵ in a, b and c; it maps 0, 0.5 and 1 to
		/// themselves with zero first and second derivatives at both ends.
		/// </summary>
		public static double QuinticSCurve(double dN)
		{
			double a, b, c;
			a = dN * dN * dN;
			b = a * dN;
			c = b * dN;
			return 6.0 * c - 15.0 * b + 10.0 * a;
		}

        public static float QuinticSCurve(float fN)
        {
            float a, b, c;
            a = fN * fN * fN;
            b = a * fN;
            c = b * fN;
            return 6.0f * c - 15.0f * b + 10.0f * a;
        }

		/// <summary>
		/// Distance from (radius, radius) with both axes scaled by radius: 0 at the centre, 1 at
		/// (0, radius) and √2 ≈ 1.414 at the corner (0, 0).
		/// </summary>
		public static double RadialAlpha(int iX, int iY, double dRadius)
		{
			return System.Math.Sqrt(System.Math.Pow((iX - dRadius) / dRadius, 2.0) + System.Math.Pow((iY - dRadius) / dRadius, 2.0));
		}

        public static double RadialAlpha(double dX, double dY, double dRadius)
        {
            return System.Math.Sqrt(System.Math.Pow((dX - dRadius) / dRadius, 2.0) + System.Math.Pow((dY - dRadius) / dRadius, 2.0));
        }

		/// <summary>
		/// Each scaled offset is raised to dPower before the square root, so a power of 2 matches
		/// the three-argument form; Math.Pow returns NaN for a negative offset with a non-integer
		/// power.
		/// </summary>
		public static double RadialAlpha(int iX, int iY, double dRadius, double dPower)
		{
			return System.Math.Sqrt(System.Math.Pow((iX - dRadius) / dRadius, dPower) + System.Math.Pow((iY - dRadius) / dRadius, dPower));
		}

		public static float RadialAlpha(int iX, int iY, float fRadius)
		{
			return (float)System.Math.Sqrt(System.Math.Pow(((double)iX - (double)fRadius) / (double)fRadius, 2.0) + System.Math.Pow(((double)iY - (double)fRadius) / (double)fRadius, 2.0));
		}

        public static float RadialAlpha(float fX, float fY, float fRadius)
        {
            return (float)System.Math.Sqrt(System.Math.Pow(((double)fX - (double)fRadius) / (double)fRadius, 2.0) + System.Math.Pow(((double)fY - (double)fRadius) / (double)fRadius, 2.0));
        }

		public static float RadialAlpha(int iX, int iY, float fRadius, float fPower)
		{
			return (float)System.Math.Sqrt(System.Math.Pow(((double)iX - (double)fRadius) / (double)fRadius, (double)fPower) + System.Math.Pow(((double)iY - (double)fRadius) / (double)fRadius, (double)fPower));
		}
	}
}
