/*
 * Localizes a string value, optionally under a key prefix passed as the converter parameter.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace DordaNix.Converters
{
    public class TranslatorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string stringValue)
            {
                // A null or non-string parameter becomes empty, which selects the unprefixed
                // lookup.
                var prefixKey = parameter as string ?? string.Empty;

                if (string.IsNullOrWhiteSpace(prefixKey) == false)
                {
                    // Example: the prefix "Roles" with the value "Striker" looks up
                    // "Roles/Striker"; the lambda supplies the value followed by a space.
                    return $"{prefixKey}/{stringValue}".Locale(() => $"{stringValue} ");
                }

                return stringValue.Locale(() => $"{stringValue} ");
            }

            // Non-string values pass through untouched.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
