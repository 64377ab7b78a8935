/*
 * Translates a value by prefixing its string form with Motive and looking that key up in the
 * shared Translator. ConvertBack passes values through.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Norvatec.Mvvm.Localization;

namespace DordaNix.Converters
{
    public class UnhappinessTranslationConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Interpolation uses the value's ToString, so an enum member named X looks up MotiveX.
            var translationKey = $"Motive{value}";
            return Translator.Instance[translationKey];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
