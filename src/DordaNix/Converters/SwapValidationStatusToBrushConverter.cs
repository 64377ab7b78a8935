/*
 * Maps a SwapValidationStatus to a brush: ValidWithWarning gets ValidWithWarningBrush, and every
 * other non-default status gets ValidBrush.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Norvatec.Mvvm.ViewModels.Players;

namespace DordaNix.Converters
{
    public partial class SwapValidationStatusToBrushConverter : IValueConverter
    {
        private static ISolidColorBrush ValidBrush;
        private static ISolidColorBrush ValidWithWarningBrush;
        private static ISolidColorBrush InvalidBrush;

        private ISolidColorBrush GetBackgroundColor(SwapValidationStatus status)
        {
            // Here the enum's zero value counts as invalid, which is the reverse of the
            // ReportLevel background converter.
            return status == default(SwapValidationStatus) ? InvalidBrush :
                status == SwapValidationStatus.ValidWithWarning ? ValidWithWarningBrush : ValidBrush;
        }
    }
}
