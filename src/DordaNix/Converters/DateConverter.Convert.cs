using System;
using System.Globalization;

namespace DordaNix.Converters
{
    public partial class DateConverter
    {
        /// <summary>
        /// Shows a date as the current culture's short date, the form ConvertBack parses; other
        /// values pass unchanged.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date ? date.ToShortDateString() : value;
        }
    }
}
