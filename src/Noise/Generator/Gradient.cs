/*
 * Fractal noise built on the inherited Perlin settings: frequency, octave count, persistence,
 * lacunarity, shape row and reseed flag come from the protected base fields, but the base Type
 * fold is never applied here. Copy and Default each call the base version first, so the derived
 * frequency, persistence and lacunarity are rebuilt before the gradient fields are set. GetValue
 * walks the octaves in order and carries the running slope sums from each octave to the next, so
 * every octave's weight and sample point depend on all earlier ones.
 */
using System;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Fractal gradient noise steered by its own derivatives: each octave is damped where the
	/// octaves so far are steep (Dampen), its sample point is pushed along their slope (Warp), and
	/// the result may be folded before or after the sum (AbsModifier) and tilted by the summed
	/// slopes (DoAddDerivativeX/Y).
	/// </summary>
	internal class Gradient : Perlin
	{
		public enum EGradientType
		{
			/// <summary>Octaves damped by the summed slope: smooth valleys, detailed peaks.</summary>
			Type1Derivative,
			/// <summary>Ridged octaves damped by the summed slope: carved, glacial valleys.</summary>
			Type2Glacial,
			/// <summary>Octaves raised where the slope is steep: lumpy, bumpy ground.</summary>
			Type3Bumpy,
		}

		/// <summary>
		/// Pre modes fold each octave and its slope before weighting and summing. Post modes fold
		/// the finished total. Type5 takes the absolute value of each octave, then maps the total
		/// to 0.5 minus twice its magnitude.
		/// </summary>
		public enum EGradientAbsModifier
		{
			None,
			Type1AbsPre,
			Type2AbsPost,
			Type3OneMinusAbsPre,
			Type4OneMinusAbsPost,
			Type5AbsPreOneMinusAbsPost,
		}

		public const EGradientType GRADIENTTYPE_DEFAULT = EGradientType.Type1Derivative;
		public const EGradientAbsModifier ABSMODIFIER_DEFAULT = EGradientAbsModifier.None;
		public const Int32 DAMPEN_MINIMUM = 1;
		public const Int32 DAMPEN_MAXIMUM = 200;
		public const Int32 DAMPEN_DEFAULT = 10;
		public const Int32 WARP_MINIMUM = 0;
		public const Int32 WARP_MAXIMUM = 1000;
		public const Int32 WARP_DEFAULT = 0;
		/// <summary>
		/// Dampen 10, the default, gives a damping factor of 1.0; the range 1 to 200 gives 0.1 to
		/// 20.
		/// </summary>
		private const Double DAMPEN_MULTIPLIER = 10;
		/// <summary>
		/// Warp 1000 (100%) moves each octave's sample point by its slope times 0.5.
		/// </summary>
		private const Double WARP_MULTIPLIER = 2000;
		private EGradientType m_eGradientType;
		private EGradientAbsModifier m_eAbsModifier;
		private Boolean m_nAddDerivativeX;
		private Boolean m_nAddDerivativeY;
		private Int32 m_iDampen;
		private Int32 m_iWarp;
		public static String[] GradientTypeList = new[] { Resources.zNoise_Generator_Gradient_Type1_Derivative, Resources.zNoise_Generator_Gradient_Type2_Glacial, Resources.zNoise_Generator_Gradient_Type3_Bumpy };
		/// <summary>
		/// Six display names, one per EGradientAbsModifier in declaration order, starting with
		/// None.
		/// </summary>
		public static String[] GradientAbsModifierList = new[] { Resources.zNoise_Generator_None, Resources.zNoise_Generator_Gradient_AbsType1_BillowPre, Resources.zNoise_Generator_Gradient_AbsType2_BillowPost, Resources.zNoise_Generator_Gradient_AbsType3_RidgedPre, Resources.zNoise_Generator_Gradient_AbsType4_RidgedPost, Resources.zNoise_Generator_Gradient_AbsType5_BillowPreRidgedPost };

		public EGradientType GradientType { get => m_eGradientType; set => m_eGradientType = value; }
		public EGradientAbsModifier AbsModifier { get => m_eAbsModifier; set => m_eAbsModifier = value; }
		public Boolean DoAddDerivativeX { get => m_nAddDerivativeX; set => m_nAddDerivativeX = value; }
		public Boolean DoAddDerivativeY { get => m_nAddDerivativeY; set => m_nAddDerivativeY = value; }
		public Int32 Dampen { get => m_iDampen; set => m_iDampen = value; }
		public Int32 Warp { get => m_iWarp; set => m_iWarp = value; }

		public Gradient()
		{
			Default();
			return;
		}

		public void
		Copy(Gradient cNoiseGeneratorGradient)
		{
			base.Copy(cNoiseGeneratorGradient);
			m_eGradientType = cNoiseGeneratorGradient.GradientType;
			m_eAbsModifier = cNoiseGeneratorGradient.AbsModifier;
			m_nAddDerivativeX = cNoiseGeneratorGradient.DoAddDerivativeX;
			m_nAddDerivativeY = cNoiseGeneratorGradient.DoAddDerivativeY;
			m_iDampen = cNoiseGeneratorGradient.Dampen;
			m_iWarp = cNoiseGeneratorGradient.Warp;
			return;
		}

		public override void
		Default()
		{
			base.Default();
			m_eGradientType = GRADIENTTYPE_DEFAULT;
			m_eAbsModifier = ABSMODIFIER_DEFAULT;
			m_nAddDerivativeX = false;
			m_nAddDerivativeY = false;
			m_iDampen = DAMPEN_DEFAULT;
			m_iWarp = WARP_DEFAULT;
			return;
		}

		/// <summary>
		/// Clamps an out-of-range value to the nearest end of the enum, Type1Derivative or
		/// Type3Bumpy.
		/// </summary>
		public static EGradientType
		EnumValidate(EGradientType value)
		{
			if (value < EGradientType.Type1Derivative) { return EGradientType.Type1Derivative; }
			if (value > EGradientType.Type3Bumpy) { return EGradientType.Type3Bumpy; }

			return value;
		}

		public static EGradientAbsModifier
		EnumValidate(EGradientAbsModifier value)
		{
			if (value < EGradientAbsModifier.None) { return EGradientAbsModifier.None; }
			if (value > EGradientAbsModifier.Type5AbsPreOneMinusAbsPost) { return EGradientAbsModifier.Type5AbsPreOneMinusAbsPost; }

			return value;
		}

		public override Double
		GetValue(Double dX, Double dY, Double dZ)
		{
			Double total = 0.0, amplitude = 1.0;
			Double sumDX = 0.0, sumDY = 0.0;
			Double damp = m_iDampen / DAMPEN_MULTIPLIER;
			Double warp = m_iWarp / WARP_MULTIPLIER;
			Int32 numseed = m_iSeed;
			// The shape row is clamped by ShapeIndex and the octave count to 0..16, so
			// out-of-range settings cannot index past m_daShapes. With zero octaves the loop is
			// skipped and the total stays 0, or -0.5 for Glacial.
			Int32 row = ShapeIndex(m_iShape) * OCTAVES_MAXIMUM;
			Int32 octaves = Math.Min(Math.Max(m_iOctaveCount, 0), OCTAVES_MAXIMUM);
			Boolean absPre = (m_eAbsModifier == EGradientAbsModifier.Type1AbsPre || m_eAbsModifier == EGradientAbsModifier.Type5AbsPreOneMinusAbsPost);

			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			for (Int32 i = 0; i < octaves; i++)
			{
				// Masking with SEED_MAXIMUM clears the sign bit, so each per-octave seed stays
				// non-negative; without reseeding, every octave uses the same seed.
				if (m_nReseed) { numseed = (m_iSeed + i) & SEED_MAXIMUM; }

				Double n = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, numseed, out Double ddx, out Double ddy);

				// Folding before the sum also folds the slope, so the damping follows the fold.
				if (absPre)
				{
					if (n < 0.0) { n = -n; ddx = -ddx; ddy = -ddy; }
				}
				else if (m_eAbsModifier == EGradientAbsModifier.Type3OneMinusAbsPre)
				{
					// 1 - |n| has slope +d where n is negative and -d where n is positive, so the
					// derivatives flip only on the positive side.
					if (n < 0.0) { n = 1.0 + n; } else { n = 1.0 - n; ddx = -ddx; ddy = -ddy; }
				}

				Double weight = amplitude * m_daShapes[row + i];

				sumDX += ddx * weight;
				sumDY += ddy * weight;

				// Squared length of the running slope. With damp 1, a slope of 0 keeps the octave
				// whole and a slope of 1 halves it in Type1 and Type2.
				Double slope = sumDX * sumDX + sumDY * sumDY;

				switch (m_eGradientType)
				{
				default:
				case EGradientType.Type1Derivative: total += weight * n / (1.0 + damp * slope); break;
				case EGradientType.Type2Glacial: total += weight * (1.0 - Math.Abs(n)) / (1.0 + damp * slope); break;
				// The factor is 1 where the slope length is 1. With damp 1, slope length 0 gives
				// 0.5 and length 2 gives 1.5.
				case EGradientType.Type3Bumpy: total += weight * n * (1.0 + damp * Math.Sqrt(slope)) / (1.0 + damp); break;
				}

				// The next octave samples a point pushed along the slope of this one.
				dX = (dX + ddx * warp) * m_dLacunarity;
				dY = (dY + ddy * warp) * m_dLacunarity;
				// z has no slope output, so it is only scaled; with Warp 0 every axis moves
				// exactly as in the Perlin base.
				dZ *= m_dLacunarity;
				amplitude *= m_dPersistence;
			}

			// Glacial terms are 1 - |n|, mostly positive, so the sum is lowered by 0.5.
			if (m_eGradientType == EGradientType.Type2Glacial) { total -= 0.5; }
			if (m_nAddDerivativeX) { total += sumDX * 0.25; }
			if (m_nAddDerivativeY) { total += sumDY * 0.25; }

			switch (m_eAbsModifier)
			{
			// Post folds work on the finished total. A total of 0.25 maps to 0 in both, and 0 maps
			// to -0.5 (Type2) or 0.5 (Type4 and Type5); None and the pre-only modes leave the
			// total as it is.
			case EGradientAbsModifier.Type2AbsPost: total = Math.Abs(total) * 2.0 - 0.5; break;
			case EGradientAbsModifier.Type4OneMinusAbsPost:
			case EGradientAbsModifier.Type5AbsPreOneMinusAbsPost: total = 0.5 - Math.Abs(total) * 2.0; break;
			}

			return total;
		}
	}
}
