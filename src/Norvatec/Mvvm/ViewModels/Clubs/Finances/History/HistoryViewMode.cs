/*
 * Finance history ranges with display texts from EnumDisplayString; for the Last members the value
 * equals the month count, e.g. Last18Months is 18.
 */
using Norvatec.Mvvm.ViewModels.Common;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances.History;

public enum HistoryViewMode
{
    [EnumDisplayString("No amount selected")]
    None = 0,
    /// <summary>
    /// All is 1, so reading it as a month count would mean one month, not all.
    /// </summary>
    [EnumDisplayString("All months")]
    All = 1,
    [EnumDisplayString("Last 6 months")]
    Last6Months = 6,
    [EnumDisplayString("Last 12 months")]
    Last12Months = 12,
    [EnumDisplayString("Last 18 months")]
    Last18Months = 18,
    [EnumDisplayString("Last 24 months")]
    Last24Months = 24,
    [EnumDisplayString("Last 30 months")]
    Last30Months = 30,
    [EnumDisplayString("Last 36 months")]
    Last36Months = 36,
    [EnumDisplayString("Last 42 months")]
    Last42Months = 42,
    [EnumDisplayString("Last 48 months")]
    Last48Months = 48,
}
