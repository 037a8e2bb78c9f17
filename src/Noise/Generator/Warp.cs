using System;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Domain warping: before a noisemap samples its generator, the sample point is moved by three
	/// gradient noise fields (one per axis) of the warp seed, so the same warp seed and settings
	/// always bend the pattern the same way.
	/// </summary>
	internal static class Warp
	{
		/// <summary>
		/// The fade curve of the warp noise: linear shows the lattice, cubic and quintic are smooth.
		/// </summary>
		public enum EInterpolationType
		{
			Linear,
			Cubic,
			Quintic,
		}

		public static String[] InterpolationTypeList = new[] { "Linear", "Cubic", "Quintic" };

		/// <summary>
		/// Clamps an out-of-range value, such as one cast from a stored integer, to the nearest
		/// defined type.
		/// </summary>
		public static EInterpolationType
		EnumValidate(EInterpolationType value)
		{
			if (value < EInterpolationType.Linear) { return EInterpolationType.Linear; }
			if (value > EInterpolationType.Quintic) { return EInterpolationType.Quintic; }

			return value;
		}

		/// <summary>
		/// Moves the point by up to dGain along each axis; dFrequency is the number of warp features
		/// per unit (one map width). The z offset moves the sample through the layout axis.
		/// </summary>
		public static void
		WarpCoordinates(ref Double dX, ref Double dY, ref Double dZ, Int32 iSeed, EInterpolationType eInterpolationType, Double dFrequency, Double dGain)
		{
			Double fx = dX * dFrequency;
			Double fy = dY * dFrequency;
			Double fz = dZ * dFrequency;

			// The three fields are taken from neighbouring seeds, and shifted off the lattice so that
			// they do not all vanish at the origin.
			Double ox = Algorithm.Perlin.GradientNoise3D(fx + 0.31, fy + 0.47, fz + 0.13, iSeed, eInterpolationType);
			Double oy = Algorithm.Perlin.GradientNoise3D(fx + 0.71, fy + 0.19, fz + 0.83, (iSeed + 1) & BGenerator.SEED_MAXIMUM, eInterpolationType);
			Double oz = Algorithm.Perlin.GradientNoise3D(fx + 0.53, fy + 0.89, fz + 0.37, (iSeed + 2) & BGenerator.SEED_MAXIMUM, eInterpolationType);

			dX += ox * dGain;
			dY += oy * dGain;
			dZ += oz * dGain;
			return;
		}
	}
}
