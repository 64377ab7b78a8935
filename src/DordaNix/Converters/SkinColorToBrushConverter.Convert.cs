using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace DordaNix.Converters
{
    public partial class SkinColorToBrushConverter
    {
        /// <summary>
        /// Gives the brush of a skin tone, from a SkinColor or its raw number; anything without a
        /// tone (unknown, unset, not a number) gives UnsetValue.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Enum || value is IConvertible)
            {
                try
                {
                    if (skinColorBrushes.TryGetValue(System.Convert.ToInt32(value, CultureInfo.InvariantCulture), out var brush))
                        return brush;
                }
                catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                {
                }
            }

            return AvaloniaProperty.UnsetValue;
        }

        /// <summary>One-way: a brush does not tell the tone back.</summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
