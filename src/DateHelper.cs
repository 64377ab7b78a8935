using Norvatec.Framework.Logging;
using System;

class DateHelper
{
    /// <summary>
    /// Whether the game's date form can hold the date: years 1001–2999, as ComputeMonthAndDay
    /// reads them.
    /// </summary>
    public static bool IsValidDate(DateTime date) => date.Year > 1000 && date.Year < 3000;

    /// <summary>
    /// The first day of the month of the index-th of totalItems monthly records kept before the
    /// month of date, the oldest first: the last of them is the month before date.
    /// </summary>
    public static DateTime GetMonthDate(DateTime date, int totalItems, int index) => new DateTime(date.Year, date.Month, 1).AddMonths(index - totalItems);

    /// <summary>
    /// Both outputs stay 0 unless year is 1001–2999 and day is 0–369.
    /// </summary>
    public static void ComputeMonthAndDay(Int32 year, Int32 day, out Int32 out_Month, out Int32 out_Day, IFmrteLogger logger = null)
    {
        out_Month = out_Day = 0;
        try
        {
            if (year > 1000 && year < 3000 && day > -1 && day < 370)
            {
                // Day 0 and day 1 both give 1 January. Day 32 gives 1 February.
                day = (day > 0 ? day - 1 : day);
                DateTime dt = new DateTime(year, 1, 1);
                dt = dt.AddDays(day);

                out_Month = dt.Month;
                out_Day = dt.Day;
            }
        }
        catch (Exception ex)
        {
            if (logger == null)
                FrameworkLog.GeneralLogger.Debug(ex);
            else
                logger.Debug(ex);
        }
    }
}
