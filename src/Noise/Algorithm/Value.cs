using System;

namespace QUAMERA.HMES.Noise.Algorithm
{
	/// <summary>
	/// Value-gradient noise: a seeded random value at each lattice point, blended with the quintic
	/// fade curve, plus half of the gradient noise of the same seed so that the lattice grid does
	/// not show. Roughly -1 to 1.
	/// </summary>
	internal static class Value
	{
		public static Double
		ValueNoise3D(Double dX, Double dY, Double dZ, Int32 iSeed)
		{
			Int32 iX0 = Hash.Floor(dX), iY0 = Hash.Floor(dY), iZ0 = Hash.Floor(dZ);
			Double u = Hash.Quintic(dX - iX0), v = Hash.Quintic(dY - iY0), w = Hash.Quintic(dZ - iZ0);

			Double x00 = Lerp(Hash.LatticeValue(iX0, iY0, iZ0, iSeed), Hash.LatticeValue(iX0 + 1, iY0, iZ0, iSeed), u);
			Double x10 = Lerp(Hash.LatticeValue(iX0, iY0 + 1, iZ0, iSeed), Hash.LatticeValue(iX0 + 1, iY0 + 1, iZ0, iSeed), u);
			Double x01 = Lerp(Hash.LatticeValue(iX0, iY0, iZ0 + 1, iSeed), Hash.LatticeValue(iX0 + 1, iY0, iZ0 + 1, iSeed), u);
			Double x11 = Lerp(Hash.LatticeValue(iX0, iY0 + 1, iZ0 + 1, iSeed), Hash.LatticeValue(iX0 + 1, iY0 + 1, iZ0 + 1, iSeed), u);

			return Lerp(Lerp(x00, x10, v), Lerp(x01, x11, v), w);
		}

		public static Double
		ValueNoiseGradient3D(Double dX, Double dY, Double dZ, Int32 iSeed)
		{
			return (ValueNoise3D(dX, dY, dZ, iSeed) + 0.5 * Perlin.PerlinNoise3D(dX, dY, dZ, iSeed)) / 1.5;
		}

		private static Double Lerp(Double a, Double b, Double t) { return a + t * (b - a); }
	}
}
