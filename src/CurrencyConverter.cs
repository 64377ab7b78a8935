using Norvatec.Framework.Managers;
using Norvatec.Framework.Settings;
using System;

/// <summary>
/// Converts wages between the stored form (weekly, base currency, whole units) and the user's
/// chosen currency and pay period.
/// </summary>
class CurrencyConverter
{
    /// <summary>
    /// Inverse of ConvertToWageAmount: scales to a per-week figure when perPeriod is set, then
    /// converts to base currency. Example: 4333 shown monthly gives 4333 × 4.333 ≈ 18775 before
    /// currency conversion.
    /// </summary>
    public static Int64 ConvertToLocalAmount(Int32 value, Boolean perPeriod = false)
    {
        Double wages = Convert.ToDouble(value);

        if (perPeriod)
        {
            if (AppPaths.Current.Wages == EnumWages.Monthly)
            {
                wages *= WagesMultiplierMonthly; // to get per month wages
            }
            else if (AppPaths.Current.Wages == EnumWages.Yearly)
            {
                wages *= WagesMultiplierYearly; // to get per year wages
            }
        }
        
        // Rounding before the cast keeps 99.9999 from truncating to 99.
        return (Int64)Math.Round( Currency.ToBaseAmount(wages, AppPaths.Current.Currency) );
    }

    /// <summary>
    /// Any exception is logged and shown to the user, and 0 is returned instead.
    /// </summary>
    public static Int32 ConvertToWageAmount(Int64 value, Boolean perPeriod = false)
    {
        Int32 result = 0;
        try
        {
            Double wages = Currency.FromBaseAmount(Convert.ToDouble(value), AppPaths.Current.Currency);

            if (perPeriod)
            {
                if (AppPaths.Current.Wages == EnumWages.Monthly)
                {
                    wages /= WagesMultiplierMonthly; // because Monthly wages are stored as weekly wages
                }
                else if (AppPaths.Current.Wages == EnumWages.Yearly)
                {
                    wages /= WagesMultiplierYearly; // because Yearly wages are stored as weekly wages
                }
            }


            // Example: 18775 in the chosen currency, shown monthly, gives 18775 / 4.333 ≈ 4333.
            result = (Int32)Math.Round(wages);
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
            ErrorDialogs.ShowUnexpectedError();
            result = 0;
        }

        return result;
    }

    /// <summary>
    /// Only the currency changes here; no pay-period scaling is applied.
    /// </summary>
    public static Single ConvertToCurrency(Single value)
    {
        return (Single)Currency.ToBaseAmount(value, AppPaths.Current.Currency);
    }

    /// <summary>
    /// Inverse of ConvertToCurrency: takes an amount in the chosen currency back to the stored
    /// form. No pay-period scaling is applied.
    /// </summary>
    public static Single gvc(Single value)
    {
        return (Single)Currency.FromBaseAmount(value, AppPaths.Current.Currency);
    }

    public static String FormatWageText(Boolean withPeriod = false)
    {
        if (!withPeriod)
            return AppPaths.Current.Currency.Symbol;

        if (AppPaths.Current == null)
            AppPaths.Current.Load();

        if (AppPaths.Current.Wages == EnumWages.Weekly)
            return AppPaths.Current.Currency.Symbol + " " + LanguageText.GetTextOrFallback("/MainWindow/Settings/General/Wages/PerWeek/@Name", "PerWeek");
        else if (AppPaths.Current.Wages == EnumWages.Monthly)
            return AppPaths.Current.Currency.Symbol + " " + LanguageText.GetTextOrFallback("/MainWindow/Settings/General/Wages/PerMonth/@Name", "PerMonth");
        else if (AppPaths.Current.Wages == EnumWages.Yearly)
            return AppPaths.Current.Currency.Symbol + " " + LanguageText.GetTextOrFallback("/MainWindow/Settings/General/Wages/PerAnnum/@Name", "PerAnnum");

        // Used when Wages is none of the three known periods: the symbol and a trailing space.
        return AppPaths.Current.Currency.Symbol + " ";
    }

    public static Double EuroRate = 1.160930011768306;
    public static Double DollarRate = 1.301349990959392;

    // https://stats.stackexchange.com/questions/141087/converting-weekly-wage-to-yearly-wage
    private static Double WagesMultiplierMonthly = 4.333; // Wikipedia: "the average amount of weeks per month is 52/12 = 4.3333 weeks"
    /// <summary>
    /// Twelve months make 12 × 4.333 ≈ 52.0 weeks, so twelve monthly amounts come to slightly less
    /// than one yearly amount.
    /// </summary>
    private static Double WagesMultiplierYearly = 52.3; // Wikipedia: "consisting of 52 weeks and 1 or 2 days"
}
