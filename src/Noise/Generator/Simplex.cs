/*
 * Sums octaves of seeded 3D simplex noise using the settings inherited from the Perlin generator.
 * Each octave and the final total are shaped according to the inherited type. Only GetValue
 * differs from the base; construction and copying defer to it.
 */
using System;
using QUAMERA.HMES.Noise.Algorithm;

namespace QUAMERA.HMES.Noise.Generator
{
	internal class Simplex : Perlin
	{
		public Simplex()
		{
			Default();
			return;
		}

		public void
		Copy(Simplex cNoiseGeneratorSimplex)
		{
			base.Copy(cNoiseGeneratorSimplex);
			return;
		}

		public override Double
		GetValue(Double dX, Double dY, Double dZ)
		{
			Int32 i;
			Double n = 0.0, total = 0.0, frequency = 1.0;
			Int32 numseed;

			numseed = m_iSeed;
			// Shape numbers start at 1, and m_daShapes holds OCTAVES_MAXIMUM amplitude factors per
			// shape, so an octave reads entry (shape - 1) * OCTAVES_MAXIMUM + octave.
			Int32 numshape = m_iShape - 1;

			dX *= m_dFrequency;
			dY *= m_dFrequency;
			dZ *= m_dFrequency;

			for (i = 0; i < m_iOctaveCount; i++)
			{
				if (m_nReseed) { numseed = (m_iSeed + i) & SEED_MAXIMUM; }

				// n becomes the current noise float for this pass
				n = Algorithm.Simplex.SimplexNoise3D(dX, dY, dZ, numseed);
				switch (m_eType)
				{
				default:
				case EType.Normal: break;
				case EType.Billow:
				case EType.Lake: n = Math.Abs(n); break;
				case EType.Bumpy: n = Math.Cosh(n); break;
				case EType.Ridged:
				case EType.RidgedRiver:		n = 1 - Math.Abs(n); break;
				}

				// Here frequency acts as the octave amplitude: it starts at 1 and is multiplied by
				// persistence after every pass.
				total += n * frequency * m_daShapes[(numshape * OCTAVES_MAXIMUM) + i];

				dX *= m_dLacunarity;
				dY *= m_dLacunarity;
				dZ *= m_dLacunarity;

				frequency *= m_dPersistence;
			}

			// Each listed type gets a fixed rescale of the sum, and Normal or any unlisted type
			// returns the raw total. Island and River have no per-octave change and are folded
			// only here.
			switch (m_eType)
			{
			case EType.Billow: total = (total * 1.9) - 1.02; break;
			case EType.Bumpy: total = (total * 3.76) - 5.36; break;
			case EType.Island: total = Math.Abs(total); total = Math.Cosh(total); total = (total * 3.24) - 4.25; break;
			case EType.Lake: total = Math.Cosh(total); total = (total * 3.25) - 4.27; break;
			case EType.Ridged: total = (total * 1.9) - 1.19; break;
			case EType.RidgedRiver: total = Math.Cosh(total); total = (total * 2.75) - 3.77; break;
			case EType.River: total = Math.Abs(total); total = (total * 1.9) - 1.02; break;
			}

			return total;
		}
	}
}
