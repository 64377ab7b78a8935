/*
 * Picks a background brush from a ReportLevel. The enum's default (zero) value gets ValidBrush,
 * and every other level gets InvalidBrush.
 */
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Norvatec.Mvvm.ViewModels.Players;

namespace DordaNix.Converters
{
    public partial class SwapValidationStatusToBackgroundColorConverter : IValueConverter
    {
        /// <summary>
        /// These brushes are static, so all instances of this converter share them.
        /// </summary>
        private static ISolidColorBrush ValidBrush;
        private static ISolidColorBrush ValidWithWarningBrush;
        private static ISolidColorBrush InvalidBrush;

        private ISolidColorBrush GetBackgroundColor(ReportLevel status)
        {
            return status == default(ReportLevel) ? ValidBrush : InvalidBrush;
        }
    }
}
