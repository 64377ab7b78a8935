using System;
using System.Globalization;
using Avalonia;
using DordaNix.Helpers;

namespace DordaNix.Converters
{
    public partial class HueToColorConverter
    {
        /// <summary>
        /// A hue (0 to 360) becomes the hex text of its pure colour (full saturation, value and
        /// alpha), the text ConvertBack reads the hue from. Anything else gives UnsetValue.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double hue)
            {
                return ColorHelpers.ToHexColor(ColorHelpers.FromHSVA(hue, 1, 1, 1));
            }

            return AvaloniaProperty.UnsetValue;
        }
    }
}
