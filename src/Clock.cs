/*
 * Serves current UTC time through a replaceable delegate that can be pinned and restored.
 */
using System;

internal static class Clock
{
    public static Func<DateTime> NowProvider = () => DateTime.UtcNow;

    public static void SetFixedTime(DateTime dateTime)
    => NowProvider = () => dateTime;

    public static void ResetTime()
    => NowProvider = () => DateTime.UtcNow;
}
