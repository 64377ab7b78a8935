using System;
using System.Globalization;

namespace DordaNix.Converters
{
    public partial class StaffMembersViewColumnsSettingsConverter
    {
        /// <summary>One-way: a column layout name does not tell the owner back.</summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
