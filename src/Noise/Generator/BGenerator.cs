using System;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Base of the noise generators: the seed, and the value at a point that the noisemaps sample.
	/// </summary>
	internal abstract class BGenerator
	{
		public const Int32 SEED_MINIMUM = 0;
		/// <summary>
		/// Also the mask that keeps a per-octave seed (seed + octave) inside the seed range.
		/// </summary>
		public const Int32 SEED_MAXIMUM = Int32.MaxValue;
		public const Int32 SEED_DEFAULT = 0;
		protected Int32 m_iSeed;

		public virtual Int32 Seed { get => m_iSeed; set => m_iSeed = value; }

		public void
		Copy(BGenerator cNoiseGenerator)
		{
			m_iSeed = cNoiseGenerator.Seed;
			return;
		}

		public virtual void
		Default()
		{
			m_iSeed = SEED_DEFAULT;
			return;
		}

		/// <summary>
		/// The value at the point, about -1 to 1 for the coherent generators; the noisemap scales
		/// it by its output gain and offset.
		/// </summary>
		public abstract Double GetValue(Double dX, Double dY, Double dZ);
	}
}
