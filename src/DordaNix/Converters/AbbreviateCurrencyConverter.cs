using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace DordaNix.Converters
{
    /// <summary>
    /// A money amount shortened to thousands (K), millions (M) or billions (B) with up to one
    /// decimal: 1250000 gives "1.3M", 850000 "850K", 900 "900". Other values pass through.
    /// </summary>
    public class AbbreviateCurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !decimal.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out var amount))
            {
                return value;
            }

            var size = Math.Abs(amount);
            if (size >= 1_000_000_000m) return (amount / 1_000_000_000m).ToString("0.#", culture) + "B";
            if (size >= 1_000_000m) return (amount / 1_000_000m).ToString("0.#", culture) + "M";
            if (size >= 1_000m) return (amount / 1_000m).ToString("0.#", culture) + "K";
            return amount.ToString("0", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value;
    }
}
