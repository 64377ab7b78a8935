/*
 * Maps an icon name string to a PackIconKind value.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;

namespace DordaNix.Converters
{
	public class StringToPackIconKindConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is string iconName)
			{
				// Matching ignores case, and numeric strings also parse; unmatched names and
				// non-string values are returned unchanged.
				if (Enum.TryParse(typeof(Controls.PackIconKind), iconName, true, out var iconKind))
				{
					return iconKind;
				}
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
