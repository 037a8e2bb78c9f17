using System;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Normal (Gaussian) noise made by the Box-Muller transform of two uniform numbers: mean 0.5,
	/// and a standard deviation of StandardDeviation / 200, so the default 50 gives 0.25.
	/// </summary>
	internal class BoxMuller : BRandom
	{
		public const Int32 STANDARDDEVIATION_MINIMUM = 1;
		public const Int32 STANDARDDEVIATION_MAXIMUM = 100;
		public const Int32 STANDARDDEVIATION_DEFAULT = 50;
		private const Double STANDARDDEVIATION_DIVISOR = 200.0;
		private Int32 m_iStandardDeviation;
		private Boolean m_nHasSpare;
		private Double m_dSpare;

		public Int32 StandardDeviation { get => m_iStandardDeviation; set => m_iStandardDeviation = value; }

		public BoxMuller()
		{
			Default();
			return;
		}

		/// <summary>
		/// The standard deviation comes along when the source is a BoxMuller too.
		/// </summary>
		public override void
		Copy(BRandom cNoiseGenerator)
		{
			base.Copy(cNoiseGenerator);
			if (cNoiseGenerator is BoxMuller cBoxMuller) { m_iStandardDeviation = cBoxMuller.StandardDeviation; }
			m_nHasSpare = false;
			return;
		}

		public override Int32 Seed { get => base.Seed; set { base.Seed = value; m_nHasSpare = false; } }

		public override void
		Default()
		{
			base.Default();
			m_iStandardDeviation = STANDARDDEVIATION_DEFAULT;
			m_nHasSpare = false;
			return;
		}

		public override Double
		GetValue()
		{
			Double dStandardNormal;

			// Each transform gives two independent normals; the second is kept for the next call.
			if (m_nHasSpare)
			{
				m_nHasSpare = false;
				dStandardNormal = m_dSpare;
			}
			else
			{
				Double u1 = 1.0 - NextUniform();	// (0, 1], so the logarithm is finite
				Double u2 = NextUniform();
				Double r = Math.Sqrt(-2.0 * Math.Log(u1));

				dStandardNormal = r * Math.Cos(2.0 * Math.PI * u2);
				m_dSpare = r * Math.Sin(2.0 * Math.PI * u2);
				m_nHasSpare = true;
			}

			return 0.5 + dStandardNormal * (m_iStandardDeviation / STANDARDDEVIATION_DIVISOR);
		}
	}
}
