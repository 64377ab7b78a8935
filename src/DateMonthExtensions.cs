using System;

internal static class DateMonthExtensions
{
  /// <summary>
  /// Counts calendar-month boundaries and ignores days, so 31 Jan to 1 Feb gives 1.
  /// </summary>
  public static int MonthsBetween(this DateTime later, DateTime earlier) => later.Month - earlier.Month + 12 * (later.Year - earlier.Year);

  /// <summary>
  /// The months from the other date to this one, counted as MonthsBetween does.
  /// </summary>
  public static int MonthDifference(this DateTime date, DateTime other) => date.MonthsBetween(other);
}
