/*
 * Turns any bound value into text with a percent sign appended, for one-way display bindings;
 * converting back always throws.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace DordaNix.Converters
{
    public class PercentageFormatConverter : IValueConverter {

        /// <summary>
        /// The value is formatted by string interpolation, so a null value yields just "%".
        /// </summary>
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => $"{value}%";

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) {
            throw new NotSupportedException();
        }
    }
}
