/*
 * Parses a color string into a brush with Brush.Parse. Non-string input, null included, yields a
 * transparent brush, while an unparseable string makes Parse throw.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace DordaNix.Converters
{
    public partial class StringToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string colorAsHex))
            {
                return Brushes.Transparent;
            }
            return Brush.Parse(colorAsHex);
        }
    }
}
