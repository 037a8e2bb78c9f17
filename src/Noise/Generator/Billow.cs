/*
 * Limits the fractal Perlin generator to five of its folding types. Setting BillowType also sets
 * the inherited type, which the inherited GetValue uses to fold and scale each octave. Default and
 * Copy run their base step first and then set BillowType, so after either call the inherited type
 * matches the billow type.
 */
using System;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Noise.Generator
{
	/// <summary>
	/// Billow noise: fractal Perlin noise whose octaves are folded by their absolute value, giving
	/// rounded lumps with sharp creases. The billow type picks the fold of the Perlin generator.
	/// </summary>
	internal class Billow : Perlin
	{
		public enum EBillowType
		{
			Type1Billow,
			Type2River,
			Type3Bumpy,
			Type4Lake,
			Type5Island,
		}

		public const EBillowType BILLOWTYPE_DEFAULT = EBillowType.Type1Billow;
		private EBillowType m_eBillowType;
		/// <summary>
		/// Display names are indexed by the enum value, so their order must match EBillowType.
		/// </summary>
		public static String[] BillowTypeList = new[] { Resources.zNoise_Generator_Billow_Type1_Billow, Resources.zNoise_Generator_Billow_Type2_River, Resources.zNoise_Generator_Billow_Type3_Bumpy, Resources.zNoise_Generator_Billow_Type4_Lake, Resources.zNoise_Generator_Billow_Type5_Island };

		public EBillowType BillowType
		{
			get => m_eBillowType;
			set
			{
				m_eBillowType = value;

				switch (value)
				{
				// A value outside the enum falls to this case and uses the Billow fold.
				default:
				case EBillowType.Type1Billow: m_eType = EType.Billow; break;
				case EBillowType.Type2River: m_eType = EType.River; break;
				case EBillowType.Type3Bumpy: m_eType = EType.Bumpy; break;
				case EBillowType.Type4Lake: m_eType = EType.Lake; break;
				case EBillowType.Type5Island: m_eType = EType.Island; break;
				}
			}
		}

		public Billow()
		{
			// The base constructor has already reached this override through its virtual Default
			// call; this call runs it again.
			Default();
			return;
		}

		public void
		Copy(Billow cNoiseGeneratorBillow)
		{
			base.Copy(cNoiseGeneratorBillow);
			BillowType = cNoiseGeneratorBillow.BillowType;
			return;
		}

		public override void
		Default()
		{
			base.Default();
			BillowType = BILLOWTYPE_DEFAULT;
			return;
		}

		public static EBillowType
		EnumValidate(EBillowType value)
		{
			// Clamps an integer cast into range: -1 gives Type1Billow and 9 gives Type5Island.
			if (value < EBillowType.Type1Billow) { return EBillowType.Type1Billow; }
			if (value > EBillowType.Type5Island) { return EBillowType.Type5Island; }

			return value;
		}
	}
}
