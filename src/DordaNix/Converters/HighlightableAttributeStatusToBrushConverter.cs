/*
 * Maps a highlightable attribute status to a brush from FmrteColors. The Key and Preferable
 * statuses each get their own pair of colors, and the converter parameter picks between the border
 * and background variant of that pair. Any other status, or a value that is not a status at all,
 * gives a transparent brush.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using Norvatec.Mvvm.Enums;
using DordaNix.Helpers;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace DordaNix.Converters {
    public class HighlightableAttributeStatusToBrushConverter : IValueConverter {
        public object Convert(object value, [NotNull] Type targetType, [AllowNull] object parameter,
            [NotNull] CultureInfo culture) {
            if (value is HighlightableAttributeStatus status) {
                // A parameter of "true", in any letter case, selects the border variant. A missing
                // or unparseable parameter leaves isBorder false, so the background variant is
                // used.
                bool.TryParse(parameter as string, out bool isBorder);
                switch (status) {
                    case HighlightableAttributeStatus.Key:
                        return isBorder ? FmrteColors.RoleDutyKeyBorderColor
                            : FmrteColors.RoleDutyKeyBackgroundColor;
                    case HighlightableAttributeStatus.Preferable:
                        return isBorder ? FmrteColors.RoleDutyNormalBorderColor
                            : FmrteColors.RoleDutyNormalBackgroundColor;
                    default:
                        break;
                }
            }

            return Brushes.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
}
