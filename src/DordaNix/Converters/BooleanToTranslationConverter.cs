using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
    /// <summary>
    /// Shows a flag as the interface's "Yes" or "No". Anything that is not a bool passes unchanged.
    /// </summary>
    public class BooleanToTranslationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool flag)
            {
                return flag ? "Common/Yes".Locale("Yes") : "Common/No".Locale("No");
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
