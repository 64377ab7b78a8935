using System;
using System.Globalization;
using Avalonia;
using Avalonia.Media;

namespace DordaNix.Converters
{
    public partial class FmrteUpdateStatusConverter
    {
        /// <summary>
        /// The colour of the version status text: red when an update check is due, green when the
        /// editor is up to date.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value is bool needsToCheckForUpdate ? (needsToCheckForUpdate ? Brushes.Red : Brushes.Green) : AvaloniaProperty.UnsetValue;

        /// <summary>
        /// One-way conversion: a colour does not tell the status back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
