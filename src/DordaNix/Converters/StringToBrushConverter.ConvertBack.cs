using System;
using System.Globalization;
using Avalonia.Media;
using DordaNix.Helpers;

namespace DordaNix.Converters
{
    public partial class StringToBrushConverter
    {
        /// <summary>
        /// A solid brush gives back its colour as hex text (#AARRGGBB); anything else gives null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ISolidColorBrush brush ? ColorHelpers.ToHexColor(brush.Color) : null;
        }
    }
}
