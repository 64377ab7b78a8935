using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.Settings;

namespace Norvatec.Framework.Currencies;

/// <summary>
/// The currencies that the settings hold (Config.Currencies) and the one chosen (Config.Currency),
/// as the general settings offer them.
/// </summary>
internal class CurrencyManager
{
    private static readonly CurrencyManager instance = new CurrencyManager();

    internal static CurrencyManager Instance() => instance;

    internal IEnumerable<Currency> Currencies => (Config.Instance.Currencies ?? new List<Managers.Currency>()).Select(ToCurrency).ToList();

    /// <summary>
    /// The chosen currency, equal (by name and symbol) to its entry in Currencies.
    /// </summary>
    internal Currency GetSelectedCurrency()
    {
        var selected = Config.Instance.Currency;
        return selected == null ? null : ToCurrency(selected);
    }

    private static Currency ToCurrency(Managers.Currency currency)
        => new Currency { Name = currency.Name, Symbol = currency.Symbol, Value = currency.Value };
}
