/*
 * Turns an integer skin-tone value into display text, with two special values and numbered tones
 * after a localized label.
 */
using System;
using System.Globalization;
using Avalonia.Data.Converters;

namespace DordaNix.Converters
{
	public class SkinColorToStringConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A boxed int unboxes here; null or any non-int value gives null and is returned
			// unchanged.
			var newValue = value as int?;

			if (newValue != null)
			{
				var intValue = (int) newValue;

				if (intValue == 0)
				{
					return "Common/Unknown".Locale("Unknown");
				}

				if (intValue == -1)
				{
					return "Common/Unset".Locale("Unset");
				}

				var localizedText = "Person/SkinTone".Locale("SkinTone");

				// Example: 3 becomes the localized SkinTone text followed by " 3".
				return $"{localizedText} {intValue}";
			}

			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
