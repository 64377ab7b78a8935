using Serilog.Core;
using Serilog.Events;
using System.Globalization;

internal partial class CultureDateEnricher
{
    /// <summary>
    /// The first event carries the culture and its short date pattern, so a log tells how its
    /// dates were written; later events are left as they are.
    /// </summary>
    public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
    {
        if (_cultureLogged)
        {
            return;
        }

        _cultureLogged = true;
        var (name, pattern) = DescribeCulture(CultureInfo.CurrentCulture);
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("Culture", name));
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("ShortDatePattern", pattern));
    }
}
