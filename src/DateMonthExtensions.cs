using System;

internal static class DateMonthExtensions
{
  /// <summary>
  /// Counts calendar-month boundaries and ignores days, so 31 Jan to 1 Feb gives 1.
  /// </summary>
  public static int MonthsBetween(this DateTime later, DateTime earlier) => later.Month - earlier.Month + 12 * (later.Year - earlier.Year);
}
