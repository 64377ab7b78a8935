/*
 * Holds a replaceable clock: NowProvider starts on UTC now, SetFixedNow freezes it at one value,
 * and UseUtcNow restores live time.
 */
using System;

internal static class DateTimeProvider
{
  public static Func<DateTime> NowProvider = (Func<DateTime>) (() => DateTime.UtcNow);

  public static void SetFixedNow(DateTime initial) => DateTimeProvider.NowProvider = (Func<DateTime>) (() => initial);

  public static void UseUtcNow() => DateTimeProvider.NowProvider = (Func<DateTime>) (() => DateTime.UtcNow);
}
