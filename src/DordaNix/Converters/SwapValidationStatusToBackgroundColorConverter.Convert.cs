using System;
using System.Globalization;
using Norvatec.Mvvm.ViewModels.Players;

namespace DordaNix.Converters
{
    public partial class SwapValidationStatusToBackgroundColorConverter
    {
        static SwapValidationStatusToBackgroundColorConverter()
        {
            (ValidBrush, ValidWithWarningBrush, InvalidBrush) = (ValidationBrushes.Valid, ValidationBrushes.ValidWithWarning, ValidationBrushes.Invalid);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => ValidationBrushes.Convert<ReportLevel>(value, GetBackgroundColor);

        /// <summary>One-way: a colour does not tell the status back.</summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
