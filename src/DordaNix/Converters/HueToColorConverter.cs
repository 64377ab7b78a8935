/*
 * Recovers a hue from a hex color string when a binding writes back into a double property. Any
 * other input or target type produces UnsetValue.
 */
using System;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using DordaNix.Helpers;

namespace DordaNix.Converters
{
    public partial class HueToColorConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if (!(value is string valueAsString))
            {
                return AvaloniaProperty.UnsetValue;
            }
            if (targetType == typeof(double))
            {
                try
                {
                    if (ColorHelpers.IsValidHexColor(valueAsString))
                    {
                        var color = ColorHelpers.FromHexColor(valueAsString);
                        // Only the hue output of the decomposition is kept; saturation, value and
                        // alpha are discarded.
                        ColorHelpers.FromColor(color, out double hue, out _, out _, out _);

                        return hue;
                    }
                }
                catch (Exception)
                {
                    return AvaloniaProperty.UnsetValue;
                }
            }

            return AvaloniaProperty.UnsetValue;
        }
    }
}
