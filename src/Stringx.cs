using System; 
using System.Text; 
using System.Windows.Forms; 
using System.Linq; namespace QUAMERA.HMES 
{ 
    /// <summary>
    /// Static helpers for building display text and parsing short tokens; no method here keeps
    /// state between calls.
    /// </summary>
    internal static class Stringx
    {
        /// <summary>
        /// Creates a new string with two null characters appended to the end of the string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with two null characters appended to the end.</returns>
        public static string AppendDoubleNull(this string value) {
            // The text is appended as given, so a null value yields just the two null characters.
            return value + "\0\0";
        }//End of Function AppendDoubleNull(string)


        /// <summary>
        /// Creates a new string with an environmental newline character(s) appended to the end of the string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with an environmental newline character(s) appended to the end.</returns>
        public static string AppendEnvironmentNewLine(this string value) {
            // Environment.NewLine follows the running platform, unlike AppendNewLine and
            // AppendReturnNewLine, which always add fixed characters.
            return value + Environment.NewLine;
        }//End of Function AppendEnvironmentNewLine(string)


        /// <summary>
        /// Creates a new string with a newline character appended to the end of the string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with a newline character appended to the end.</returns>
        public static string AppendNewLine(this string value) {
            return value + "\n";
        }//End of Function AppendNewLine(string)


        /// <summary>
        /// Creates a new string with a null character appended to the end of the string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with a null character appended to the end.</returns>
        public static string AppendNull(this string value) {
            return value + "\0";
        }//End of Function AppendNull(string)


        /// <summary>
        /// Creates a new string with a period appended to the end of the string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with a period appended to the end.</returns>
        public static string AppendPeriod(this string value) {
            return value + ".";
        }//End of Function AppendPeriod(string)

        
        /// <summary>
        /// Creates a new string with an Windows newline character appended to the end of the string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with an Windows newline character appended to the end.</returns>
        public static string AppendReturnNewLine(this string value) {
            return value + "\r\n";
        }//End of Function AppendReturnNewLine(string)


        /// <summary>
        /// Returns a string from a boolean.
        /// </summary>
        /// <param name="nBool">The boolean to be converted.</param>
        /// <returns>"True" or "False. if the boolean is true or false, respectively.</returns>
        public static string BoolTrueFalse(this bool nBool) {
            if (nBool == false) {
                // The words come from localized resources, so the text follows the UI culture
                // rather than being fixed English.
                return Properties.Resources.z_False;
            } else {
                return Properties.Resources.z_True;
            }//End of if
        }//End of Function BoolTrueFalse(bool)


        /// <summary>
        /// Returns a string from a boolean.
        /// </summary>
        /// <param name="nBool">The boolean to be converted.</param>
        /// <returns>"Yes" or "No. if the boolean is true or false, respectively.</returns>
        public static string BoolYesNo(this bool nBool) {
            if (nBool == false) {
                // The words come from localized resources, so the text follows the UI culture.
                return Properties.Resources.z_No;
            } else {
                return Properties.Resources.z_Yes;
            }//End of if
        }//End of Function BoolYesNo(bool)


        /// <summary>
        /// Creates a new string with the first string followed by a space followed by the second string inside curly braces.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with value1 followed by a space followed by the value2 inside curly braces.</returns>
        public static string ConcatWithBraces(this string value1, string value2) {
            return value1 + " {" + value2 + "}";
        }//End of Function ConcatWithBraces(string, string)


        /// <summary>
        /// Creates a new string with the first string followed by a space followed by the second string inside square brackets.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with value1 followed by a space followed by the value2 inside square brackets.</returns>
        public static string ConcatWithBrackets(this string value1, string value2) {
            return value1 + " [" + value2 + "]";
        }//End of Function ConcatWithBrackets(string, string)



        /// <summary>
        /// Creates a new string with the first string followed by a space followed by the second string inside parenthesis.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with value1 followed by a space followed by the value2 inside parenthesis.</returns>
        public static string ConcatWithParentheses(this string value1, string value2) {
            return value1 + " (" + value2 + ")";
        }//End of Function ConcatWithParentheses(string, string)

        
        /// <summary>
        /// Returns a string for a length.
        /// </summary>
        /// <param name="centimeters">The length.</param>
        public static string FormatCmsToCmsMetersKms(this long centimeters) {
            // The thresholds are strict, so exactly 100 cm still prints as "100 cm" and exactly
            // 100000 cm as "1000.0 m". The "0.0#" format gives one or two decimals, for example
            // 150 cm gives "1.5 m" and 123456 cm gives "1.23 km".
            if (centimeters > 100000) {
                return string.Format("{0:0.0#} km", (centimeters / 100000.0));
            } else if (centimeters > 100) {
                return string.Format("{0:0.0#} m", (centimeters / 100.0));
            } else {
                // Small values are printed as whole centimetres without a decimal format.
                return string.Format("{0} cm", centimeters);
            }//End if
        }//End of Function FormatCmsToCmsMetersKms(long)


        /// <summary>
        /// Returns a string for a length.
        /// </summary>
        /// <param name="centimeters">The length.</param>
        public static string FormatCmsToCmsMetersKms(this float centimeters) {
            // This matches the long overload: strict thresholds, with one or two decimals once a
            // value moves into metres or kilometres.
            if (centimeters > 100000) {
                return string.Format("{0:0.0#} km", (centimeters / 100000.0));
            } else if (centimeters > 100) {
                return string.Format("{0:0.0#} m", (centimeters / 100.0));
            } else {
                // A float below the threshold prints with its default float formatting, so
                // fractions such as 12.5 keep their decimals.
                return string.Format("{0} cm", centimeters);
            }//End if
        }//End of Function FormatCmsToCmsMetersKms(float)
        
        
        /// <summary>
        /// Returns a string for an DEM resolution.
        /// </summary>
        /// <param name="arcSeconds">The resolution, in arcseconds.</param>
        public static string FormatDemResolution(this double arcSeconds) {
            // Arcseconds and degrees use "N5", which gives five decimals with culture group
            // separators. The metre value is cast to int, so it is truncated toward zero rather
            // than rounded.
            string zArcseconds = string.Format("{0:N5}", arcSeconds);
            string zMeters = Convert.ToString((int)Convertx.ArcsecondsToMeters(arcSeconds));
            double dDegrees = Convertx.ArcsecondsToDegrees(arcSeconds);
            string zDegrees = string.Format("{0:N5}", dDegrees);
            // The parts are joined with single spaces around the resource symbols, in this form:
            // "<arcsec> arcseconds · <m> meter · <deg> degrees".
            return string.Join(" ", zArcseconds, Properties.Resources.z_arcseconds, Properties.Resources.z_Symbol_MiddleDot, zMeters, Properties.Resources.z_meter, Properties.Resources.z_Symbol_MiddleDot ,zDegrees, Properties.Resources.z_degrees);
        }//End of Function FormatDemResolution(double)


        /// <summary>
        /// Returns a string for dimensions, separeted with a multiplication symbol.
        /// </summary>
        /// <param name="width">The first dimension.</param>
        /// <param name="length">The second dimension.</param>
        public static string FormatDimensions(this int width, int length) {
            // This uses the Unicode multiplication sign, for example 1024 and 512 give "1024×512".
            return Convert.ToString(width) + "×" + Convert.ToString(length);
        }//End of Function FormatDimensions(int, int)


        /// <summary>
        /// This is the same as FormatDimensions but uses a plain letter x, for text that must stay
        /// ASCII, for example "1024x512".
        /// </summary>
        public static string FormatDimensionsASCII(this int width, int length) {
            return Convert.ToString(width) + "x" + Convert.ToString(length);
        }//End of Function FormatDimensionsASCII(int, int)


        /// <summary>
        /// Returns a string for dimensions, separeted with a multiplication symbol.
        /// </summary>
        /// <param name="width">The first dimension.</param>
        /// <param name="length">The second dimension.</param>
        public static string FormatDimensionsSpaced(this int width, int length) {
            // This is the same as FormatDimensions with a space on each side of the sign, for
            // example "1024 × 512".
            return Convert.ToString(width) + " × " + Convert.ToString(length);
        }//End of Function FormatDimensionsSpaced(int, int)


        /// <summary>
        /// Returns a string for an error code.
        /// </summary>
        /// <param name="errorcode">The error code.</param>
        public static string FormatErrorCode(this int errorcode) {
            // The result always ends with a period, for example "<resource text> 42.".
            return Properties.Resources.z_ErrorCode + " " + Convert.ToString(errorcode) + ".";
        }//End of Function FormatErrorCode(int)


        /// <summary>
        /// Returns a formatted exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        public static string FormatException(this string exception) {
            // Null and empty input are returned unchanged, without the error message prefix.
            if (string.IsNullOrEmpty(exception)){
                return exception;
            }
            string z = exception.Trim();
            // CR LF pairs and the line break this platform writes are removed. The lines are
            // joined with no separator, so words at a line break can run together.
            z = z.Replace("\r\n", "").Replace(Environment.NewLine, "");
            // The three-space run is replaced before the two-space run so that a run of three
            // collapses to one space. Longer runs are reduced only partly, because each Replace
            // makes a single pass.
            z = z.Replace("   ", " ");
            z = z.Replace("  ", " ");
            z = Properties.Resources.z_ErrorMessage + " " + z;
            return z;
        }//End of Function FormatException(string)


        /// <summary>
        /// Returns a formatted exception message.
        /// </summary>
        /// <param name="zExceptionMessage">The exception message.</param>
        /// <returns></returns>
        public static string FormatExceptionMessage(this string zExceptionMessage) {
            // Null and empty input are returned unchanged, so no lone "." is ever produced.
            if (string.IsNullOrEmpty(zExceptionMessage)){
                return zExceptionMessage;
            }
            string z = zExceptionMessage.Trim();
            // A period is added only when the trimmed text does not already end with one, so
            // calling this twice gives the same result.
            if (z.EndsWith(".") == false) {
                z = z + ".";
            }//End if
            return z;
        }//End of FormatExceptionMessage(string)


        /// <summary>
        /// Returns a string for an footage.
        /// </summary>
        /// <param name="feet">The length.</param>
        public static string FormatFeetToFeetMiles(this long feet) {
            // There are 5280 feet in a mile. The threshold is strict, so exactly 5280 ft prints as
            // "5280 ft" and 7920 ft prints as "1.5 mi".
            if (feet > 5280) {
                return string.Format("{0:0.0#} mi", (feet / 5280.0));
            } else {
                return string.Format("{0} ft", feet);
            }//End if
        }//End of Function FormatFeetToFeetMiles(long)


        /// <summary>
        /// Returns a string for an footage.
        /// </summary>
        /// <param name="feet">The length.</param>
        public static string FormatFeetToFeetMiles(this float feet) {
            // This has the same 5280 feet-per-mile rule as the long overload. Small float values
            // keep their default float formatting.
            if (feet > 5280) {
                return string.Format("{0:0.0#} mi", (feet / 5280.0));
            } else {
                return string.Format("{0} ft", feet);
            }//End if
        }//End of Function FormatFeetToFeetMiles(float)


        /// <summary>
        /// Returns a string for a file length.
        /// </summary>
        /// <param name="lFileLength">The file length.</param>
        public static string FormatFileLength(this long lFileLength) {
            // The value is shown twice, for example 1536 gives "1.5 KiB (1,536 bytes)". The size
            // part has one decimal and the byte count has culture group separators.
            return FormatMemorySize(lFileLength, 1) + " (" + string.Format("{0:N0}", lFileLength) + " " + Properties.Resources.z_bytes + ")";
        }//End of Function FormatFileLength(long)


        /// <summary>
        /// Returns a string for an breaklength.
        /// </summary>
        /// <param name="inches">The breaklength.</param>
        public static string FormatInchesToInchesFeetMiles(this long inches) {
            // There are 63360 inches in a mile (5280 × 12) and 12 inches in a foot. Both
            // thresholds are strict, for example 18 in gives "1.5 ft".
            if (inches > 63360) {
                return string.Format("{0:0.0#} mi", (inches / 63360.0));
            } else if (inches > 12) {
                return string.Format("{0:0.0#} ft", (inches / 12.0));
            } else {
                return string.Format("{0} in", inches);
            }//End if
        }//End of Function FormatInchesToInchesFeetMiles(long)


        /// <summary>
        /// Returns a string for an breaklength.
        /// </summary>
        /// <param name="inches">The breaklength.</param>
        public static string FormatInchesToInchesFeetMiles(this float inches) {
            // This has the same inch, foot and mile thresholds as the long overload.
            if (inches > 63360) {
                return string.Format("{0:0.0#} mi", (inches / 63360.0));
            } else if (inches > 12) {
                return string.Format("{0:0.0#} ft", (inches / 12.0));
            } else {
                return string.Format("{0} in", inches);
            }//End if
        }//End of Function FormatInchesToInchesFeetMiles(float)


        /// <summary>
        /// Returns a string for range.
        /// </summary>
        /// <param name="iLow">The low.</param>
        /// <param name="iHigh">The high.</param>
        public static string FormatLowToHigh(this int iLow, int iHigh) {
            // The bounds are printed as given. The order is not checked, so the low value may
            // exceed the high value.
            return Convert.ToString(iLow) + " to " + Convert.ToString(iHigh);
        }//End of Function FormatLowToHigh(int, int)


        /// <summary>
        /// Returns a string for range.
        /// </summary>
        /// <param name="fLow">The low.</param>
        /// <param name="fHigh">The high.</param>
        public static string FormatLowToHigh(this float fLow, float fHigh) {
            // Each bound is always printed with exactly four decimals, for example 0.5 gives
            // "0.5000".
            return string.Format("{0:0.0000}", fLow) + " to " + string.Format("{0:0.0000}", fHigh);
        }//End of Function FormatLowToHigh(float, float)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        public static string FormatMemorySize(this int value) {
            // This widens to ulong and uses the unformatted overload, where the decimal count
            // comes from the default decimal ToString.
            return FormatMemorySize((ulong)value);
        }//End of Function FormatMemorySize(int)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        /// <param name="iDecimalPlaces">The amount of decimal place to be shown.</param>
        public static string FormatMemorySize(this int value, int iDecimalPlaces) {
            // This widens to ulong and uses the overload with a fixed decimal count.
            return FormatMemorySize((ulong)value, iDecimalPlaces);
        }//End of Function FormatMemorySize(int, int)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        public static string FormatMemorySize(this uint value) {
            return FormatMemorySize((ulong)value);
        }//End of Function FormatMemorySize(uint)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        /// <param name="iDecimalPlaces">The amount of decimal place to be shown.</param>
        public static string FormatMemorySize(this uint value, int iDecimalPlaces) {
            return FormatMemorySize((ulong)value, iDecimalPlaces);
        }//End of Function FormatMemorySize(uint, int)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        public static string FormatMemorySize(this long value) {
            // This widens to ulong. File lengths from the file system arrive here as long.
            return FormatMemorySize((ulong)value);
        }//End of Function FormatMemorySize(long)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        /// <param name="iDecimalPlaces">The amount of decimal place to be shown.</param>
        public static string FormatMemorySize(this long value, int iDecimalPlaces) {
            return FormatMemorySize((ulong)value, iDecimalPlaces);
        }//End of Function FormatMemorySize(long, int)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        public static string FormatMemorySize(this ulong value) {
            // These are binary units, and each threshold is strict: exactly 1024 prints as "1024
            // bytes", and 1536 prints as "1.5 KiB". Decimal division keeps the quotient exact
            // enough to show every digit it has, so the decimal count varies with the value.
            if (value > 1152921504606846976) {
                return string.Format("{0} EiB", Convert.ToDecimal(value) / 1152921504606846976m);
            } else if (value > 1125899906842624) {
                return string.Format("{0} PiB", Convert.ToDecimal(value) / 1125899906842624m);
            } else if (value > 1099511627776) {
                return string.Format("{0} TiB", Convert.ToDecimal(value) / 1099511627776m);
            } else if (value > 1073741824) {
                return string.Format("{0} GiB", Convert.ToDecimal(value) / 1073741824m);
            } else if (value > 1048576) {
                return string.Format("{0} MiB", Convert.ToDecimal(value) / 1048576m);
            } else if (value > 1024) {
                return string.Format("{0} KiB", Convert.ToDecimal(value) / 1024m);
            } else {
                // Below the KiB threshold the raw byte count is printed with no scaling.
                return string.Format("{0} bytes", value);
            }//End if
        }//End of Function FormatMemorySize(ulong)


        /// <summary>
        /// Returns a string for a memory size, or file size if stored on a drive.
        /// </summary>
        /// <param name="value">The memory size, in bytes.</param>
        /// <param name="iDecimalPlaces">The amount of decimal place to be shown.</param>
        public static string FormatMemorySize(this ulong value, int iDecimalPlaces) {
            // The format is built at run time as "n<places>", which rounds to the requested
            // decimals and adds culture group separators. For example, 1536 with 2 places gives
            // "1.50 KiB".
            if (value > 1152921504606846976) {
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} EiB", Convert.ToDecimal(value) / 1152921504606846976m);
            } else if (value > 1125899906842624) {
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} PiB", Convert.ToDecimal(value) / 1125899906842624m);
            } else if (value > 1099511627776) {
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} TiB", Convert.ToDecimal(value) / 1099511627776m);
            } else if (value > 1073741824) {
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} GiB", Convert.ToDecimal(value) / 1073741824m);
            } else if (value > 1048576) {
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} MiB", Convert.ToDecimal(value) / 1048576m);
            } else if (value > 1024) {
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} KiB", Convert.ToDecimal(value) / 1024m);
            } else {
                // The byte branch also uses the "n" format, so a request for 1 place gives "512.0
                // bytes".
                return string.Format("{0:n" + Convert.ToString(iDecimalPlaces) + "} bytes", value);
            }//End if
        }//End of Function FormatMemorySize(ulong, int)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="meters">The length.</param>
        public static string FormatMeters(this int meters) {
            // The singular word is used only for exactly 1. Zero and every other value take the
            // plural resource.
            if (meters == 1) {
                return meters + " " + Properties.Resources.z_meter;
            } else {
                return meters + " " + Properties.Resources.z_meters;
            }//End if
        }//End of Function FormatMeters(int)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="meters">The length.</param>
        public static string FormatMeters(this float meters) {
            // The float comparison is exact, so only a value of exactly 1.0 takes the singular
            // word.
            if (meters == 1) {
                return meters + " " + Properties.Resources.z_meter;
            } else {
                return meters + " " + Properties.Resources.z_meters;
            }//End if
        }//End of Function FormatMeters(float)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="meters">The length.</param>
        public static string FormatMeters(this double meters) {
            // The double comparison is exact, so only a value of exactly 1.0 takes the singular
            // word.
            if (meters == 1) {
                return meters + " " + Properties.Resources.z_meter;
            } else {
                return meters + " " + Properties.Resources.z_meters;
            }//End if
        }//End of Function FormatMeters(double)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="meters">The length.</param>
        public static string FormatMetersToMetersKms(this long meters) {
            // The threshold is strict, so 1000 prints as "1000 m" and 1500 prints as "1.5 km".
            if (meters > 1000) {
                return string.Format("{0:0.0#} km", (meters / 1000.0));
            } else {
                return string.Format("{0} m", meters);
            }//End if
        }//End of Function FormatMetersToMetersKms(long)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="meters">The length.</param>
        public static string FormatMetersToMetersKms(this float meters) {
            // This has the same strict 1000 m threshold as the long overload.
            if (meters > 1000) {
                return string.Format("{0:0.0#} km", (meters / 1000.0));
            } else {
                return string.Format("{0} m", meters);
            }//End if
        }//End of Function FormatMetersToMetersKms(float)


        /// <summary>
        /// Returns a string for a percentage.
        /// </summary>
        /// <param name="value">The percentage value.</param>
        public static string FormatPercent(this int value) {
            // The value is already a percentage here, so 25 gives "25 %". The double overload
            // instead takes a fraction.
            return Convert.ToString(value) + " %";
        }//End of Function FormatPercent(int)


        /// <summary>
        /// Returns a string for a percentage.
        /// </summary>
        /// <param name="value">The percentage value.</param>
        public static string FormatPercent(this double value) {
            //Convert it to a value we can easily eliminate ending decimal places for.
            double dValue = value * 100;

            //Get the integer portion of that value, everything before the decimal place.
            double dIntegerValue = (int)dValue;

            //If they are different, then there is something trailing after the decimal place.
            if (dValue - dIntegerValue != 0) {
                // The fraction has a remainder after scaling, so one decimal is shown, rounded.
                // For example, 0.125 gives "12.5 %".
                return string.Format("{0:##0.0}", dValue) + " %";
            } else {
                // A whole percentage is printed with no decimals, for example 0.25 gives "25 %"
                // and 1 gives "100 %".
                return string.Format("{0:##0}", dValue) + " %";
            }//End if
        }//End of Function FormatPercent(double)


        /// <summary>
        /// The {0} placeholder in a resource string is replaced by the platform newline. Null is
        /// not guarded here, unlike GetResxMultiLine.
        /// </summary>
        public static string FormatResourceMultiLine(this string value) {
            return string.Format(value, Environment.NewLine);
        }//End of Function FormatResourceMultiLine(string)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="sqcentimeters">The length.</param>
        public static string FormatSqCmsToSqCmsMetersKms(this long sqcentimeters) {
            // There are 10^10 square centimetres in a square kilometre (100000 squared) and 10^4
            // in a square metre. Both thresholds are strict.
            if (sqcentimeters > 10000000000) {
                return string.Format("{0:0.0#} sq km", (sqcentimeters / 10000000000.0));
            } else if (sqcentimeters > 10000) {
                return string.Format("{0:0.0#} sq m", (sqcentimeters / 10000.0));
            } else {
                return string.Format("{0} sq cm", sqcentimeters);
            }//End if
        }//End of Function FormatSqCmsToSqCmsMetersKms(long)


        /// <summary>
        /// Returns a string for an footage.
        /// </summary>
        /// <param name="sqfeet">The length.</param>
        public static string FormatSqFeetToSqFeetMiles(this long sqfeet) {
            // A square mile is 27878400 square feet (5280 squared). The threshold is strict.
            if (sqfeet > 27878400) {
                return string.Format("{0:0.0#} sq mi", (sqfeet / 27878400.0));
            } else {
                return string.Format("{0} sq ft", sqfeet);
            }//End if
        }//End of Function FormatSqFeetToSqFeetMiles(long)


        /// <summary>
        /// Returns a string for an breaklength.
        /// </summary>
        /// <param name="sqinches">The breaklength.</param>
        public static string FormatSqInchesToSqInchesFeetMiles(this long sqinches) {
            // A square mile is 4014489600 square inches (63360 squared), and a square foot is 144
            // square inches.
            if (sqinches > 4014489600) {
                return string.Format("{0:0.0#} sq mi", (sqinches / 4014489600.0));
            } else if (sqinches > 144) {
                return string.Format("{0:0.0#} sq ft", (sqinches / 144.0));
            } else {
                return string.Format("{0} sq in", sqinches);
            }//End if
        }//End of Function FormatSqInchesToSqInchesFeetMiles(long)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="sqmeters">The length.</param>
        public static string FormatSqMetersToSqMetersKms(this long sqmeters) {
            // A square kilometre is 10^6 square metres. The threshold is strict, so exactly
            // 1000000 prints in square metres.
            if (sqmeters > 1000000) {
                return string.Format("{0:0.0#} sq km", (sqmeters / 1000000.0));
            } else {
                return string.Format("{0} sq m", sqmeters);
            }//End if
        }//End of Function FormatSqMetersToSqMetersKms(long)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="squnits">The length.</param>
        public static string FormatSqUnitsToSqUKM(this long squnits) {
            // The divisors are the squares of the FormatUnitsToUKM divisors, 10^6 and 10^3, so the
            // area steps match the linear steps.
            if (squnits > 1000000000000) {
                return string.Format("{0:0.0#} sq m", (squnits / 1000000000000.0));
            } else if (squnits > 1000000) {
                return string.Format("{0:0.0#} sq k", (squnits / 1000000.0));
            } else {
                return string.Format("{0} sq u", squnits);
            }//End if
        }//End of Function FormatSqUnitsToSqUKM(long)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="units">The length.</param>
        public static string FormatUnitsToUKM(this long units) {
            // Generic units are shortened by factors of 1000 into "k" and 10^6 into "m". Both
            // thresholds are strict, for example 1500 gives "1.5 k".
            if (units > 1000000) {
                return string.Format("{0:0.0#} m", (units / 1000000.0));
            } else if (units > 1000) {
                return string.Format("{0:0.0#} k", (units / 1000.0));
            } else {
                return string.Format("{0} u", units);
            }//End if
        }//End of Function FormatUnitsToUKM(long)


        /// <summary>
        /// Returns a string for an length.
        /// </summary>
        /// <param name="units">The length.</param>
        public static string FormatUnitsToUKM(this float units) {
            // This has the same 1000 and 10^6 thresholds as the long overload.
            if (units > 1000000) {
                return string.Format("{0:0.0#} m", (units / 1000000.0));
            } else if (units > 1000) {
                return string.Format("{0:0.0#} k", (units / 1000.0));
            } else {
                return string.Format("{0} u", units);
            }//End if
        }//End of Function FormatUnitsToUKM(float)


        /// <summary>
        /// Returns a string from a byte array, which may not be null terminated.
        /// </summary>
        /// <param name="array">The array of bytes.</param>
        /// <returns>A trimmed string if the array passed in is not null terminated. A trimmed non-null terminated string if it is.</returns>
        public static string FromByteArray(this byte[] array) {
            // Null and zero-length arrays both give an empty string rather than throwing.
            if (array == null)
                return string.Empty;
            else if (array.Length == 0)
                return string.Empty;
            else
                return System.Text.Encoding.ASCII.GetString(array).Trim('\0').Trim();
        }//End of function FromByteArray(byte[])


        /// <summary>
        /// Returns a multiline string for a formatted resx string.
        /// </summary>
        /// <param name="value">The string to be used as a format string.</param>
        public static string GetResxMultiLine(this string value) {
            // Null or empty input gives an empty string, so string.Format never receives a null
            // format.
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            else
                return string.Format(value, Environment.NewLine);
        }//End of Function GetResxMultiLine(string)


        /// <summary>
        /// Returns whether a byte is an ASCII character value.
        /// </summary>
        /// <returns>True if it is, false otherwise.</returns>
        public static bool IsASCII(this byte value) {
            // Only tab, LF, CR and the printable range 32 to 126 count as text. Other control
            // characters and bytes of 127 or more do not.
            if (value == 9)
                return true;//Tab
            else if (value == 10)
                return true;//New Line
            else if (value == 13)
                return true;//Carriage Return
            else if (value >= 32 && value <= 126)
                return true;//Space and Visible Characters
            else
                return false;
        }//End of Function IsASCII(byte)


        /// <summary>
        /// Returns whether all the bytes of the array are ASCII character values.
        /// </summary>
        /// <returns>True if it is, false otherwise.</returns>
        public static bool IsASCII(this byte[] array) {
            // The array is used without a null check, so the caller must pass a non-null array.
            var l = array.Length;
            // An empty array counts as not ASCII, so a zero-length buffer is never treated as
            // text.
            if (l == 0)
                return false;
            for (var i = 0; i < l; ++i) {
                if (!IsASCII(array[i]))
                    return false;
            }//End of for each value in array
            return true;
        }//End of Function IsASCII(byte[])


        /// <summary>
        /// Creates a new string with the first string appended with a backslash and the second string appended to it.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with value1 appended with a backslash and value2 appended to it.</returns>
        public static string JoinWithBackslash(this string value1, string value2) {
            // string.Join writes null arguments as empty strings. One side missing still leaves
            // the separator, for example "a\".
            return string.Join("\\", value1, value2);
        }//End of Function JoinWithBackslash(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a colon and a space.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a colon and a space.</returns>
        public static string JoinWithColon(this string value1, string value2) {
            // This is a plain join, so the colon and space sit between the two values even if
            // either one is empty.
            return string.Join(": ", value1, value2);
        }//End of Function JoinWithColon(string, string)
        
        
        /// <summary>
        /// Creates a new string with the first string with a comma and a space appended to it followed by the second string.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the first string with a comma and a space appended to it followed by the second string.</returns>
        public static string JoinWithComma(this string value1, string value2) {
            return string.Join(", ", value1, value2);
        }//End of Function JoinWithComma(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a dash and a space.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a dash and a space.</returns>
        public static string JoinWithDash(this string value1, string value2) {
            return string.Join(" - ", value1, value2);
        }//End of Function JoinWithDash(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a space, equal symbol, and a space.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a space, equal symbol, and a space.</returns>
        public static string JoinWithEqual(this string value1, string value2) {
            return string.Join(" = ", value1, value2);
        }//End of Function JoinWithEqual(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a space, a multiply symbol, and a space.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a space, a multiply symbol, and a space.</returns>
        public static string JoinWithMultiply(this string value1, string value2) {
            return string.Join(" × ", value1, value2);
        }//End of Function JoinWithMultiply(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a space, a multiply symbol, and a space.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a space, a multiply symbol, and a space.</returns>
        public static string JoinWithMultiply(this int value1, int value2) {
            return string.Join(" × ", Convert.ToString(value1), Convert.ToString(value2));
        }//End of Function JoinWithMultiply(int, int)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a newline character.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a newline character.</returns>
        public static string JoinWithNewline(this string value1, string value2) {
            return string.Join("\n", value1, value2);
        }//End of Function JoinWithNewline(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a period.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a period.</returns>
        public static string JoinWithPeriod(this string value1, string value2) {
            return string.Join(".", value1, value2);
        }//End of Function JoinWithPeriod(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a pipe character.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a pipe.</returns>
        public static string JoinWithPipe(this string value1, string value2) {
            return string.Join("|", value1, value2);
        }//End of Function JoinWithPipe(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a Windows newline character.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a Windows newline character.</returns>
        public static string JoinWithReturnNewLine(this string value1, string value2) {
            return string.Join("\r\n", value1, value2);
        }//End of Function JoinWithReturnNewLine(string, string)


        /// <summary>
        /// Creates a new string with the second string appended to the first string followed by a space.
        /// </summary>
        /// <param name="value1">The first string.</param>
        /// <param name="value2">The second string.</param>
        /// <returns>A new string with the second string appended to the first string followed by a space.</returns>
        public static string JoinWithSpace(this string value1, string value2) {
            return string.Join(" ", value1, value2);
        }//End of Function JoinWithSpace(string, string)


        /// <summary>
        /// Null or empty input is returned as it is, so null stays null. A negative length gives an
        /// empty string, and a length past the end returns the whole string.
        /// </summary>
        public static string Left(this string value, int length) {
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of if
            if (length < 0) {
                return string.Empty;
            }//End of if
            if (value.Length > length) {
                return value.Substring(0, length);
            }
            return value;
        }//End of Function Left(string, int)


        /// <summary>
        /// Creates a new string from the portion of the original string starting from the provided index.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <param name="startIndex">The index to start copying characters from.</param>
        /// <returns>A new string from startIndex to the end of the string.</returns>
        public static string Mid(this string value, int startIndex) {
            // Null or empty input is returned as it is. A start outside the string gives an empty
            // string instead of throwing.
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of if
            if (startIndex < 0) {
                return string.Empty;
            }//End of if
            if (startIndex >= value.Length) {
                return string.Empty;
            }//End of if
            return value.Substring(startIndex);
        }//End of Function Mid(string, int)


        /// <summary>
        /// Creates a new string from the portion of the original string from the provided index with the provided length.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <param name="startIndex">The index to start copying characters from.</param>
        /// <param name="length">The number of characters to copy.</param>
        /// <returns>A new string of the values requested.</returns>
        public static string Mid(this string value, int startIndex, int length) {
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of if
            if (startIndex < 0) {
                return string.Empty;
            }//End of if
            if (startIndex >= value.Length) {
                return string.Empty;
            }//End of if
            if (length < 0) {
                return string.Empty;
            }//End of if

            // When the requested span reaches or passes the end, the rest of the string is
            // returned. For example, "abcdef" from 4 for 5 gives "ef".
            if (value.Length > (startIndex + length)) {
                return value.Substring(startIndex, length);
            }
            return value.Substring(startIndex);
        }//End of Function Mid(string, int, int)


        /// <summary>
        /// Creates a new string from only letters and digits from the provided string.
        /// </summary>
        /// <param name="value">The value to have any non-letters and non-digits removed from.</param>
        /// <returns>A new string with only letters and digits that were contained in the provided string.</returns>
        public static string OnlyLettersAndDigits(this string value) {
            // Null or empty input is returned as it is. Char.IsLetterOrDigit accepts Unicode
            // letters and digits, not only ASCII ones.
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of if
            StringBuilder builder = new StringBuilder();
            foreach (Char c in value) {
                if (Char.IsLetterOrDigit(c)) {
                    builder.Append(c);
                }
            }//Next letter of value
            return builder.ToString();
        }//End of Function OnlyLettersAndDigits(string)


        /// <summary>
        /// Creates a new string that is padded to the left with zeros to fill it to the indicated length.
        /// </summary>
        /// <param name="value">The value to be made into a string padded with zeros.</param>
        /// <param name="length">The overall length of the string.</param>
        /// <returns>A new string with the value located at the end of the string, padded with zeros to meet the indicated length.</returns>
        public static string PadLeftNumber(this int value, int length) {
            // The "D" format pads with zeros to at least the given length, for example 42 with
            // length 4 gives "0042".
            string zFormat = "D" + Convert.ToString(length);
            string z = value.ToString(zFormat);
            // When the number needs more characters than the length allows, "-1" is returned
            // instead of a longer string. This includes the minus sign, so -5 with length 3 gives
            // "-005", which is 4 characters and returns "-1".
            if (z.Length > length) {
                return "-1";
            } else {
                return z;
            }//End if, String is not too long
        }//End of Function PadLeftNumber(int, int)


        /// <summary>
        /// Creates a new string that is padded to the left with zeros to fill it to the indicated length.
        /// </summary>
        /// <param name="value">The value to be made into a string padded with zeros.</param>
        /// <param name="length">The overall length of the string.</param>
        /// <returns>A new string with the value located at the end of the string, padded with zeros to meet the indicated length.</returns>
        public static string PadLeftNumber(this long value, int length) {
            // This has the same padding and "-1" overflow result as the int overload.
            string zFormat = "D" + Convert.ToString(length);
            string z = value.ToString(zFormat);
            if (z.Length > length) {
                return "-1";
            } else {
                return z;
            }//End if, String is not too long
        }//End of Function PadLeftNumber(long, int)


        /// <summary>
        /// Creates a new string with all commas in the provided string replaced with a space.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <returns>A new string with all commas replaced with a space.</returns>
        public static string RemoveCommas(this string value) {
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of If
            // Commas become spaces rather than being deleted, so text on either side of a comma
            // stays separated.
            return value.Replace(",", " ");
        }//End of Function RemoveComma(string)


        /// <summary>
        /// Creates a new string with all space characters removed from the original string.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <returns>A new string with all space characters removed.</returns>
        public static string RemoveSpaceChars(this string value) {
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of If
            return value.Replace(" ", "");
        }//End of Function RemoveSpaceChars(string)


        /// <summary>
        /// Creates a new string that is a copy of the provided string repeated the indicated number of times.
        /// </summary>
        /// <remarks>This method renders an empty string if the indicated count of zero or less is requested.</remarks>
        /// <param name="value">The string to be repeated.</param>
        /// <param name="count">The number of times the string is to be repeated.</param>
        /// <returns>A new string with the provided string repeated the indicated number of times with no spaces between.</returns>
        public static string Repeat(this string value, int count) {
            // An empty string is returned for null or empty input, for a count of zero or less,
            // and for a count above 1000, which caps the size of the result.
            if (string.IsNullOrEmpty(value)) {
                return string.Empty;
            }//End of If
            if (count <= 0) {
                return string.Empty;
            }//End of If
            if (count > 1000) {
                return string.Empty;
            }//End of if
            // The capacity is set in advance to the exact final length, so the builder never
            // grows.
            StringBuilder builder = new StringBuilder(value.Length * count);
            for (int i = 0; i < count; i++) {
                builder.Append(value);
            }//Next i
            return builder.ToString();
        }//End of Function Repeat(string)


        /// <summary>
        /// Creates a new string that is a copy of the provided string repeated the indicated number of times with a space between each repetition.
        /// </summary>
        /// <remarks>This method renders an empty string if the indicated count of zero or less is requested.</remarks>
        /// <param name="value">The string to be repeated.</param>
        /// <param name="count">The number of times the string is to be repeated.</param>
        /// <returns>A new string with the provided string repeated the indicated number of times with a space between each word.</returns>
        public static string RepeatWithSpace(this string value, int count) {
            // This has the same guards as Repeat, including the cap of 1000.
            if (string.IsNullOrEmpty(value)) {
                return string.Empty;
            }//End of If
            if (count <= 0) {
                return string.Empty;
            }//End of If
            if (count > 1000) {
                return string.Empty;
            }//End of if
            StringBuilder builder = new StringBuilder((value.Length + 1) * count);
            for (int i = 0; i < count; i++) {
                builder.Append(value);
                // A space follows every copy, so the result ends with a trailing space. For
                // example, "ab" twice gives "ab ab ".
                builder.Append(" ");
            }//Next i
            return builder.ToString();
        }//End of Function RepeatWithSpace(string)


        /// <summary>
        /// Creates a new string from the portion of the original string ending at the end of the provided string with the provided length.
        /// </summary>
        /// <param name="value">The original string.</param>
        /// <param name="length">The number of characters to copy.</param>
        /// <returns>A new string of the values requested.</returns>
        public static string Right(this string value, int length) {
            // Null or empty input is returned as it is. A length past the end returns the whole
            // string.
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of if
            if (length < 0) {
                return string.Empty;
            }//End of if
            if (value.Length > length) {
                return value.Substring(value.Length - length, length);
            }
            return value;
        }//End of Function Right(string, int)


        /// <summary>
        /// Returns whether the provided string contains an integer value.
        /// </summary>
        public static bool GetValue(this string zString, out int iValue) {
            // The input is trimmed before parsing, so it must not be null. Parsing uses the
            // current culture.
            return int.TryParse(zString.Trim(), out iValue);
        }//End of Function GetValue(string, out int)


        /// <summary>
        /// Returns whether the provided string contains a number value.
        /// </summary>
        /// <param name="fValue">The value retrieved from the string. If the conversion failed, this will be set to zero.</param>
        /// <returns>True if the conversion was successful, False if there was an error.</returns>
        public static bool GetValue(this string zString, out float fValue) {
            // This parses with the current culture, so the decimal separator depends on the user's
            // settings.
            return float.TryParse(zString.Trim(), out fValue);
        }//End of Function GetValue(string, out float)


        /// <summary>
        /// Returns whether the provided string contains a number value.
        /// </summary>
        /// <param name="dValue">The value retrieved from the string. If the conversion failed, this will be set to zero.</param>
        /// <returns>True if the conversion was successful, False if there was an error.</returns>
        public static bool GetValue(this string zString, out double dValue) {
            // This parses with the current culture, like the float overload.
            return double.TryParse(zString.Trim(), out dValue);
        }//End of Function GetValue(string, out double)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitValuePair(this string zString, out string zValue1, out string zValue2) {
            // Both outputs are set first, so a failed split leaves them empty rather than unset.
            zValue1 = string.Empty;       
            zValue2 = string.Empty;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Value 1.
            zValue1 = aPair[0].Trim();

            //Write Value 2.
            zValue2 = aPair[1].Trim();
            return true;
        }//End of Function SplitValuePair(string, out string, out string)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitValuePair(this string zString, out int iValue1, out int iValue2) {
            iValue1 = 0;       
            iValue2 = 0;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Value 1.
            bool bParse1 = int.TryParse(aPair[0].Trim(), out iValue1);

            //Write Value 2.
            bool bParse2 = int.TryParse(aPair[1].Trim(), out iValue2);

            //See if we parsed successfully.
            if (bParse1 == false) { return false; }
            if (bParse2 == false) { return false; }

            return true;
        }//End of Function SplitValuePair(string, out int, out int)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitValuePair(this string zString, out double dValue1, out double dValue2) {
            dValue1 = 0d;       
            dValue2 = 0d;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Value 1.
            bool bParse1 = double.TryParse(aPair[0].Trim(), out dValue1);

            //Write Value 2.
            bool bParse2 = double.TryParse(aPair[1].Trim(), out dValue2);

            //See if we parsed successfully.
            if (bParse1 == false) { return false; }
            if (bParse2 == false) { return false; }

            return true;
        }//End of Function SplitValuePair(string, out double, out double)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitKeyValuePair(this string zString, out string zKey, out string zValue) {
            zKey = string.Empty;       
            zValue = string.Empty;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Key.
            zKey = aPair[0].Trim();

            //Write Value.
            zValue = aPair[1].Trim();
            return true;
        }//End of Function SplitKeyValuePair(string, out string)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitKeyValuePair(this string zString, out string zKey, out int iValue) {
            // Both outputs are set first, so a failed split leaves the key empty and the value 0.
            zKey = string.Empty;
            iValue = 0;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Key.
            zKey = aPair[0].Trim();

            //Write Value.
            return int.TryParse(aPair[1].Trim(), out iValue);
        }//End of Function SplitKeyValuePair(string, out int)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitKeyValuePair(this string zString, out string zKey, out double dValue) {
            zKey = string.Empty;
            dValue = 0d;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Key.
            zKey = aPair[0].Trim();

            //Write Value.
            return double.TryParse(aPair[1].Trim(), out dValue);
        }//End of Function SplitKeyValuePair(string, out double)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitKeyValuePair(this string zString, out string zKey, out string zValue, out int iValue) {
            zKey = string.Empty;
            zValue = string.Empty;
            iValue = 0;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Key.
            zKey = aPair[0].Trim();

            //Write Value 1.
            zValue = aPair[1].Trim();

            //Write Value 2.
            if (int.TryParse(aPair[1].Trim(), out iValue) == false) {
                iValue = 0;
            }//End if
            return true;
        }//End of Function SplitKeyValuePair(string, out string, out int)


        /// <summary>
        /// Returns whether the key and value can be retrieved from a string, which is a delimited by spaces.
        /// </summary>
        public static bool SplitKeyValuePair(this string zString, out string zKey, out string zValue, out double dValue) {
            zKey = string.Empty;
            zValue = string.Empty;
            dValue = 0;

            //Get the Pair.
            var aPair = zString.Trim().Split((char[])null, 2, System.StringSplitOptions.RemoveEmptyEntries);
            if (aPair.Length != 2) {
                return false;
            }//End if

            //Write Key.
            zKey = aPair[0].Trim();

            //Write Value 1.
            zValue = aPair[1].Trim();

            //Write Value 2.
            if (double.TryParse(aPair[1].Trim(), out dValue) == false) {
                dValue = 0d;
            }//End if
            return true;
        }//End of Function SplitKeyValuePair(string, out string, out double)


        /// <summary>
        /// Returns the top line of the string.
        /// </summary>
        /// <remarks>This method terminates the string at a carriage return or newline. If either are used, the rest of the string is discarded.</remarks>
        public static string GetTopLine(this string zString) {
            if (String.IsNullOrEmpty(zString)) {
                return zString;
            }//End if
            // The search stops at whichever of CR (13) or LF (10) comes first.
            int iIndex = zString.IndexOfAny(new char[] { Convert.ToChar(13), Convert.ToChar(10) });
            if (iIndex == -1) {
                return zString;
            } else if (iIndex > 0) {
                return zString.Substring(0, iIndex);
            } else {
                // A string that begins with a line break has an empty top line.
                return string.Empty;
            }//End if
        }//End of function GetTopLine(string)


        /// <summary>
        /// Returns the string with the top line trimmed off.
        /// </summary>
        public static string RemoveTopLine(this string zString) {
            if (string.IsNullOrEmpty(zString)) {
                return zString;
            }//End if
            // The line ends at the first CR or LF. The break itself is removed along with the
            // line.
            int iIndex = zString.IndexOfAny(new char[] { Convert.ToChar(13), Convert.ToChar(10) });
            if (iIndex > -1) {
                iIndex += 1;
                // An LF straight after the break is skipped too, so a CR LF pair is removed whole.
                // Two LFs in a row count as two breaks, so only one is removed.
                if (iIndex < zString.Length && zString.Substring(iIndex, 1) == Convert.ToChar(10).ToString()) {
                    iIndex += 1;//Extra \n at the end of \r\n
                }//End if
                return zString.Substring(iIndex, zString.Length - iIndex);
            } else {
                // Text with no line break is all top line, so nothing is left after it is removed.
                return string.Empty;
            }//End if
        }//End of function RemoveTopline(string)


        /// <summary>
        /// Returns the next token in the string (starting at the beginning), up to the next space or tab character.
        /// </summary>
        public static string GetNextToken(this string zString) {
            if (string.IsNullOrEmpty(zString)) {
                return zString;
            }//End if
            // Only space and tab end a token. Other whitespace, such as line breaks, stays inside
            // it.
            int iIndex = zString.IndexOfAny(new char[] { ' ', '\t' });
            if (iIndex >= 0) {
                // The cut keeps the separator, and the Trim below removes it. A string that starts
                // with a space therefore gives an empty token.
                zString = zString.Substring(0, iIndex + 1);
            }//End if
            return zString.Trim();
        }//End of function GetNextToken(string)


        /// <summary>
        /// Returns the string with the next token trimmed off (starting at the beginning), up to and including the next space or tab character.
        /// </summary>
        public static string TrimNextToken(this string zString) {
            if (string.IsNullOrEmpty(zString)) {
                return zString;
            }//End if
            int iIndex = zString.IndexOfAny(new char[] { ' ', '\t' });
            if (iIndex >= 0) {
                // The rest starts at the separator and is trimmed below, so all whitespace between
                // tokens is dropped.
                zString = zString.Substring(iIndex);
            } else {
                // With no separator the whole string is one token, so nothing is left.
                zString = string.Empty;
            }//End if
            return zString.Trim();
        }//End of function TrimNextToken(string)


        /// <summary>
        /// Returns whether the token is an Int32.
        /// </summary>
        public static bool IsTokenNumericInt32(this string zToken) {
            // Nothing is trimmed here, so a token with spaces around it fails the check. Parsing
            // uses the current culture.
            return int.TryParse(zToken, out _);
        }//End of function IsTokenNumericInt32(string)


        /// <summary>
        /// Returns whether the token is a Double.
        /// </summary>
        public static bool IsTokenNumericDouble(this string zToken) {
            // Parsing uses the current culture, so "1,5" and "1.5" are judged by the user's
            // decimal separator.
            return double.TryParse(zToken, out _);
        }//End of function IsTokenNumericDouble(string)


        /// <summary>
        /// Creates a new string truncated to the provided maximum length.
        /// </summary>
        /// <param name="value">The string to be truncated if it is longer than the maximum length.</param>
        /// <param name="maximumLength">The maximum length for the string.</param>
        /// <returns>A new string up to the provided maximum length.</returns>
        public static string Truncate(this string value, int maximumLength) {
            // Null or empty input is returned as it is. A negative maximum gives an empty string.
            if (string.IsNullOrEmpty(value)) {
                return value;
            }//End of if
            if (maximumLength < 0) {
                return string.Empty;
            }//End of if
            if (value.Length > maximumLength) {
                return value.Substring(0, maximumLength);
            }
            return value;
        }//End of Function Truncate(string, int)


    }//End of Class Stringx
}//End of Namespace 
