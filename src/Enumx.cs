using System;
using System.Linq;

namespace QUAMERA.HMES
{
  /// <summary>
  /// Provides utility methods for enum manipulation.
  ///
  /// Usage;
  /// Enum eEnum = Enum.someEnumItem;
  /// Enumx.Clamp(ref eEnum);
  /// </summary>
  internal static class Enumx
  {
    /// <summary>
    /// Clamp an enum to given min and max
    /// </summary>
    public static Enum Clamp(this Enum value, Enum minimum, Enum maximum)
    {
      // Compares underlying values as Int32, so an enum whose values do not fit in Int32 throws
      // from Convert.ToInt32 rather than clamping.
      if (Convert.ToInt32(value) < Convert.ToInt32(minimum))
      {
        return minimum;
      }
      else
      {
        if (Convert.ToInt32(value) > Convert.ToInt32(maximum))
        {
          return maximum;
        }
        else
        {
          return value;
        }
      }
    }

    /// <summary>
    /// Clamp an enum to the given type T
    /// </summary>
    public static void Clamp<T>(ref T value)
    {
      // These bounds are the smallest and largest underlying values of the declared members.
      Int32 iMin = Enum.GetValues(typeof(T)).Cast<Object>().Select(v => Convert.ToInt32(v)).DefaultIfEmpty().Min();
      Int32 iMax = Enum.GetValues(typeof(T)).Cast<Object>().Select(v => Convert.ToInt32(v)).DefaultIfEmpty().Max();

      if (Convert.ToInt32(value) < iMin)
      {
        // The bounds are member values, so the clamped result is a defined member.
        value = (T)Enum.ToObject(typeof(T), iMin);
      }
      else
      {
        if (Convert.ToInt32(value) > iMax)
        {
          value = (T)Enum.ToObject(typeof(T), iMax);
        }
      }
    }

    /// <summary>
    /// Clamp an enum to the given type T
    /// </summary>
    public static T Clamp<T>(this T value)
    {
      // Same value-based bounds as the ref overload; an enum with members 10, 20 and 30 gives a
      // range of 10 to 30.
      Int32 iMin = Enum.GetValues(typeof(T)).Cast<Object>().Select(v => Convert.ToInt32(v)).DefaultIfEmpty().Min();
      Int32 iMax = Enum.GetValues(typeof(T)).Cast<Object>().Select(v => Convert.ToInt32(v)).DefaultIfEmpty().Max();

      if (Convert.ToInt32(value) < iMin)
      {
        return (T)Enum.ToObject(typeof(T), iMin);
      }
      else
      {
        if (Convert.ToInt32(value) > iMax)
        {
          return (T)Enum.ToObject(typeof(T), iMax);
        }
        else
        {
          return value;
        }
      }
    }

    /// <summary>
    /// Clamp an enum to given min and max
    /// </summary>
    public static void Clamp<T>(ref T value, T minimum, T maximum)
    {
      // The second test runs even after the first assignment, so when minimum is above maximum the
      // value ends at maximum.
      if (Convert.ToInt32(value) < Convert.ToInt32(minimum))
      {
        value = minimum;
      }

      if (Convert.ToInt32(value) > Convert.ToInt32(maximum))
      {
        value = maximum;
      }
    }

    /// <summary>
    /// Converts an integer value to an enum of type T with range checking.
    /// 
    /// Returns true if the value is in the range of the enum and eEnumItem is valid.
    /// Returns false if the value is out of range and eEnumItem is initialized to the default
    /// </summary>
    public static Boolean ParseInt<T>(this Int32 iIntegerValue, out T eEnumItem)
    {
      try
      {
        // Enum.IsDefined throws when T is not an enum type; the catch below turns that into a
        // false result with the default value.
        if (Enum.IsDefined(typeof(T), iIntegerValue))
        {
          eEnumItem = (T)Enum.ToObject(typeof(T), iIntegerValue);

          return true;
        }
        else
        {
          eEnumItem = default;

          return false;
        }
      }
      catch
      {
        eEnumItem = default;

        return false;
      }
    }

    /// <summary>
    /// Converts an integer value, expressed as a string, to an enum of type T with range checking.
    /// 
    /// Returns true if zIntegerString correctly parses into an Int32 and the value is in the range of the enum and eEnumItem is valid.
    /// Returns false if zIntegerString can't be parsed into an Int32 or the value is out of range of the enum, and eEnumItem is initialized to the default
    /// </summary>
    public static Boolean ParseIntString<T>(this String zIntegerString, out T eEnumItem)
    {
      try
      {
        Int32 iValue;

        // A string that parses but names no defined member, or a null string, takes the false
        // path.
        if (Int32.TryParse(zIntegerString, out iValue) && Enum.IsDefined(typeof(T), iValue))
        {
          eEnumItem = (T)Enum.ToObject(typeof(T), iValue);

          return true;
        }
        else
        {
          eEnumItem = default;

          return false;
        }
      }
      catch
      {
        eEnumItem = default;

        return false;
      }
    }

    /// <summary>
    /// Converts a string value to an enum of type T with range checking.
    /// Returns true if the string is a valid enum value of type T and eEnumItem is valid.
    /// Returns false if the string is not valid, and eEnumItem is initialized to the default
    /// </summary>
    public static Boolean ParseString<T>(this String zStringValue, out T eEnumItem)
    {
      try
      {
        // Enum.IsDefined with a string is case-sensitive and matches member names only, so a
        // numeric string such as "2" is rejected here.
        if (Enum.IsDefined(typeof(T), zStringValue))
        {
          eEnumItem = (T)Enum.Parse(typeof(T), zStringValue);

          return true;
        }
        else
        {
          eEnumItem = default;

          return false;
        }
      }
      catch
      {
        eEnumItem = default;

        return false;
      }
    }

    /// <summary>
    /// Convert an enum to an Int32
    /// </summary>
    public static Int32 ToInt(this Enum eEnumItem)
    {
      try
      {
        // Values outside Int32 range throw, and the catch then returns 0, which cannot be told
        // apart from a real zero.
        return Convert.ToInt32(eEnumItem);
      }
      catch
      {
      }

      return 0;
    }

    /// <summary>
    /// Convert an enum to an Int32 and return the value in a string
    /// </summary>
    public static String ToIntToString(this Enum eEnumItem)
    {
      try
      {
        // On failure an empty string is returned instead of a number.
        return Convert.ToString(Convert.ToInt32(eEnumItem));
      }
      catch
      {
      }

      return String.Empty;
    }

    /// <summary>
    /// Returns the default enum value if not a valid member of the enum list
    /// </summary>
    public static T ValidateItem<T>(this T eEnumItem)
    {
      try
      {
        // The default is returned even when it is not itself a defined member of T.
        return Enum.IsDefined(typeof(T), eEnumItem) ? eEnumItem : default;
      }
      catch
      {
      }

      return default;
    }

    /// <summary>
    /// Clamp to the default enum value if not a valid member of the enum list
    /// </summary>
    public static void ValidateItem<T>(ref T eEnumItem)
    {
      try
      {
        if (!Enum.IsDefined(typeof(T), eEnumItem))
        {
          eEnumItem = default;
        }
      }
      catch
      {
        eEnumItem = default;
      }
    }
  }
}
