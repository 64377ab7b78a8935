using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
    /// <summary>
    /// Visible (true) when the value is not null, as the loans' and the stages' detail panels
    /// show only while an item is selected.
    /// </summary>
    public class NullToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
