/*
 * Turns a dotted property path into a readable breadcrumb by translating each segment, using its
 * parent segment as the key prefix. Non-string values pass through unchanged.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Norvatec.Mvvm.Localization;

namespace DordaNix.Converters
{
    public class PresetTargetPropertyTranslationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var property = value as string;

            if (property != null)
            {
                var props = property.Split('.');
                var formattedProp = string.Empty;
                var parentProp = string.Empty;
                for (var idx = 0; idx < props.Length; idx++)
                {
                    var nested = props[idx];
                    // Only the previous segment is used as the prefix, not the full path. For
                    // A.B.C the keys are A, then A/B, then B/C.
                    var translationKey = string.IsNullOrWhiteSpace(parentProp) ? nested : $"{parentProp}/{nested}";
                    var propTranslation = Translator.Instance[translationKey];

                    // An untranslated segment falls back to its raw name plus a trailing space.
                    if (string.IsNullOrWhiteSpace(propTranslation))
                        propTranslation = $"{nested} ";

                    // Segments are joined with " > ". For example, an untranslated Contract.Wage
                    // yields "Contract  > Wage ", trailing spaces included.
                    formattedProp = string.IsNullOrEmpty(formattedProp) ? propTranslation : $"{formattedProp} > {propTranslation}";
                    parentProp = nested;
                }

                return formattedProp;
            }

            return value;
        }
        
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
