/*
 * Sums octaves of seeded 3D gradient value noise on top of the Perlin generator's inherited
 * settings. It applies the type's per-octave transform and then a type-specific final rescale.
 * Construction and copying are handled by the base.
 */
using System;
using QUAMERA.HMES.Noise.Algorithm;

namespace QUAMERA.HMES.Noise.Generator
{
	internal class Value : Perlin
	{
		public Value()
		{
			Default();
			return;
		}

		public void
		Copy(Value cNoiseGeneratorValue)
		{
			base.Copy(cNoiseGeneratorValue);
			return;
		}

		public override Double
		GetValue(Double dX, Double dY, Double dZ)
		{
			Int32 i;
			Double n = 0.0, total = 0.0, frequency = 1.0;
			Int32 numseed;

			// determine the starting m_iSeed
			numseed = m_iSeed;

			// Shape 1 maps to row 0 of m_daShapes, and each row holds OCTAVES_MAXIMUM per-octave
			// factors.
			Int32 numshape = m_iShape - 1;

			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			// for each octave..
			for (i = 0; i < m_iOctaveCount; i++)
			{
				if (m_nReseed) { numseed = (m_iSeed + i) & SEED_MAXIMUM; }

				// n becomes the current noise float for this pass
				n = Algorithm.Value.ValueNoiseGradient3D(dX, dY, dZ, numseed);
				switch (m_eType)
				{
				default:
				case EType.Normal: break;
				case EType.Billow:
				case EType.Lake: n = Math.Abs(n); break;
				case EType.Bumpy: n = Math.Cosh(n); break;
				case EType.Ridged:
				case EType.RidgedRiver: n = 1 - Math.Abs(n); break;
				}

				// The amplitude starts at 1 and is multiplied by persistence after each octave, so
				// with persistence 0.5 the octaves weigh 1, 0.5, 0.25 and so on, times the shape
				// factor.
				total += n * frequency * m_daShapes[(numshape * OCTAVES_MAXIMUM) + (i)];

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;
				frequency *= m_dPersistence;
			}

			// These constants differ from the simplex generator's for the same types. Normal
			// returns the raw sum, while Island and River are shaped only here.
			switch (m_eType)
			{
			case EType.Billow: total = (total * 1.69) - 1.25; break;
			case EType.Bumpy: total = (total * 3.62) - 7.40; break;
			case EType.Island: total = Math.Abs(total); total = Math.Cosh(total); total = (total * 2.74) - 3.95; break;
			case EType.Lake: total = Math.Cosh(total); total = (total * 1.95) - 3.17; break;
			case EType.Ridged: total = (total * 1.69) - 1.65; break;
			case EType.RidgedRiver: total = Math.Cosh(total); total = (total * 1.36) - 2.60; break;
			case EType.River: total = Math.Abs(total); total = (total * 1.92) - 1.19; break;
			}

			return total;
		}
	}
}
