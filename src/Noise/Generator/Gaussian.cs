using System;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Normal (Gaussian) noise made by the polar (Marsaglia) method: mean 0.5, and a standard
	/// deviation of StandardDeviation / 200, so the default 50 gives 0.25.
	/// </summary>
	internal class Gaussian : BRandom
	{
		public const Int32 STANDARDDEVIATION_MINIMUM = 1;
		public const Int32 STANDARDDEVIATION_MAXIMUM = 100;
		public const Int32 STANDARDDEVIATION_DEFAULT = 50;
		private const Double STANDARDDEVIATION_DIVISOR = 200.0;
		private Int32 m_iStandardDeviation;

		public Int32 StandardDeviation { get => m_iStandardDeviation; set => m_iStandardDeviation = value; }

		public Gaussian()
		{
			Default();
			return;
		}

		public void
		Copy(Gaussian cNoiseGeneratorGaussian)
		{
			base.Copy(cNoiseGeneratorGaussian);
			m_iStandardDeviation = cNoiseGeneratorGaussian.StandardDeviation;
			return;
		}

		public override void
		Default()
		{
			base.Default();
			m_iStandardDeviation = STANDARDDEVIATION_DEFAULT;
			return;
		}

		public override Double
		GetValue()
		{
			Double u, v, s;

			// A point uniform in the unit disc (rejecting the rest) gives a normal number without
			// trigonometry.
			do
			{
				u = 2.0 * NextUniform() - 1.0;
				v = 2.0 * NextUniform() - 1.0;
				s = u * u + v * v;
			}
			while (s >= 1.0 || s == 0.0);

			return 0.5 + u * Math.Sqrt(-2.0 * Math.Log(s) / s) * (m_iStandardDeviation / STANDARDDEVIATION_DIVISOR);
		}
	}
}
