/*
 * Binding converter that swaps a null translated value for the fallback passed as its parameter
 * and otherwise passes values through.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace DordaNix.Localization
{
    public class TranslationConverter : IValueConverter
    {
        public static TranslationConverter Instance = new TranslationConverter();

        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            // When both the value and the parameter are null, null is returned. ConvertBack never
            // applies the fallback.
            if (value == null && parameter != null)
            {
                return parameter;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            return value;
        }
    }
}
