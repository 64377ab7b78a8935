/*
 * Builds a range label from a wonderkid probability view model by filling placeholders in a
 * localized template.
 */
using Avalonia.Data.Converters;
using Norvatec.Mvvm.ViewModels.Settings;
using System;
using System.Globalization;

namespace DordaNix.Converters
{
    public class WonderkidProbabilityRangeToTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is WonderkidProbabilityViewModel viewModel)
            {
                // Each placeholder is replaced with the culture-dependent ToString of the view
                // model's bound; example: a minimum of 15 and a maximum of 20 turn
                // "##MIN_RANGE##-##MAX_RANGE##" into "15-20".
                return "Probabilities/Range".Locale("Attribute Range ##MIN_RANGE##-##MAX_RANGE## Prob:")
                    .Replace(
                        "##MIN_RANGE##",
                        viewModel.MinimumValue.ToString())
                    .Replace(
                        "##MAX_RANGE##",
                        viewModel.MaximumValue.ToString()
                    );
            }

            // Any value that is not this view model shows as empty text.
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
