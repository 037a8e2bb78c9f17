using System;

namespace QUAMERA.HMES.Noise.Algorithm
{
	/// <summary>
	/// Gradient (Perlin) noise in three dimensions: a seeded gradient from the twelve cube edge
	/// directions at each lattice point, blended with a fade curve. Zero at every lattice point,
	/// roughly -1 to 1 in between.
	/// </summary>
	internal static class Perlin
	{
		/// <summary>
		/// The noisemaps sample the plane z = layout, often 0, a lattice plane where the edge
		/// gradients leave straight zero lines; the fractal samples are taken off that plane.
		/// </summary>
		private const Double Z_OFFSET = 0.37;

		private static readonly Double[] m_daGradients = new Double[]
		{
			1, 1, 0,	-1, 1, 0,	1, -1, 0,	-1, -1, 0,
			1, 0, 1,	-1, 0, 1,	1, 0, -1,	-1, 0, -1,
			0, 1, 1,	0, -1, 1,	0, 1, -1,	0, -1, -1,
			1, 1, 0,	0, -1, 1,	-1, 1, 0,	0, -1, -1,
		};

		public static Double
		PerlinNoise3D(Double dX, Double dY, Double dZ, Int32 iSeed)
		{
			return GradientNoise3D(dX, dY, dZ + Z_OFFSET, iSeed, Generator.Warp.EInterpolationType.Quintic);
		}

		/// <summary>
		/// Gradient noise with the chosen fade curve (Warp uses the linear, cubic or quintic one).
		/// </summary>
		public static Double
		GradientNoise3D(Double dX, Double dY, Double dZ, Int32 iSeed, Generator.Warp.EInterpolationType eCurve)
		{
			Int32 iX0 = Hash.Floor(dX), iY0 = Hash.Floor(dY), iZ0 = Hash.Floor(dZ);
			Double fx = dX - iX0, fy = dY - iY0, fz = dZ - iZ0;
			Double u = Hash.Fade(fx, eCurve), v = Hash.Fade(fy, eCurve), w = Hash.Fade(fz, eCurve);

			Double n000 = Dot(iX0, iY0, iZ0, iSeed, fx, fy, fz);
			Double n100 = Dot(iX0 + 1, iY0, iZ0, iSeed, fx - 1, fy, fz);
			Double n010 = Dot(iX0, iY0 + 1, iZ0, iSeed, fx, fy - 1, fz);
			Double n110 = Dot(iX0 + 1, iY0 + 1, iZ0, iSeed, fx - 1, fy - 1, fz);
			Double n001 = Dot(iX0, iY0, iZ0 + 1, iSeed, fx, fy, fz - 1);
			Double n101 = Dot(iX0 + 1, iY0, iZ0 + 1, iSeed, fx - 1, fy, fz - 1);
			Double n011 = Dot(iX0, iY0 + 1, iZ0 + 1, iSeed, fx, fy - 1, fz - 1);
			Double n111 = Dot(iX0 + 1, iY0 + 1, iZ0 + 1, iSeed, fx - 1, fy - 1, fz - 1);

			Double x00 = n000 + u * (n100 - n000);
			Double x10 = n010 + u * (n110 - n010);
			Double x01 = n001 + u * (n101 - n001);
			Double x11 = n011 + u * (n111 - n011);
			Double y0 = x00 + v * (x10 - x00);
			Double y1 = x01 + v * (x11 - x01);

			return y0 + w * (y1 - y0);
		}

		/// <summary>
		/// Quintic gradient noise with its partial derivatives along x and y (used by the gradient
		/// generator's derivative types).
		/// </summary>
		public static Double
		PerlinNoise3D(Double dX, Double dY, Double dZ, Int32 iSeed, out Double dDerivativeX, out Double dDerivativeY)
		{
			dZ += Z_OFFSET;
			Int32 iX0 = Hash.Floor(dX), iY0 = Hash.Floor(dY), iZ0 = Hash.Floor(dZ);
			Double fx = dX - iX0, fy = dY - iY0, fz = dZ - iZ0;
			Double u = Hash.Quintic(fx), v = Hash.Quintic(fy), w = Hash.Quintic(fz);
			Double du = Hash.QuinticDerivative(fx), dv = Hash.QuinticDerivative(fy);

			Double n000 = Dot(iX0, iY0, iZ0, iSeed, fx, fy, fz, out Double gx000, out Double gy000);
			Double n100 = Dot(iX0 + 1, iY0, iZ0, iSeed, fx - 1, fy, fz, out Double gx100, out Double gy100);
			Double n010 = Dot(iX0, iY0 + 1, iZ0, iSeed, fx, fy - 1, fz, out Double gx010, out Double gy010);
			Double n110 = Dot(iX0 + 1, iY0 + 1, iZ0, iSeed, fx - 1, fy - 1, fz, out Double gx110, out Double gy110);
			Double n001 = Dot(iX0, iY0, iZ0 + 1, iSeed, fx, fy, fz - 1, out Double gx001, out Double gy001);
			Double n101 = Dot(iX0 + 1, iY0, iZ0 + 1, iSeed, fx - 1, fy, fz - 1, out Double gx101, out Double gy101);
			Double n011 = Dot(iX0, iY0 + 1, iZ0 + 1, iSeed, fx, fy - 1, fz - 1, out Double gx011, out Double gy011);
			Double n111 = Dot(iX0 + 1, iY0 + 1, iZ0 + 1, iSeed, fx - 1, fy - 1, fz - 1, out Double gx111, out Double gy111);

			// Trilinear blend written as a polynomial in u, v, w so that it can be differentiated.
			Double k0 = n000;
			Double k1 = n100 - n000;
			Double k2 = n010 - n000;
			Double k3 = n001 - n000;
			Double k4 = n000 - n100 - n010 + n110;
			Double k5 = n000 - n010 - n001 + n011;
			Double k6 = n000 - n100 - n001 + n101;
			Double k7 = -n000 + n100 + n010 - n110 + n001 - n101 - n011 + n111;

			// Gradient part: the blended lattice gradients.
			Double gx = Blend(gx000, gx100, gx010, gx110, gx001, gx101, gx011, gx111, u, v, w);
			Double gy = Blend(gy000, gy100, gy010, gy110, gy001, gy101, gy011, gy111, u, v, w);

			dDerivativeX = gx + du * (k1 + k4 * v + k6 * w + k7 * v * w);
			dDerivativeY = gy + dv * (k2 + k5 * w + k4 * u + k7 * u * w);

			return k0 + k1 * u + k2 * v + k3 * w + k4 * u * v + k5 * v * w + k6 * w * u + k7 * u * v * w;
		}

		private static Double
		Blend(Double a000, Double a100, Double a010, Double a110, Double a001, Double a101, Double a011, Double a111, Double u, Double v, Double w)
		{
			Double x00 = a000 + u * (a100 - a000);
			Double x10 = a010 + u * (a110 - a010);
			Double x01 = a001 + u * (a101 - a001);
			Double x11 = a011 + u * (a111 - a011);
			Double y0 = x00 + v * (x10 - x00);
			Double y1 = x01 + v * (x11 - x01);

			return y0 + w * (y1 - y0);
		}

		private static Double
		Dot(Int32 iX, Int32 iY, Int32 iZ, Int32 iSeed, Double dX, Double dY, Double dZ)
		{
			Int32 i = (Int32)(Hash.Lattice(iX, iY, iZ, iSeed) & 15) * 3;

			return m_daGradients[i] * dX + m_daGradients[i + 1] * dY + m_daGradients[i + 2] * dZ;
		}

		private static Double
		Dot(Int32 iX, Int32 iY, Int32 iZ, Int32 iSeed, Double dX, Double dY, Double dZ, out Double dGradientX, out Double dGradientY)
		{
			Int32 i = (Int32)(Hash.Lattice(iX, iY, iZ, iSeed) & 15) * 3;

			dGradientX = m_daGradients[i];
			dGradientY = m_daGradients[i + 1];

			return m_daGradients[i] * dX + m_daGradients[i + 1] * dY + m_daGradients[i + 2] * dZ;
		}
	}
}
