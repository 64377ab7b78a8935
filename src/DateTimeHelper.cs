using System;

/// <summary>
/// Date helpers the fixture editor uses.
/// </summary>
internal static class DateTimeHelper
{
    /// <summary>
    /// The day of date at the time of day of time: a fixture moved to another day keeps its
    /// kick-off time (the date picker edits only the day).
    /// </summary>
    internal static DateTime CombineDateWithTime(DateTime date, DateTime time) => date.Date + time.TimeOfDay;
}
