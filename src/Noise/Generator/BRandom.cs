using System;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Base of the random generators: a seeded stream of numbers (SplitMix64). Setting the seed,
	/// copying or loading the defaults restarts the stream, so the same seed gives the same
	/// sequence, and so the same noisemap.
	/// </summary>
	internal abstract class BRandom : BGenerator
	{
		private UInt64 m_ulState;

		public override Int32 Seed { get => m_iSeed; set { m_iSeed = value; Restart(); } }

		public virtual void
		Copy(BRandom cNoiseGenerator)
		{
			base.Copy(cNoiseGenerator);
			Restart();
			return;
		}

		public override void
		Default()
		{
			base.Default();
			Restart();
			return;
		}

		/// <summary>
		/// The next value of the stream; the value at a point is not defined by position here.
		/// </summary>
		public abstract Double GetValue();

		public override Double
		GetValue(Double dX, Double dY, Double dZ)
		{
			return GetValue();
		}

		/// <summary>
		/// A uniform number in [0, 1).
		/// </summary>
		protected Double
		NextUniform()
		{
			UInt64 z;

			unchecked
			{
				m_ulState += 0x9E3779B97F4A7C15ul;
				z = m_ulState;
				z = (z ^ (z >> 30)) * 0xBF58476D1CE4E5B9ul;
				z = (z ^ (z >> 27)) * 0x94D049BB133111EBul;
				z ^= z >> 31;
			}

			return (z >> 11) * (1.0 / 9007199254740992.0);
		}

		private void
		Restart()
		{
			m_ulState = unchecked((UInt64)(UInt32)m_iSeed * 0x2545F4914F6CDD1Dul);
			return;
		}
	}
}
