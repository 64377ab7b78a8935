using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
    /// <summary>
    /// Visible (true) when the value is a text that is not empty or white space.
    /// </summary>
    public class IsNotNullOrWhiteSpaceToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrWhiteSpace(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
