/*
 * Parses text from a bound date field back into a DateTime with DateTime.TryParse. Null,
 * non-string and unparseable input are returned unchanged.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
    public partial class DateConverter : IValueConverter
    {
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var stringValue = value as string;

            if (stringValue != null && DateTime.TryParse(stringValue, out DateTime date))
                return date;

            return value;
        }
    }
}
