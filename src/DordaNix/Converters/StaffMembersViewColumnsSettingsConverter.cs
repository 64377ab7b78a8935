/*
 * Returns a settings key name: NationStaffColumns when bound to a Nation, and TeamStaffColumns for
 * anything else, null included.
 */
using System;
using System.Globalization;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Norvatec.Framework.GameObjects;

namespace DordaNix.Converters
{
    public partial class StaffMembersViewColumnsSettingsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Nation ? "NationStaffColumns" : "TeamStaffColumns";
        }
    }
}
