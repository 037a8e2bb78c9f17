/*
 * Blends two grids of float values of the same size into a third, either as flat arrays or as the
 * rows of Datamap objects, using one of the ECombineType operations. Most operations hold their
 * results to 0..100. Each Execute overload first clamps the requested type and the 0..100 amount,
 * then switches to the per-type method of the same shape; the Datamap overload also calls
 * CalculateProperties on the output afterwards. Every per-type method checks that all sizes match
 * and returns false without writing if they do not. It then turns the amount into a 0..1 weight
 * (Replace and Mask excepted) and walks the cells, reporting progress through BackgroundWorkerx.
 * The Datamap methods also reset and set the one static clipping flag that IsClipping exposes,
 * while the array methods never touch it.
 */
using System;

namespace QUAMERA.HMES.Filter {
	//////////////////////////////////////////////////////////////////////
	//////////////////////////////////////////////////////////////////////
	///// Class For Filtering Combine /////////////////////////////
	internal static class Combine {
		/// <summary>
		/// The amount is a percentage. Execute and ValidateParameters hold it to 0..100, and most
		/// methods then multiply it by TO_PERCENT_MULTIPLIER to get a weight for B between 0 and 1,
		/// so 50 becomes 0.5.
		/// </summary>
		public const float					COMBINE_AMOUNT_MINIMUM					= 0;
		public const float					COMBINE_AMOUNT_MAXIMUM					= 100;
		public const float					COMBINE_AMOUNT_DEFAULT					= 0;
		/// <summary>
		/// The type range runs from None (0) to Mask (29). A negative type is raised to None, and
		/// anything above COMBINETYPE_COUNT is lowered to Mask.
		/// </summary>
		public const ECombineType			COMBINETYPE_MINIMUM						= ECombineType.None;
		public const ECombineType			COMBINETYPE_MAXIMUM						= ECombineType.Mask;
		public const ECombineType			COMBINETYPE_DEFAULT						= ECombineType.None;
		/// <summary>
		/// This holds the highest enum value, 29, not the number of values, which is 30. The
		/// "greater than COMBINETYPE_COUNT" tests therefore let every defined value through, Mask
		/// included.
		/// </summary>
		public const int					COMBINETYPE_COUNT						= (int)COMBINETYPE_MAXIMUM;
		/// <summary>
		/// Possible types of Combine.
		/// </summary>
		public static string[]				CombineTypeListWithoutMask				= new string[]{	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType00_None,
																			QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType01_Additive,			QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType02_Subtractive,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType03_Mul,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType04_Div,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType05_Add,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType06_Subtract,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType07_Multiply,		QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType08_Divide,			QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType09_Modulus,		QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType10_NthRoot,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType11_Power,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType12_And,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType13_Or,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType14_Xor,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType15_Average,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType16_Max,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType17_Min,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType18_Median,		QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType19_Dodge,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType20_Burn,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType21_Percent,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType22_Equal,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType23_NonEqual,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType24_Lower,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType25_Higher,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType26_If,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType27_Replace,	"Screen"
																								};
		/// <summary>
		/// Possible types of Combine with "Mask"
		/// </summary>
		public static string[]				CombineTypeList							= new string[]{	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType00_None,
																			QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType01_Additive,			QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType02_Subtractive,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType03_Mul,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType04_Div,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType05_Add,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType06_Subtract,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType07_Multiply,		QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType08_Divide,			QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType09_Modulus,		QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType10_NthRoot,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType11_Power,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType12_And,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType13_Or,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType14_Xor,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType15_Average,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType16_Max,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType17_Min,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType18_Median,		QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType19_Dodge,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType20_Burn,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType21_Percent,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType22_Equal,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType23_NonEqual,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType24_Lower,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType25_Higher,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType26_If,	QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType27_Replace,	"Screen", QUAMERA.HMES.Properties.Resources.zFilter_Combine_CombineType28_Mask
																								};
		/// <summary>
		/// The clipping state - read access is public, write access is private.
		/// </summary>
		private static bool					m_nIsClipping							= false;
		// Only public read access.
		public static bool					IsClipping								{ get { return(m_nIsClipping); } }


		/// <summary>
		/// Data.
		/// </summary>
		private const float					MINIMUM_VALUE							= 0.0f;
		/// <summary>
		/// MAXIMUM_VALUE is used here only to derive MIDDLE_VALUE.
		/// </summary>
		private const float					MAXIMUM_VALUE							= 100.0f;
		/// <summary>
		/// 50, the point B is centred on by Median. A B cell equal to 50 leaves A unchanged there,
		/// cells above 50 raise A, and cells below lower it.
		/// </summary>
		private const float					MIDDLE_VALUE							= MAXIMUM_VALUE/2.0f;
		/// <summary>
		/// 0.01, which turns a 0..100 value into a 0..1 fraction. It is applied to the amount, and
		/// in Burn, Dodge, Percent, Power, Screen and Mask also to the cell values themselves.
		/// </summary>
		private const float					TO_PERCENT_MULTIPLIER					= (1f/100f);

		/// <summary>
		/// The combine type.
		/// </summary>
		public enum							ECombineType {
												/// <summary>
												/// The numeric values double as indexes into the name
												/// lists: CombineTypeList[i] names value i for all 30
												/// values. CombineTypeListWithoutMask has 29 entries
												/// and ends at Screen (28), so it can index every
												/// type except Mask.
												/// </summary>
												None							= 0,
												Additive						= 1,
												Subtractive						= 2,
												Mul								= 3,
												Div								= 4,
												Add								= 5,
												Subtract						= 6,
												Multiply						= 7,
												Divide							= 8,
												Modulus							= 9,
												NthRoot							= 10,
												Power							= 11,
												And								= 12,
												Or								= 13,
												Xor								= 14,
												Average							= 15,
												Max								= 16,
												Min								= 17,
												Median							= 18,
												Dodge							= 19,
												Burn							= 20,
												Percent							= 21,
												Equal							= 22,
												NonEqual						= 23,
												Lower							= 24,
												Higher							= 25,
												If								= 26,
												Replace							= 27,
												Screen							= 28,
												/// <summary>
												/// Mask is the only type that reads the third input
												/// and ignores the amount. It is also the type that
												/// Execute substitutes for any value above 29.
												/// </summary>
												Mask							= 29
											}
		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Add										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			// A's length sets the size that B and the output must share. Both checks run before
			// any cell is written, so a false return leaves faArrayOut as it was.
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			// The amount is rescaled in place, from percent to weight, because the parameter is a
			// local copy. With the 50 that Execute may pass, the weight is 0.5.
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			float							fA, fB;
			// The divisor makes the result a weighted mean of A and B, with weights 1 and the
			// amount weight. It runs from 1 at amount 0, where the output is just A, to 2 at
			// amount 100, where the output is the plain average.
			float							fMultipler								= (1.0f+fCombineAmount);

			// This is called once with the number of steps before the loop; ReportProgress is then
			// called inside the loop with the current index and the same total.
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				fA									= faArrayInA[N];
				fB									= faArrayInB[N];
				// Example: A=40, B=80, amount 50 gives weight 0.5, so B becomes 40, the sum is 80,
				// and 80 / 1.5 is about 53.33.
				fB									*= fCombineAmount;
				fA									+= fB;
				fA									/= fMultipler;
				// The result is held to 0..100. For in-range inputs the weighted mean already lies
				// in that range, so the holds only act on inputs that are themselves outside it.
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				// In the array methods progress is reported once per element; the Datamap methods
				// report once per row.
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Additive								(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			// Unlike Add, the weighted B is added to A without dividing afterwards, so results
			// over 100 are common and get held by the clamp below.
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// Example: A=70, B=60, amount 50 gives 70 + 30 = 100, which is exactly the top and
				// is kept as is. At amount 100 the sum is 130 and is held to 100.
				fB									*= fCombineAmount;
				fA									+= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					And										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			// The weight scales B before the rounding to an integer, so at a low amount most B
			// cells round to 0 and the AND gives 0.
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Adding 0.5 and casting rounds each non-negative value half up, because the cast
				// truncates toward zero. Example: A=12.4 gives 12, and B=20 at amount 50 gives
				// 10.5, which becomes 10; 12 AND 10 (binary 1100 and 1010) is 8.
				fA									= (int)(fA+0.5f)&(int)(fB+0.5f);
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Average									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			// Here the weight only scales B; the halving below always divides by 2, whatever the
			// amount.
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				fA									+= fB;
				// Example: A=60, B=80, amount 50 gives (60 + 40) * 0.5 = 50. At amount 0 every
				// cell becomes A/2, so the output is darker than A even though B has no weight.
				fA									*= 0.5f;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Burn									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// B is turned into a 0..1 fraction and then weighted, so the factor applied to A
				// is 1 minus B/100 times the weight.
				fB									*= TO_PERCENT_MULTIPLIER;
				fB									*= fCombineAmount;
				fB									= 1-fB;
				// Example: A=80, B=50, amount 100 gives the factor 1 - 0.5 = 0.5, so the result is
				// 40. At amount 0 the factor is 1 and A passes through unchanged. B=100 at amount
				// 100 gives 0.
				fA									*= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Runs the selected combine type on the inputs.
		/// </summary>
		public static void					Execute									(ECombineType eCombineType, float fCombineAmount, float[] faArrayInA, float[] faArrayInB, float[] faArrayMask, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			// Validate the parameters.
			if(eCombineType<0)
				eCombineType						= 0;
			// The same clamping is done by ValidateParameters. It is repeated here so that Execute
			// can be called with raw user values.
			if((int)eCombineType>COMBINETYPE_COUNT)
				eCombineType						= ECombineType.Mask;
			// The amount is held to 0..100 before dispatch, so the per-type methods see it already
			// in range when called through here; they do not check it themselves.
			if(fCombineAmount<COMBINE_AMOUNT_MINIMUM)
				fCombineAmount						= COMBINE_AMOUNT_MINIMUM;
			if(fCombineAmount>COMBINE_AMOUNT_MAXIMUM)
				fCombineAmount						= COMBINE_AMOUNT_MAXIMUM;

			// Every value 0..29 has a case. The bool results of the per-type methods are not
			// passed on, so on a size mismatch the output array keeps its previous contents and
			// Execute still returns normally.
			switch(eCombineType) {
				case ECombineType.None:
					// Array.Copy uses A's length, so an output array shorter than A makes it throw
					// ArgumentException instead of returning quietly like the other cases.
					Array.Copy(faArrayInA, faArrayOut, faArrayInA.Length); // Copy InA to Out.
					break;
				case ECombineType.Additive:
					Additive(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Subtractive:
					Subtractive(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Mul:
					Mul(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Div:
					Div(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Add:
					Add(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Subtract:
					Subtract(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Multiply:
					Multiply(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Divide:
					Divide(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Modulus:
					Modulus(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.NthRoot:
					NthRoot(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Power:
					Power(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.And:
					And(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Or:
					Or(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Xor:
					Xor(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Average:
					Average(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Max:
					Max(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Min:
					Min(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Median:
					Median(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Dodge:
					Dodge(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Burn:
					Burn(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Percent:
					Percent(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Equal:
					Equal(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.NonEqual:
					NonEqual(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Lower:
					Lower(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Higher:
					Higher(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.If:
					If(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Replace:
					Replace(faArrayInA, faArrayInB, fCombineAmount, faArrayOut, cBackgroundWorker);
					break;
				case ECombineType.Screen:
					Array.Copy(faArrayInA, faArrayOut, faArrayInA.Length); // Copy InA to Out.
					break;
				case ECombineType.Mask:
					// Mask gets the mask array in place of the amount. Its third size check means
					// faArrayMask must be as long as A, even though no other case reads it.
					Mask(faArrayInA, faArrayInB, faArrayMask, faArrayOut, cBackgroundWorker);
					break;
			}
			return;
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Div										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// With amount 0 the weighted B is 0 for every cell, and the division below yields
				// +Infinity for positive A (held to 100), -Infinity for negative A (held to 0),
				// and NaN for zero A.
				fB									*= fCombineAmount;
				// Example: A=30, B=60, amount 50 gives the divisor 30 and the result 1. For inputs
				// in 0..100 the quotient is often small, so the output tends to sit near the
				// bottom of the range.
				fA									/= fB;
				// Written so that the NaN of 0 / 0 (zero A, zero weighted B) is held to 0 too.
				if(!(fA>=0.0f))
					fA									= 0.0f;
				// +Infinity from a zero divisor ends up here and is stored as 100.
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Divide									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			float							fA, fB;
			// This is 100 / (1 + weight): 100 at amount 0 and 50 at amount 100. Dividing by it
			// scales the quotient up by (1 + weight) / 100.
			float							fMultipler								= 100.0f/(1.0f+fCombineAmount);
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				fA									= faArrayInA[N];
				fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Example: A=50, B=25, amount 100 gives 50 / 25 = 2, then 2 / 50 = 0.04. A zero
				// weighted B gives +Infinity, which stays infinite after the second division and
				// is held to 100.
				fA									/= fB;
				fA									/= fMultipler;
				// Written so that the NaN of 0 / 0 (zero A, zero weighted B) is held to 0 too.
				if(!(fA>=0.0f))
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Dodge									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// B becomes a 0..1 fraction, is weighted, and is then raised by 1, so the factor
				// on A runs from 1 (no change) up to 2.
				fB									*= TO_PERCENT_MULTIPLIER;
				fB									*= fCombineAmount;
				fB									++;
				// Example: A=60, B=50, amount 100 gives the factor 1.5 and the result 90. A=80
				// with the same B gives 120, which is held to 100.
				fA									*= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Equal									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// Only B is weighted, so with amount 100 the test is a plain A == B, while lower
				// amounts look for A equal to a fraction of B.
				fB									*= fCombineAmount;
				float						fC;
				// The test is an exact float comparison. Example: A=30, B=60, amount 50 keeps 30,
				// but B=61 gives 30.5 and the cell becomes 0. At amount 0 the weighted B is 0, so
				// only zero cells of A match, and the whole output becomes 0.
				if(fA==fB)
					fC									= fA;
				else
					fC									= 0.0f;
				// No clamp is applied; matching cells carry A's value as is, so out-of-range A
				// cells stay out of range.
				faArrayOut[N]						= fC;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Higher									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fC;
				// A cell keeps A only where the weighted B is strictly greater than A. Example:
				// A=40, B=90, amount 50 gives 45 > 40, so the cell keeps 40; B=80 gives 40, which
				// is not greater, so the cell becomes 0. At amount 0, only negative A cells
				// survive.
				if(faArrayInB[N]*fCombineAmount>fA)
					fC									= fA;
				else
					fC									= 0.0f;
				faArrayOut[N]						= fC;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					If										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fC;
				// Only the sign of the weighted B matters. Any positive B keeps A, while zero or
				// negative B gives 0. At amount 0 every cell becomes 0.
				if(faArrayInB[N]*fCombineAmount>0.0f)
					fC									= fA;
				else
					fC									= 0.0f;
				faArrayOut[N]						= fC;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Lower									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fC;
				// This is the mirror of Higher: A is kept where the weighted B is strictly below
				// it. Example: A=40, B=60, amount 50 gives 30 < 40, so the cell keeps 40. At
				// amount 0 every positive A cell is kept, and zero or negative cells become 0.
				if(faArrayInB[N]*fCombineAmount<fA)
					fC									= fA;
				else
					fC									= 0.0f;
				faArrayOut[N]						= fC;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Blends the inputs into the output by the mask.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Mask									(float[] faArrayInA, float[] faArrayInB, float[] faArrayMask, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			// The mask must match A's length as well, and all three checks run before any write.
			if(faArrayMask.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				float						fC									= faArrayMask[N];
				// The mask cell becomes a 0..1 blend factor. Mask values are not clamped first, so
				// a mask outside 0..100 extrapolates beyond A and B.
				fC									*= TO_PERCENT_MULTIPLIER;
				fB									*= fC;
				fA									*= (1.0f-fC);
				// The result is A*(1-m) + B*m. Example: A=20, B=80, mask 25 gives 15 + 20 = 35.
				// Mask 0 keeps A, and mask 100 gives B.
				fA									+= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Max										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Example: A=30, B=80, amount 50 gives max(30, 40) = 40. At amount 0 the weighted
				// B is 0, so the effect is just to raise negative A cells to 0.
				fA									= Math.Max(fA, fB);
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Median									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// The centring happens before weighting, so the shift added to A is (B - 50) *
				// weight. Example: A=40, B=70, amount 50 gives 40 + 10 = 50, and B=30 gives 30.
				fB									-= MIDDLE_VALUE;
				fB									*= fCombineAmount;
				fA									+= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Min										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Example: A=30, B=80, amount 50 gives min(30, 40) = 30. At amount 0 this is
				// min(A, 0), so every cell ends up at 0 or below and is then held to 0.
				fA									= Math.Min(fA, fB);
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Modulus									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// A zero A or a zero weighted B (a zero amount too) passes A through unchanged,
				// and the % operation is skipped for that cell.
				if(fA==0.0f)
					faArrayOut[N]						= fA;
				else
				if(fB==0.0f)
					faArrayOut[N]						= fA;
				else {
					// The float % keeps the sign of A. Example: A=70, B=60, amount 50 gives 70 %
					// 30 = 10. A negative weighted B gives the same remainder as its magnitude
					// would.
					fA									%= fB;
					if(fA<0.0f)
						fA									= 0.0f;
					if(fA>100.0f)
						fA									= 100.0f;
					faArrayOut[N]						= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Mul										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// This is a plain product with no rescaling, so for 0..100 inputs most products
				// pass 100. Example: A=20, B=2, amount 100 gives 40, while A=50, B=50, amount 10
				// gives 5 * 50 = 250, held to 100.
				fA									*= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Multiply								(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			float							fA, fB;
			// This is the same divisor as in Divide, 100 / (1 + weight). Dividing by it multiplies
			// the product by (1 + weight) / 100, which brings the product of two 0..100 values
			// back toward 0..100.
			float							fMultipler								= 100.0f/(1.0f+fCombineAmount);
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				fA									= faArrayInA[N];
				fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Example: A=50, B=40, amount 100 gives 40 * 50 = 2000, and 2000 / 50 = 40. At
				// amount 50 it gives 20 * 50 = 1000, and 1000 / 66.67 is about 15. At amount 0
				// every cell is 0.
				fA									*= fB;
				fA									/= fMultipler;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					NonEqual								(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				float						fC;
				// This is the complement of Equal, using the same exact comparison. At amount 0 it
				// keeps every non-zero A cell, so the output is a copy of A. No clamp is applied.
				if(fA!=fB)
					fC									= fA;
				else
					fC									= 0.0f;
				faArrayOut[N]						= fC;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					NthRoot									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// The degree passed to Mathx.NthRoot is the weighted B rounded half up to an int.
				// Example: B=30 at amount 10 gives 3.0 + 0.5, which becomes 3. At amount 0 the
				// degree is 0 for every cell.
				float						F									= Mathx.NthRoot(fA, (int)(fB+0.5f));
				// One is subtracted and the value is held to 0..1 before scaling by 100. So only
				// results between 1 and 2 give output strictly between 0 and 100; results of 1 or
				// less give 0, and results of 2 or more give 100.
				F									--;
				if(F<0.0f)
					F									= 0.0f;
				if(F>1.0f)
					F									= 1.0f;
				fA									= F*100.0f;
				// After the 0..1 hold, F*100 already lies in 0..100 whenever F is a number, so
				// these holds only act if F is NaN, and even then NaN passes them.
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Or										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// This uses the same half-up rounding as And. Example: 12 OR 10 is 14. OR results
				// can pass 100, for example 100 OR 27 = 127, which is then held to 100.
				fA									= (int)(fA+0.5f)|(int)(fB+0.5f);
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Percent									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// The weighted B is used as a fraction of A. Example: A=80, B=50, amount 100 gives
				// the factor 0.5 and the result 40; at amount 50 the factor is 0.25 and the result
				// 20. B=100 at amount 100 leaves A unchanged.
				fB									*= TO_PERCENT_MULTIPLIER;
				fA									*= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Power									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Both base and exponent are taken as 0..1 fractions and the result is scaled back
				// by 100. Example: A=25, B=50, amount 100 gives 0.25 to the power 0.5 = 0.5, so
				// the result is 50. At amount 0 the exponent is 0, Math.Pow returns 1, and every
				// cell becomes 100.
				fA									= (float)Math.Pow(fA*TO_PERCENT_MULTIPLIER, fB*TO_PERCENT_MULTIPLIER);
				fA									*= 100.0f;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Replace									(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			// Replace does not convert the amount to a weight; it keeps it as a threshold on B's
			// own 0..100 scale.
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				// B replaces A only where B is strictly above the threshold. Example: amount 60
				// and B=75 gives 75, while B=60 keeps A. At amount 0 every positive B cell
				// replaces A. No clamp is applied to either value.
				if(fB>fCombineAmount)
					faArrayOut[N]						= fB;
				else
					faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Subtract								(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			float							fA, fB;
			// The divisor 1 + weight matches Add's, so the result is the difference scaled down as
			// the weight grows: it is plain A at amount 0 and (A - B)/2 at amount 100.
			float							fMultipler								= (1.0f+fCombineAmount);

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				fA									= faArrayInA[N];
				fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// Example: A=80, B=40, amount 50 gives 80 - 20 = 60, and 60 / 1.5 = 40. Where the
				// weighted B exceeds A the result is negative and is held to 0.
				fA									-= fB;
				fA									/= fMultipler;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Subtractive								(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// This is a plain difference without dividing. Example: A=30, B=60, amount 100
				// gives -30, held to 0; at amount 50 it gives 0 exactly.
				fA									-= fB;
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the inputs into the output.
		/// </summary>
		/// <returns>False if the sizes of the inputs and output differ.</returns>
		public static bool					Xor										(float[] faArrayInA, float[] faArrayInB, float fCombineAmount, float[] faArrayOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								N;
			int								nLength									= faArrayInA.Length;

			if(faArrayInB.Length != nLength)
				return(false);
			if(faArrayOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			for(N=0; N<nLength; N++) {
				float						fA									= faArrayInA[N];
				float						fB									= faArrayInB[N];
				fB									*= fCombineAmount;
				// This uses the same half-up rounding as And and Or. Example: 12 XOR 10 is 6, and
				// equal rounded values give 0. XOR can pass 100, for example 100 XOR 27 = 127,
				// which is held to 100.
				fA									= (int)(fA+0.5f)^(int)(fB+0.5f);
				if(fA<0.0f)
					fA									= 0.0f;
				if(fA>100.0f)
					fA									= 100.0f;
				faArrayOut[N]						= fA;
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, N, nLength);
			}

			return(true);
		}






		/// <summary>
		/// Clamps the combine type and amount to their valid ranges.
		/// </summary>
		public static void					ValidateParameters	(ref ECombineType eCombineType, ref float fCombineAmount) {
			// Validate the parameters.
			if(eCombineType<0)
				eCombineType			= 0;
			// The checks match the ones at the top of both Execute overloads. Because both
			// arguments are passed by ref, the caller's own variables receive the held values, for
			// example 150 becomes 100 and type 31 becomes Mask.
			if((int)eCombineType>COMBINETYPE_COUNT)
				eCombineType			= ECombineType.Mask;
			if(fCombineAmount<COMBINE_AMOUNT_MINIMUM)
				fCombineAmount			= COMBINE_AMOUNT_MINIMUM;
			if(fCombineAmount>COMBINE_AMOUNT_MAXIMUM)
				fCombineAmount			= COMBINE_AMOUNT_MAXIMUM;
		}






		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Add										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			// The jagged row arrays are read from the Datamap once, and indexing below is [Y][X],
			// with Y for rows up to Length and X for columns up to Width.
			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			// Only the Width and Length properties of the Datamaps are compared; the lengths of
			// the individual rows are not checked.
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;
			// The divisor is 1 + weight, as in the array overload. Example: amount 50 gives 1.5,
			// so A=40, B=80 gives (40 + 40) / 1.5, about 53.33.
			float							fMultipler							= (1.0f+fCombineAmount);

			// The step count here is the number of rows, matching the once-per-row ReportProgress
			// at the end of each row.
			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			// The flag is reset only after the size checks pass. After a false return it keeps
			// whatever an earlier call left in it.
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					fA									+= fB;
					fA									/= fMultipler;
					if(fA<0.0f) {
						fA									= 0.0f;
						// The flag is static and is shared by every Datamap method in this class.
						// So it tells whether any cell was held during the most recent Datamap
						// combine that reached its loop.
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				// Progress is reported after each full row, not per cell, so a map with a single
				// very wide row reports only once.
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Additive								(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			// This is the weight for A + B * weight, with no divisor, so A=70, B=60 at amount 100
			// gives 130, which is held to 100 and sets the flag.
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			// The flag starts false for this call and becomes true on the first cell held at
			// either end.
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					fA									+= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					And										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// The rounding and the AND match the array And. Results of AND on non-negative
					// integers never pass the larger input, so with inputs in 0..100 the holds and
					// the flag do not fire.
					fA									= (int)(fA+0.5f)&(int)(fB+0.5f);
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Average									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					fA									+= fB;
					// Example: A=60, B=80, amount 50 gives (60 + 40) / 2 = 50. For inputs in
					// 0..100 the average stays in range, so the flag is set only by out-of-range
					// inputs.
					fA									*= 0.5f;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Burn									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					// B becomes a 0..1 fraction before weighting. Example: A=80, B=50, amount 100
					// gives the factor 0.5 and the result 40. A negative factor, which comes from
					// B above 100, drives the result below 0 and sets the flag.
					fB									*= TO_PERCENT_MULTIPLIER;
					fB									*= fCombineAmount;
					fB									= 1-fB;
					fA									*= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
			}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Runs the selected combine type on the datamaps and updates the output's properties.
		/// </summary>
		public static void					Execute									(ECombineType eCombineType, float fCombineAmount, Datamap cDatamapInA, Datamap cDatamapInB, Datamap cDatamapMask, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			// Validate the parameters.
			if(eCombineType<0)
				eCombineType						= 0;
			if((int)eCombineType>COMBINETYPE_COUNT)
				eCombineType						= ECombineType.Mask;
			if(fCombineAmount<COMBINE_AMOUNT_MINIMUM)
				fCombineAmount						= COMBINE_AMOUNT_MINIMUM;
			if(fCombineAmount>COMBINE_AMOUNT_MAXIMUM)
				fCombineAmount						= COMBINE_AMOUNT_MAXIMUM;

			// The dispatch mirrors the array Execute, but Screen calls its own method here. The
			// bool results are not passed on, so a size mismatch leaves the output datamap's cells
			// as they were.
			switch(eCombineType) {
				case ECombineType.None:
					// Nothing here resets the clipping flag, so after None, IsClipping still
					// reports the previous Datamap combine.
					cDatamapOut.Copy(cDatamapInA); // InA is used without combining.
					break;
				case ECombineType.Additive:
					Additive(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Subtractive:
					Subtractive(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Mul:
					Mul(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Div:
					Div(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Add:
					Add(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Subtract:
					Subtract(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Multiply:
					Multiply(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Divide:
					Divide(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Modulus:
					Modulus(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.NthRoot:
					NthRoot(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Power:
					Power(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.And:
					And(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Or:
					Or(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Xor:
					Xor(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Average:
					Average(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Max:
					Max(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Min:
					Min(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Median:
					Median(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Dodge:
					Dodge(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Burn:
					Burn(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Percent:
					Percent(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Equal:
					Equal(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.NonEqual:
					NonEqual(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Lower:
					Lower(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Higher:
					Higher(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.If:
					If(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Replace:
					Replace(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Screen:
					Screen(cDatamapInA, cDatamapInB, fCombineAmount, cDatamapOut, cBackgroundWorker);
					break;
				case ECombineType.Mask:
					// Mask takes the mask datamap in place of the amount; the amount held above is
					// not used on this path.
					Mask(cDatamapInA, cDatamapInB, cDatamapMask, cDatamapOut, cBackgroundWorker);
					break;
			}
			// This runs after every case, including None and any method that returned false on a
			// size mismatch, so the output's properties are recomputed from whatever its cells now
			// hold.
			cDatamapOut.CalculateProperties();
			return;
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Div										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			// The weight only scales the divisor B. At amount 0 every divisor is 0, so positive A
			// cells become +Infinity, which is held to 100 and sets the flag.
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// Example: A=30, B=60, amount 50 gives 30 / 30 = 1, with no clipping.
					fA									/= fB;
					// Written so that the NaN of 0 / 0 (zero A, zero weighted B) is held to 0 too.
					if(!(fA>=0.0f)) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Divide									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			// This is 100 / (1 + weight), as in the array Divide: 100 at amount 0 and 50 at amount
			// 100.
			float							fMultipler							= 100.0f/(1.0f+fCombineAmount);

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					fA									/= fB;
					// Example: A=50, B=25, amount 100 gives 2 / 50 = 0.04. NaN from 0 / 0 fails
					// the "greater than or equal to 0" test below, so it is stored as 0 and also
					// sets the flag.
					fA									/= fMultipler;
					// Written so that the NaN of 0 / 0 (zero A, zero weighted B) is held to 0 too.
					if(!(fA>=0.0f)) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Dodge									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					// The factor on A is 1 + (B/100) * weight. Example: A=60, B=50, amount 100
					// gives 1.5 and the result 90. A=80 gives 120, which is held to 100 and sets
					// the flag.
					fB									*= TO_PERCENT_MULTIPLIER;
					fB									*= fCombineAmount;
					fB									++;
					fA									*= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Equal									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			// The flag is reset here, but this method has no holds, so IsClipping is false after
			// it returns.
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// fB is reused as the result. Matching cells copy A as is, and all others
					// become 0. The test is an exact float comparison, so at amount 0 only zero A
					// cells match and the whole map becomes 0.
					if(fA==fB)
						fB									= fA;
					else
						fB									= 0.0f;
					faArrayOut[Y][X]					= fB;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Higher									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fC;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			// As in Equal, nothing below sets the flag, so it is false afterwards.
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					// The weighted B is computed inline. Example: A=40, B=90, amount 50 keeps 40
					// because 45 > 40. At amount 0 only negative A cells are kept, and those are
					// stored without any hold.
					if(faArrayInB[Y][X]*fCombineAmount>fA)
						fC									= fA;
					else
						fC									= 0.0f;
					faArrayOut[Y][X]					= fC;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					If										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fC;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					// Only a positive weighted B keeps A. At amount 0 every product is 0, so the
					// whole map becomes 0.
					if(faArrayInB[Y][X]*fCombineAmount>0.0f)
						fC									= fA;
					else
						fC									= 0.0f;
					faArrayOut[Y][X]					= fC;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Lower									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fC;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					// A is kept where the weighted B is strictly below it. At amount 0 every
					// positive A cell is kept, which gives a copy of A with non-positive cells set
					// to 0.
					if(faArrayInB[Y][X]*fCombineAmount<fA)
						fC									= fA;
					else
						fC									= 0.0f;
					faArrayOut[Y][X]					= fC;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Blends the datamaps into the output datamap by the mask.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Mask									(Datamap cDatamapInA, Datamap cDatamapInB, Datamap cDatamapMask, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB, fC;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayMask							= cDatamapMask.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			// The mask datamap must match A in both dimensions as well; any mismatch returns false
			// before the flag is reset.
			if(cDatamapMask.Width != nWidth)
				return(false);
			if(cDatamapMask.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fC									= faArrayMask[Y][X];
					// The mask cell becomes the 0..1 blend factor m, giving A*(1-m) + B*m.
					// Example: A=20, B=80, mask 25 gives 35. A mask outside 0..100 extrapolates,
					// and the flag records any result that has to be held.
					fC									*= TO_PERCENT_MULTIPLIER;
					fB									*= fC;
					fA									*= (1.0f-fC);
					fA									+= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Max										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// Example: A=30, B=80, amount 50 gives max(30, 40) = 40. The flag is set only
					// when the larger value is itself outside 0..100.
					fA									= Math.Max(fA, fB);
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Median									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					// B is centred on 50 before weighting. Example: A=90, B=100, amount 50 gives
					// 90 + 25 = 115, which is held to 100 and sets the flag.
					fB									-= MIDDLE_VALUE;
					fB									*= fCombineAmount;
					fA									+= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Min										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// At amount 0 this is min(A, 0), so every positive A becomes 0 without setting
					// the flag, because 0 is not below 0.
					fA									= Math.Min(fA, fB);
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Modulus									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// Zero cells in A or in the weighted B (all of B at a zero amount) are copied
					// from A and never marked as clipped.
					if(fA==0.0f)
						faArrayOut[Y][X]					= fA;
					else
					if(fB==0.0f)
						faArrayOut[Y][X]					= fA;
					else {
						// The remainder keeps A's sign. Example: A=70, B=60, amount 50 gives 70 %
						// 30 = 10. Only the branch that runs % can set the flag.
						fA									%= fB;
						if(fA<0.0f) {
							fA									= 0.0f;
							m_nIsClipping						= true;
						}
						if(fA>100.0f) {
							fA									= 100.0f;
							m_nIsClipping						= true;
						}
						faArrayOut[Y][X]					= fA;
					}
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Mul										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// This is a plain product, so for 0..100 inputs at useful amounts many cells
					// pass 100 and set the flag. Example: A=20, B=2, amount 100 gives 40 with no
					// clipping.
					fA									*= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Multiply								(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			float							fMultipler							= 100.0f/(1.0f+fCombineAmount);

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					fA									*= fB;
					// The divisor is 100 / (1 + weight). Example: A=50, B=40, amount 100 gives
					// 2000 / 50 = 40. At amount 0 every cell is 0 and the flag stays false.
					fA									/= fMultipler;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					NonEqual								(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// This is the complement of Equal, and fB is reused as the result. At amount 0
					// every non-zero A cell is kept, so the map is copied from A, and the flag
					// stays false because there are no holds.
					if(fA!=fB)
						fB									= fA;
					else
						fB									= 0.0f;
					faArrayOut[Y][X]					= fB;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					NthRoot									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB, F;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// The degree is the weighted B rounded half up to an int, as in the array
					// NthRoot. Example: B=30 at amount 10 gives degree 3.
					F									= Mathx.NthRoot(fA, (int)(fB+0.5f));
					F									--;
					// The holds on F do not touch the flag. After them F*100 already lies in
					// 0..100 whenever F is a number, so the flag blocks below do not fire for a
					// numeric F.
					if(F<0.0f)
						F									= 0.0f;
					if(F>1.0f)
						F									= 1.0f;
					fA									= F*100.0f;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Or										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// As in the array Or, the inputs are rounded half up before the bitwise OR.
					// Example: 100 OR 27 = 127, which is held to 100 and sets the flag.
					fA									= (int)(fA+0.5f)|(int)(fB+0.5f);
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Percent									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA								= faArrayInA[Y][X];
					fB								= faArrayInB[Y][X];
					fB								*= fCombineAmount;
					// The weighted B becomes a fraction of A. Example: A=80, B=50, amount 100
					// gives 40. With B above 100 the fraction passes 1, so A can be raised past
					// 100, which sets the flag.
					fB								*= TO_PERCENT_MULTIPLIER;
					fA								*= fB;
					if(fA<0.0f) {
						fA								= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA								= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Power									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// The exponent is the weighted B as a fraction. Example: A=25, B=50, amount
					// 100 gives 0.25 to the power 0.5 = 0.5, and the result 50. At amount 0 every
					// cell becomes exactly 100, which is not above 100, so the flag is not set.
					fA									= (float)Math.Pow(fA*TO_PERCENT_MULTIPLIER, fB*TO_PERCENT_MULTIPLIER);
					fA									*= 100.0f;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Replace									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					// The test is strictly "greater than". Example: amount 60 keeps A where B is
					// 60 and takes B where B is 75. Nothing here sets the flag, so it is false
					// afterwards.
					if(fB>fCombineAmount)
						faArrayOut[Y][X]					= fB;
					else
						faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Screen									(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					// The weight scales B, then both values become fractions for the screen
					// formula 1 - (1-a)(1-b).
					fB									*= fCombineAmount;
					fA									*= TO_PERCENT_MULTIPLIER;			
					fB									*= TO_PERCENT_MULTIPLIER;			
					// Example: A=50, B=50, amount 100 gives 1 - 0.25 = 0.75, and the result 75. At
					// amount 0, b is 0 and the result is A. For fractions in 0..1 the result stays
					// in 0..1, so the flag fires only for out-of-range inputs.
					fA									= 1f-((1f-fA)*(1f-fB));
					fA									*= 100f;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Subtract								(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			// The divisor 1 + weight matches Add's, so the difference shrinks as the weight grows.
			float							fMultipler							= (1.0f+fCombineAmount);

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// Example: A=80, B=40, amount 50 gives 60 / 1.5 = 40. A=10, B=60 at the same
					// amount gives -20 / 1.5, which is held to 0 and sets the flag.
					fA									-= fB;
					fA									/= fMultipler;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Subtractive								(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// This is a plain difference with no divisor. Example: A=30, B=60, amount 100
					// gives -30, which is held to 0 and sets the flag.
					fA									-= fB;
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}

		/// <summary>
		/// Combines the datamaps into the output datamap.
		/// </summary>
		/// <returns>False if the sizes of the datamaps differ.</returns>
		public static bool					Xor										(Datamap cDatamapInA, Datamap cDatamapInB, float fCombineAmount, Datamap cDatamapOut, System.ComponentModel.BackgroundWorker cBackgroundWorker) {
			int								X, Y;
			float							fA, fB;

			float[][]						faArrayInA							= cDatamapInA.Array;
			float[][]						faArrayInB							= cDatamapInB.Array;
			float[][]						faArrayOut							= cDatamapOut.Array;
			int								nWidth								= cDatamapInA.Width;
			int								nLength								= cDatamapInA.Length;
			if(cDatamapInB.Width != nWidth)
				return(false);
			if(cDatamapInB.Length != nLength)
				return(false);
			if(cDatamapOut.Width != nWidth)
				return(false);
			if(cDatamapOut.Length != nLength)
				return(false);
			fCombineAmount						*= TO_PERCENT_MULTIPLIER;

			QUAMERA.HMES.BackgroundWorkerProgress.Report.SetReportProgressInterval(nLength);
			m_nIsClipping						= false;
			for(Y=0; Y<nLength; Y++) {
				for(X=0; X<nWidth; X++) {
					fA									= faArrayInA[Y][X];
					fB									= faArrayInB[Y][X];
					fB									*= fCombineAmount;
					// Both values are rounded half up before the XOR. Example: 12 XOR 10 = 6, and
					// 100 XOR 27 = 127, which is held to 100 and sets the flag.
					fA									= (int)(fA+0.5f)^(int)(fB+0.5f);
					if(fA<0.0f) {
						fA									= 0.0f;
						m_nIsClipping						= true;
					}
					if(fA>100.0f) {
						fA									= 100.0f;
						m_nIsClipping						= true;
					}
					faArrayOut[Y][X]					= fA;
				}
				QUAMERA.HMES.BackgroundWorkerx.ReportProgress(cBackgroundWorker, Y, nLength);
			}

			return(true);
		}
	}
}
