/*
 * Combines several bound values into one visibility flag that is true unless one of them is the
 * boolean false. Non-boolean entries, such as null or unset values, are skipped. An empty list
 * gives true and a null list gives false.
 */
using Avalonia.Data.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DordaNix.Converters {
    public class MultipleBooleansToVisibilityConverter : IMultiValueConverter {
        public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture) {
            if (values != null) {
                foreach (var value in values) {
                    if (value is bool boolValue && !boolValue) {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        public object[] ConvertBack(object value,
            Type[] targetTypes,
            object parameter,
            CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
