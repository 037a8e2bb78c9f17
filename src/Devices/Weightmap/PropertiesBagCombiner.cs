/*
 * Holds one float setting per weightmap combine mode. Each setting is a property whose attributes
 * describe it to a property editor: a category naming the mode, a shared display label, a
 * description carrying the mode's formula, and a 0 to 100 range. The attributes come from
 * System.ComponentModel and System.ComponentModel.DataAnnotations and are read by whatever
 * reflects over the properties, since nothing in this class reads them. The getters and setters
 * only read and write their backing fields, so there is no other shared state and no required call
 * order. SetToDefault returns every field to zero, which is also the state of a new instance
 * because float fields start at 0f.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <summary>
    /// Declared without an access modifier, so it is internal and usable only inside its own
    /// assembly. Each mode is a private field plus a public property, and adding a mode means
    /// adding both and a matching reset line in SetToDefault.
    /// </summary>
    class PropertiesBagCombiner
    {
        /// <summary>
        /// Backing field for the Add mode; like every field here it starts at 0f and changes only
        /// through its property setter or SetToDefault.
        /// </summary>
        private float m_fAddCombineAmount;
        /// <summary>
        /// DisplayName is the same Combine amount label on every property, so Category and
        /// Description are what tell the modes apart to a user. Range records 0 to 100 as metadata
        /// only: the setter below stores whatever float it is given, including negative values or
        /// values above 100, unless a caller checks the attribute first.
        /// </summary>
        [Category("Add")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Add combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = ((A + (B * combineamount)) / (1 + combineamount))")]
        [Range(0d, 100d)]
        public float AddCombineAmount
        {
            get { return m_fAddCombineAmount; }
            // Plain assignment with no change notification, so a bound editor sees a new value
            // only when it reads the property again.
            set { m_fAddCombineAmount = value; }
        }

        private float m_fAdditiveCombineAmount;
        /// <summary>
        /// By the formulas in the two descriptions, Additive is Add without the division: with A =
        /// 10, B = 4 and amount 0.5, Add gives (10 + 2) / 1.5 = 8 while Additive gives 10 + 2 = 12.
        /// </summary>
        [Category("Additive")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Additive combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A + (B * combineamount)")]
        [Range(0d, 100d)]
        public float AdditiveCombineAmount
        {
            get { return m_fAdditiveCombineAmount; }
            set { m_fAdditiveCombineAmount = value; }
        }

        private float m_fAndCombineAmount;
        /// <summary>
        /// Stored as a float like every other amount, even though the described formula combines A
        /// and the scaled B with AND.
        /// </summary>
        [Category("And")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The And combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A AND (B * combineamount)")]
        [Range(0d, 100d)]
        public float AndCombineAmount
        {
            get { return m_fAndCombineAmount; }
            set { m_fAndCombineAmount = value; }
        }

        private float m_fAverageCombineAmount;
        /// <summary>
        /// Per its description, A = 10 and B = 4 give (10 + 4) / 2 = 7.
        /// </summary>
        [Category("Average")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Average combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = (A + B) / 2")]
        [Range(0d, 100d)]
        public float AverageCombineAmount
        {
            get { return m_fAverageCombineAmount; }
            set { m_fAverageCombineAmount = value; }
        }

        private float m_fBurnCombineAmount;
        /// <summary>
        /// The stated formula scales B by MAX first, so with B = MAX / 2 and amount 1, C = A * (1 -
        /// 0.5) = A / 2. Dodge further down uses the same term added to 1 instead of subtracted
        /// from it.
        /// </summary>
        [Category("Burn")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Burn combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A * (1 - ((B / MAX) * combineamount))")]
        [Range(0d, 100d)]
        public float BurnCombineAmount
        {
            get { return m_fBurnCombineAmount; }
            set { m_fBurnCombineAmount = value; }
        }

        private float m_fDivCombineAmount;
        /// <summary>
        /// Div and Divide are separate modes with separate fields. Per the descriptions, Div is the
        /// bare quotient, for example 10 / (4 * 0.5) = 5, while Divide also divides that quotient
        /// by MAX / (1 + amount).
        /// </summary>
        [Category("Div")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Div combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A / (B * combineamount)")]
        [Range(0d, 100d)]
        public float DivCombineAmount
        {
            get { return m_fDivCombineAmount; }
            set { m_fDivCombineAmount = value; }
        }

        private float m_fDivideCombineAmount;
        [Category("Divide")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Divide combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = ((A / (B * combineamount)) / (MAX / (1 + combineamount)))")]
        [Range(0d, 100d)]
        public float DivideCombineAmount
        {
            get { return m_fDivideCombineAmount; }
            set { m_fDivideCombineAmount = value; }
        }

        private float m_fDodgeCombineAmount;
        /// <summary>
        /// With B = MAX / 2 and amount 1, the stated formula gives C = A * (0.5 + 1) = 1.5 * A, the
        /// mirror of Burn.
        /// </summary>
        [Category("Dodge")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Dodge combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A * (((B / MAX) * combineamount) + 1)")]
        [Range(0d, 100d)]
        public float DodgeCombineAmount
        {
            get { return m_fDodgeCombineAmount; }
            set { m_fDodgeCombineAmount = value; }
        }

        private float m_fEqualCombineAmount;
        /// <summary>
        /// The described test is exact equality between A and the scaled B. With A = 8 and B = 4,
        /// amount 2 keeps C = 8, while amount 2.1 gives C = 0.
        /// </summary>
        [Category("Equal")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Equal combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "if A = (B * combineamount) then C == A else C = 0")]
        [Range(0d, 100d)]
        public float EqualCombineAmount
        {
            get { return m_fEqualCombineAmount; }
            set { m_fEqualCombineAmount = value; }
        }

        private float m_fHigherCombineAmount;
        /// <summary>
        /// Per the description, with A = 5 and B = 4, amount 2 makes 8 &gt; 5 so C = 5, and amount
        /// 1 makes 4 not above 5 so C = 0.
        /// </summary>
        [Category("Higher")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Higher combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "If (B * combineamount) > A then C = A else C = 0")]
        [Range(0d, 100d)]
        public float HigherCombineAmount
        {
            get { return m_fHigherCombineAmount; }
            set { m_fHigherCombineAmount = value; }
        }

        private float m_fIfCombineAmount;
        /// <summary>
        /// Only the sign of B * amount matters in the stated test, so any positive amount gives the
        /// same mask. An amount of 0 makes 0 &gt; 0 false, so C = 0 for every B.
        /// </summary>
        [Category("If")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The If combine amount.  B functions as a mask.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "If (B * combineamount) > 0 then C = A else C = 0")]
        [Range(0d, 100d)]
        public float IfCombineAmount
        {
            get { return m_fIfCombineAmount; }
            set { m_fIfCombineAmount = value; }
        }

        private float m_fLowerCombineAmount;
        /// <summary>
        /// The reverse of Higher: with A = 5 and B = 4, amount 1 gives 4 &lt; 5 so C = 5, and
        /// amount 2 gives 8, which is not below 5, so C = 0.
        /// </summary>
        [Category("Lower")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Lower combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "If (B * combineamount) < A then C = A else C = 0")]
        [Range(0d, 100d)]
        public float LowerCombineAmount
        {
            get { return m_fLowerCombineAmount; }
            set { m_fLowerCombineAmount = value; }
        }

        private float m_fMaxCombineAmount;
        /// <summary>
        /// With A = 5, B = 4 and amount 2, the stated formula gives Max(5, 8) = 8. Min further down
        /// gives 5 for the same inputs.
        /// </summary>
        [Category("Max")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Max combine amount.  Return the higher value.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = Max(A, (B * combineamount))")]
        [Range(0d, 100d)]
        public float MaxCombineAmount
        {
            get { return m_fMaxCombineAmount; }
            set { m_fMaxCombineAmount = value; }
        }

        private float m_fMedianCombineAmount;
        /// <summary>
        /// MIDDLE in the stated formula shifts B, so B values below it lower A and values above it
        /// raise A. An amount of 0 leaves A unchanged.
        /// </summary>
        [Category("Median")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Median combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A + ((B - MIDDLE) * combineamount)")]
        [Range(0d, 100d)]
        public float MedianCombineAmount
        {
            get { return m_fMedianCombineAmount; }
            set { m_fMedianCombineAmount = value; }
        }

        private float m_fMinCombineAmount;
        [Category("Min")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Min combine amount.  Return the lower value.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = Min(A, (B * combineamount))")]
        [Range(0d, 100d)]
        public float MinCombineAmount
        {
            get { return m_fMinCombineAmount; }
            set { m_fMinCombineAmount = value; }
        }

        private float m_fModulusCombineAmount;
        /// <summary>
        /// With A = 10, B = 4 and amount 0.75, the stated formula gives 10 % 3 = 1.
        /// </summary>
        [Category("Modulus")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Modulus combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A % (B * combineamount)")]
        [Range(0d, 100d)]
        public float ModulusCombineAmount
        {
            get { return m_fModulusCombineAmount; }
            set { m_fModulusCombineAmount = value; }
        }

        private float m_fMulCombineAmount;
        /// <summary>
        /// Mul is the bare product, for example 10 * (4 * 0.5) = 20. Multiply below rescales that
        /// product by MAX / (1 + amount).
        /// </summary>
        [Category("Mul")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Mul combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A * (B * combineamount)")]
        [Range(0d, 100d)]
        public float MulCombineAmount
        {
            get { return m_fMulCombineAmount; }
            set { m_fMulCombineAmount = value; }
        }

        private float m_fMultiplyCombineAmount;
        [Category("Multiply")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Multiply combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = ((A * (B * combineamount)) / (MAX / (1 + combineamount)))")]
        [Range(0d, 100d)]
        public float MultiplyCombineAmount
        {
            get { return m_fMultiplyCombineAmount; }
            set { m_fMultiplyCombineAmount = value; }
        }

        private float m_fNonEqualCombineAmount;
        /// <summary>
        /// The inverse test of Equal: with A = 8 and B = 4, amount 2 gives C = 0, while amount 2.1
        /// keeps C = 8.
        /// </summary>
        [Category("NonEqual")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The NonEqual combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "if A != (B * combineamount) then C == A else C = 0")]
        [Range(0d, 100d)]
        public float NonEqualCombineAmount
        {
            get { return m_fNonEqualCombineAmount; }
            set { m_fNonEqualCombineAmount = value; }
        }

        private float m_fNthRootCombineAmount;
        [Category("NthRoot")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The NthRoot combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = NthRoot(A, B)")]
        [Range(0d, 100d)]
        public float NthRootCombineAmount
        {
            get { return m_fNthRootCombineAmount; }
            set { m_fNthRootCombineAmount = value; }
        }

        private float m_fOrCombineAmount;
        [Category("Or")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Or combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A OR (B * combineamount)")]
        [Range(0d, 100d)]
        public float OrCombineAmount
        {
            get { return m_fOrCombineAmount; }
            set { m_fOrCombineAmount = value; }
        }

        private float m_fPercentCombineAmount;
        [Category("Percent")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Percent combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A * B%)")]
        [Range(0d, 100d)]
        public float PercentCombineAmount
        {
            get { return m_fPercentCombineAmount; }
            set { m_fPercentCombineAmount = value; }
        }

        private float m_fPowerCombineAmount;
        /// <summary>
        /// With A = 2 and B = 3, amount 1 gives 2 pow 3 = 8. An amount of 0 makes the exponent 0
        /// whatever B is.
        /// </summary>
        [Category("Power")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Power combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A pow (B * combineamount)")]
        [Range(0d, 100d)]
        public float PowerCombineAmount
        {
            get { return m_fPowerCombineAmount; }
            set { m_fPowerCombineAmount = value; }
        }

        private float m_fReplaceCombineAmount;
        /// <summary>
        /// Here the amount is a threshold on B rather than a scale factor. With amount 50, B = 60
        /// replaces A and B = 40 keeps A.
        /// </summary>
        [Category("Replace")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Replace combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "if B > combineamount, C = B, else C = A")]
        [Range(0d, 100d)]
        public float ReplaceCombineAmount
        {
            get { return m_fReplaceCombineAmount; }
            set { m_fReplaceCombineAmount = value; }
        }

        private float m_fSubtractCombineAmount;
        /// <summary>
        /// With A = 10, B = 4 and amount 0.5, the stated formula gives (10 - 2) / 1.5 ≈ 5.33, while
        /// Subtractive below gives 10 - 2 = 8.
        /// </summary>
        [Category("Subtract")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Subtract combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = ((A - (B * combineamount)) / (1 + combineamount))")]
        [Range(0d, 100d)]
        public float SubtractCombineAmount
        {
            get { return m_fSubtractCombineAmount; }
            set { m_fSubtractCombineAmount = value; }
        }

        private float m_fSubtractiveCombineAmount;
        [Category("Subtractive")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Subtractive combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A - (B * combineamount)")]
        [Range(0d, 100d)]
        public float SubtractiveCombineAmount
        {
            get { return m_fSubtractiveCombineAmount; }
            set { m_fSubtractiveCombineAmount = value; }
        }

        private float m_fXorCombineAmount;
        /// <summary>
        /// Like And and Or, stored as a plain float even though the described formula uses a
        /// bitwise operator.
        /// </summary>
        [Category("Xor")]
        [DisplayName("Combine amount")]
        [Browsable(true)]
        [ReadOnly(false)]
        [Bindable(true)]
        [DesignOnly(false)]
        [Description("The Xor combine amount.\r\n" +
            "Range: 0.0 to 100.0\r\n" +
            "C = A XOR (B * combineamount)")]
        [Range(0d, 100d)]
        public float XorCombineAmount
        {
            get { return m_fXorCombineAmount; }
            set { m_fXorCombineAmount = value; }
        }



        /// <summary>
        /// Writes the fields directly rather than through the properties and sets all 27 amounts to
        /// 0f, the same state a new instance has. Each backing field declared above appears here
        /// exactly once, so a newly added mode needs its own line or it keeps its old value across
        /// a reset.
        /// </summary>
        public void SetToDefault()
        {
            // Order follows the declaration order, which is alphabetical by mode name, so a
            // missing entry shows up as a gap when the two lists are compared.
            m_fAddCombineAmount = 0f;
            m_fAdditiveCombineAmount = 0f;
            m_fAndCombineAmount = 0f;
            m_fAverageCombineAmount = 0f;
            m_fBurnCombineAmount = 0f;
            m_fDivCombineAmount = 0f;
            m_fDivideCombineAmount = 0f;
            m_fDodgeCombineAmount = 0f;
            m_fEqualCombineAmount = 0f;
            m_fHigherCombineAmount = 0f;
            m_fIfCombineAmount = 0f;
            m_fLowerCombineAmount = 0f;
            m_fMaxCombineAmount = 0f;
            m_fMedianCombineAmount = 0f;
            m_fMinCombineAmount = 0f;
            m_fModulusCombineAmount = 0f;
            m_fMulCombineAmount = 0f;
            m_fMultiplyCombineAmount = 0f;
            m_fNonEqualCombineAmount = 0f;
            m_fNthRootCombineAmount = 0f;
            m_fOrCombineAmount = 0f;
            m_fPercentCombineAmount = 0f;
            m_fPowerCombineAmount = 0f;
            m_fReplaceCombineAmount = 0f;
            m_fSubtractCombineAmount = 0f;
            m_fSubtractiveCombineAmount = 0f;
            m_fXorCombineAmount = 0f;

        }
    }
}
