using System;

namespace QUAMERA.HMES
{
  /// <summary>
  /// Provides extension methods for the Boolean class, including conversion methods Int and Bool
  /// </summary>
  internal static class ExtensionBoolean
  {
    /// <summary>
    /// Convert a bool to an int (0 or 1)
    /// </summary>
    public static Int32 BoolToInt(this Boolean value)
    {
      return value ? 1 : 0;
    }

    /// <summary>
    /// Convert an int to a bool. Note: This returns false if the int is 0. All other values are true
    /// </summary>
    public static Boolean IntToBool(this Int32 value)
    {
      // Any nonzero value, including negatives, gives true; for example -1 gives true.
      return value == 0 ? false : true;
    }
  }
}
