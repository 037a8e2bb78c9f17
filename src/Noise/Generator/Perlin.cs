using System;
using QUAMERA.HMES.Noise.Algorithm;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Fractal Perlin noise: Detail octaves of gradient noise, each Density (lacunarity) times finer
	/// and Roughness (persistence) times weaker than the last, weighted per octave by the Shape
	/// curve and folded by the Type. Base of the Simplex and Value generators, which differ only in
	/// the noise function and their scale constants.
	/// </summary>
	internal class Perlin : BGenerator
	{
		/// <summary>
		/// Order matches TypeList; stored as integers in device blocks.
		/// </summary>
		public enum EType
		{
			Normal,
			Billow,
			Ridged,
			River,
			RidgedRiver,
			Lake,
			Island,
			Bumpy,
		}

		public const Int32 SIZE_MINIMUM = 5;
		public const Int32 SIZE_MAXIMUM = 10000;
		public const Int32 SIZE_DEFAULT = 400;
		public const Int32 DETAIL_MINIMUM = 1;
		public const Int32 DETAIL_MAXIMUM = 16;
		public const Int32 DETAIL_DEFAULT = 6;
		public const Int32 ROUGHNESS_MINIMUM = 1;
		public const Int32 ROUGHNESS_MAXIMUM = 100;
		public const Int32 ROUGHNESS_DEFAULT = 50;
		public const Int32 SHAPE_MINIMUM = 1;
		public const Int32 SHAPE_MAXIMUM = 19;
		public const Int32 SHAPE_DEFAULT = 1;
		public const Int32 DENSITY_MINIMUM = 100;
		public const Int32 DENSITY_MAXIMUM = 400;
		public const Int32 DENSITY_DEFAULT = 200;
		public const Boolean RESEED_DEFAULT = true;
		public const EType TYPE_DEFAULT = EType.Normal;
		protected const Int32 OCTAVES_MAXIMUM = 16;
		/// <summary>
		/// Size 400 gives frequency 4: four noise features across the map.
		/// </summary>
		private const Double SIZE_MULTIPLIER = 100;
		private const Double ROUGHNESS_MULTIPLIER = 100;
		private const Double DENSITY_MULTIPLIER = 100;
		protected EType m_eType;
		protected Int32 m_iSize;
		protected Double m_dFrequency;
		protected Int32 m_iOctaveCount;
		protected Int32 m_iRoughness;
		protected Double m_dPersistence;
		protected Int32 m_iShape;
		protected Int32 m_iDensity;
		protected Double m_dLacunarity;
		protected Boolean m_nReseed;
		/// <summary>
		/// SHAPE_MAXIMUM rows of OCTAVES_MAXIMUM per-octave weights; row (Shape - 1) is used.
		/// </summary>
		protected static readonly Double[] m_daShapes = CreateShapes();
		public static String[] TypeList = new[] { Resources.zNoise_Generator_PSV_Type_Normal, Resources.zNoise_Generator_PSV_Type_Billow, Resources.zNoise_Generator_PSV_Type_Ridged, Resources.zNoise_Generator_PSV_Type_River, Resources.zNoise_Generator_PSV_Type_RidgedRiver, Resources.zNoise_Generator_PSV_Type_Lake, Resources.zNoise_Generator_PSV_Type_Island, Resources.zNoise_Generator_PSV_Type_Bumpy };

		public EType Type { get => m_eType; set => m_eType = value; }
		public Int32 Size { get => m_iSize; set { m_iSize = value; m_dFrequency = value / SIZE_MULTIPLIER; } }
		public Int32 Detail { get => m_iOctaveCount; set => m_iOctaveCount = value; }
		public Int32 Roughness { get => m_iRoughness; set { m_iRoughness = value; m_dPersistence = value / ROUGHNESS_MULTIPLIER; } }
		public Int32 Shape { get => m_iShape; set => m_iShape = value; }
		public Int32 Density { get => m_iDensity; set { m_iDensity = value; m_dLacunarity = value / DENSITY_MULTIPLIER; } }
		public Boolean DoReseed { get => m_nReseed; set => m_nReseed = value; }

		public Perlin()
		{
			Default();
			return;
		}

		public void
		Copy(Perlin cNoiseGeneratorPerlin)
		{
			base.Copy(cNoiseGeneratorPerlin);
			m_eType = cNoiseGeneratorPerlin.Type;
			Size = cNoiseGeneratorPerlin.Size;
			m_iOctaveCount = cNoiseGeneratorPerlin.Detail;
			Roughness = cNoiseGeneratorPerlin.Roughness;
			m_iShape = cNoiseGeneratorPerlin.Shape;
			Density = cNoiseGeneratorPerlin.Density;
			m_nReseed = cNoiseGeneratorPerlin.DoReseed;
			return;
		}

		public override void
		Default()
		{
			base.Default();
			m_eType = TYPE_DEFAULT;
			Size = SIZE_DEFAULT;
			m_iOctaveCount = DETAIL_DEFAULT;
			Roughness = ROUGHNESS_DEFAULT;
			m_iShape = SHAPE_DEFAULT;
			Density = DENSITY_DEFAULT;
			m_nReseed = RESEED_DEFAULT;
			return;
		}

		public static EType
		EnumValidate(EType value)
		{
			if (value < EType.Normal) { return EType.Normal; }
			if (value > EType.Bumpy) { return EType.Bumpy; }

			return value;
		}

		public override Double
		GetValue(Double dX, Double dY, Double dZ)
		{
			Int32 i;
			Double n, total = 0.0, amplitude = 1.0;
			Int32 numseed = m_iSeed;
			Int32 row = (ShapeIndex(m_iShape) * OCTAVES_MAXIMUM);
			Int32 octaves = Math.Min(Math.Max(m_iOctaveCount, 0), OCTAVES_MAXIMUM);

			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			for (i = 0; i < octaves; i++)
			{
				if (m_nReseed) { numseed = (m_iSeed + i) & SEED_MAXIMUM; }

				n = Algorithm.Perlin.PerlinNoise3D(dX, dY, dZ, numseed);
				n = FoldOctave(m_eType, n);
				total += n * amplitude * m_daShapes[row + i];

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;
				amplitude *= m_dPersistence;
			}

			// Bias and scale per type map each folded sum's range onto about -1..1; Normal is
			// unscaled.
			switch (m_eType)
			{
			case EType.Billow: total = (total * 1.90) - 1.06; break;
			case EType.Bumpy: total = (total * 5.80) - 12.42; break;
			case EType.Island: total = Math.Abs(total); total = Math.Cosh(total); total = (total * 3.25) - 4.25; break;
			case EType.Lake: total = Math.Cosh(total); total = (total * 3.09) - 4.09; break;
			case EType.Ridged: total = (total * 1.90) - 2.68; break;
			case EType.RidgedRiver: total = Math.Cosh(total); total = (total * 0.94) - 2.33; break;
			case EType.River: total = Math.Abs(total); total = (total * 1.90) - 1.00; break;
			}

			return total;
		}

		/// <summary>
		/// The per-octave fold of each type, as in the Simplex and Value generators.
		/// </summary>
		protected static Double
		FoldOctave(EType eType, Double n)
		{
			switch (eType)
			{
			case EType.Billow:
			case EType.Lake: return Math.Abs(n);
			case EType.Bumpy: return Math.Cosh(n);
			case EType.Ridged:
			case EType.RidgedRiver: return 1.0 - Math.Abs(n);
			default: return n;
			}
		}

		protected static Int32
		ShapeIndex(Int32 iShape)
		{
			return Math.Min(Math.Max(iShape, SHAPE_MINIMUM), SHAPE_MAXIMUM) - 1;
		}

		/// <summary>
		/// The 19 octave weight curves, in the order of the shape combo (Devices.Generators.Noisemap
		/// .Common): Default, HighCut slow/fast/sweep, U, V, V small, squarewave HiLo small/large,
		/// sawtooth HiLo, LowCut slow/fast/sweep, U/V/V small inverse, squarewave LoHi small/large,
		/// sawtooth LoHi. HighCut curves weaken the fine octaves, LowCut curves the coarse ones.
		/// </summary>
		private static Double[]
		CreateShapes()
		{
			Double[] da = new Double[SHAPE_MAXIMUM * OCTAVES_MAXIMUM];

			for (Int32 i = 0; i < OCTAVES_MAXIMUM; i++)
			{
				// The curves run over the first eight octaves (t from 0 to 1) and hold after that.
				Double t = Math.Min(i / 7.0, 1.0);
				Double c = Math.Abs(2.0 * t - 1.0);	// 1 at both ends, 0 in the middle
				Double[] w = new Double[]
				{
					1.0,
					1.0 - 0.5 * t,
					0.05 + 0.95 * (1.0 - t) * (1.0 - t),
					0.05 + 0.95 * Math.Cos(t * Math.PI / 2.0),
					0.25 + 0.75 * c * c,
					0.1 + 0.9 * c,
					0.5 + 0.5 * c,
					((i / 2) % 2 == 0) ? 1.0 : 0.25,
					((i / 4) % 2 == 0) ? 1.0 : 0.25,
					1.0 - (i % 4) / 4.0,
					0.5 + 0.5 * t,
					0.05 + 0.95 * t * t,
					0.05 + 0.95 * Math.Sin(t * Math.PI / 2.0),
					1.0 - 0.75 * c * c,
					1.0 - 0.9 * c,
					1.0 - 0.5 * c,
					((i / 2) % 2 == 0) ? 0.25 : 1.0,
					((i / 4) % 2 == 0) ? 0.25 : 1.0,
					0.25 + (i % 4) / 4.0,
				};

				for (Int32 s = 0; s < SHAPE_MAXIMUM; s++) { da[(s * OCTAVES_MAXIMUM) + i] = w[s]; }
			}

			return da;
		}
	}
}
