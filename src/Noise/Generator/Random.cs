using System;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Uniform white noise: each value is equally likely anywhere from 0 to 1.
	/// </summary>
	internal class Random : BRandom
	{
		public Random()
		{
			Default();
			return;
		}

		public void
		Copy(Random cNoiseGeneratorRandom)
		{
			base.Copy(cNoiseGeneratorRandom);
			return;
		}

		public override Double
		GetValue()
		{
			return NextUniform();
		}
	}
}
