using System;
using Avalonia;
using Avalonia.Media;

namespace DordaNix.Converters
{
    /// <summary>
    /// The colours of a validation result, shared by the converters that show one.
    /// </summary>
    internal static class ValidationBrushes
    {
        public static readonly ISolidColorBrush Valid = Brushes.LightGreen;
        public static readonly ISolidColorBrush ValidWithWarning = Brushes.Orange;
        public static readonly ISolidColorBrush Invalid = Brushes.LightCoral;

        /// <summary>
        /// A status of the converter's type gets its brush; anything else gives UnsetValue.
        /// </summary>
        public static object Convert<TStatus>(object value, Func<TStatus, ISolidColorBrush> brushOf)
            => value is TStatus status ? brushOf(status) : AvaloniaProperty.UnsetValue;
    }
}
