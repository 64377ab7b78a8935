/*
 * Serilog event enricher; DescribeCulture reduces a culture to its name and short date pattern,
 * giving nulls for a missing culture or date format.
 */
using System.Globalization;
using Serilog.Core;

internal partial class CultureDateEnricher : ILogEventEnricher
{
    private bool _cultureLogged;

    private static (string Name, string ShortDatePattern) DescribeCulture(CultureInfo culture)
    {
        if (culture == null)
        {
            return (null, null);
        }

        var name = culture.Name;
        var pattern = culture.DateTimeFormat?.ShortDatePattern;

        return (name, pattern);
    }
}
