/*
 * Combines four bound doubles into a color with ColorHelpers.FromHSVA, reading them in order as
 * hue, saturation, value and alpha.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using DordaNix.Helpers;

namespace DordaNix.Converters
{
    public class HsvaToColorConverter : IMultiValueConverter
    {
        public object Convert(IList<object> values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var hsva = values.OfType<double>().ToArray();
            // The binding must supply four values, all doubles. A null or non-double entry makes
            // the counts differ, and the converter returns UnsetValue.
            if (hsva.Length == values.Count)
            {
                return ColorHelpers.FromHSVA(hsva[0], hsva[1], hsva[2], hsva[3]);
            }
            return AvaloniaProperty.UnsetValue;
        }
    }
}
