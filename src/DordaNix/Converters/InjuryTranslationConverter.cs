/*
 * Shows an injury by its view model's Name. Every other value, null included, passes through
 * unchanged in both directions.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Norvatec.Mvvm.ViewModels.Injuries;

namespace DordaNix.Converters
{
    public class InjuryTranslationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is InjuryViewModel injuryViewModel ? injuryViewModel.Name : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
