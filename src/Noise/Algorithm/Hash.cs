using System;

namespace QUAMERA.HMES.Noise.Algorithm
{
	/// <summary>
	/// Integer lattice hash shared by the noise functions: the same seed and lattice point always
	/// give the same bits, so the same seed gives the same noisemap.
	/// </summary>
	internal static class Hash
	{
		public static UInt32
		Lattice(Int32 iX, Int32 iY, Int32 iZ, Int32 iSeed)
		{
			UInt32 h = unchecked((UInt32)iSeed * 0x27D4EB2Du ^ (UInt32)iX * 0x85EBCA6Bu ^ (UInt32)iY * 0xC2B2AE35u ^ (UInt32)iZ * 0x165667B1u);

			unchecked
			{
				h ^= h >> 15;
				h *= 0x2C1B3C6Du;
				h ^= h >> 12;
				h *= 0x297A2D39u;
				h ^= h >> 15;
			}

			return h;
		}

		/// <summary>
		/// A value from -1 to 1 for the lattice point.
		/// </summary>
		public static Double
		LatticeValue(Int32 iX, Int32 iY, Int32 iZ, Int32 iSeed)
		{
			return (Lattice(iX, iY, iZ, iSeed) & 0xFFFFFF) / (Double)0x7FFFFF - 1.0;
		}

		/// <summary>
		/// Floors toward negative infinity, so -0.3 lies in cell -1.
		/// </summary>
		public static Int32
		Floor(Double d)
		{
			Int32 i = (Int32)d;

			return (d < i) ? i - 1 : i;
		}

		// Fade curves: linear, cubic (3t^2 - 2t^3) and quintic (6t^5 - 15t^4 + 10t^3).
		public static Double Linear(Double t) { return t; }
		public static Double Cubic(Double t) { return t * t * (3.0 - 2.0 * t); }
		public static Double Quintic(Double t) { return t * t * t * (t * (t * 6.0 - 15.0) + 10.0); }
		public static Double QuinticDerivative(Double t) { return 30.0 * t * t * (t * (t - 2.0) + 1.0); }

		public static Double
		Fade(Double t, Generator.Warp.EInterpolationType eCurve)
		{
			switch (eCurve)
			{
			case Generator.Warp.EInterpolationType.Linear: return Linear(t);
			case Generator.Warp.EInterpolationType.Cubic: return Cubic(t);
			default: return Quintic(t);
			}
		}
	}
}
