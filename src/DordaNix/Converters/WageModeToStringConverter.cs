/*
 * Produces the localized wage-period label, such as per week, from the saved wage preference.
 */
using Avalonia.Data.Converters;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.Localization;
using System;
using System.Globalization;

namespace DordaNix.Converters
{
    public class WageModeToStringConverter : IValueConverter
    {
        /// <summary>
        /// The bound value is ignored; the result depends only on Preferences.Wages.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var resultText = string.Empty;
            var wages = Preferences.Wages;

            // A setting with no matching case leaves the key empty, and that empty key is still
            // passed to the translator.
            switch (wages)
            {
                case EnumWages.Weekly:
                    resultText = "Wages/PerWeek";
                    break;
                case EnumWages.Monthly:
                    resultText = "Wages/PerMonth";
                    break;
                case EnumWages.Yearly:
                    resultText = "Wages/PerAnnum";
                    break;
            }

            return Translator.Instance[resultText];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back returns the value as it is.
            return value;
        }
    }
}
