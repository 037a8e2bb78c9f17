using System;

namespace QUAMERA.HMES
{
  /// <summary>
  /// Provides standardized extension methods for all of the numeric data types based on the format
  /// value.IsInside(minimum, maximum);
  /// </summary>
  internal static class ExtensionNumeric
  {
    #region Numeric - Inside

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Byte value, Byte minimum, Byte maximum)
    {
      // Both bounds are excluded: 5.IsInside(5, 10) is false and 7.IsInside(5, 10) is true.
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this SByte value, SByte minimum, SByte maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Int16 value, Int16 minimum, Int16 maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this UInt16 value, UInt16 minimum, UInt16 maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Int32 value, Int32 minimum, Int32 maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this UInt32 value, UInt32 minimum, UInt32 maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Int64 value, Int64 minimum, Int64 maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this UInt64 value, UInt64 minimum, UInt64 maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Single value, Single minimum, Single maximum)
    {
      // Any comparison with NaN is false, so a NaN value or bound always makes IsInside false.
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Double value, Double minimum, Double maximum)
    {
      return (value > minimum) && (value < maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum but NOT INCLUSIVE!!!
    /// </summary>
    public static Boolean IsInside(this Decimal value, Decimal minimum, Decimal maximum)
    {
      return (value > minimum) && (value < maximum);
    }
    #endregion

    #region Numeric - Outside

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Byte value, Byte minimum, Byte maximum)
    {
      // Both bounds count as inside, so IsOutside is the exact negation of IsWithin for integers:
      // 5.IsOutside(5, 10) is false.
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this SByte value, SByte minimum, SByte maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Int16 value, Int16 minimum, Int16 maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this UInt16 value, UInt16 minimum, UInt16 maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Int32 value, Int32 minimum, Int32 maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this UInt32 value, UInt32 minimum, UInt32 maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Int64 value, Int64 minimum, Int64 maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this UInt64 value, UInt64 minimum, UInt64 maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Single value, Single minimum, Single maximum)
    {
      // NaN is never outside either, because both comparisons are false; NaN therefore fails both
      // IsWithin and IsOutside.
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Double value, Double minimum, Double maximum)
    {
      return (value < minimum) || (value > maximum);
    }

    /// <summary>
    /// Returns if a value is outside the range minimum and maximum
    /// </summary>
    public static Boolean IsOutside(this Decimal value, Decimal minimum, Decimal maximum)
    {
      return (value < minimum) || (value > maximum);
    }
    #endregion

    #region Numeric - Within

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Byte value, Byte minimum, Byte maximum)
    {
      // The negated test is equivalent to value <= maximum for integers, so both bounds are
      // included: 10.IsWithin(5, 10) is true.
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this SByte value, SByte minimum, SByte maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Int16 value, Int16 minimum, Int16 maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this UInt16 value, UInt16 minimum, UInt16 maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Int32 value, Int32 minimum, Int32 maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this UInt32 value, UInt32 minimum, UInt32 maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Int64 value, Int64 minimum, Int64 maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this UInt64 value, UInt64 minimum, UInt64 maximum)
    {
      return (value >= minimum) && !(value > maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Single value, Single minimum, Single maximum)
    {
      // Both bounds are included. Written directly as <= so that NaN yields false; a negated >
      // would let a NaN maximum pass.
      return (value >= minimum) && (value <= maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Double value, Double minimum, Double maximum)
    {
      return (value >= minimum) && (value <= maximum);
    }

    /// <summary>
    /// Returns if a value is within the range minimum and maximum
    /// </summary>
    public static Boolean IsWithin(this Decimal value, Decimal minimum, Decimal maximum)
    {
      return (value >= minimum) && (value <= maximum);
    }
    #endregion
  }
}
