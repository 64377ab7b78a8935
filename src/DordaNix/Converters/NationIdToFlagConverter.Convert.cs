using System;
using System.Globalization;

namespace DordaNix.Converters
{
    partial class NationIdToFlagConverter
    {
        /// <summary>
        /// A nation id gives its flag. A flag that cannot be had, or a value that is no id, gives
        /// no image, so the view shows a blank in its place.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int nationId ? GetNationFlag(nationId) : null;
        }
    }
}
