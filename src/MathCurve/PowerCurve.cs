/*
 * Reshapes a value through the curve x^(x/100) and blends it with the input by a depth weight from
 * 0 to 1. Each curve has a fixed 0 to 100 overload and an overload that maps a caller range onto 0
 * to 100, curves it and maps it back before blending. The methods hold no state.
 */
#nullable disable

using System;



namespace QUAMERA.HMES.MathCurve
{
	internal static class PowerCurve
	{
		/// <summary>
		/// At depth 1 the result is the pure curve, and at depth 0 it is the clamped input; input
		/// 50 gives 50^0.5 ≈ 7.07, so depth 0.5 yields 0.5*50 + 0.5*7.07 ≈ 28.54.
		/// </summary>
		public static double CurveNormal(double dInput, double dDepth)
		{
			// Clamp input and depth
			if (dInput < 0) dInput = 0;
			if (dInput > 100) dInput = 100;
			if (dDepth < 0) dDepth = 0;
			if (dDepth > 1) dDepth = 1;

			// The exponent grows with the input, so the curve meets the identity at 100 (100^1 =
			// 100), while input 0 gives Math.Pow(0, 0) = 1.
			double curved = Math.Pow(dInput, dInput * 0.01);

			return (1.0 - dDepth) * dInput + dDepth * curved;
		}

		public static double CurveNormal(double dInput, double dMinimumValue, double dMaximumValue, double dDepth)
		{
			// Clamp input and depth
			if (dInput < dMinimumValue) dInput = dMinimumValue;
			if (dInput > dMaximumValue) dInput = dMaximumValue;
			if (dDepth < 0) dDepth = 0;
			if (dDepth > 1) dDepth = 1;

			// Normalize input
			double normalizedInput = dInput;
			double inputRange = dMaximumValue - dMinimumValue;
			double scalingFactor = 100 / inputRange;
			// Maps the clamped input onto 0 to 100: with min 0 and max 200, scalingFactor is 0.5
			// and input 100 becomes 50.
			double intermediateValue = (normalizedInput - dMinimumValue) * scalingFactor;

			// Apply power curve
			double curved = Math.Pow(intermediateValue, intermediateValue * 0.01);

			// Denormalize output
			curved = curved / scalingFactor;
			// Continuing the example, 7.07 / 0.5 + 0 ≈ 14.14 is back in caller units, so the blend
			// below mixes values of the same scale.
			curved = curved + dMinimumValue;

			// Apply depth influence
			return (1.0 - dDepth) * dInput + dDepth * curved;
		}

		public static double CurveMedium(double dInput, double dDepth)
		{
			// Clamp input and depth
			if (dInput < 0) dInput = 0;
			if (dInput > 100) dInput = 100;
			if (dDepth < 0) dDepth = 0;
			if (dDepth > 1) dDepth = 1;

			// Apply power curve
			double curved = Math.Pow(dInput, dInput * 0.01);
			// Input 50 gives 7.07² * 0.01 + 1 = 1.5 and input 100 gives 101, so at full depth the
			// output can exceed the 0 to 100 input range.
			curved = curved * curved * 0.01 + 1;

			// Apply depth influence
			return (1.0 - dDepth) * dInput + dDepth * curved;
		}

		public static double CurveMedium(double dInput, double dMinimumValue, double dMaximumValue, double dDepth)
		{
			// Clamp input and depth
			if (dInput < dMinimumValue) dInput = dMinimumValue;
			if (dInput > dMaximumValue) dInput = dMaximumValue;
			if (dDepth < 0) dDepth = 0;
			if (dDepth > 1) dDepth = 1;

			// Normalize input
			double normalizedInput = dInput;
			double inputRange = dMaximumValue - dMinimumValue;
			double scalingFactor = 100 / inputRange;
			double intermediateValue = (normalizedInput - dMinimumValue) * scalingFactor;

			// Apply power curve
			double curved = Math.Pow(intermediateValue, intermediateValue * 0.01);
			// The +1 is added before denormalizing, so it scales with the range: with min 0 and
			// max 200, input 200 maps to 100, curves to 101 and returns 202 at depth 1.
			curved = curved * curved * 0.01 + 1;

			// Denormalize output
			curved = curved / scalingFactor;
			curved = curved + dMinimumValue;

			// Apply depth influence
			return (1.0 - dDepth) * dInput + dDepth * curved;
		}

		public static double CurveDeep(double dInput, double dDepth)
		{
			// Clamp input and depth
			if (dInput < 0) dInput = 0;
			if (dInput > 100) dInput = 100;
			if (dDepth < 0) dDepth = 0;
			if (dDepth > 1) dDepth = 1;

			// Apply power curve
			double curved = Math.Pow(dInput, dInput * 0.01);
			// The smaller factor flattens the curve: input 50 gives 50 * 0.002 + 1 = 1.1 and input
			// 100 gives 21, the largest value at depth 1.
			curved = curved * curved * 0.002 + 1;

			// Apply depth influence
			return (1.0 - dDepth) * dInput + dDepth * curved;
		}

		public static double CurveDeep(double dInput, double dMinimumValue, double dMaximumValue, double dDepth)
		{
			// Clamp input and depth
			if (dInput < dMinimumValue) dInput = dMinimumValue;
			if (dInput > dMaximumValue) dInput = dMaximumValue;
			if (dDepth < 0) dDepth = 0;
			if (dDepth > 1) dDepth = 1;

			// Normalize input
			double normalizedInput = dInput;
			double inputRange = dMaximumValue - dMinimumValue;
			double scalingFactor = 100 / inputRange;
			double intermediateValue = (normalizedInput - dMinimumValue) * scalingFactor;

			// Apply power curve
			double curved = Math.Pow(intermediateValue, intermediateValue * 0.01);
			curved = curved * curved * 0.002 + 1;

			// Denormalize output
			curved = curved / scalingFactor;
			curved = curved + dMinimumValue;

			// Apply depth influence
			return (1.0 - dDepth) * dInput + dDepth * curved;
		}
	}
}
