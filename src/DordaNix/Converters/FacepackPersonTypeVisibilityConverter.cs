/*
 * Yields true only when the bound value is the Custom facepack person type, so it can drive a
 * visibility flag. Any other type, a null or a value of another kind gives false, and converting
 * back throws.
 */
using Avalonia.Data.Converters;
using Norvatec.Framework.Facepacks;
using System;
using System.Globalization;

namespace DordaNix.Converters {
    internal class FacepackPersonTypeVisibilityConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is FacepackPersonType type) {
                return type == FacepackPersonType.Custom;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
