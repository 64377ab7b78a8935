/*
 * Clamps integers of each width between bounds passed as objects. A bound that IsNumeric rejects,
 * such as null or non-numeric text, leaves that side open at the type's own limit.
 */
using System;

internal static class ClampExtensions
{
  public static long Clamp(this long value, object min, object max) {
        // A bound is still converted by Convert, so the text "2.5" passes IsNumeric but throws
        // here, the double 2.5 rounds to even as 2, and a bound beyond the type's range throws.
        long upper = ClampExtensions.IsNumeric(max) ? Convert.ToInt64(max) : long.MaxValue;
        long lower = ClampExtensions.IsNumeric(min) ? Convert.ToInt64(min) : long.MinValue;
        // The upper bound is tested first, so when min exceeds max a high value gets max: value 5
        // with min 10 and max 3 returns 3.
        return value > upper ? upper : (value < lower ? lower : value);
  }

  public static int Clamp(this int value, object min, object max) {
        int upper = ClampExtensions.IsNumeric(max) ? Convert.ToInt32(max) : int.MaxValue;
        int lower = ClampExtensions.IsNumeric(min) ? Convert.ToInt32(min) : int.MinValue;
        return value > upper ? upper : (value < lower ? lower : value);
  }

  public static short Clamp(this short value, object min, object max) {
        short upper = ClampExtensions.IsNumeric(max) ? Convert.ToInt16(max) : (short) 32767;
        short lower = ClampExtensions.IsNumeric(min) ? Convert.ToInt16(min) : (short) -32768;
        return value > upper ? upper : (value < lower ? lower : value);
  }

  public static sbyte Clamp(this sbyte value, object min, object max) {
        sbyte upper = ClampExtensions.IsNumeric(max) ? Convert.ToSByte(max) : (sbyte) sbyte.MaxValue;
        sbyte lower = ClampExtensions.IsNumeric(min) ? Convert.ToSByte(min) : (sbyte) -128;
        return value > upper ? upper : (value < lower ? lower : value);
  }

  public static byte Clamp(this byte value, object min, object max) {
        byte upper = ClampExtensions.IsNumeric(max) ? Convert.ToByte(max) : byte.MaxValue;
        byte lower = ClampExtensions.IsNumeric(min) ? Convert.ToByte(min) : (byte) 0;
        return value > upper ? upper : (value < lower ? lower : value);
  }

  /// <summary>
  /// The value is formatted invariantly and must parse as a double under NumberStyles.Any, so "1e3"
  /// and "1,000" count as numeric while "True" does not.
  /// </summary>
  public static bool IsNumeric(this object value) {
        if (value == null)
            return false;
        double result;
        return double.TryParse(Convert.ToString(value, (IFormatProvider) System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, (IFormatProvider) System.Globalization.NumberFormatInfo.InvariantInfo, out result);
  }
}
