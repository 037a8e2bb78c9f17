using System;

namespace QUAMERA.HMES.Noise.Algorithm
{
	/// <summary>
	/// Simplex noise in three dimensions: the point's simplex (one of six tetrahedra in the skewed
	/// cube) is found, and the four corners add their seeded gradients with a radial falloff.
	/// Roughly -1 to 1.
	/// </summary>
	internal static class Simplex
	{
		private const Double SKEW = 1.0 / 3.0;
		private const Double UNSKEW = 1.0 / 6.0;

		private static readonly Int32[] m_iaGradients = new Int32[]
		{
			1, 1, 0,	-1, 1, 0,	1, -1, 0,	-1, -1, 0,
			1, 0, 1,	-1, 0, 1,	1, 0, -1,	-1, 0, -1,
			0, 1, 1,	0, -1, 1,	0, 1, -1,	0, -1, -1,
		};

		public static Double
		SimplexNoise3D(Double dX, Double dY, Double dZ, Int32 iSeed)
		{
			// Skew the input space to find the cell.
			Double s = (dX + dY + dZ) * SKEW;
			Int32 i = Hash.Floor(dX + s);
			Int32 j = Hash.Floor(dY + s);
			Int32 k = Hash.Floor(dZ + s);
			Double t = (i + j + k) * UNSKEW;
			Double x0 = dX - (i - t);
			Double y0 = dY - (j - t);
			Double z0 = dZ - (k - t);

			// Which of the six tetrahedra holds the point.
			Int32 i1, j1, k1, i2, j2, k2;

			if (x0 >= y0)
			{
				if (y0 >= z0) { i1 = 1; j1 = 0; k1 = 0; i2 = 1; j2 = 1; k2 = 0; }
				else if (x0 >= z0) { i1 = 1; j1 = 0; k1 = 0; i2 = 1; j2 = 0; k2 = 1; }
				else { i1 = 0; j1 = 0; k1 = 1; i2 = 1; j2 = 0; k2 = 1; }
			}
			else
			{
				if (y0 < z0) { i1 = 0; j1 = 0; k1 = 1; i2 = 0; j2 = 1; k2 = 1; }
				else if (x0 < z0) { i1 = 0; j1 = 1; k1 = 0; i2 = 0; j2 = 1; k2 = 1; }
				else { i1 = 0; j1 = 1; k1 = 0; i2 = 1; j2 = 1; k2 = 0; }
			}

			Double x1 = x0 - i1 + UNSKEW, y1 = y0 - j1 + UNSKEW, z1 = z0 - k1 + UNSKEW;
			Double x2 = x0 - i2 + 2.0 * UNSKEW, y2 = y0 - j2 + 2.0 * UNSKEW, z2 = z0 - k2 + 2.0 * UNSKEW;
			Double x3 = x0 - 1.0 + 3.0 * UNSKEW, y3 = y0 - 1.0 + 3.0 * UNSKEW, z3 = z0 - 1.0 + 3.0 * UNSKEW;

			Double n = Corner(i, j, k, iSeed, x0, y0, z0)
				+ Corner(i + i1, j + j1, k + k1, iSeed, x1, y1, z1)
				+ Corner(i + i2, j + j2, k + k2, iSeed, x2, y2, z2)
				+ Corner(i + 1, j + 1, k + 1, iSeed, x3, y3, z3);

			// Scales the sum into about -1 to 1.
			return 32.0 * n;
		}

		private static Double
		Corner(Int32 i, Int32 j, Int32 k, Int32 iSeed, Double dX, Double dY, Double dZ)
		{
			Double t = 0.6 - dX * dX - dY * dY - dZ * dZ;

			if (t <= 0.0) { return 0.0; }

			Int32 g = (Int32)(Hash.Lattice(i, j, k, iSeed) % 12) * 3;

			t *= t;

			return t * t * (m_iaGradients[g] * dX + m_iaGradients[g + 1] * dY + m_iaGradients[g + 2] * dZ);
		}
	}
}
