/*
 * Converts between color strings and Avalonia Color values in both directions. Convert parses a
 * string with Color.TryParse when the target is Color or nullable Color. ConvertBack formats a
 * Color as # followed by eight lowercase hex digits of its 32-bit value. An unparseable string, a
 * wrong type or an exception yields UnsetValue rather than an error.
 */
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Globalization;

namespace DordaNix.Converters {
    public class HexToColorConverter : IValueConverter {
        public static HexToColorConverter Instance = new HexToColorConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is string hexString && (targetType == typeof(Color?) || targetType == typeof(Color))) {
                try {
                    if (Color.TryParse(hexString, out var color)) {
                        return color;
                    }
                }
                catch (Exception) {
                    return AvaloniaProperty.UnsetValue;
                }
            }

            return AvaloniaProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is Color color && targetType == typeof(string)) {
                try {
                    // For example, opaque red, whose 32-bit value is 0xFFFF0000, is written as
                    // #ffff0000.
                    return $"#{(color.ToUint32().ToString("x8"))}";
                }
                catch (Exception) {
                    return AvaloniaProperty.UnsetValue;
                }
            }

            return AvaloniaProperty.UnsetValue;
        }
    }
}
