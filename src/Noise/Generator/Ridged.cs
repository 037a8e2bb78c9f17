/*
 * Produces ridged and hybrid multifractal terrain values by summing octaves of seeded 3D Perlin
 * noise. Integer settings exposed for editing are turned into working doubles by fixed divisors
 * when they are set. Changes to density or shape rebuild a table of per-octave spectral weights
 * that every evaluator reads. GetValue picks an evaluator by RidgedType: Standard and Hybrid1 to
 * Hybrid3 share the ridged loop and differ only in a final blend, while Hybrid4 to Hybrid6 each
 * run their own hybrid loop. Each octave multiplies the coordinates by lacunarity and, when
 * reseeding, uses the base seed plus the octave index.
 */
using System;
using QUAMERA.HMES.Noise.Algorithm;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Generator
{
	internal class Ridged : BGenerator
	{
		/// <summary>
		/// RidgedTypeList holds one display string per member in this same order, and
		/// RIDGEDTYPE_COUNT is 7 to match.
		/// </summary>
		public enum ERidgedType
		{
			Standard,
			Hybrid1,
			Hybrid2,
			Hybrid3,
			Hybrid4,
			Hybrid5,
			Hybrid6,
		}

		public const Int32 SIZE_MINIMUM = 5;
		public const Int32 SIZE_MAXIMUM = 10000;
		public const Int32 SIZE_DEFAULT = 400;
		public const Int32 DENSITY_MINIMUM = 100;
		public const Int32 DENSITY_MAXIMUM = 400;
		public const Int32 DENSITY_DEFAULT = 200;
		public const Int32 DETAIL_MINIMUM = 1;
		public const Int32 DETAIL_MAXIMUM = 16;
		public const Int32 DETAIL_DEFAULT = 6;
		public const Int32 STRENGTH_MINIMUM = 1;
		public const Int32 STRENGTH_MAXIMUM = 200;
		public const Int32 STRENGTH_DEFAULT = 20;
		public const Int32 ALTITUDE_MINIMUM = -200;
		public const Int32 ALTITUDE_MAXIMUM = 400;
		public const Int32 ALTITUDE_DEFAULT = 100;
		public const Int32 SHAPE_MINIMUM = 1;
		public const Int32 SHAPE_MAXIMUM = 5000;
		public const Int32 SHAPE_DEFAULT = 1000;
		public const Boolean RESEED_DEFAULT = true;
		private const ERidgedType RIDGEDTYPE_MINIMUM = ERidgedType.Standard;
		private const ERidgedType RIDGEDTYPE_MAXIMUM = ERidgedType.Hybrid6;
		public const ERidgedType RIDGEDTYPE_DEFAULT = ERidgedType.Standard;
		public const Int32 RIDGEDTYPE_COUNT = 7;
		/// <summary>
		/// These divisors turn the integer settings into working values, and the defaults line up:
		/// SIZE_DEFAULT 400 / 400 gives FREQUENCY_DEFAULT 1, and DENSITY_DEFAULT 200 / 100 gives
		/// LACUNARITY_DEFAULT 2.
		/// </summary>
		private const Double SIZE_MULTIPLIER = 400;
		private const Double DENSITY_MULTIPLIER = 100;
		private const Double STRENGTH_MULTIPLIER = 10;
		private const Double ALTITUDE_MULTIPLIER = 100;
		private const Double SHAPE_MULTIPLIER = 1000;
		private const Double FREQUENCY_DEFAULT = 1;
		private const Double LACUNARITY_DEFAULT = 2;
		private const Int32 OCTAVECOUNT_DEFAULT = 6;
		private const Double GAIN_DEFAULT = 2;
		private const Double OFFSET_DEFAULT = 1;
		private const Double EXPONENT_DEFAULT = 1;
		/// <summary>
		/// This is the length of the spectral weight table, and octave i reads entry i, so Detail
		/// has to stay within DETAIL_MAXIMUM, which has the same value.
		/// </summary>
		private const Int32 OCTAVES_MAXIMUM = 16;
		private ERidgedType m_eRidgedType;
		private Int32 m_iSize;
		private Double m_dFrequency;
		private Int32 m_iDensity;
		private Double m_dLacunarity;
		private Int32 m_iOctaveCount;
		private Int32 m_iStrength;
		private Double m_dGain;
		private Int32 m_iAltitude;
		private Double m_dOffset;
		private Int32 m_iShape;
		private Double m_dExponent;
		private Boolean m_nReseed;
		/// <summary>
		/// Entry i holds lacunarity raised to the power of -i times the exponent;
		/// CalculateSpectralWeights recomputes it.
		/// </summary>
		private Double[] m_daSpectralWeights = new Double[OCTAVES_MAXIMUM];
		public static String[] RidgedTypeList = new[] { Resources.zNoise_Generator_Ridged_TypeStandard, Resources.zNoise_Generator_Ridged_TypeHybrid1, Resources.zNoise_Generator_Ridged_TypeHybrid2, Resources.zNoise_Generator_Ridged_TypeHybrid3, Resources.zNoise_Generator_Ridged_TypeHybrid4, Resources.zNoise_Generator_Ridged_TypeHybrid5, Resources.zNoise_Generator_Ridged_TypeHybrid6 };

		public ERidgedType RidgedType { get => m_eRidgedType; set => m_eRidgedType = value; }
		/// <summary>
		/// Each setter stores the integer and derives its double at once, so Size 800 gives
		/// frequency 2 and Strength 35 gives gain 3.5.
		/// </summary>
		public Int32 Size { get => m_iSize; set { m_iSize = value; m_dFrequency = value / SIZE_MULTIPLIER; } }
		/// <summary>
		/// Density and Shape also rebuild the spectral weights, because lacunarity and exponent
		/// both feed the weight formula; Size, Strength and Altitude do not rebuild them.
		/// </summary>
		public Int32 Density { get => m_iDensity; set { m_iDensity = value; m_dLacunarity = value / DENSITY_MULTIPLIER; CalculateSpectralWeights(); } }
		/// <summary>
		/// Detail is stored directly as the octave count, with no derived value and no bounds
		/// check.
		/// </summary>
		public Int32 Detail { get => m_iOctaveCount; set { m_iOctaveCount = value; } }
		public Int32 Strength { get => m_iStrength; set { m_iStrength = value; m_dGain = value / STRENGTH_MULTIPLIER; } }
		public Int32 Altitude { get => m_iAltitude; set { m_iAltitude = value; m_dOffset = value / ALTITUDE_MULTIPLIER; } }
		public Int32 Shape { get => m_iShape; set { m_iShape = value; m_dExponent = value / SHAPE_MULTIPLIER; CalculateSpectralWeights(); } }
		public Boolean Reseed { get => m_nReseed; set => m_nReseed = value; }

		public Ridged()
		{
			Default();
			return;
		}

		/// <summary>
		/// Recomputes each derived double from the source's integer settings instead of reading the
		/// source's doubles. It rebuilds the weights once, after lacunarity and exponent are both
		/// set.
		/// </summary>
		public void
		Copy(Ridged cNoiseGeneratorRidged)
		{
			base.Copy(cNoiseGeneratorRidged);
			m_eRidgedType = cNoiseGeneratorRidged.RidgedType;
			m_iSize = cNoiseGeneratorRidged.Size;
			m_dFrequency = m_iSize / SIZE_MULTIPLIER;
			m_iDensity = cNoiseGeneratorRidged.Density;
			m_dLacunarity = m_iDensity / DENSITY_MULTIPLIER;
			m_iOctaveCount = cNoiseGeneratorRidged.Detail;
			m_iStrength = cNoiseGeneratorRidged.Strength;
			m_dGain = m_iStrength / STRENGTH_MULTIPLIER;
			m_iAltitude = cNoiseGeneratorRidged.Altitude;
			m_dOffset = m_iAltitude / ALTITUDE_MULTIPLIER;
			m_iShape = cNoiseGeneratorRidged.Shape;
			m_dExponent = m_iShape / SHAPE_MULTIPLIER;
			m_nReseed = cNoiseGeneratorRidged.Reseed;
			CalculateSpectralWeights();
			return;
		}

		/// <summary>
		/// Resets to defaults whose doubles equal the integer defaults divided by their
		/// multipliers. It then builds the weights from lacunarity 2 and exponent 1, which gives 1,
		/// 0.5, 0.25 and so on.
		/// </summary>
		public override void
		Default()
		{
			base.Default();
			m_eRidgedType = ERidgedType.Standard;
			m_iSize = SIZE_DEFAULT;
			m_dFrequency = FREQUENCY_DEFAULT;
			m_iDensity = DENSITY_DEFAULT;
			m_dLacunarity = LACUNARITY_DEFAULT;
			m_iOctaveCount = OCTAVECOUNT_DEFAULT;
			m_iStrength = STRENGTH_DEFAULT;
			m_dGain = GAIN_DEFAULT;
			m_iAltitude = ALTITUDE_DEFAULT;
			m_dOffset = OFFSET_DEFAULT;
			m_iShape = SHAPE_DEFAULT;
			m_dExponent = EXPONENT_DEFAULT;
			m_nReseed = RESEED_DEFAULT;
			CalculateSpectralWeights();
			return;
		}

		/// <summary>
		/// Any value other than Hybrid4 to Hybrid6 takes the ridged path, which applies the
		/// type-specific blend itself; this covers Standard, Hybrid1 to Hybrid3 and any
		/// out-of-range value.
		/// </summary>
		public override Double
		GetValue(Double dX, Double dY, Double dZ)
		{
			switch (m_eRidgedType)
			{
			default: return GetValueRidgedMultifractal(dX, dY, dZ);
			case ERidgedType.Hybrid4: return GetValueHybridMultifractal(dX, dY, dZ);
			case ERidgedType.Hybrid5: return GetValueHybridMultifractal2(dX, dY, dZ);
			case ERidgedType.Hybrid6: return GetValueHybridMultifractal3(dX, dY, dZ);
			}
		}

		/// <summary>
		/// Clamps out-of-range values to the nearest end instead of rejecting them, so -1 becomes
		/// Standard and 9 becomes Hybrid6.
		/// </summary>
		public static ERidgedType
		EnumValidate(ERidgedType value)
		{
			if (value < ERidgedType.Standard) { return ERidgedType.Standard; }
			if (value > ERidgedType.Hybrid6) { return ERidgedType.Hybrid6; }

			return value;
		}

		/// <summary>
		/// The running weight dw couples the octaves: each octave's result is scaled by the
		/// previous result times gain, clamped to 0..1, so an octave that follows a low result
		/// contributes less.
		/// </summary>
		private Double
		GetValueRidgedMultifractal(Double dX, Double dY, Double dZ)
		{
			Int32 i;
			Double n = 0.0, cn = 0.0, dw = 1.0;

			Int32 seed;
			// Keeps the unscaled coordinates for the extra noise sample that Hybrid1 to Hybrid3
			// take after the loop.
			Double ox = dX;
			Double oy = dY;
			Double oz = dZ;

			seed = m_iSeed;
			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			for (i = 0; i < m_iOctaveCount; i++)
			{
				// With reseeding on, each octave uses the base seed plus its index, masked with
				// SEED_MAXIMUM; with it off, all octaves share m_iSeed.
				if (m_nReseed) { seed = (m_iSeed + i) & SEED_MAXIMUM; }

				n = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, seed);
				n = Math.Abs(n);
				// Folding with Abs and subtracting from the offset turns zero crossings of the
				// noise into peaks: with offset 1, a noise of 0 gives 1 and a noise of 0.5 gives
				// 0.5, both before squaring.
				n = m_dOffset - n;
				// this is the "sharpen" step, squaring the incremental result
				n *= n;
				// basically scales the incremental result by the previous value
				n *= dw;
				// With gain 2, a result of 0.25 sets the next weight to 0.5, and a result of 0.6
				// would give 1.2, which is clamped to 1.
				dw = (n * m_dGain);
				if (dw < 0.0) { dw = 0.0; }
				if (dw > 1.0) { dw = 1.0; }

				// The sum uses the spectral weight here rather than dw, so the clamp on dw never
				// limits the current octave's contribution.
				cn += (n * m_daSpectralWeights[i]);

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;
			}

			switch (m_eRidgedType)
			{
			default:
			// Standard rescales the sum linearly. Hybrid1 to Hybrid3 blend it with one more Perlin
			// sample taken at 3 or 2 times the base frequency, seeded with m_iSeed plus 1, 2 or 3
			// and not masked.
			case ERidgedType.Standard: return ((cn * 1.25) - 1.0); // normal
			case ERidgedType.Hybrid1:
				ox *= m_dFrequency * 3.0; oy *= m_dFrequency * 3.0; oz *= m_dFrequency * 3.0;
				n = Algorithm.Perlin.PerlinNoise3D(ox, oy, oz, (m_iSeed + 1));
				return (((3.0 / 2.0) * (cn / 2.0 + Math.Pow(cn, n))) - 2.0);
			case ERidgedType.Hybrid2:
				ox *= m_dFrequency * 2.0; oy *= m_dFrequency * 2.0; oz *= m_dFrequency * 2.0;
				n = Algorithm.Perlin.PerlinNoise3D(ox, oy, oz, (m_iSeed + 2));
				return (cn * 0.7 - n * 1.3 - 1.0);
			case ERidgedType.Hybrid3:
				ox *= m_dFrequency * 2.0; oy *= m_dFrequency * 2.0; oz *= m_dFrequency * 2.0;
				n = Algorithm.Perlin.PerlinNoise3D(ox, oy, oz, (m_iSeed + 3));
				return (((cn * 0.6) + n) * 1.5) - 1.0;
			}
		}

		/// <summary>
		/// Starts from the first octave alone, then adds each later octave scaled by a running
		/// weight that is clamped to at most 1 but has no lower bound. Offset and gain are scaled
		/// to 0.4 and 0.04 of their working values, so the defaults give 0.4 and 0.08.
		/// </summary>
		private Double
		GetValueHybridMultifractal(Double dX, Double dY, Double dZ)
		{
			// Based loosely on Musgrave's hybrid multifractal.

			Int32 i;
			Double n = 0, tn = 0;
			Double offset = m_dOffset * 0.4;
			Double gain = m_dGain * 0.04;

			// Seeds and holders.
			Int32 seed;
			seed = m_iSeed;
			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			tn = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, seed);
			tn = tn + offset;
			// The first octave's weighted value also becomes the starting running weight, and the
			// loop then continues from octave 1.
			tn *= m_daSpectralWeights[0];

			Double weight = tn;

			dX *= m_dLacunarity;
			dY *= m_dLacunarity;
			dZ *= m_dLacunarity;

			for (i = 1; i < m_iOctaveCount; i++)
			{
				// clamp weight at one
				if (weight > 1) weight = 1;

				if (m_nReseed) { seed = (m_iSeed + i) & SEED_MAXIMUM; }

				n = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, seed);
				n = n + offset;

				n *= (m_daSpectralWeights[i] + gain);

				tn += (weight * n);

				weight *= n;

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;
			}

			return tn;
		}

		/// <summary>
		/// Each octave subtracts the noise from the offset and squares it, then scales it by the
		/// squared spectral weight plus gain. The running weight starts at 1 and is multiplied by
		/// each result with no clamp. With defaults, offset is 0.4 and gain is 0.2.
		/// </summary>
		private Double
		GetValueHybridMultifractal2(Double dX, Double dY, Double dZ)
		{
			// A variant of the Hybrid Multifractal, but the first multiplying value
			// accounts for the offset, also that the results are again ridged

			Int32 i;
			Double n = 0, tn = 0;
			Double offset = m_dOffset * 0.4;
			Double gain = m_dGain * 0.1;

			// Seeds and holders.
			Int32 seed;
			seed = m_iSeed;
			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			double weight = 1.0;

			for (i = 0; i < m_iOctaveCount; i++)
			{
				if (m_nReseed) { seed = (m_iSeed + i) & SEED_MAXIMUM; }

				n = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, seed);

				n = offset - n;
				n *= n; // squared

				n *= (m_daSpectralWeights[i] * m_daSpectralWeights[i] + gain);
				tn += (n * weight);
				weight *= n;

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;
			}

			return tn;
		}
		/// <summary>
		/// Adds half the working offset to the noise, scales it by spectral weight plus gain, then
		/// squares it, so each term is non-negative. The running weight shrinks by the result times
		/// the spectral weight times 0.35; with defaults, offset is 0.5 and gain is 0.2.
		/// </summary>
		private Double
		GetValueHybridMultifractal3(Double dX, Double dY, Double dZ)
		{
			// A variant of the Hybrid Multifractal, but the first multiplying value
			// accounts for the offset, also that the results are again ridged

			Int32 i;
			Double n = 0, tn = 0;
			Double offset = m_dOffset * 0.5;
			Double gain = m_dGain * 0.1;

			// Seeds and holders.
			Int32 seed;
			seed = m_iSeed;
			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			double weight = 1.0;

			for (i = 0; i < m_iOctaveCount; i++)
			{
				if (m_nReseed) { seed = (m_iSeed + i) & SEED_MAXIMUM; }
				// get noise plus an offset.. uses the offset value plus spectral plus gain to control the result
				n = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, seed);
				n += offset;
				n *= (m_daSpectralWeights[i] + gain);
				n *= n;
				tn += (n * weight);
				weight *= n * m_daSpectralWeights[i] * 0.35;

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;
			}

			return tn;
		}

		/// <summary>
		/// Builds all table entries no matter what Detail is, so a later change of octave count
		/// needs no rebuild. f walks through 1, lacunarity, lacunarity squared and so on; with
		/// lacunarity 2 and exponent 0.5 the weights are 1, about 0.707, 0.5 and so on.
		/// </summary>
		private void
		CalculateSpectralWeights()
		{
			Int32 i;
			Double f = 1.0;

			// weights for spectra, 16 = octaves, dExponent = shape, 
			for (i = 0; i < OCTAVES_MAXIMUM; i++)
			{
				m_daSpectralWeights[i] = Math.Pow(f, -m_dExponent);
				f *= m_dLacunarity;
			}

			return;
		}
	}
}
